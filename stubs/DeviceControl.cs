// Stand-in for the settings editor's driver base library (ComSystem.BaseClasses.EditDriver).
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver
{
	/// <summary>
	/// The device screen: an area list and an address.
	/// </summary>
	public class DeviceControl : DriverControl
	{
		// area code to prefix, filled by the driver
		protected Hashtable m_Tbl = new Hashtable();
		private string m_Separator;
		private ComboBox cbDeviceType = new ComboBox();
		private TextBox txAddress = new TextBox();

		public DeviceControl()
		{
			Label lbDeviceType = new Label();
			lbDeviceType.Text = "Device";
			lbDeviceType.Location = new Point(16, 18);
			Label lbAddress = new Label();
			lbAddress.Text = "Address";
			lbAddress.Location = new Point(16, 50);
			cbDeviceType.Name = "ComboDeviceType";
			cbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
			cbDeviceType.Location = new Point(140, 16);
			txAddress.Name = "txAddress";
			txAddress.Location = new Point(140, 48);
			this.Controls.AddRange(new Control[] {lbDeviceType, cbDeviceType, lbAddress, txAddress});
			this.Size = new Size(280, 90);
		}

		protected void SetSeparator(string strSeparator)
		{
			m_Separator = strSeparator;
		}

		public override uint DoDataExchange(bool bSave)
		{
			if(bSave){
				// the code is looked up by the prefix, never by the list position
				foreach(DictionaryEntry de in m_Tbl){
					if((string)de.Value == (string)cbDeviceType.SelectedItem)
						m_api["[device],type"] = de.Key.ToString();
				}
				string[] parts = m_Separator == null ? new string[] {txAddress.Text}
					: txAddress.Text.Split(new string[] {m_Separator}, StringSplitOptions.None);
				m_api["[device],address"] = parts[0];
				if(parts.Length > 1)
					m_api["[device],bit"] = parts[1];
				else
					m_api.Remove("[device],bit");
			} else {
				if(m_api["[device],type"] != null)
					cbDeviceType.SelectedItem = m_Tbl[int.Parse((string)m_api["[device],type"])];
				if(m_api["[device],address"] != null)
					txAddress.Text = (string)m_api["[device],address"];
				if(m_Separator != null && m_api["[device],bit"] != null)
					txAddress.Text += m_Separator + m_api["[device],bit"];
			}
			return 0;
		}
	}
}
