/*
 * Runs the update checks, the library swap and the installer's install and uninstall paths, each
 * against a VendorSite.exe process that StartVendorSite launches on a free loopback port with a
 * version string and PDFTechLib.dll as arguments. The in-process test points
 * WebRequest.DefaultWebProxy at that port and restores it afterwards. The other tests go through
 * RunScript, which prepends AnswerDialogs, sets HOME to a fresh TempHome folder and passes the
 * site as http_proxy. Assertions check what the dialogs said, the files left in HOME and, for the
 * uninstall, what the site printed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    // The update checks of TextToPDF and the installer, answered by the vendor site stand-in, DoJobs' swap and the
    // uninstall. DoJobs and the launcher run in a child process (a script for Mono's csharp) whose HOME is a temp folder:
    // Mono takes the Personal folder and the store of HKCU (~/.mono/registry) from HOME once, at start-up, so the real
    // user's files stay untouched.
    public class UpdatesTests
    {
        static string Bin { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        // The stand-in on a free port of 127.0.0.1; its first line says it listens.
        static Process StartVendorSite(string newest, out int port)
        {
            // Binding to port 0 makes the system pick a free port; the listener is stopped
            // straight away so VendorSite.exe can bind that same port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            ProcessStartInfo info = new ProcessStartInfo("mono", "VendorSite.exe " + port + " " + newest + " PDFTechLib.dll");
            info.WorkingDirectory = Bin;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            Process site = Process.Start(info);
            // Blocks until the first line arrives, so no request is sent before the site is ready.
            site.StandardOutput.ReadLine();
            return site;
        }

        // Answers every dialog, printing what it said; a question ("run the demo now?",
        // "fill a feedback form?") gets No.
        const string AnswerDialogs = @"
using System.Reflection;
using System.Windows.Forms;
var timer = new System.Windows.Forms.Timer { Interval = 300 };
timer.Tick += (s, e) => {
    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) {
        FieldInfo text = f.GetType().GetField(""msgbox_text"", BindingFlags.NonPublic | BindingFlags.Instance);
        string said = text != null ? (string)text.GetValue(f) : f.Text;
        Console.WriteLine(said);
        f.DialogResult = said.EndsWith(""?"") ? DialogResult.No : DialogResult.OK;
        f.Close();
    }
};
timer.Start();
";

        // Runs the script in a child process with HOME set to home; returns what it printed.
        static string RunScript(string home, string script, string http_proxy)
        {
            // Prepending AnswerDialogs starts the timer before the test's own lines run, so any
            // modal dialog they raise is already being answered.
            string file = Path.Combine(home, "script.cs");
            File.WriteAllText(file, AnswerDialogs + script);
            // The reference path and the script path are quoted because they may contain spaces.
            ProcessStartInfo info = new ProcessStartInfo("csharp", "-r:System.Windows.Forms \"-r:" + Path.Combine(Bin, "CustomChecks.dll") + "\" \"" + file + "\"");
            info.WorkingDirectory = home;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.EnvironmentVariables["HOME"] = home;
            info.EnvironmentVariables["http_proxy"] = http_proxy;
            using (Process child = Process.Start(info))
            {
                // Output is read asynchronously before waiting, so a full pipe cannot stall the
                // child; after at most 120000 ms, which is two minutes, the child is killed and
                // whatever it printed up to then is returned.
                Task<string> output = child.StandardOutput.ReadToEndAsync();
                if (!child.WaitForExit(120000))
                    child.Kill();
                return output.Result;
            }
        }

        // A fresh temp folder for HOME, in place of the last run's.
        static string TempHome(string name)
        {
            string home = Path.Combine(Path.GetTempPath(), "UpdatesTests", name);
            // Deleting the previous run's folder also removes anything the child left under HOME,
            // such as the HKCU store in ~/.mono/registry.
            if (Directory.Exists(home))
                Directory.Delete(home, true);
            Directory.CreateDirectory(home);
            return home;
        }

        [Fact]
        public void TextToPdfFindsItsLibraryUpToDate()
        {
            int port;
            using (Process site = StartVendorSite("1.9.1.6", out port))
            using (TextToPDF.frmTextToPDF form = new TextToPDF.frmTextToPDF())
            {
                // DefaultWebProxy is process-wide, so the old value is kept and put back in
                // finally; test parallelization is disabled for the assembly.
                IWebProxy proxy = WebRequest.DefaultWebProxy;
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
                try
                {
                    form.Show();
                    // The string returned for the click on button17 must be the up-to-date
                    // message.
                    Assert.Equal("Your software is up to date.", TextToPdfTests.Click(form, "button17"));
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxy;
                    // Killed in finally so the site process ends even when the assertion fails.
                    site.Kill();
                }
            }
        }

        [Fact]
        public void DoJobsSwapsTheLibrary()
        {
            string home = TempHome("DoJobs");
            // The current library and an underscore-suffixed new one; the swap must leave the new
            // contents under the plain name and remove the second file.
            File.WriteAllText(Path.Combine(home, "PDFTechLib.dll"), "old");
            File.WriteAllText(Path.Combine(home, "PDFTechLib.dll_"), "new");
            // The script sets NewVersionAvailable to 1, calls the non-public static Main through
            // reflection with no arguments, then prints the flag, which the test expects to be
            // reset to 0.
            string said = RunScript(home, @"
using Microsoft.Win32;
using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(@""Software\RaldaTro\TextToPDF""))
    rk.SetValue(""NewVersionAvailable"", 1);
Assembly.LoadFrom(@""" + Path.Combine(Bin, "DoJobs.exe") + @""").GetType(""DoJobs.Program"").GetMethod(""Main"", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
Console.WriteLine(""NewVersionAvailable="" + Registry.CurrentUser.OpenSubKey(@""Software\RaldaTro\TextToPDF"").GetValue(""NewVersionAvailable""));
", "");

            Assert.Contains("The updated version is successfully installed.", said);
            Assert.Contains("NewVersionAvailable=0", said);
            Assert.Equal("new", File.ReadAllText(Path.Combine(home, "PDFTechLib.dll")));
            Assert.False(File.Exists(Path.Combine(home, "PDFTechLib.dll_")));
        }

        [Fact]
        public void LauncherInstallWritesTheSolutions()
        {
            string home = TempHome("Launcher");
            // The demos folder is created beforehand, and the install is expected to write two
            // solution files into it.
            string demos = Path.Combine(home, "Visual Studio", "Projects", "RaldaTro-Demos-ASPNet");
            Directory.CreateDirectory(demos);
            int port;
            string said;
            using (Process site = StartVendorSite("1.9.1.6", out port))
            {
                // With "i", the dialogs must include the up-to-date message, and the files must
                // have format versions 9.00 and 10.00.
                said = RunScript(home, "new CustomChecks.InstallerLauncher(new string[] { \"i\" });", "http://127.0.0.1:" + port);
                site.Kill();
            }

            Assert.Contains("Your software is up to date.", said);
            Assert.StartsWith("Microsoft Visual Studio Solution File, Format Version 9.00", File.ReadAllText(Path.Combine(demos, "ASP NET Samples-VS2005.sln")));
            Assert.StartsWith("Microsoft Visual Studio Solution File, Format Version 10.00", File.ReadAllText(Path.Combine(demos, "ASP NET Samples-VS2008.sln")));
        }

        [Fact]
        public void LauncherUninstallSendsTheFeedbackAnswer()
        {
            int port;
            string said, heard;
            using (Process site = StartVendorSite("1.9.1.6", out port))
            {
                // With "u", AnswerDialogs answers No to the feedback question because it ends with
                // a question mark.
                said = RunScript(TempHome("Uninstall"), "new CustomChecks.InstallerLauncher(new string[] { \"u\" });", "http://127.0.0.1:" + port);
                site.Kill();
                // The site is killed before its output is read, so ReadToEnd returns once the
                // stream closes, holding every line it printed, including the feedback answer it
                // received.
                heard = site.StandardOutput.ReadToEnd();
            }

            Assert.Contains("Do you wish to fill a feedback form?", said);
            Assert.Contains("uninstall feedback: No", heard);
        }
    }
}
