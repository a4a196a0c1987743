using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using mxstudio_interface.platform.callback;
using mxstudio_interface.platform.Configure.Panel;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.search;
using nportcmd.Cmd;

namespace nportcmd.Tests
{
    /// <summary>
    /// The plug-in joined as the host stand-in joins it: NPortCmd created and initialized, this
    /// object registered as its search and firmware listener, on a fresh copy of the units.
    /// </summary>
    internal sealed class Plugin : IDisposable, BroadcastSearchCallbackInterface, UniCastSearchCallbackInterface, FirmwareExecStatusCallback
    {
        public static readonly string[] Passwords = { "Unit0pass", "Unit1pass", "", "Unit3pass", "Unit4#Pass" };

        public readonly Units Units = new Units();
        public readonly NPortCmd Handler = new NPortCmd();
        public readonly List<MXstudioDevice> Broadcast = new List<MXstudioDevice>();
        public readonly List<MXstudioDevice> Unicast = new List<MXstudioDevice>();
        public readonly List<string> Firmware = new List<string>();

        public Plugin()
        {
            Handler.Initialize();
            Handler.Reset();
            Handler.Bcast_Search_Callback_List.Add(this);
            Handler.Ucast_Search_Callback_List.Add(this);
            Handler.Fw_Upgrade_Callback_List.Add(this);
        }

        public void HandlerBCastSearchResult(MXstudioDevice dev) { Broadcast.Add(dev); }
        public void HandlerUniastSearchResult(MXstudioDevice dev) { Unicast.Add(dev); }
        public void Firmware_Upgrade_Callback(string mac, int status, int progress, string description) { Firmware.Add(status + ":" + progress); }

        /// <summary>Searches as a host that searches by network interface does, and returns what was found.</summary>
        public List<MXstudioDevice> Search()
        {
            Handler.Search(new List<uint> { 0x7F000001 }, 1000);
            return Broadcast;
        }

        public MXstudioDevice Found(int level)
        {
            if (Broadcast.Count == 0)
                Search();
            return Broadcast.Single(d => d.Ip == "127.0.0.1" + level);
        }

        /// <summary>The unit of this level, found and unlocked with its own password.</summary>
        public MXstudioDevice Unlocked(int level)
        {
            MXstudioDevice dev = Found(level);
            if (!dev.Unlock("admin", Passwords[level]))
                throw new InvalidOperationException("level " + level + " did not unlock");
            return dev;
        }

        public MXstudioSettingPanel Panel(string id)
        {
            return Handler.GetSettingPanels().Single(p => p.Id == id);
        }

        public string Value(MXstudioDevice dev, string tag)
        {
            var metadata = new MXstudioMetadata(tag, tag);
            return Handler.RetrieveDataValue(dev, metadata) ? metadata.GetValue().ToString() : null;
        }

        /// <summary>Checks the panel's input and applies it as the host does; returns the result.</summary>
        public int Apply(MXstudioDevice dev, MXstudioSettingPanel panel)
        {
            var check = Ui.Check(panel);
            if (!check.Item1)
                throw new InvalidOperationException("input refused: " + check.Item2);
            return Handler.ActiveConfiguration(panel.Id, dev, panel.GetConfigurationData(), null);
        }

        public int Restarts(int level)
        {
            return int.Parse(File.ReadAllLines(Units.File(level)).First(l => l.StartsWith("restarts=")).Substring(9));
        }

        public void Dispose()
        {
            Handler.Reset();
            NPortCmd.dev_vector.Clear();
            NPortCmd.dev_reboot_flag.Clear();
            Units.Dispose();
        }
    }
}
