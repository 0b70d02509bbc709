/*
 * Takes a group name and key=value pairs from the command line, writes the pairs into driver 1's
 * settings table, and shows that group's screen in a dialog. The screen is loaded from the table
 * before it is shown. Only when OK closes the dialog is the screen saved back. Every setting is
 * then printed in key order, followed by the node and LAN summaries and the InQuiry of the
 * olseries key.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ComSystem.BaseClasses.EditDriver;

namespace Example
{
	/// <summary>
	/// The editor's part: opens one settings screen of the driver, and on OK saves it and
	/// prints the settings, the summaries and InQuiry of "[node],olseries".
	/// </summary>
	class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			if(args.Length == 0){
				Console.Error.WriteLine("usage: Example GROUP [key=value ...]");
				return 1;
			}
			ComSystem.Drivers.GEF_ETHR.DriverProperty driver = new ComSystem.Drivers.GEF_ETHR.DriverProperty();
			Hashtable api = driver.DriverAPIs(1);
			for(int i = 1; i < args.Length; i++){
				int iEqual = args[i].IndexOf('=');
				// Splits at the first '=', so "a=b=c" sets key "a" to "b=c".
				api[args[i].Substring(0, iEqual)] = args[i].Substring(iEqual + 1);
			}

			IDriverControl screen = driver.NewGUI(1, args[0]);
			if(screen == null){
				Console.Error.WriteLine("unknown group: {0}", args[0]);
				return 1;
			}
			screen.ControlInitialize(args[0], 0, "");
			screen.DoDataExchange(false);

			Control ctl = (Control)screen;
			Button bnOK = new Button();
			bnOK.Text = "OK";
			bnOK.DialogResult = DialogResult.OK;
			bnOK.Location = new Point(ctl.Width - 90, ctl.Height + 8);
			Form form = new Form();
			form.Text = string.Format("{0} - {1}", driver.GetPropertyName(1), driver.GetPropertyMakerName(1));
			form.ClientSize = new Size(ctl.Width, ctl.Height + 40);
			form.Controls.Add(ctl);
			form.Controls.Add(bnOK);
			form.AcceptButton = bnOK;
			// Any other way of closing returns 0 without saving.
			if(form.ShowDialog() != DialogResult.OK)
				return 0;

			screen.DoDataExchange(true);
			ArrayList keys = new ArrayList(api.Keys);
			keys.Sort();
			foreach(string strKey in keys)
				Console.WriteLine("{0}={1}", strKey, api[strKey]);
			Console.Write(driver.GetPropertySummary(1, "[node,summary]"));
			Console.Write(driver.GetPropertySummary(1, "[lan,summary]"));
			Console.WriteLine(driver.InQuiry(1, "[node],olseries"));
			return 0;
		}
	}
}
