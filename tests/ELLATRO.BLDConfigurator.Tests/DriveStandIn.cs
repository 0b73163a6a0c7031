using System;
using System.Diagnostics;
using System.IO;

namespace ELLATRO.BLDConfigurator.Tests
{
    /// <summary>
    /// Runs stubs/drive.py on a pseudo-terminal for one test class and passes it control lines.
    /// </summary>
    public sealed class DriveStandIn : IDisposable
    {
        private readonly Process process;

        public DriveStandIn(string options = "")
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "drive.py")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            ProcessStartInfo info = new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "drive.py") + "\" " + options);
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            process = Process.Start(info);
            PortName = process.StandardOutput.ReadLine();
        }

        /// <summary>The port to open, as the stand-in printed it.</summary>
        public string PortName { get; private set; }

        /// <summary>Passes one control line and returns the stand-in's answer once it took effect.</summary>
        public string Control(string line)
        {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
            return process.StandardOutput.ReadLine();
        }

        /// <summary>The stand-in's state line, as "name=value" words.</summary>
        public string State()
        {
            return Control("state");
        }

        public void Dispose()
        {
            process.StandardInput.WriteLine("quit");
            process.StandardInput.Flush();
            if (!process.WaitForExit(3000))
            {
                process.Kill();
            }
        }
    }
}
