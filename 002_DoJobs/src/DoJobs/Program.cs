/*
 * Waits until no process named texttopdf (any case) is running. Then, if the current user's
 * registry flag reports a new version, it swaps in the staged library file, clears the flag and
 * reports success. Any exception is shown in an error box.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using Microsoft.Win32;
using System.IO;
using System.Threading;

namespace DoJobs
{
    class Program
    {
		static void Main(string[] args)
		{
			try
			{
				WaitForMainApp();
				// A missing or non-integer value makes the cast throw, and the catch below shows
				// the error.
				using (RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\RaldaTro\\TextToPDF", true))
				if (rk != null && (int)rk.GetValue("NewVersionAvailable") == 1)
				{
					// The paths are relative to the working directory. Without the staged file,
					// only the flag is reset.
					if (File.Exists("PDFTechLib.dll_"))
					{
						File.Delete("PDFTechLib.dll");
						File.Move("PDFTechLib.dll_", "PDFTechLib.dll");
					}
					rk.SetValue("NewVersionAvailable", 0);
					MessageBox.Show("The updated version is successfully installed.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}
			catch (Exception E)
			{
				MessageBox.Show(E.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private static void WaitForMainApp()
		{
			Process[] processes = Process.GetProcesses(Environment.MachineName);
			for (int i = 0; i < processes.Length; i++)
			{
				Process p = processes[i];
				// A process whose name cannot be read yields an empty string and never matches.
				if (ProgramName(p).ToLower(System.Globalization.CultureInfo.InvariantCulture) == "texttopdf")
				{
					p.Dispose();
					Thread.Sleep(1000);
					// After a one-second sleep the whole process list is scanned again, so the
					// method returns only after a full scan finds no match.
					WaitForMainApp();
				}
				if (p != null)
				{
					p.Dispose();
				}
			}
		}

		// Under Mono a program runs as "mono Program.exe": its process is named after mono, and the
		// program is the first .exe in its command line. A process that has exited meanwhile has no name.
		private static string ProgramName(Process p)
		{
			try
			{
				string name = p.ProcessName;
				if (name.StartsWith("mono"))
					foreach (string arg in File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0'))
						if (arg.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
							return Path.GetFileNameWithoutExtension(arg);
				return name;
			}
			catch (Exception)
			{
				return "";
			}
		}
	}
}
