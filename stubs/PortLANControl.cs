// Stand-in for the settings editor's driver base library (ComSystem.BaseClasses.EditDriver).
using System.Drawing;
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver
{
	/// <summary>
	/// The port LAN screen: timeout, retry and send wait, and the TCP / UDP choice.
	/// </summary>
	public class PortLANControl : DriverControl
	{
		public enum enMode { Use, AllUsrBlock }

		protected enMode m_TcpMode;
		private RadioButton rbTcp = new RadioButton();
		private RadioButton rbUdp = new RadioButton();

		public PortLANControl()
		{
			AddNumeric("udTimeout", "Timeout (ms)", 16);
			AddNumeric("udRetry", "Retry", 48);
			AddNumeric("udTxWait", "Send wait (ms)", 80);
			rbTcp.Text = "TCP";
			rbTcp.Checked = true;
			rbTcp.Location = new Point(16, 112);
			rbUdp.Text = "UDP";
			rbUdp.Location = new Point(140, 112);
			this.Controls.Add(rbTcp);
			this.Controls.Add(rbUdp);
			TcpMode = enMode.AllUsrBlock;
			UdpMode = enMode.AllUsrBlock;
			this.Size = new Size(280, 150);
		}

		// The choice is offered when its mode is Use.
		public enMode TcpMode
		{
			get { return rbTcp.Enabled ? enMode.Use : enMode.AllUsrBlock; }
			set { rbTcp.Enabled = value == enMode.Use; }
		}

		public enMode UdpMode
		{
			get { return rbUdp.Enabled ? enMode.Use : enMode.AllUsrBlock; }
			set { rbUdp.Enabled = value == enMode.Use; }
		}

		private void AddNumeric(string strName, string strTitle, int iTop)
		{
			Label lb = new Label();
			lb.Text = strTitle;
			lb.Location = new Point(16, iTop + 2);
			lb.Size = new Size(120, 20);
			NumericUpDown ud = new NumericUpDown();
			ud.Name = strName;
			ud.Maximum = 65535;
			ud.Location = new Point(140, iTop);
			ud.Size = new Size(100, 20);
			this.Controls.Add(lb);
			this.Controls.Add(ud);
		}
	}
}
