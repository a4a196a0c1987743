// Stand-in for the network-management host program. It does the host's part and no more: it
// creates the plug-in's command handler, initializes it, listens to its searches and firmware
// reports, and runs one command a line from standard input against it. Message boxes the
// plug-in shows are printed and dismissed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using mxstudio_interface.cli;
using mxstudio_interface.platform.callback;
using mxstudio_interface.platform.Configure.Panel;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.search;
using mxstudio_interface.platform.Security;
using nportcmd.Cmd;

namespace host
{
    public class Host : BroadcastSearchCallbackInterface, UniCastSearchCallbackInterface, FirmwareExecStatusCallback
    {
        private const int DefaultTimeout = 3000;
        private readonly NPortCmd handler = new NPortCmd();
        private readonly Dictionary<string, MXstudioDevice> units = new Dictionary<string, MXstudioDevice>();
        private readonly Dictionary<string, MXstudioDevice> saved = new Dictionary<string, MXstudioDevice>();
        private readonly TextWriter output;

        public Host(TextWriter output)
        {
            this.output = output;
            handler.Initialize();
            handler.Bcast_Search_Callback_List.Add(this);
            handler.Ucast_Search_Callback_List.Add(this);
            handler.Fw_Upgrade_Callback_List.Add(this);
        }

        [STAThread]
        public static void Main()
        {
            Host host = new Host(Console.Out);
            Console.WriteLine("host stand-in: " + host.handler.GetSupportedDeviceTypeName() + " plug-in loaded; type help for the commands");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit")
                {
                    break;
                }
                host.Run(line);
            }
        }

        public void HandlerBCastSearchResult(MXstudioDevice dev) { Found(dev, "broadcast"); }

        public void HandlerUniastSearchResult(MXstudioDevice dev) { Found(dev, "unicast"); }

        private void Found(MXstudioDevice dev, string how)
        {
            units[dev.Mac] = dev;
            output.WriteLine("found ({0}): {1} {2} model={3} name={4} location={5} {6}", how, dev.Ip, dev.Mac, dev.Model,
                dev.SysName, dev.SysLocation, dev.GetLockStatus() == LockStatus.NP6000 ? "locked" : "unlocked");
        }

        public void Firmware_Upgrade_Callback(string mac, int status, int progress, string description)
        {
            output.WriteLine("firmware {0}: status {1}, {2}% {3}", mac, status, progress, description);
        }

        /// <summary>Runs one command line, printing what the plug-in answers and every message box it shows.</summary>
        public void Run(string line)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                return;
            }
            Timer dismisser = new Timer { Interval = 100 };
            dismisser.Tick += (s, e) => DismissMessageBoxes();
            dismisser.Start();
            try
            {
                Execute(words[0], words.Skip(1).ToArray());
            }
            catch (Exception error) when (error is ArgumentException || error is FormatException || error is OverflowException)
            {
                output.WriteLine("error: " + error.Message);
            }
            catch (IndexOutOfRangeException)
            {
                output.WriteLine("error: missing arguments; type help");
            }
            finally
            {
                dismisser.Stop();
                dismisser.Dispose();
            }
        }

        private void DismissMessageBoxes()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                object text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(form);
                output.WriteLine("message box [{0}]: {1}", form.Text, text);
                form.Close();
            }
        }

        private void Execute(string command, string[] args)
        {
            switch (command)
            {
                case "help": Help(); break;
                case "search": Search(args); break;
                case "units":
                    foreach (MXstudioDevice d in units.Values)
                    {
                        output.WriteLine("{0} {1} {2} {3}", d.Ip, d.Mac, d.Model, d.GetLockStatus() == LockStatus.NP6000 ? "locked" : "unlocked");
                    }
                    break;
                case "unlock":
                    MXstudioDevice dev = Unit(args[0]);
                    output.WriteLine(dev.Unlock(args[1], args.Length > 2 ? args[2] : "") ?
                        "unlocked: name=" + dev.SysName + " location=" + dev.SysLocation + " serial=" + dev.Serial + " firmware=" + dev.FirmwareVersion :
                        "refused");
                    break;
                case "info": output.WriteLine("info: " + (handler.GetInfo(Unit(args[0]), DefaultTimeout) ?? "(none)")); break;
                case "network": Network(Unit(args[0]), Pairs(args.Skip(1))); break;
                case "export": output.WriteLine(handler.ConfigExport(Unit(args[0]), args[1], DefaultTimeout)); break;
                case "import": output.WriteLine(handler.ConfigImport(Unit(args[0]), args[1], DefaultTimeout)); break;
                case "copy": Copy(Unit(args[0]), Unit(args[1]), args[2]); break;
                case "firmware": output.WriteLine("firmware upgrade: " + handler.FirmwareUpgrade(Unit(args[0]), args[1], DefaultTimeout)); break;
                case "panels": Panels(args.Length > 0 ? Unit(args[0]) : null); break;
                case "load": Load(Unit(args[0]), Panel(args[1])); break;
                case "apply": output.WriteLine("apply: " + Apply(Unit(args[0]), Panel(args[1]), Pairs(args.Skip(2)))); break;
                case "show": Show(Unit(args[0]), Panel(args[1])); break;
                case "wizard": Wizard(args[0].Split(',').Select(Unit).ToList(), args.Length > 1 ? args[1] : null); break;
                case "reboot": output.WriteLine("reboot: " + handler.ActiveConfiguration("DIALOG.COMMON.REBOOT", Unit(args[0]), new List<MXstudioMetadata>(), null)); break;
                case "factorydefault":
                    output.WriteLine("factory default: " + handler.ActiveConfiguration("DIALOG.COMMON.FACTORYDEFAULT", Unit(args[0]),
                        new List<MXstudioMetadata> { new MXstudioMetadata("COMMON.FACTORYDEFAULT", "Factory default", 1) }, null));
                    break;
                case "finish": handler.OnMultipleSettingFinished(); output.WriteLine("finished: changed units restarted"); break;
                case "restarts": Restarts(); break;
                case "reset": handler.Reset(); units.Clear(); output.WriteLine("unit table cleared"); break;
                case "delete": output.WriteLine("delete: " + handler.DeleteDeviceByMac(Unit(args[0]).Mac)); units.Remove(Unit(args[0]).Mac); break;
                case "save": handler.SavePreviousHashTable(saved[Unit(args[0]).Mac] = Unit(args[0])); output.WriteLine("saved"); break;
                case "restore":
                    handler.LoadPreviousDevTable();
                    foreach (MXstudioDevice d in saved.Values)
                    {
                        units[d.Mac] = d;
                    }
                    saved.Clear();
                    output.WriteLine("restored");
                    break;
                case "query": Query(args.Length > 0 ? Unit(args[0]) : null); break;
                default: output.WriteLine("error: unknown command " + command + "; type help"); break;
            }
        }

        private void Help()
        {
            output.WriteLine(string.Join(Environment.NewLine, new[]
            {
                "search [TIMEOUT] | search broadcast [TIMEOUT] | search list IP[,IP...] [TIMEOUT] | search range FIRST LAST [TIMEOUT]",
                "units | unlock UNIT USER [PASSWORD] | info UNIT | network UNIT [ip=.. netmask=.. gateway=.. dns1=.. dns2=.. autoip=0|1]",
                "export UNIT FILE | import UNIT FILE | copy UNIT TARGET-UNIT FILE | firmware UNIT FILE",
                "panels [UNIT] | load UNIT PANEL-ID | apply UNIT PANEL-ID [TAG=VALUE ...] | show UNIT PANEL-ID",
                "wizard UNIT[,UNIT...] [BASELINE|LEVEL1|LEVEL2] | reboot UNIT | factorydefault UNIT | finish | restarts",
                "reset | delete UNIT | save UNIT | restore | query [UNIT] | quit",
                "UNIT is a unit's IP or MAC address as the search reported it; TAG=VALUE may also name a panel's field.",
            }));
        }

        private MXstudioDevice Unit(string key)
        {
            MXstudioDevice dev = units.Values.FirstOrDefault(d => d.Mac.Equals(key, StringComparison.OrdinalIgnoreCase) || d.Ip == key);
            if (dev == null)
            {
                throw new ArgumentException("no unit " + key + " (search first)");
            }
            return dev;
        }

        private static Dictionary<string, string> Pairs(IEnumerable<string> args)
        {
            Dictionary<string, string> pairs = new Dictionary<string, string>();
            foreach (string arg in args)
            {
                int at = arg.IndexOf('=');
                if (at <= 0)
                {
                    throw new ArgumentException("expected TAG=VALUE, got " + arg);
                }
                pairs[arg.Substring(0, at)] = arg.Substring(at + 1).Replace("\\s", " ");
            }
            return pairs;
        }

        private static int Timeout(string[] args, int at)
        {
            int timeout;
            return args.Length > at && int.TryParse(args[at], out timeout) ? timeout : DefaultTimeout;
        }

        private void Search(string[] args)
        {
            string form = args.Length > 0 && !char.IsDigit(args[0][0]) ? args[0] : "";
            int result;
            switch (form)
            {
                case "":
                    // A host that searches by network interface passes the interfaces' addresses.
                    result = handler.SupportSearchByNetworkInterfaces() ?
                        handler.Search(new List<uint> { 0x7F000001 }, Timeout(args, 0)) : handler.Search(Timeout(args, 0));
                    break;
                case "broadcast": result = handler.Search(Timeout(args, 1)); break;
                case "list": result = handler.SearchUnicast(args[1].Split(','), 1, Timeout(args, 2)); break;
                case "range": result = handler.SearchUnicast(args[1], args[2], 1, Timeout(args, 3)); break;
                default: throw new ArgumentException("unknown search form " + form);
            }
            output.WriteLine("search: " + result);
        }

        private void Network(MXstudioDevice dev, Dictionary<string, string> change)
        {
            MXstudioNetworkSetting setting = handler.RetrieveNetworkSetting(dev);
            if (setting == null)
            {
                output.WriteLine("network: no answer");
                return;
            }
            if (change.Count > 0)
            {
                string value;
                setting.IPAddress = change.TryGetValue("ip", out value) ? value : setting.IPAddress;
                setting.Netmask = change.TryGetValue("netmask", out value) ? value : setting.Netmask;
                setting.Gateway = change.TryGetValue("gateway", out value) ? value : setting.Gateway;
                setting.DNS1 = change.TryGetValue("dns1", out value) ? value : setting.DNS1;
                setting.DNS2 = change.TryGetValue("dns2", out value) ? value : setting.DNS2;
                setting.AutoIPFlag = change.TryGetValue("autoip", out value) ? int.Parse(value) : setting.AutoIPFlag;
                int result = handler.ModifyNetwork(dev, setting, DefaultTimeout);
                output.WriteLine("modify network: " + result);
                if (result == 1)
                {
                    dev.Ip = setting.IPAddress;
                }
            }
            output.WriteLine("network: ip={0} netmask={1} gateway={2} dns1={3} dns2={4} autoip={5}",
                setting.IPAddress, setting.Netmask, setting.Gateway, setting.DNS1, setting.DNS2, setting.AutoIPFlag);
        }

        private void Copy(MXstudioDevice source, MXstudioDevice target, string file)
        {
            string targetFile;
            output.WriteLine("before copy: " + handler.BeforeCopy(out targetFile, source, target.Ip, file));
            output.WriteLine("import: " + handler.ConfigImport(target, targetFile, DefaultTimeout));
            output.WriteLine("after copy: " + handler.AfterCopy(source, target.Ip));
        }

        private List<MXstudioSettingPanel> AllPanels()
        {
            List<MXstudioSettingPanel> panels = handler.GetSettingPanels();
            if (panels == null)
            {
                throw new ArgumentException("the plug-in offers no panels");
            }
            return panels;
        }

        private MXstudioSettingPanel Panel(string id)
        {
            MXstudioSettingPanel panel = AllPanels().FirstOrDefault(p => p.Id == id);
            if (panel == null)
            {
                throw new ArgumentException("no panel " + id + "; see panels");
            }
            return panel;
        }

        private void Panels(MXstudioDevice dev)
        {
            foreach (MXstudioSettingPanel panel in AllPanels())
            {
                string supported = dev == null ? "" : handler.IsSettingPanelSupported(panel.Id, dev, panel.GetMetadataDefinitions()) ? "  supported" : "  -";
                output.WriteLine("{0}  \"{1}\"{2}", panel.Id, panel.Title, supported);
            }
        }

        private void Print(List<MXstudioMetadata> data)
        {
            foreach (MXstudioMetadata entry in data)
            {
                output.WriteLine("  {0} ({1}) = {2}", entry.GetTag(), entry.GetName(), entry.GetValue());
            }
        }

        private void Load(MXstudioDevice dev, MXstudioSettingPanel panel)
        {
            bool loaded = panel.OnLoadSettings(dev);
            output.WriteLine("load: " + loaded);
            if (loaded)
            {
                Print(panel.GetConfigurationData());
            }
        }

        /// <summary>
        /// Loads the panel from the unit, puts each TAG=VALUE into the panel's field for that tag
        /// (or, where the panel has none, into the entry it sends), checks the input and applies it.
        /// </summary>
        private int Apply(MXstudioDevice dev, MXstudioSettingPanel panel, Dictionary<string, string> values)
        {
            if (!panel.OnLoadSettings(dev))
            {
                output.WriteLine("load failed; applying the panel's own values");
            }
            foreach (KeyValuePair<string, string> pair in values)
            {
                Control field = panel.Controls.Find(pair.Key, true).FirstOrDefault();
                if (field is CheckBox)
                {
                    ((CheckBox)field).Checked = pair.Value == "1" || pair.Value.Equals("true", StringComparison.OrdinalIgnoreCase);
                }
                else if (field is ComboBox)
                {
                    ((ComboBox)field).SelectedIndex = int.Parse(pair.Value);
                }
                else if (field != null)
                {
                    field.Text = pair.Value;
                }
            }
            if (!panel.BeforeExec())
            {
                output.WriteLine("input refused");
                return -1;
            }
            List<MXstudioMetadata> data = panel.GetConfigurationData();
            foreach (MXstudioMetadata entry in data.Where(e => values.ContainsKey(e.GetTag()) && panel.Controls.Find(e.GetTag(), true).Length == 0))
            {
                string text = values[entry.GetTag()];
                entry.SetValue(entry.GetValue() is int ? (object)int.Parse(text) : entry.GetValue() is bool ? (object)(text == "1" || text != "0" && bool.Parse(text)) : text);
            }
            Print(data);
            return handler.ActiveConfiguration(panel.Id, dev, data, null);
        }

        private void Show(MXstudioDevice dev, MXstudioSettingPanel panel)
        {
            Form window = new Form { Text = panel.Title + " - " + dev.Ip, Width = 640, Height = 560 };
            Label result = new Label { Dock = DockStyle.Bottom, Height = 24 };
            Button apply = new Button { Text = "Apply", Dock = DockStyle.Bottom };
            apply.Click += (s, e) => result.Text = "apply: " + Apply(dev, panel, new Dictionary<string, string>());
            panel.Dock = DockStyle.Fill;
            window.Controls.Add(panel);
            window.Controls.Add(apply);
            window.Controls.Add(result);
            output.WriteLine("load: " + panel.OnLoadSettings(dev));
            window.ShowDialog();
        }

        private void Wizard(List<MXstudioDevice> selection, string profileName)
        {
            MXstudioSecurityWizardInterface wizard = handler.GetSecurityWizardInterface();
            output.WriteLine("supported: " + wizard.AreDevicesSupportingSecurityWizard(selection));
            IList<SecurityProfile> profiles = wizard.GetAllSecurityProfiles(selection);
            foreach (SecurityProfile profile in profiles)
            {
                output.WriteLine("profile {0} ({1}): {2}", profile.GetTag(), profile.DisplayName, string.Join(", ", profile.Items.Select(i => i.GetTag())));
            }
            SecurityProfile chosen = profiles.FirstOrDefault(p => profileName == null || p.GetTag() == "SECURITY.PROFILE." + profileName.ToUpperInvariant());
            if (profileName != null && chosen == null)
            {
                throw new ArgumentException("no profile " + profileName + " for this selection");
            }
            foreach (SecurityItem item in wizard.GetAllSecurityItems(selection))
            {
                MXstudioSettingPanel panel = wizard.GetSecurityPanel(item);
                string rule = "";
                bool pass = false;
                MXstudioSecurityWizardSettingPanelInterface wizardPanel = panel as MXstudioSecurityWizardSettingPanelInterface;
                if (wizardPanel != null && chosen != null)
                {
                    // Like the host, show the first unit's values before the profile's defaults.
                    panel.OnLoadSettings(selection[0]);
                    wizardPanel.SetUiSecurityWizardDefault(chosen);
                    pass = wizardPanel.ValidatePanelSettingForSecurityWizard(chosen);
                    rule = pass ? "  defaults pass" : "  defaults need input";
                }
                output.WriteLine("item {0} ({1}): {2}{3}", item.GetTag(), item.DisplayName, panel == null ? "(no panel)" : panel.Id, rule);
                if (profileName != null)
                {
                    // A named profile is applied: the panel as its defaults set it goes to every unit.
                    List<MXstudioMetadata> data = pass ? panel.GetConfigurationData() : null;
                    foreach (MXstudioDevice d in selection)
                    {
                        output.WriteLine("  {0}: {1}", d.Ip, pass ? "applied " + handler.ActiveConfiguration(panel.Id, d, data, null) : "skipped");
                    }
                }
            }
            wizard.FinishSecurityWizard(selection);
            if (profileName != null)
            {
                handler.OnMultipleSettingFinished();
                output.WriteLine("finished: changed units restarted");
            }
        }

        /// <summary>How often each simulated unit has restarted (read from the unit files).</summary>
        private void Restarts()
        {
            string folder = Environment.GetEnvironmentVariable("NPORTCMD_UNITS");
            folder = string.IsNullOrEmpty(folder) ? Path.Combine("stubs", "devices") : folder;
            foreach (string file in Directory.GetFiles(folder, "*.unit").OrderBy(f => f))
            {
                string[] lines = File.ReadAllLines(file);
                output.WriteLine("{0}: {1}", lines.First(l => l.StartsWith("ip=")).Substring(3), lines.First(l => l.StartsWith("restarts=")));
            }
        }

        private void Query(MXstudioDevice dev)
        {
            output.WriteLine("device type: " + handler.GetSupportedDeviceTypeName());
            output.WriteLine("tab titles: " + string.Join(", ", handler.GetHorizontalTabPageTitle()));
            output.WriteLine("menu items: " + handler.GetMenuItems().Count + ", actions: " + handler.GetActionListenerTable().Count);
            if (dev != null)
            {
                output.WriteLine("https: " + handler.SupportHttps(dev));
                output.WriteLine("protocols: " + string.Join(", ", handler.GetConnectivityProtocols(dev)));
                output.WriteLine("telnet port tag: " + handler.GetCliPortMetadata(dev, CliType.Telnet) + ", ssh port tag: " + handler.GetCliPortMetadata(dev, CliType.SSH));
                output.WriteLine("config modifiable: " + handler.IsDeviceConfigModifiable(dev));
            }
        }
    }
}
