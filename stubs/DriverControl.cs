// Stand-in for the settings editor's driver base library (ComSystem.BaseClasses.EditDriver).
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver
{
	/// <summary>
	/// A settings screen: exchanges its controls with the driver's settings table.
	/// </summary>
	public class DriverControl : UserControl, IDriverControl
	{
		protected Hashtable m_api;
		protected Hashtable m_TitleTbl = new Hashtable();
		private string m_Group;
		// {title, value, key} of each exchange since the last GetSummary
		private ArrayList m_Rows = new ArrayList();
		// control to its value before the first exchange
		private Hashtable m_Defaults = new Hashtable();
		private StringBuilder m_Summary = new StringBuilder();

		public Hashtable DriverAPIs
		{
			get { return m_api; }
			set { m_api = value; }
		}

		public string Group
		{
			get { return m_Group; }
			set { m_Group = value; }
		}

		public virtual void ControlInitialize(string strGroup, UInt16 usModel, string strAddress)
		{
		}

		public virtual uint DoDataExchange(bool bSave)
		{
			return 0;
		}

		protected Control ControlGet(string strName)
		{
			Control[] found = this.Controls.Find(strName, true);
			return found.Length > 0 ? found[0] : null;
		}

		protected void DDX_Text(bool bSave, Control ctl, string strKey)
		{
			NumericUpDown ud = ctl as NumericUpDown;
			NoteDefault(ctl, ud != null ? (object)ud.Value : ctl.Text);
			if(!bSave && m_api[strKey] != null && ud != null)
				ud.Value = decimal.Parse((string)m_api[strKey]);
			else if(!bSave && m_api[strKey] != null)
				ctl.Text = (string)m_api[strKey];
			string strShown = ud != null ? ud.Value.ToString() : ctl.Text;
			if(bSave)
				m_api[strKey] = strShown;
			m_Rows.Add(new string[] {strKey, strShown, strKey});
		}

		protected void DDX_Check(bool bSave, CheckBox ck, string strKey)
		{
			NoteDefault(ck, ck.Checked);
			if(bSave)
				m_api[strKey] = ck.Checked ? "1" : "0";
			else if(m_api[strKey] != null)
				ck.Checked = (string)m_api[strKey] == "1";
			m_Rows.Add(new string[] {ck.Text, ck.Checked ? "1" : "0", strKey});
		}

		protected void DDX_Combo(bool bSave, ComboBox cb, string strKey, string[] values)
		{
			NoteDefault(cb, cb.SelectedIndex);
			if(bSave && cb.SelectedIndex < 0)
				m_api.Remove(strKey);
			else if(bSave)
				m_api[strKey] = values[cb.SelectedIndex];
			else if(m_api[strKey] != null)
				cb.SelectedIndex = Array.IndexOf(values, m_api[strKey]);
			m_Rows.Add(new string[] {strKey, cb.Text, strKey});
		}

		private void NoteDefault(Control ctl, object value)
		{
			if(!m_Defaults.ContainsKey(ctl))
				m_Defaults[ctl] = value;
		}

		protected void SetDefaultValue(bool bSave)
		{
			foreach(DictionaryEntry de in m_Defaults){
				if(de.Key is CheckBox)
					((CheckBox)de.Key).Checked = (bool)de.Value;
				else if(de.Key is ComboBox)
					((ComboBox)de.Key).SelectedIndex = (int)de.Value;
				else if(de.Key is NumericUpDown)
					((NumericUpDown)de.Key).Value = (decimal)de.Value;
				else
					((Control)de.Key).Text = (string)de.Value;
			}
			if(bSave)
				DoDataExchange(true);
		}

		/// <summary>
		/// The screen's rows, then the other stored settings of each section it exchanged.
		/// </summary>
		public string GetSummary()
		{
			m_Rows.Clear();
			m_Summary.Length = 0;
			DoDataExchange(false);

			Hashtable noted = new Hashtable();
			foreach(string[] row in m_Rows){
				AddSummary(row[0], row[1]);
				noted[row[2]] = row[2].Split(',')[0];
			}
			ArrayList others = new ArrayList();
			foreach(string strKey in m_api.Keys){
				if(!noted.ContainsKey(strKey) && noted.ContainsValue(strKey.Split(',')[0]))
					others.Add(strKey);
			}
			others.Sort();
			foreach(string strKey in others)
				AddSummary(strKey, (string)m_api[strKey]);
			return m_Summary.ToString();
		}

		public virtual void AddSummary(string strTitle, string strValue)
		{
			if(m_TitleTbl[strTitle] != null)
				strTitle = (string)m_TitleTbl[strTitle];
			m_Summary.AppendFormat("{0}: {1}", strTitle, strValue).AppendLine();
		}
	}
}
