/*
 * Backs the about-menu commands. Most of them build a target string (a web page, a mail link or a
 * help file path) and pass it to LaunchCommand, which starts it with Process.Start and shows any
 * failure as an informational message box. AboutSofwareService instead shows AboutForm modally. No
 * state is kept between calls.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Modules;
using Com.JalroLin.Products.RADGui.RADGui.User.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Modules
{
	public class AboutSoftwareUserModule : AboutSoftwareUserModuleBase
	{
		public void AboutSofwareService()
		{
			AboutForm aForm = new AboutForm ();
			aForm.ShowDialog ();
		}
        /// <summary>
        /// Starts cmd as a process. Every exception is caught here, so callers never see a failure;
        /// the user only gets a message box, parented to Gui, that quotes the command and the
        /// exception message.
        /// </summary>
        private void LaunchCommand(String cmd)
        {
            String exeCommand = cmd;

            try
            {
                System.Diagnostics.Process.Start(exeCommand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Gui, "I was unable to launch the folowing command :\n" + exeCommand + "\n(" + ex.Message + ")", "Unable to execute command", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
		public void BuySofwareService()
		{
			string exeCommand = "https://www.regnow.com/softsell/nph-softsell.cgi?item=YOUR-ITEM-ID";

            LaunchCommand(exeCommand);
		}

		public void VisitDotInsiredService()
		{
			string exeCommand ="http://www.vendor.example/RADGuiExe";

            LaunchCommand(exeCommand);
		}

		public void ContactSupportService()
		{
			string exeCommand ="mailto:info@vendor.example";

            LaunchCommand(exeCommand);
		}

		public void ShowRADGuiLibHelpService()
		{
			string exeCommand ="";
			// The help file is found relative to the executable's startup folder, one level up and
			// then into Docs. It therefore depends on the install layout, not on the current
			// working directory.
			String helpFile = Path.Combine(Application.StartupPath, @"..\Docs\RAdGuiLib.chm");

			exeCommand = helpFile;

			LaunchCommand (exeCommand);
		}

		public void CheckForUpdatesService()
		{
			string exeCommand = "http://www.vendor.example/RADGuiExe/Version.aspx";
            LaunchCommand(exeCommand);
		}

		/// <summary>
		/// There is nothing to set up, because each service creates what it needs on every call.
		/// </summary>
		public override void Setup()
		{
		}
	}
}
