// Stand-in for the settings editor's driver base library (ComSystem.BaseClasses.EditDriver).
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver
{
	/// <summary>
	/// A box for an IP address; its Text is the address.
	/// </summary>
	public class IPControl : UserControl
	{
		private TextBox txAddress = new TextBox();

		public IPControl()
		{
			txAddress.Dock = DockStyle.Fill;
			this.Controls.Add(txAddress);
		}

		public override string Text
		{
			get { return txAddress.Text; }
			set { txAddress.Text = value; }
		}
	}
}
