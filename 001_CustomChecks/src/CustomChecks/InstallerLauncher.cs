/*
 * Runs a setup program's custom steps, chosen by the first command-line argument. "i" shows the
 * installer form and then runs the install steps. "u" runs the uninstall steps without any form.
 * Any other value, or no argument, only shows the form. Install and uninstall both use the
 * registry probe to decide whether to launch the bundled H2Reg.exe, and both then contact the
 * vendor's web site. Install also writes ASP.NET sample solution files and offers to start a
 * WinForms demo. Most steps catch their own errors and show them in message boxes so setup carries
 * on.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Net;
using Microsoft.Win32;
using System.IO;
using Diag = System.Diagnostics;

namespace CustomChecks
{
    public class InstallerLauncher
    {
        /// <summary>
        /// All work happens inside the constructor, so creating an instance runs the chosen path to
        /// completion. ShowDialog blocks, so for "i" the install steps start only after the user
        /// closes the form.
        /// </summary>
        public InstallerLauncher(string[] args)
        {
            if (args != null && args.Length > 0 && args[0] == "i")
            {
                FrmInstaller FI = new FrmInstaller();
                FI.TopMost = true;
                FI.ShowDialog();
                Install();
            }
            else
            {
                if (args != null && args.Length > 0 && args[0] == "u")
                {
                    Uninstall();
                    // Returning here keeps the installer form from appearing after an uninstall.
                    return;
                }

                // A null array, an empty array or an unrecognised argument only shows the form,
                // and no install or uninstall step runs.
                FrmInstaller FI = new FrmInstaller();
                FI.TopMost = true;
                FI.BringToFront();
                FI.ShowDialog();
            }
        }

        void Uninstall()
        {
            try
            {
                if (VSInstalled())
                {
                    // Starts the Help tool next to the application with -u and does not wait for
                    // it to exit. If the start throws, the outer catch reports it and the feedback
                    // prompt is skipped.
                    Diag.Process.Start(Path.Combine(Application.StartupPath, "Help", "H2Reg.exe"), "-u");
                }


                // Errors from opening the page or sending the request are swallowed, so an offline
                // machine never sees an error here.
                try
                {

                    if (MessageBox.Show("Please let us know why you uninstalled JalriDexLib. We would greatly appreciate your feedback to help us make our product better. Do you wish to fill a feedback form?", "JalriDexLib Uninstall", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Diag.Process PR = new Diag.Process();
                        PR.StartInfo.LoadUserProfile = true;
                        // The file name is a web address, so starting it relies on the shell
                        // opening the default handler for that address.
                        PR.StartInfo.FileName = @"http://www.vendor.example/uninstall-feedback.aspx";
                        PR.Start();
                    }
                    else
                    {
                        // A declined prompt is still reported to the server with Feedback=No, and
                        // the response is discarded.
                        string downloadUrl = @"http://www.vendor.example/uninstall-feedback.aspx?Feedback=No";
                        using (WebClient Webclient = new WebClient())
                            Webclient.DownloadData(downloadUrl);
                    }
                }
                catch
                {
                }
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "JalriDexLib", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        void Install()
        {
            try
            {
                // Help registration gets its own try so a failure is shown but the solution-file
                // and version-check steps still run.
                try
                {
                    if (VSInstalled())
                    {
                        Diag.Process.Start(Path.Combine(Application.StartupPath, "Help", "H2Reg.exe"), "-r");
                    }
                    else
                        MessageBox.Show("Visual Studio is not installed on your computer but the setup will continue.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "JalriDexLib", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                try
                {
                    
                    // Kept in a separate try so a missing samples folder does not stop the version
                    // check.
                    WriteASPSolutionFile();                        
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "JalriDexLib", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Both values are sent in the query string, and the server replies whether this
                // build is current.
                string CoreLibFileVersion = "1.9.1.6";
                string CoreLibraryAssemblyVersion = "1.9.1.6";
                MessageBox.Show("Setup will now check to see if an updated version of this software exists.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                string downloadUrl = @"http://www.vendor.example/CheckMaintenanceRelease.aspx?CoreLibFileVersion=" + CoreLibFileVersion + "&CoreLibraryAssemblyVersion=" + CoreLibraryAssemblyVersion + "&RoyaltyFree&b";

                string upToDate;
                using (WebClient Webclient = new WebClient())
                    upToDate = Webclient.DownloadString(downloadUrl);
                // Only the exact replies "Y" and "N" are recognised. Any other reply, including an
                // empty or padded one, gets the generic message, and so does any exception from
                // the download.
                if (upToDate == "Y")
                {
                    MessageBox.Show("Your software is up to date.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (upToDate == "N")
                {
                    MessageBox.Show("An updated version of this software is available.\r\nPlease go to http://www.vendor.example to download this new version.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("The software version check cannot be completed but the setup will continue.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
                MessageBox.Show("The software version check cannot be completed but the setup will continue.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // This prompt sits outside every try. If the demo executable cannot be started, the
            // exception leaves Install and the constructor.
            if (MessageBox.Show("Would you like to run the WinForms demo now?", "JalriDexLib", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                System.Diagnostics.ProcessStartInfo Processstartinfo = new System.Diagnostics.ProcessStartInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Visual Studio", "Projects", "RaldaTro-Demos-WinForms", "bin", "TormeDor.exe"));
                // The demo runs with its own bin folder as its working directory.
                Processstartinfo.WorkingDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Visual Studio", "Projects", "RaldaTro-Demos-WinForms", "bin");

                System.Diagnostics.Process.Start(Processstartinfo);
            }
        }

        /// <summary>
        /// Writes two solution files for the ASP.NET samples website into a folder under the user's
        /// Documents. Pass 0 uses format 9.00 with header 2005 and no TargetFramework. Pass 1
        /// switches to 10.00 with header 2008 and adds a TargetFramework = "3.5" line to the
        /// website section. The values change only when n is 1 and are never reset, so pass 0 must
        /// run first. File.WriteAllText overwrites existing files and throws if the folder does not
        /// exist, and Install catches that.
        /// </summary>
        private void WriteASPSolutionFile()
        {
            // The path ends with a separator, so file names and "Source" can be appended directly.
            string basepath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Visual Studio", "Projects", "RaldaTro-Demos-ASPNet") + Path.DirectorySeparatorChar;
            string slnversion = "9.00", vsversion = "2005", targetframework="";
            for (int n = 0; n < 2; n++)
            {

                if (n == 1)
                {
                    slnversion = "10.00";
                    vsversion = "2008";
                    targetframework = "\r\nTargetFramework = \"3.5\"";
                }

                StringBuilder sb = new StringBuilder();
                sb.Append("Microsoft Visual Studio Solution File, Format Version " + slnversion +
                    "\r\n# Visual Studio " + vsversion +
                    "\r\nProject(\"{E24C65DC-7377-472B-9ABA-BC803B73C61A}\") = \"ASP NET Samples\", \"" + basepath +
                    "\\Source\", \"{21E2E566-50D7-41C4-A70B-DD4A593A7736}\"\r\nProjectSection(WebsiteProperties) = preProject" + targetframework +
                    "\r\nDebug.AspNetCompiler.VirtualPath = \"/ASP NET Samples\"" +
                    "\r\nDebug.AspNetCompiler.PhysicalPath = \"" + basepath +
                    "Source\\\"" +
                    "\r\nDebug.AspNetCompiler.TargetPath = \"PrecompiledWeb\\ASP NET Samples\\\"" +
                    "\r\nDebug.AspNetCompiler.Updateable = \"true\"" +
                    "\r\nDebug.AspNetCompiler.ForceOverwrite = \"true\"" +
                    "\r\nDebug.AspNetCompiler.FixedNames = \"false\"" +
                    "\r\nDebug.AspNetCompiler.Debug = \"True\"" +
                    "\r\nRelease.AspNetCompiler.VirtualPath = \"/ASP NET Samples\"" +
                    "\r\nRelease.AspNetCompiler.PhysicalPath = \"" + basepath +
                    "Source\\\"" +
                    "\r\nRelease.AspNetCompiler.TargetPath = \"PrecompiledWeb\\ASP NET Samples\\\"" +
                    "\r\nRelease.AspNetCompiler.Updateable = \"true\"" +
                    "\r\nRelease.AspNetCompiler.ForceOverwrite = \"true\"" +
                    "\r\nRelease.AspNetCompiler.FixedNames = \"false\"" +
                    "\r\nRelease.AspNetCompiler.Debug = \"False\"" +
                    "\r\nVWDPort = \"3276\"" +
                    "\r\nEndProjectSection" +
                    "\r\nEndProject" +
                    "\r\nGlobal" +
                    "\r\nGlobalSection(SolutionConfigurationPlatforms) = preSolution" +
                    "\r\nDebug|.NET = Debug|.NET" +
                    "\r\nEndGlobalSection" +
                    "\r\nGlobalSection(ProjectConfigurationPlatforms) = postSolution" +
                    "\r\n{21E2E566-50D7-41C4-A70B-DD4A593A7736}.Debug|.NET.ActiveCfg = Debug|.NET" +
                    "\r\n{21E2E566-50D7-41C4-A70B-DD4A593A7736}.Debug|.NET.Build.0 = Debug|.NET" +
                    "\r\nEndGlobalSection" +
                    "\r\nGlobalSection(SolutionProperties) = preSolution" +
                    "\r\nHideSolutionNode = FALSE" +
                    "\r\nEndGlobalSection" +
                    "\r\nEndGlobal");

                // The pass number alone picks the file name, giving one file per header version.
                if (n == 0)
                    File.WriteAllText(basepath + "ASP NET Samples-VS2005.sln", sb.ToString());
                else
                    File.WriteAllText(basepath + "ASP NET Samples-VS2008.sln", sb.ToString());
            }
        }

        /// <summary>
        /// Probes four read-only HKLM Help keys in order and stops at the first one that opens.
        /// Only the key's existence is checked, and the key is closed before returning true.
        /// </summary>
        bool VSInstalled()
        {
            RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\VisualStudio\8.0\Help", false);
            if (RK == null) RK = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\VisualStudio\9.0\Help", false);
            if (RK == null) RK = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\VCSExpress\9.0\Help", false);
            if (RK == null) RK = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\VCSExpress\8.0\Help", false);
            if (RK == null)
                return false;

            RK.Close();
            return true;
        }

    }
}
