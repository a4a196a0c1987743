using System;
using System.IO;
using mxstudio_interface.platform.device;

namespace nportcmd.Tests
{
    /// <summary>A fresh copy of the simulated units (stubs/devices) for one test, which the stand-ins then use.</summary>
    internal sealed class Units : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "nportcmd-units-" + Guid.NewGuid().ToString("N"));

        public Units()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "devices")))
                dir = Path.GetDirectoryName(dir);
            Directory.CreateDirectory(Folder);
            foreach (string file in Directory.GetFiles(Path.Combine(dir, "stubs", "devices"), "*.unit"))
                System.IO.File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            Environment.SetEnvironmentVariable("NPORTCMD_UNITS", Folder);
        }

        public string File(int level) { return Path.Combine(Folder, "level" + level + ".unit"); }

        /// <summary>A device object for the unit of this level, logged in with its own account.</summary>
        public MXstudioDevice Device(int level, string password)
        {
            return new MXstudioDevice { Ip = "127.0.0.1" + level, Mac = "02:00:00:00:00:1" + level, Username = "admin", Password = password };
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("NPORTCMD_UNITS", null);
            Directory.Delete(Folder, true);
        }
    }
}
