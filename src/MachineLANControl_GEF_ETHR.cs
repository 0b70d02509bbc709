/*
 * Property page for one remote node: its destination IP address and a series choice, which an
 * auto-series check box can override. The constructor registers label captions as summary titles
 * and sets the combo's enabled state from the check box. DoDataExchange moves the series settings
 * and then the IP address between the controls and the driver settings. AddSummary drops internal
 * entries and shows a localized text for the series when auto mode is on.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using ComSystem.BaseClasses.EditDriver;

namespace ComSystem.Drivers.GEF_ETHR
{
	/// <summary>
	/// MachineLANControlの概要の説明です。
	/// </summary>
	public class MachineLANControl_GEF_ETHR : DriverControl
	{	
		private System.Windows.Forms.Label lbDestIpAddr;
		public System.Windows.Forms.Button bnDefault;
		private ComSystem.BaseClasses.EditDriver.IPControl ipControl;
		private Label lbSeries;
		private CheckBox ckAutoSeries;
		private ComboBox cbSeries;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		public MachineLANControl_GEF_ETHR()
		{		
			InitializeComponent();
			// Each setting key is paired with its label caption so summaries can show a readable
			// title.
			Group="guimachinelan";

			this.m_TitleTbl[string.Format("[node],{0}","ipaddress")] = this.lbDestIpAddr.Text;
			this.m_TitleTbl[string.Format("[node],{0}", "series")] = this.lbSeries.Text;

			// The designer starts the check box as checked, so the series combo starts disabled.
			EnableAutoSeries(ckAutoSeries.Checked);
		}


		
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineLANControl_GEF_ETHR));
			this.lbDestIpAddr = new System.Windows.Forms.Label();
			this.bnDefault = new System.Windows.Forms.Button();
			this.ipControl = new ComSystem.BaseClasses.EditDriver.IPControl();
			this.lbSeries = new System.Windows.Forms.Label();
			this.ckAutoSeries = new System.Windows.Forms.CheckBox();
			this.cbSeries = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lbDestIpAddr
			// 
			this.lbDestIpAddr.AccessibleDescription = resources.GetString("lbDestIpAddr.AccessibleDescription");
			this.lbDestIpAddr.AccessibleName = resources.GetString("lbDestIpAddr.AccessibleName");
			this.lbDestIpAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDestIpAddr.Anchor")));
			this.lbDestIpAddr.AutoSize = ((bool)(resources.GetObject("lbDestIpAddr.AutoSize")));
			this.lbDestIpAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDestIpAddr.Dock")));
			this.lbDestIpAddr.Enabled = ((bool)(resources.GetObject("lbDestIpAddr.Enabled")));
			this.lbDestIpAddr.Font = ((System.Drawing.Font)(resources.GetObject("lbDestIpAddr.Font")));
			this.lbDestIpAddr.Image = ((System.Drawing.Image)(resources.GetObject("lbDestIpAddr.Image")));
			this.lbDestIpAddr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestIpAddr.ImageAlign")));
			this.lbDestIpAddr.ImageIndex = ((int)(resources.GetObject("lbDestIpAddr.ImageIndex")));
			this.lbDestIpAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDestIpAddr.ImeMode")));
			this.lbDestIpAddr.Location = ((System.Drawing.Point)(resources.GetObject("lbDestIpAddr.Location")));
			this.lbDestIpAddr.Name = "lbDestIpAddr";
			this.lbDestIpAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDestIpAddr.RightToLeft")));
			this.lbDestIpAddr.Size = ((System.Drawing.Size)(resources.GetObject("lbDestIpAddr.Size")));
			this.lbDestIpAddr.TabIndex = ((int)(resources.GetObject("lbDestIpAddr.TabIndex")));
			this.lbDestIpAddr.Text = resources.GetString("lbDestIpAddr.Text");
			this.lbDestIpAddr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestIpAddr.TextAlign")));
			this.lbDestIpAddr.Visible = ((bool)(resources.GetObject("lbDestIpAddr.Visible")));
			// 
			// bnDefault
			// 
			this.bnDefault.AccessibleDescription = resources.GetString("bnDefault.AccessibleDescription");
			this.bnDefault.AccessibleName = resources.GetString("bnDefault.AccessibleName");
			this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
			this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
			this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
			this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
			this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
			this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
			this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
			this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
			this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
			this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
			this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
			this.bnDefault.Name = "bnDefault";
			this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
			this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
			this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
			this.bnDefault.Text = resources.GetString("bnDefault.Text");
			this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
			this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
			this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
			// 
			// ipControl
			// 
			this.ipControl.AccessibleDescription = resources.GetString("ipControl.AccessibleDescription");
			this.ipControl.AccessibleName = resources.GetString("ipControl.AccessibleName");
			this.ipControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ipControl.Anchor")));
			this.ipControl.AutoScroll = ((bool)(resources.GetObject("ipControl.AutoScroll")));
			this.ipControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ipControl.AutoScrollMargin")));
			this.ipControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ipControl.AutoScrollMinSize")));
			this.ipControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ipControl.BackgroundImage")));
			this.ipControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ipControl.Dock")));
			this.ipControl.Enabled = ((bool)(resources.GetObject("ipControl.Enabled")));
			this.ipControl.Font = ((System.Drawing.Font)(resources.GetObject("ipControl.Font")));
			this.ipControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ipControl.ImeMode")));
			this.ipControl.Location = ((System.Drawing.Point)(resources.GetObject("ipControl.Location")));
			this.ipControl.Name = "ipControl";
			this.ipControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ipControl.RightToLeft")));
			this.ipControl.Size = ((System.Drawing.Size)(resources.GetObject("ipControl.Size")));
			this.ipControl.TabIndex = ((int)(resources.GetObject("ipControl.TabIndex")));
			this.ipControl.Visible = ((bool)(resources.GetObject("ipControl.Visible")));
			// 
			// lbSeries
			// 
			this.lbSeries.AccessibleDescription = resources.GetString("lbSeries.AccessibleDescription");
			this.lbSeries.AccessibleName = resources.GetString("lbSeries.AccessibleName");
			this.lbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSeries.Anchor")));
			this.lbSeries.AutoSize = ((bool)(resources.GetObject("lbSeries.AutoSize")));
			this.lbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSeries.Dock")));
			this.lbSeries.Enabled = ((bool)(resources.GetObject("lbSeries.Enabled")));
			this.lbSeries.Font = ((System.Drawing.Font)(resources.GetObject("lbSeries.Font")));
			this.lbSeries.Image = ((System.Drawing.Image)(resources.GetObject("lbSeries.Image")));
			this.lbSeries.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.ImageAlign")));
			this.lbSeries.ImageIndex = ((int)(resources.GetObject("lbSeries.ImageIndex")));
			this.lbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSeries.ImeMode")));
			this.lbSeries.Location = ((System.Drawing.Point)(resources.GetObject("lbSeries.Location")));
			this.lbSeries.Name = "lbSeries";
			this.lbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSeries.RightToLeft")));
			this.lbSeries.Size = ((System.Drawing.Size)(resources.GetObject("lbSeries.Size")));
			this.lbSeries.TabIndex = ((int)(resources.GetObject("lbSeries.TabIndex")));
			this.lbSeries.Text = resources.GetString("lbSeries.Text");
			this.lbSeries.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.TextAlign")));
			this.lbSeries.Visible = ((bool)(resources.GetObject("lbSeries.Visible")));
			// 
			// ckAutoSeries
			// 
			this.ckAutoSeries.AccessibleDescription = resources.GetString("ckAutoSeries.AccessibleDescription");
			this.ckAutoSeries.AccessibleName = resources.GetString("ckAutoSeries.AccessibleName");
			this.ckAutoSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckAutoSeries.Anchor")));
			this.ckAutoSeries.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckAutoSeries.Appearance")));
			this.ckAutoSeries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckAutoSeries.BackgroundImage")));
			this.ckAutoSeries.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckAutoSeries.CheckAlign")));
			this.ckAutoSeries.Checked = true;
			this.ckAutoSeries.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAutoSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckAutoSeries.Dock")));
			this.ckAutoSeries.Enabled = ((bool)(resources.GetObject("ckAutoSeries.Enabled")));
			this.ckAutoSeries.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckAutoSeries.FlatStyle")));
			this.ckAutoSeries.Font = ((System.Drawing.Font)(resources.GetObject("ckAutoSeries.Font")));
			this.ckAutoSeries.Image = ((System.Drawing.Image)(resources.GetObject("ckAutoSeries.Image")));
			this.ckAutoSeries.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckAutoSeries.ImageAlign")));
			this.ckAutoSeries.ImageIndex = ((int)(resources.GetObject("ckAutoSeries.ImageIndex")));
			this.ckAutoSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckAutoSeries.ImeMode")));
			this.ckAutoSeries.Location = ((System.Drawing.Point)(resources.GetObject("ckAutoSeries.Location")));
			this.ckAutoSeries.Name = "ckAutoSeries";
			this.ckAutoSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckAutoSeries.RightToLeft")));
			this.ckAutoSeries.Size = ((System.Drawing.Size)(resources.GetObject("ckAutoSeries.Size")));
			this.ckAutoSeries.TabIndex = ((int)(resources.GetObject("ckAutoSeries.TabIndex")));
			this.ckAutoSeries.Text = resources.GetString("ckAutoSeries.Text");
			this.ckAutoSeries.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckAutoSeries.TextAlign")));
			this.ckAutoSeries.Visible = ((bool)(resources.GetObject("ckAutoSeries.Visible")));
			this.ckAutoSeries.CheckedChanged += new System.EventHandler(this.ckAutoSeries_CheckedChanged);
			// 
			// cbSeries
			// 
			this.cbSeries.AccessibleDescription = resources.GetString("cbSeries.AccessibleDescription");
			this.cbSeries.AccessibleName = resources.GetString("cbSeries.AccessibleName");
			this.cbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbSeries.Anchor")));
			this.cbSeries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbSeries.BackgroundImage")));
			this.cbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbSeries.Dock")));
			this.cbSeries.Enabled = ((bool)(resources.GetObject("cbSeries.Enabled")));
			this.cbSeries.Font = ((System.Drawing.Font)(resources.GetObject("cbSeries.Font")));
			this.cbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbSeries.ImeMode")));
			this.cbSeries.IntegralHeight = ((bool)(resources.GetObject("cbSeries.IntegralHeight")));
			this.cbSeries.ItemHeight = ((int)(resources.GetObject("cbSeries.ItemHeight")));
			this.cbSeries.Items.AddRange(new object[] {
														  resources.GetString("cbSeries.Items"),
														  resources.GetString("cbSeries.Items1"),
														  resources.GetString("cbSeries.Items2")});
			this.cbSeries.Location = ((System.Drawing.Point)(resources.GetObject("cbSeries.Location")));
			this.cbSeries.MaxDropDownItems = ((int)(resources.GetObject("cbSeries.MaxDropDownItems")));
			this.cbSeries.MaxLength = ((int)(resources.GetObject("cbSeries.MaxLength")));
			this.cbSeries.Name = "cbSeries";
			this.cbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbSeries.RightToLeft")));
			this.cbSeries.Size = ((System.Drawing.Size)(resources.GetObject("cbSeries.Size")));
			this.cbSeries.TabIndex = ((int)(resources.GetObject("cbSeries.TabIndex")));
			this.cbSeries.Text = resources.GetString("cbSeries.Text");
			this.cbSeries.Visible = ((bool)(resources.GetObject("cbSeries.Visible")));
			// 
			// MachineLANControl_GEF_ETHR
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.cbSeries);
			this.Controls.Add(this.ckAutoSeries);
			this.Controls.Add(this.lbSeries);
			this.Controls.Add(this.ipControl);
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.lbDestIpAddr);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineLANControl_GEF_ETHR";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion


		public override uint DoDataExchange(bool bSave)
		{	
			//スレーブ局基本定義

			SetSeries(bSave);
			SetDestIpAddress(bSave);

			return 0;
		}

		/// <summary>
		/// The derived "olseries" value and the check box's own line are left out of the summary.
		/// </summary>
		public override void AddSummary(string strTitle, string strValue)
		{
			if (strTitle == string.Format("[node],{0}","olseries") || strTitle == ckAutoSeries.Text)
				return;

			// In auto mode the stored series index is replaced by the "AutoSelect" string from the
			// resource set.
			if (strTitle == string.Format("[node],{0}", "series") && ckAutoSeries.Checked)
			{
				string sNameSpace = string.Format("{0}.String", this.GetType().Namespace);
				ResourceManager LoadRM= new ResourceManager(sNameSpace, Assembly.GetExecutingAssembly());
				strValue = LoadRM.GetString("AutoSelect");
			}

			base.AddSummary (strTitle, strValue);
		}

		#region Series
		private void SetSeries(bool bSave)
		{
			// The check box is exchanged first; the combo's indexes 0, 1 and 2 map to the stored
			// values "0", "1" and "2".
			DDX_Check (bSave, ckAutoSeries, string.Format("[node],{0}","autoseries"));
			DDX_Combo(bSave, cbSeries, string.Format("[node],{0}", "series"),
				new string[] {"0", "1", "2"});
			
			// On save, "olseries" becomes "0" in auto mode and the combo index plus one otherwise,
			// so index 2 stores "3" and no selection (-1) also stores "0".
			if (bSave)
			{
				int iVal = 0;

				if (!ckAutoSeries.Checked)
				{
					iVal = cbSeries.SelectedIndex + 1;

				}
				m_api[string.Format("[node],{0}", "olseries")] = iVal.ToString();
			}
		}
		#endregion
		#region Destination IP Address
		private void SetDestIpAddress(bool bSave)
		{
			DDX_Text(bSave, ipControl, string.Format("[node],{0}","ipaddress"));
		}
		#endregion

		/// <summary>
		/// Lets digits, '.' and backspace (0x08) through, and marks any other key as handled so it
		/// is not typed.
		/// </summary>
		private void txDestIpAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar < '0' || e.KeyChar > '9'){
				if(e.KeyChar != '.' && e.KeyChar != 0x08){
					e.Handled  = true;
				}
			}
		}

		/// <summary>
		/// Restores defaults through the base class's SetDefaultValue, called with true.
		/// </summary>
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(true);
		}

		private void ckAutoSeries_CheckedChanged(object sender, EventArgs e)
		{
			EnableAutoSeries(ckAutoSeries.Checked);
		}

		/// <summary>
		/// The combo can be edited only while auto-series is off.
		/// </summary>
		private void EnableAutoSeries(bool bEnable)
		{
			this.cbSeries.Enabled = !bEnable;
		}
	}
}
