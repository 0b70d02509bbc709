/*
 * Builds the property-editing pages of a driver and answers the host's queries about it.
 * DriverProperty.NewGUI maps a group string to a new control, then hands it the driver's API
 * object and the group. GetPropertySummary reuses NewGUI to produce a summary. Name and maker name
 * come from a string resource set named after the namespace. The port page exchanges three numeric
 * settings under "[lan]," keys, and the device page fills its type combo and code table from the
 * group passed to ControlInitialize.
 */
using System;
using System.Collections;
using System.Resources;
using System.Reflection;
using ComSystem.BaseClasses.EditDriver;

namespace ComSystem.Drivers.GEF_ETHR
{
	/// <summary>
	/// Driver
	/// </summary>
	public class DriverProperty : ComSystem.BaseClasses.EditDriver.DriverProperty
	{
		#region Constructor
		public DriverProperty()
		{
		}
		#endregion

		#region override
		// プロパティ画面の生成
		public override IDriverControl NewGUI(UInt32 DriverID,
			string Group)
		{
			// The bit, word and system device groups all get the same device control, and which
			// device types it offers is decided later from the group string in ControlInitialize.
			IDriverControl driver = null;
			if(Group == "guiportlan"){
				driver = new PortLANControl_GEF_ETHR();
			} else if(Group == "guimachinelan") {
				driver = new MachineLANControl_GEF_ETHR();
			} else if(Group == "guibitdevice") {
				driver = new DeviceControl_GEF_ETHR();
			} else if(Group == "guiworddevice") {
				driver = new DeviceControl_GEF_ETHR();
			} else if(Group == "guidsystemdevice") {
				driver = new DeviceControl_GEF_ETHR();
			}

			// Any group string not listed above returns null here, so the casts and assignments
			// below run only on a control that was created.
			if(driver == null)
				return null;

			((DriverControl)driver).DriverAPIs = DriverAPIs(DriverID);
			((DriverControl)driver).Group = Group;

			return driver;
		}

		/// <summary>
		/// Adds nothing of its own and returns whatever the base class answers for the key.
		/// </summary>
		public override uint InQuiry(uint DriverID, string Key)
		{
			return base.InQuiry (DriverID, Key);
		}

        /// <summary>
        /// Builds a temporary page for the matching group and returns its GetSummary result, so
        /// "[lan,summary]" goes through the port LAN page; any other key, or a null page from
        /// NewGUI, returns null.
        /// </summary>
        public override Object GetPropertySummary(UInt32 DriverID, string strKey)
        {
            DriverControl summary = null;
            switch (strKey) {
                case "[node,summary]":
                    summary = NewGUI(DriverID, "guimachinelan") as DriverControl;
                    break;
                case "[lan,summary]":
                    summary = NewGUI(DriverID, "guiportlan") as DriverControl;
                    break;
                default :
                    break;
            }
            if (summary == null) return null;
            return summary.GetSummary();
           
        }

		public override Object GetPropertyName(uint DriverID)
		{
			// With namespace ComSystem.Drivers.GEF_ETHR this gives the base name
			// "ComSystem.Drivers.GEF_ETHR.String", and a new ResourceManager is made on each call.
			string sNameSpace = string.Format("{0}.String", this.GetType().Namespace);
			ResourceManager LoadRM= new ResourceManager(sNameSpace, Assembly.GetExecutingAssembly());
			return LoadRM.GetString("Name");
		}

		public override Object GetPropertyMakerName(uint DriverID)
		{
			// Same lookup as GetPropertyName, reading the "MakerName" entry instead of "Name".
			string sNameSpace = string.Format("{0}.String", this.GetType().Namespace);
			ResourceManager LoadRM= new ResourceManager(sNameSpace, Assembly.GetExecutingAssembly());
			return LoadRM.GetString("MakerName");
		}


		#endregion
	}

	/// <summary>
	/// ポート通信設定用のクラス
	/// </summary>
	public class PortLANControl_GEF_ETHR : PortLANControl
	{
		private System.ComponentModel.IContainer components;

		public PortLANControl_GEF_ETHR() : base()
		{
			// デザインビューでリソースを編集するためには InitializeComponent() 呼び出しが必要です。
			InitializeComponent();

			// Both TCP and UDP are put in Use mode, while the separate m_TcpMode field gets
			// AllUsrBlock.
			TcpMode = PortLANControl.enMode.Use;
			UdpMode = PortLANControl.enMode.Use;
			m_TcpMode = PortLANControl.enMode.AllUsrBlock;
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		
		/// <summary>
		/// bSave selects the direction of each DDX_Text exchange. Timeout, retry and transmit wait
		/// are always handled in that order, and 0 is returned whatever happens.
		/// </summary>
		public override uint DoDataExchange(bool bSave)
		{	
			SetTimeoutValue(bSave);
			SetRetryValue(bSave);
			SetTxWaitValue(bSave);

			return 0;
		}

		/// <summary>
		/// タイムアウトの同期処理
		/// </summary>
		private void SetTimeoutValue(bool bSave )
		{
			// The control found under "udTimeout" must be a NumericUpDown, or the cast throws
			// InvalidCastException; the same holds for the retry and txwait controls below.
			System.Windows.Forms.NumericUpDown nmTimeout = (System.Windows.Forms.NumericUpDown)ControlGet("udTimeout");
			DDX_Text (bSave, nmTimeout, "[lan],timeout");
		}
		/// <summary>
		/// リトライ回数の同期処理
		/// </summary>
		private void SetRetryValue(bool bSave )
		{
			System.Windows.Forms.NumericUpDown nmRetry = (System.Windows.Forms.NumericUpDown)ControlGet("udRetry");
			DDX_Text (bSave, nmRetry, "[lan],retry");
		}
		/// <summary>
		/// 送信待ち時間の同期処理
		/// </summary>
		private void SetTxWaitValue(bool bSave )
		{
			System.Windows.Forms.NumericUpDown nmTxWait = (System.Windows.Forms.NumericUpDown)ControlGet("udTxWait");
			DDX_Text (bSave, nmTxWait, "[lan],txwait");
		}
	}

	/// <summary>
	/// デバイス登録画面
	/// </summary>
	public class DeviceControl_GEF_ETHR : DeviceControl
	{
		private System.ComponentModel.IContainer components;

		public DeviceControl_GEF_ETHR() : base()
		{
			// デザインビューでリソースを編集するためには InitializeComponent() 呼び出しが必要です。
			InitializeComponent();

			// Every instance starts with an empty table, which ControlInitialize fills with pairs
			// of a numeric key and a device label.
			m_Tbl = new Hashtable();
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion


		/// <summary>
		/// 初期化
		/// </summary>
		public override void ControlInitialize(string strGroup, UInt16 usModel, string strAddress)
		{
			//Control
			System.Windows.Forms.ComboBox cbDeviceType = (System.Windows.Forms.ComboBox)ControlGet("ComboDeviceType");

			//Switch
			switch(strGroup){
				// The system device group offers just "%R", stored under key 0. A group not
				// matched by any case leaves both the combo and the table empty.
				case "guidsystemdevice":
				{
					cbDeviceType.Items.Add("%R");
					m_Tbl[0] = "%R";
					break;
				}
				case "guibitdevice":
				{
					// Only the bit group sets the "." separator. Its thirteen types are added in a
					// fixed order, so the combo index differs from the table key: "%R" is item
					// index 9 but key 0.
					SetSeparator(".");
					cbDeviceType.Items.Add("%I");
					m_Tbl[128] = "%I";

					cbDeviceType.Items.Add("%Q");
					m_Tbl[129] = "%Q";

					cbDeviceType.Items.Add("%G");
					m_Tbl[130] = "%G";

					cbDeviceType.Items.Add("%M");
					m_Tbl[131] = "%M";

					cbDeviceType.Items.Add("%T");
					m_Tbl[132] = "%T";

					cbDeviceType.Items.Add("%S");
					m_Tbl[133] = "%S";

					cbDeviceType.Items.Add("%SA");
                    m_Tbl[134] = "%SA";

					cbDeviceType.Items.Add("%SB");
					m_Tbl[135] = "%SB";

					cbDeviceType.Items.Add("%SC");
					m_Tbl[136] = "%SC";

					cbDeviceType.Items.Add("%R");
					m_Tbl[0] = "%R";

					cbDeviceType.Items.Add("%AI");
					m_Tbl[1] = "%AI";

					cbDeviceType.Items.Add("%AQ");
					m_Tbl[2] = "%AQ";

					cbDeviceType.Items.Add("%W");
					m_Tbl[16] = "%W";

					break;
				}
				// Offers the same thirteen types and keys as the bit group, but sets no separator.
				// Calling this twice would add the combo items again, while the table entries
				// would just be overwritten.
				case "guiworddevice":
				{
					cbDeviceType.Items.Add("%I");
					m_Tbl[128] = "%I";

					cbDeviceType.Items.Add("%Q");
					m_Tbl[129] = "%Q";

					cbDeviceType.Items.Add("%G");
					m_Tbl[130] = "%G";

					cbDeviceType.Items.Add("%M");
					m_Tbl[131] = "%M";

					cbDeviceType.Items.Add("%T");
					m_Tbl[132] = "%T";

					cbDeviceType.Items.Add("%S");
					m_Tbl[133] = "%S";

					cbDeviceType.Items.Add("%SA");
					m_Tbl[134] = "%SA";

					cbDeviceType.Items.Add("%SB");
					m_Tbl[135] = "%SB";

					cbDeviceType.Items.Add("%SC");
					m_Tbl[136] = "%SC";

					cbDeviceType.Items.Add("%R");
					m_Tbl[0] = "%R";

					cbDeviceType.Items.Add("%AI");
					m_Tbl[1] = "%AI";

					cbDeviceType.Items.Add("%AQ");
					m_Tbl[2] = "%AQ";

					cbDeviceType.Items.Add("%W");
					m_Tbl[16] = "%W";
					break;
				}
			}

		}

	}
	
}
