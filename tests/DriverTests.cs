/*
 * These xUnit tests drive driver 1 along the same path as the editor: seed the settings table,
 * open a group's screen with NewGUI, ControlInitialize and a loading exchange, change its
 * controls, save with DoDataExchange(true), then check the stored strings. xUnit builds a new
 * DriverTests for each test, so every test gets its own driver and table, and parallel runs are
 * turned off for the whole assembly.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using ComSystem.BaseClasses.EditDriver;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ComSystem.Drivers.GEF_ETHR.Tests
{
	public class DriverTests
	{
		/// <summary>
		/// Resolves to the DriverProperty of the enclosing ComSystem.Drivers.GEF_ETHR namespace
		/// ahead of the one brought in by the using directive.
		/// </summary>
		private DriverProperty m_driver = new DriverProperty();

		// The screen of a group, as the editor opens it.
		private Control Open(string strGroup, params string[] settings)
		{
			// Settings come as key, value pairs, so the count must be even; ("[lan],retry", "2")
			// sets one key.
			for(int i = 0; i < settings.Length; i += 2)
				m_driver.DriverAPIs(1)[settings[i]] = settings[i + 1];
			IDriverControl screen = m_driver.NewGUI(1, strGroup);
			screen.ControlInitialize(strGroup, 0, "");
			screen.DoDataExchange(false);
			return (Control)screen;
		}

		private static T Find<T>(Control screen, string strName) where T : Control
		{
			// Searches nested controls too; a name with no match throws on [0].
			return (T)screen.Controls.Find(strName, true)[0];
		}

		[Fact]
		public void NewGuiGivesEachGroupItsScreen()
		{
			Hashtable api = m_driver.DriverAPIs(1);
			string[] groups = {"guiportlan", "guimachinelan", "guibitdevice", "guiworddevice", "guidsystemdevice"};
			// Paired with groups by index; the three device groups share one screen type.
			System.Type[] types = {typeof(PortLANControl_GEF_ETHR), typeof(MachineLANControl_GEF_ETHR),
				typeof(DeviceControl_GEF_ETHR), typeof(DeviceControl_GEF_ETHR), typeof(DeviceControl_GEF_ETHR)};
			for(int i = 0; i < groups.Length; i++){
				DriverControl screen = (DriverControl)m_driver.NewGUI(1, groups[i]);
				Assert.IsType(types[i], screen);
				// The screen holds the driver's own table, so its saves land in DriverAPIs(1).
				Assert.Same(api, screen.DriverAPIs);
				Assert.Equal(groups[i], screen.Group);
			}
			Assert.Null(m_driver.NewGUI(1, "guiother"));
		}

		[Fact]
		public void PortScreenShowsAndSavesTimeoutRetryAndTxWait()
		{
			Control screen = Open("guiportlan", "[lan],timeout", "3000", "[lan],retry", "2", "[lan],txwait", "50");
			Assert.Equal(3000m, Find<NumericUpDown>(screen, "udTimeout").Value);
			Assert.Equal(2m, Find<NumericUpDown>(screen, "udRetry").Value);
			Assert.Equal(50m, Find<NumericUpDown>(screen, "udTxWait").Value);

			Find<NumericUpDown>(screen, "udTimeout").Value = 1000;
			Find<NumericUpDown>(screen, "udRetry").Value = 5;
			Find<NumericUpDown>(screen, "udTxWait").Value = 20;
			((IDriverControl)screen).DoDataExchange(true);
			Hashtable api = m_driver.DriverAPIs(1);
			// Saved as the NumericUpDown's decimal written as text, so 1000m gives "1000".
			Assert.Equal("1000", api["[lan],timeout"]);
			Assert.Equal("5", api["[lan],retry"]);
			Assert.Equal("20", api["[lan],txwait"]);

			PortLANControl port = (PortLANControl)screen;
			// PortLANControl's constructor blocks both choices, so these check that the driver's
			// screen turns both back on.
			Assert.Equal(PortLANControl.enMode.Use, port.TcpMode);
			Assert.Equal(PortLANControl.enMode.Use, port.UdpMode);
		}

		[Fact]
		public void MachineScreenSavesAutoAndManualSeries()
		{
			Hashtable api = m_driver.DriverAPIs(1);
			Control screen = Open("guimachinelan", "[node],ipaddress", "127.0.0.1");
			((IDriverControl)screen).DoDataExchange(true);
			// With only the address seeded, the loaded screen keeps auto series on and stores
			// olseries as "0".
			Assert.Equal("1", api["[node],autoseries"]);
			Assert.Equal("0", api["[node],olseries"]);
			Assert.Equal("127.0.0.1", api["[node],ipaddress"]);

			Find<CheckBox>(screen, "ckAutoSeries").Checked = false;
			Find<ComboBox>(screen, "cbSeries").SelectedIndex = 2;
			((IDriverControl)screen).DoDataExchange(true);
			Assert.Equal("0", api["[node],autoseries"]);
			// Turning auto off and picking index 2 stores series "2" and olseries "3".
			Assert.Equal("2", api["[node],series"]);
			Assert.Equal("3", api["[node],olseries"]);

			Find<ComboBox>(screen, "cbSeries").SelectedIndex = -1;
			((IDriverControl)screen).DoDataExchange(true);
			// With nothing selected, series is removed and olseries falls back to "0".
			Assert.Equal("0", api["[node],olseries"]);
			Assert.False(api.ContainsKey("[node],series"));
		}

		[Fact]
		public void MachineScreenCheckBoxTurnsSeriesListOffAndOn()
		{
			Control screen = m_driver.NewGUI(1, "guimachinelan") as Control;
			ComboBox cbSeries = Find<ComboBox>(screen, "cbSeries");
			// No loading exchange here; clearing ckAutoSeries enables the list and checking it
			// disables it again.
			Assert.False(cbSeries.Enabled);
			Find<CheckBox>(screen, "ckAutoSeries").Checked = false;
			Assert.True(cbSeries.Enabled);
			Find<CheckBox>(screen, "ckAutoSeries").Checked = true;
			Assert.False(cbSeries.Enabled);
		}

		[Fact]
		public void DefaultButtonStoresTheDefaults()
		{
			MachineLANControl_GEF_ETHR screen = (MachineLANControl_GEF_ETHR)Open("guimachinelan",
				"[node],autoseries", "0", "[node],series", "1", "[node],ipaddress", "127.0.0.1");
			Assert.False(Find<CheckBox>(screen, "ckAutoSeries").Checked);

			// The click alone writes the table, replacing the seeded values with the defaults:
			// auto series on, no series, empty address.
			screen.bnDefault.PerformClick();
			Hashtable api = m_driver.DriverAPIs(1);
			Assert.Equal("1", api["[node],autoseries"]);
			Assert.Equal("0", api["[node],olseries"]);
			Assert.False(api.ContainsKey("[node],series"));
			Assert.Equal("", api["[node],ipaddress"]);
		}

		[Fact]
		public void SummariesShowTheScreensRows()
		{
			Hashtable api = m_driver.DriverAPIs(1);
			api["[node],ipaddress"] = "127.0.0.1";
			api["[node],autoseries"] = "1";
			api["[node],series"] = "1";
			api["[node],olseries"] = "0";
			api["[lan],timeout"] = "3000";
			string strNode = (string)m_driver.GetPropertySummary(1, "[node,summary]");
			// Known keys show under their display titles, and with autoseries "1" the series shows
			// as Auto, while neither olseries nor "Detect automatically" appears.
			Assert.Contains("Destination IP address: 127.0.0.1", strNode);
			Assert.Contains("PLC series: Auto", strNode);
			Assert.DoesNotContain("olseries", strNode);
			Assert.DoesNotContain("Detect automatically", strNode);

			api["[node],autoseries"] = "0";
			Assert.Contains("PLC series: Series 90-70", (string)m_driver.GetPropertySummary(1, "[node,summary]"));
			// A LAN key with no display title shows as its raw key.
			Assert.Contains("[lan],timeout: 3000", (string)m_driver.GetPropertySummary(1, "[lan,summary]"));
			Assert.Null(m_driver.GetPropertySummary(1, "[device,summary]"));
		}

		[Fact]
		public void NamesComeFromTheStringResources()
		{
			Assert.Equal("GE Fanuc Ethernet", m_driver.GetPropertyName(1));
			Assert.Equal("GE Fanuc", m_driver.GetPropertyMakerName(1));
		}

		[Fact]
		public void DeviceScreensOfferTheirAreasAndSaveTheirCodes()
		{
			Hashtable api = m_driver.DriverAPIs(1);
			Control word = Open("guiworddevice");
			ComboBox cbWord = Find<ComboBox>(word, "ComboDeviceType");
			Assert.Equal(13, cbWord.Items.Count);
			cbWord.SelectedItem = "%R";
			Find<TextBox>(word, "txAddress").Text = "100";
			((IDriverControl)word).DoDataExchange(true);
			// The stored code is the area's own code, not its place in the list.
			Assert.Equal("0", api["[device],type"]);
			Assert.Equal("100", api["[device],address"]);

			Control bit = Open("guibitdevice");
			Find<ComboBox>(bit, "ComboDeviceType").SelectedItem = "%SC";
			// "100.3" is split into address "100" and bit "3".
			Find<TextBox>(bit, "txAddress").Text = "100.3";
			((IDriverControl)bit).DoDataExchange(true);
			Assert.Equal(13, Find<ComboBox>(bit, "ComboDeviceType").Items.Count);
			Assert.Equal("136", api["[device],type"]);
			Assert.Equal("100", api["[device],address"]);
			Assert.Equal("3", api["[device],bit"]);

			ComboBox cbSystem = Find<ComboBox>(Open("guidsystemdevice"), "ComboDeviceType");
			// Cast is needed because the Items collection is not generic; the system screen offers
			// only "%R".
			Assert.Equal(new object[] {"%R"}, cbSystem.Items.Cast<object>());
		}

		[Fact]
		public void InQuiryAnswersAStoredNumber()
		{
			m_driver.DriverAPIs(1)["[node],olseries"] = "3";
			// The stored string "3" comes back as the number 3.
			Assert.Equal(3u, m_driver.InQuiry(1, "[node],olseries"));
		}
	}
}
