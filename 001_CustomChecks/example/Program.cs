using System;

namespace Example
{
    // Plays the installer's part: the setup calls its custom action with its own arguments.
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            new CustomChecks.InstallerLauncher(args);
        }
    }
}
