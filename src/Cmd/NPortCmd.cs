/*
 * Adapts a native device library and an SNMP helper to the MXstudioCommandHandler contract for
 * discovery, settings, configuration copy and firmware upgrade. Searches feed search_callback,
 * which parses each reply into a SelmeriaIDCDevice, caches it in a shared static table keyed by
 * MAC and reports new devices to the registered listeners. Later operations look the device up in
 * that table and pick the native or SNMP path by its security_lvl, usually between
 * dll_set_arp_route_table and dll_delete_arp_table. Native results come back through callbacks
 * that fill instance fields, which are read after the call returns. Batch edits count pending
 * restarts per MAC and restart the devices in OnMultipleSettingFinished.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using mxstudio_interface.cli;
using mxstudio_interface.platform.callback;
using mxstudio_interface.platform.cmd;
using mxstudio_interface.platform.Configure.Panel;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.menu;
using mxstudio_interface.platform.Security;
using nportcmd.Cmd.metadata;
using nportcmd.Cmd.Process;
using nportcmd.Device;
using nportcmd.Security;
using nportcmd.Properties;
using nportcmd.UI.Panel;
using System.Diagnostics;
using System.Linq;
using mxstudio_interface.platform.utils;

namespace nportcmd.Cmd
{
    /// <summary>
    /// The device cache and the batch restart state are static, so every instance of this handler
    /// shares them. Reset clears only the device cache, not the batch restart state or the saved
    /// previous table.
    /// </summary>
    public class NPortCmd : MXstudioCommandHandler
    {
        // Variable
        public static int flag_copy_config = 0; // {0, 1, -1} copy status //

        // Instance
        private SecurityWizard securityWizard;
        /// <summary>
        /// Shared singleton cache of parsed devices keyed by MAC string. search_callback adds to
        /// it. Reset, the range unicast search and Search(List&lt;uint&gt;, int) clear it, and
        /// DeleteDeviceByMac removes one entry. A MAC missing from it makes most operations below
        /// fail early.
        /// </summary>
        private static Dictionary<string, SelmeriaIDCDevice> idcdevHashtable = IDCDeviceTable.Instance;
        /// <summary>
        /// Holds records saved by SavePreviousHashTable so that LoadPreviousDevTable can put them
        /// back into the live cache after it has been cleared. It is emptied on each load.
        /// </summary>
        private static Dictionary<string, SelmeriaIDCDevice> previousIDCDevHashtable = new Dictionary<string, SelmeriaIDCDevice>();
        /// <summary>
        /// Two protocol paths for settings: snmp_process for the SNMP-based levels and dll_process
        /// for the native-library levels. ActiveConfiguration and RetrieveDataValue choose between
        /// them by the cached security_lvl.
        /// </summary>
        SnmpProcessor snmp_process = new SnmpProcessor();
        DllProcessor dll_process = new DllProcessor();
        public static bool security_boot_flag = true;


        /// <summary>
        /// Upper bound in milliseconds for ConfigExport, ConfigImport and ModifyNetwork. A larger
        /// caller timeout, such as 30000, is cut to 10000. Smaller values, including zero and
        /// negative ones, pass through unchanged.
        /// </summary>
        private static int DEFAULT_SEARCH_TIMEOUT = 10000;

        /// <summary>
        /// Custom device panels per horizontal tab title, read by GetAllCustomDevicePanels. A title
        /// without an entry yields an empty list.
        /// </summary>
        public Dictionary<string, List<mxstudio_interface.ui.Panel.Common.DevicePanel>> horizonTabPageTitleAndPanel = new Dictionary<string, List<mxstudio_interface.ui.Panel.Common.DevicePanel>>();

        
        /// <summary>
        /// Created by Initialize through InitMenuItems. GetMenuItems clears and returns this same
        /// instance, so it must not be called before Initialize.
        /// </summary>
        private IList<MXstudioMenuItem> nportMenuItems;



        /// <summary>
        /// Moves the saved records back into the live cache and then empties the saved set.
        /// Dictionary.Add throws ArgumentException if a saved MAC is already cached again. The call
        /// therefore only works once the cache has lost those entries, for example after Reset or a
        /// range search.
        /// </summary>
        public override void LoadPreviousDevTable()
        {
            foreach (KeyValuePair<string, SelmeriaIDCDevice> entry in previousIDCDevHashtable)
            {
                idcdevHashtable.Add(entry.Key, entry.Value);
            }
            previousIDCDevHashtable.Clear();
        }

        /// <summary>
        /// Saves the cached record of one device so it can be restored later. Nothing happens if
        /// the MAC is not cached. The first saved record for a MAC wins, because later saves of the
        /// same MAC are skipped.
        /// </summary>
        public override void SavePreviousHashTable(MXstudioDevice dev)
        {
            SelmeriaIDCDevice internalDevice = null;

            if (idcdevHashtable.TryGetValue(dev.Mac, out internalDevice) &&
                !previousIDCDevHashtable.ContainsKey(dev.Mac))
            {
                previousIDCDevHashtable.Add(dev.Mac, internalDevice);
            }
        }

        /// <summary>
        /// Shows the text in a message box and swallows any exception from showing it, so a failed
        /// UI call does not break callers such as Search, which reports its native return code
        /// here.
        /// </summary>
        public void execute_result_callback(String message)
        {
            try
            {
                MessageBox.Show(message, "informateion");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the cached security level for a MAC. It returns -1 when the MAC is not cached or
        /// maps to a null record, for example for any MAC asked about right after Reset.
        /// </summary>
        public static int getDeviceSecurityLvl(String mac)
        {
            int ret = -1;

            SelmeriaIDCDevice idc_dev = null;
            if (idcdevHashtable.TryGetValue(mac, out idc_dev))
            {
                if (idc_dev != null)
                {
                    ret = idc_dev.security_lvl;
                }
            }
            return ret;
        }

        //Initialize plugin before using the plugin
        public override void Initialize()
        {
            // Necessary for interface
            Name = "NPortCmd";

            // Initialize Menu //
            InitMenuItems();

            // Wizard Instance
            securityWizard = new SecurityWizard();

            Trace.WriteLine("dll init");
            // The native library is initialized last, after the menu list and the wizard exist.
            // Searches and device calls in this class go through DllProcessor only after this
            // point.
            DllProcessor.dll_initialize();
        }


        /// <summary>
        /// Creates an empty menu list. Nothing in this class adds items to it, so GetMenuItems
        /// returns it empty.
        /// </summary>
        private void InitMenuItems()
        {
            nportMenuItems = new List<MXstudioMenuItem>();
        }

        public override void Reset()
        {
            // The managed cache and the native device list are cleared together so they stay
            // consistent. dev_vector, dev_reboot_flag and the saved previous table are left as
            // they are.
            idcdevHashtable.Clear();
            Trace.WriteLine("dll clean device");
            DllProcessor.dll_cleardevice();
        }


        /// <summary>
        /// Runs a broadcast search without clearing the cache. Devices that are already cached are
        /// skipped by search_callback and are not reported to listeners again. The native return
        /// code is shown in a message box and returned.
        /// </summary>
        public override int Search(int timeout)
        {
            Trace.WriteLine("dll search");
            // The delegate is kept in a static field so it stays reachable while native code may
            // still call it. A delegate referenced only by a local variable could be collected by
            // the garbage collector during the search.
            DllProcessor._search_callback = new DllProcessor.SEARCH_CALLBACK(search_callback);

            var ret = DllProcessor.dll_search_device(DllProcessor._search_callback, timeout);

            execute_result_callback("dll_search_device ret = " + ret);

            return ret;
        }

        public override int SearchUnicast(string[] IPList, int retry, int timeout)
        {
            // Accepts timeouts from 500 to 60000 ms inclusive. A value of 499 or 60001 shows a
            // message and returns -1 without searching. IPList must be non-null, because its Count
            // is passed to the native call. This variant does not clear the cache first, so
            // devices that are already cached are not reported again.
            if (timeout < 500 || timeout > 60000)
            {
                execute_result_callback("Timeout value should be 500-60000 ms");
                return -1;
            }

            Trace.WriteLine("dll SearchUnicast list");
            DllProcessor._search_callback = new DllProcessor.SEARCH_CALLBACK(search_callback);
            return DllProcessor.dll_unicast_search_by_list(DllProcessor._search_callback, IPList, IPList.Count(), retry, timeout);
        }

        public override int SearchUnicast(string startIP, string endIP, int retry, int timeout)
        {
            // The cache is cleared before the timeout check. A rejected call, for example with
            // timeout 100, still leaves the cache empty and returns -1.
            idcdevHashtable.Clear();
            if (timeout < 500 || timeout > 60000)
            {
                execute_result_callback("Timeout value should be 500-60000 ms");
                return -1;
            }

            Trace.WriteLine("dll SearchUnicast");
            DllProcessor._search_callback = new DllProcessor.SEARCH_CALLBACK(search_callback);
            return DllProcessor.dll_unicast_search(DllProcessor._search_callback, startIP, endIP, retry, timeout);
        }

        /// <summary>
        /// Native search callback, called once per reply. Only a reply that parses and carries a
        /// MAC not yet cached leads to a new MXstudioDevice. That device gets its product line
        /// mounted and lock status NP6000, and is handed to the broadcast or unicast listeners
        /// according to the broadcast flag. A reply that fails parsing or repeats a cached MAC
        /// causes no listener call.
        /// </summary>
        public void search_callback(IntPtr data, int len, Boolean broadcast)
        {
            byte[] xml_data = new byte[len];
            // Marshal.Copy reads exactly len bytes starting at data into a managed array, so
            // parsing works on a copy rather than on the native buffer.
            Marshal.Copy(data, xml_data, 0, len);

            Trace.WriteLine("np6000.search_callback()");

            if (xml_data == null)
            {
                Trace.WriteLine("np6000.search_callback() xml_data==NULL");
                return;
            }
            // A zero-length reply stops here, before parsing. It touches neither the cache nor the
            // ARP table.
            if (xml_data.Length == 0)
            {
                Trace.WriteLine("np6000.search_callback() Length<=0");
                return;
            }

            SelmeriaIDCDevice idc_dev = new SelmeriaIDCDevice();
            MXstudioDevice dev = null;
            if (idc_dev.parseByteArray(xml_data))
            {
                Trace.WriteLine("np6000.search_callback(), parseByteArray");
                // Only the first reply for a MAC is kept. A second reply from the same device, for
                // example after a repeated search without clearing, leaves the cached record
                // untouched.
                if (!idcdevHashtable.ContainsKey(idc_dev.Mac))
                {
                    Trace.WriteLine("np6000.search_callback(), ContainsKey");
                    idcdevHashtable.Add(idc_dev.Mac, idc_dev);

                    dev = new MXstudioDevice();
                    // The ARP route is set before the SNMP location query below and removed at the
                    // end of this method.
                    DllProcessor.dll_set_arp_route_table(idc_dev.Ip, idc_dev.Mac);
                    Trace.WriteLine("dev.IP = " + idc_dev.Ip);

                    dev.Ip = idc_dev.Ip;
                    dev.Model = idc_dev.ModelName;
                    dev.Mac = idc_dev.Mac;
                    dev.Serial = idc_dev.Serial;
                    dev.SysName = idc_dev.Name;
                    dev.FirmwareVersion = idc_dev.FirmwareVer;
                    // For the two SNMP-based levels the location is read live from the device. If
                    // that read returns null, the location from the search reply is used instead,
                    // and an empty reply value becomes "N/A". Other levels use the reply value
                    // directly, with the same "N/A" rule.
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20)
                    {
                        dev.SysLocation = snmp_process.getLocation(dev);
                        if (dev.SysLocation == null)
                        {
                            if (idc_dev.location == "")
                            {
                                dev.SysLocation = "N/A";
                            }
                            else
                            {
                                dev.SysLocation = idc_dev.Location;
                            }
                        }
                    }
                    else
                    {
                        if (idc_dev.location == "")
                        {
                            dev.SysLocation = "N/A";
                        }
                        else
                        {
                            dev.SysLocation = idc_dev.location;
                        }
                    }

                    dev.SetCommandHandler(this);
                    // MountProductLine on the next line replaces this "0" with a value chosen by
                    // security level.
                    dev.Userdata = "0"; // For Horizontal Tab Page to distinguish product line. 

                    // MountProductLine looks the device up in the cache, so it has to run after
                    // the Add above.
                    MountProductLine(dev);
                    // Every newly found device starts with lock status NP6000. ActiveConfiguration
                    // and RetrieveDataValue refuse such a device until VerifyPassword succeeds and
                    // sets LockStatus.Unlock.
                    idc_dev.LockStatus = LockStatus.NP6000;
                    dev.SetLockStatus(idc_dev.LockStatus);
                }
            }

            if (dev != null)
            {
                Trace.WriteLine("np6000.search_callback(), dev!=null");
                if (broadcast)
                {
                    Trace.WriteLine("broacast");
                    // Each registered listener receives the same device object.
                    foreach (mxstudio_interface.platform.search.BroadcastSearchCallbackInterface Bcast_Cb in base.Bcast_Search_Callback_List)
                    {
                        Trace.WriteLine("add dev");
                        Bcast_Cb.HandlerBCastSearchResult(dev);
                    }
                    Trace.WriteLine("add finish");
                }
                else
                {
                    foreach (mxstudio_interface.platform.search.UniCastSearchCallbackInterface Ucast_Cb in base.Ucast_Search_Callback_List)
                    {
                        Ucast_Cb.HandlerUniastSearchResult(dev);
                    }
                }
            }

            // Runs for every non-empty reply, whether or not a device was added above.
            DllProcessor.dll_delete_arp_table(idc_dev.ip, idc_dev.mac);
        }



        #region Method for Menu Event

        /// <summary>
        /// Reports HTTPS support for any non-null device, whatever its security level and whether
        /// or not it is cached.
        /// </summary>
        public override bool SupportHttps(MXstudioDevice Dev)
        {
            if (Dev == null)
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Returns the info string from the native library. It returns null when the MAC is not
        /// cached, when the single ping fails, or when dll_device_get_info does not return
        /// DllSuccess. During the native call, device_get_info_callback writes the text into
        /// device_info, and that field is what gets returned.
        /// </summary>
        public override string GetInfo(MXstudioDevice Dev, int Timeout)
        {
            Trace.WriteLine("GetInfo");

            SelmeriaIDCDevice idc_dev = null;

            if (idcdevHashtable.TryGetValue(Dev.Mac, out idc_dev))
            {
                Trace.WriteLine("GetInfo - DeviceExists");

                if (idc_dev != null)
                {
                    Trace.WriteLine("GetInfo - idc_dev != null");

                    DllProcessor.dll_set_arp_route_table(idc_dev.ip, idc_dev.mac);

                    // Is able to find the device?
                    Trace.WriteLine("dll dll_ping_multiple_times");
                    if (DllProcessor.dll_ping_multiple_times(idc_dev.ip, 100, 1))
                    {
                        Trace.WriteLine("GetInfo - ping okay");

                        Trace.WriteLine("dll dll_device_get_info");
                        DllProcessor._device_get_info_callback = new DllProcessor.DEVICE_GET_INFO_CALLBACK(device_get_info_callback);
                        int ret;

                        // If either the username or the password is null, empty or whitespace,
                        // both are sent as empty strings. A device with only a username set is
                        // therefore queried without credentials.
                        if (string.IsNullOrWhiteSpace(Dev.Username) || string.IsNullOrWhiteSpace(Dev.Password))
                        {
                            ret = DllProcessor.dll_device_get_info(
                                DllProcessor._device_get_info_callback,
                                idc_dev.Ip,
                                idc_dev.Mac,
                                idc_dev.Host,
                                Timeout,
                                "",
                                ""
                            );
                        }
                        else
                        {
                            ret = DllProcessor.dll_device_get_info(
                                DllProcessor._device_get_info_callback,
                                idc_dev.Ip,
                                idc_dev.Mac,
                                idc_dev.Host,
                                Timeout,
                                Dev.Username,
                                Dev.Password
                            );
                        }

                        // The ARP entry is removed right after the query, before the result is
                        // checked.
                        DllProcessor.dll_delete_arp_table(idc_dev.ip, idc_dev.mac);

                        Trace.WriteLine("ret = " + ret);
                        Trace.WriteLine("device_info = " + device_info);
                        if (ret == DLLExecStatus.DllSuccess)
                        {
                            return device_info;
                        }
                    }
                    else
                    {
                        Trace.WriteLine("get_info: unable to find device.");
                    }
                    DllProcessor.dll_delete_arp_table(idc_dev.ip, idc_dev.mac);
                }
                else
                {
                    Trace.WriteLine("get_info: miss " + "idc_dev.");
                }
            }
            return null;
        }

        /// <summary>
        /// Written by device_get_info_callback. GetInfo returns it once dll_device_get_info reports
        /// success.
        /// </summary>
        public String device_info = null;

        /// <summary>
        /// Stores the string exactly as the native library passes it. AfterUnlock is the place that
        /// splits it on ':'.
        /// </summary>
        public void device_get_info_callback(String info)
        {
            device_info = info;
        }


        /// <summary>
        /// Exports the device configuration to Path, using the cached ip, mac and Host with the
        /// credentials from Dev. It returns Modify_Fail when the MAC is not cached or the native
        /// call fails. The timeout is capped first, so 20000 becomes 10000.
        /// </summary>
        public override CommandExecStatus ConfigExport(MXstudioDevice Dev, String Path, int Timeout)
        {
            SelmeriaIDCDevice idc_dev = null;
            bool exists = idcdevHashtable.TryGetValue(Dev.Mac, out idc_dev);

            // Determine Timeout value //
            if (Timeout > DEFAULT_SEARCH_TIMEOUT)
            {
                Timeout = DEFAULT_SEARCH_TIMEOUT;
            }


            if (!exists || idc_dev == null)
            {
                Console.Error.WriteLine("ConfigExport: miss idcDev");
                return CommandExecStatus.Modify_Fail;
            }

            if (DllProcessor.dll_config_export(idc_dev.ip, idc_dev.mac, idc_dev.Host, Dev.Username, Dev.Password, Path, Timeout) == DLLExecStatus.DllSuccess)
            {
                return CommandExecStatus.Modify_Success;
            }
            else
            {
                return CommandExecStatus.Modify_Fail;
            }
        }

        /// <summary>
        /// Handles two cases. If BeforeCopy has just run, flag_copy_config carries its result: 1
        /// returns Modify_Success and -1 returns Modify_Fail, each resetting the flag to 0 without
        /// contacting the device. With the flag at 0, the method imports the file at Path through
        /// the native library and also passes the cached ModelName.
        /// </summary>
        public override CommandExecStatus ConfigImport(MXstudioDevice Dev, String Path, int Timeout)
        {
            // Async - Copy Configuration //
            if (flag_copy_config == 1)
            {
                flag_copy_config = 0;
                return CommandExecStatus.Modify_Success;
            }
            else if (flag_copy_config == -1)
            {
                flag_copy_config = 0;
                return CommandExecStatus.Modify_Fail;
            }
            // ----------------
            SelmeriaIDCDevice idc_dev = null;
            bool exists = idcdevHashtable.TryGetValue(Dev.Mac, out idc_dev);

            // Determine Timeout value //
            if (Timeout > DEFAULT_SEARCH_TIMEOUT)
            {
                Timeout = DEFAULT_SEARCH_TIMEOUT;
            }

            if (!exists || idc_dev == null)
            {
                Console.Error.WriteLine("ConfigImport: miss idcDev");
                return CommandExecStatus.Modify_Fail;
            }

            if (DllProcessor.dll_config_import(idc_dev.ip, idc_dev.mac, idc_dev.ModelName, idc_dev.Host, Dev.Username, Dev.Password, Path, Timeout) == DLLExecStatus.DllSuccess)
            {
                return CommandExecStatus.Modify_Success;
            }
            else
            {
                return CommandExecStatus.Modify_Fail;
            }
        }


        public override int FirmwareUpgrade(MXstudioDevice Device, String FilePath, int Timeout)
        {
            SelmeriaIDCDevice idc_dev = null;

            // Returns -1 before any native call when the MAC is not cached. The caller's Timeout
            // is passed through uncapped, unlike in ConfigExport.
            if (!(idcdevHashtable.TryGetValue(Device.Mac, out idc_dev)) || idc_dev == null)
            {
                Console.Error.WriteLine("FirmwareUpgrade: miss idcDev");
                return -1;
            }
            // Progress reports from the native upgrade arrive through firmware_upgrade_callback,
            // which forwards them to the host's listeners.
            DllProcessor._firmware_upgrade_callback = new DllProcessor.FIRMWARE_UPGRADE_CALLBACK(firmware_upgrade_callback);
            var ret = DllProcessor.dll_firmware_upgrade(DllProcessor._firmware_upgrade_callback, idc_dev.ip, idc_dev.mac, idc_dev.Host, Device.Username, Device.Password, FilePath, Timeout);

            // Maps the native status to the host's codes: DllSuccess gives 1, DllTimeout gives -2
            // (remote host unreachable), and any other status gives -1.
            if (ret == DLLExecStatus.DllSuccess)
            {
                return 1;
            }
            else if (ret == DLLExecStatus.DllTimeout)
            { //Unable to connect remote host
                return -2;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Forwards each progress report unchanged to every listener in Fw_Upgrade_Callback_List,
        /// in list order.
        /// </summary>
        public void firmware_upgrade_callback(String Mac, int Status, int Progress, String Description)
        {
            lock (base.Fw_Upgrade_Callback_List)
            {
            }
            foreach (FirmwareExecStatusCallback fw in base.Fw_Upgrade_Callback_List)
            {
                fw.Firmware_Upgrade_Callback(Mac, Status, Progress, Description);
            }

        }

        // Modify network //
        public override int ModifyNetwork(MXstudioDevice Device, MXstudioNetworkSetting Networksetting, int Timeout)
        {
            // Returns 1 on success and -1 otherwise. The -1 also covers an uncached MAC.
            int retVal = -1;
            SelmeriaIDCDevice idc_dev = null;

            // Determine Timeout value //
            if (Timeout > DEFAULT_SEARCH_TIMEOUT)
            {
                Timeout = DEFAULT_SEARCH_TIMEOUT;
            }

            if (!(idcdevHashtable.TryGetValue(Device.Mac, out idc_dev)) || idc_dev == null)
            {
                Console.Error.WriteLine("ModifyNetwork: miss idcDev");
                return -1;
            }
            // The device is reached at its cached ip, not the new address. AutoIPFlag and all new
            // addresses come from Networksetting.
            var ret = DllProcessor.dll_modify_network(
                idc_dev.ip,
                idc_dev.mac,
                idc_dev.Host,
                Device.Username,
                Device.Password,
                Networksetting.AutoIPFlag,
                Networksetting.IPAddress,
                Networksetting.Netmask,
                Networksetting.Gateway,
                Networksetting.DNS1,
                Networksetting.DNS2,
                Timeout
            );
            if (ret == DLLExecStatus.DllSuccess)
            {
                // After a successful change, the cached record is updated so later calls reach the
                // device at its new address. On failure the cache keeps the old values.
                idc_dev.Ip = Networksetting.IPAddress;
                idc_dev.Netmask = Networksetting.Netmask;
                idc_dev.Gateway = Networksetting.Gateway;
                idc_dev.Dns1 = Networksetting.DNS1;
                idc_dev.Dns2 = Networksetting.DNS2;
                retVal = 1;
            }
            return retVal;
        }

        /// <summary>
        /// A panel is supported only for a cached device whose every metadata tag either is known
        /// to METADATA_IDC for its security level or is one of the five common tags listed below. A
        /// null or empty metadata list means supported. A single unknown tag, for example one
        /// belonging to another level, makes the whole panel unsupported.
        /// </summary>
        public override bool IsSettingPanelSupported(string panelID, MXstudioDevice dev, IList<MXstudioMetadata> v)
        {
            if (dev == null)
            {
                return false;
            }

            // Is exist? //
            SelmeriaIDCDevice idc_dev = null;

            if (!(idcdevHashtable.TryGetValue(dev.Mac, out idc_dev)) || idc_dev == null)
            {
                return false;
            }


            // Tag Checked // 
            if (v != null)
            {
                foreach (MXstudioMetadata metaData in v)
                {
                    // if contains metadata not in metaDataIDC list
                    if (METADATA_IDC.IsMetaDataExist(metaData.GetTag(), dev, idc_dev.security_lvl) == false
                        && metaData.GetTag().Equals("COMMON.REBOOTDEVICE") != true
                        && metaData.GetTag().Equals("COMMON.FACTORYDEFAULT") != true
                        && metaData.GetTag().Equals("COMMON.MENUITEM.COPYCONFIG") != true
                        && metaData.GetTag().Equals("COMMON.MENUITEM.SECURITYWIZARD") != true
                        && metaData.GetTag().Equals("COMMON.PASSWORD.NEW_PASSWORD") != true
                        )
                    {
                        return false;
                    }
                }
            }

            return true;
        }


        //For activeConfiguration
        public static List<MXstudioDevice> dev_vector = new List<MXstudioDevice>();
        /// <summary>
        /// Batch restart state. dev_vector lists the devices touched in a multiple-setting run, and
        /// dev_reboot_flag holds a counter per MAC. A counter above 0 at OnMultipleSettingFinished
        /// triggers a save and restart. Both are cleared together at the end of the run.
        /// </summary>
        public static Dictionary<string, int> dev_reboot_flag = new Dictionary<string, int>();
        /// <summary>
        /// Marks a device for restart at the end of the batch: it adds the device to dev_vector if
        /// absent and sets its counter to 1. The empty-vector path uses Dictionary.Add, which
        /// throws if the MAC already has a counter. It relies on dev_reboot_flag being empty
        /// whenever dev_vector is, which initConfig, this method and OnMultipleSettingFinished
        /// maintain.
        /// </summary>
        private void AddRestartList(MXstudioDevice dev)
        {
            if (NPortCmd.dev_vector.Count() == 0)
            {
                NPortCmd.dev_reboot_flag.Add(dev.Mac, 1);
                NPortCmd.dev_vector.Add(dev);
            }
            else
            {
                bool found = false;
                foreach (MXstudioDevice d in NPortCmd.dev_vector)
                {
                    if (d.Mac.Equals(dev.Mac))
                    {
                        NPortCmd.dev_reboot_flag[dev.Mac] = 1;
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    NPortCmd.dev_reboot_flag[dev.Mac] = 1;
                    NPortCmd.dev_vector.Add(dev);
                }
            }
        }
        /// <summary>
        /// Writes one settings panel to the device and returns 1 on success or -1 otherwise. The
        /// panel ID and the cached security_lvl choose the SNMP or native setter. A panel whose
        /// level has no branch leaves ret at -1. Most successful non-G2 writes call AddRestartList,
        /// so the device is restarted once at the end of the batch rather than after each panel.
        /// </summary>
        public override int ActiveConfiguration(String panelID, MXstudioDevice dev, List<MXstudioMetadata> metadata, PanelExecStatusCallback exec_status_callback)
        {
            Trace.WriteLine("NPort ActiveConfiguration()");
            if (dev == null)
            {
                return -1;
            }

            SelmeriaIDCDevice idc_dev = null;

            if (!(idcdevHashtable.TryGetValue(dev.Mac, out idc_dev)) || idc_dev == null)
            {
                return -1;
            }

            int ret = -1;

            // Devices found by search start with lock status NP6000 (see search_callback). They
            // are refused here until VerifyPassword unlocks them.
            if (dev.GetLockStatus() == LockStatus.NP6000)
            {
                return -1;
            }

            // Is able to find the device? //
            DllProcessor.dll_set_arp_route_table(dev.Ip, dev.Mac);
            // Counters are only kept once a run has registered units. An unknown MAC starts at 0
            // (the TryGetValue default) and ends at 1, which marks it for restart. A change that
            // is not applied puts the counter back after the switch.
            int rebootCount = 0;
            // Trace for a device registered by initConfig: its counter goes from 0 to 1 here. A
            // failed panel restores 0 at the end. A successful panel keeps 1, either through
            // AddRestartList or through this increment, so even G2 panels that skip AddRestartList
            // are restarted in OnMultipleSettingFinished.
            if (dev_reboot_flag.Count() != 0)
            {
                dev_reboot_flag.TryGetValue(dev.Mac, out rebootCount);
                dev_reboot_flag[dev.Mac] = rebootCount + 1;
            }

            switch (panelID)
            {
                case "DIALOG.COMMON.FACTORYDEFAULT":
                    // For the SNMP-based levels, factory default sets the values through SNMP and
                    // then saves and restarts at once with argument 0. Both steps must succeed for
                    // a result of 1.
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20)
                    {
                        ret = snmp_process.setGeneralData(dev, metadata);
                        // Reboot device for change to take affect. 
                        if (ret == 1 && DllProcessor.dll_saveAndRestart(dev.Ip, dev.Mac, dev.Username, dev.Password, 0) == DLLExecStatus.DllSuccess)
                        {
                            ret = 1;
                        }
                        else
                        {
                            ret = -1;
                        }
                    }
                    else if (idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1 || idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_BASELINE || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2)
                    {
                        ret = dll_process.setToFactoryDefault(dev);
                        // NP6000G2_SECURITY_LVL2 devices skip the restart, so for them the result
                        // of setToFactoryDefault is returned as is.
                        if (idc_dev.security_lvl != SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2)
                        {
                            // Reboot device for change to take affect. 
                            if (ret == 1 && DllProcessor.dll_saveAndRestart(dev.Ip, dev.Mac, dev.Username, dev.Password, 0) == DLLExecStatus.DllSuccess)
                            {
                                ret = 1;
                            }
                            else
                            {
                                ret = -1;
                            }
                        }
                    }
                    break;
                case "DIALOG.COMMON.REBOOT":
                    // Reboot runs immediately whatever the security level. It is the only call in
                    // this class that passes 2 as the last argument.
                    if (DllProcessor.dll_saveAndRestart(dev.Ip, dev.Mac, dev.Username, dev.Password, 2) == DLLExecStatus.DllSuccess)
                    {
                        ret = 1;
                    }
                    else
                    {
                        ret = -1;
                    }
                    break;

                case "PANEL_ID_IDC_NPORT_SET_PASSWORD":
                    // On success, the new password is taken from the IDC_PASSWORD_NEW_PASSWORD
                    // entry, or is empty if that entry is absent. The batch counter is then zeroed
                    // so OnMultipleSettingFinished does not restart the device again. Non-G2
                    // devices are saved and restarted. After a 3 second wait and a ping, the
                    // device is unlocked with the new password.
                    ret = dll_process.setPassword(dev, metadata);
                    if (ret == 1)
                    {
                        String new_password = "";
                        int i = 0;
                        while (i < metadata.Count)
                        {
                            MXstudioMetadata entry = metadata.ElementAt(i);
                            if (entry.GetTag().Equals("IDC_PASSWORD_NEW_PASSWORD"))
                            {
                                new_password = (string)entry.GetValue();
                                break;
                            }
                            i++;
                        }

                        if (dev_reboot_flag.Count() != 0)
                        {
                            dev_reboot_flag[dev.Mac] = 0;
                        }

                        if (idc_dev.security_lvl != SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2)
                        {
                            DllProcessor.dll_saveAndRestart(dev.Ip, dev.Mac, dev.Username, dev.Password, 0);
                        }
                        try
                        {
                            // Thread.Sleep throws ThreadInterruptedException only if the thread is
                            // interrupted. In that case the wait is just cut short.
                            Thread.Sleep(3000);
                        }
                        catch (ThreadInterruptedException)
                        {
                        }

                        DllProcessor.dll_ping_multiple_times(dev.Ip, 1000, 15);
                        dev.Unlock(dev.Username, new_password);                       
                    }
                    break;
                // Both system panel IDs share one path. Other levels, G2 included, leave ret at -1
                // and queue no restart.
                case "PANEL_ID_IDC_NPORT_SYSTEM":
                case "PANEL_ID_IDC_NPORT_SYSTEM_NP5000A":
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20)
                    {
                        ret = snmp_process.setGeneralData(dev, metadata);
                    }
                    else if (idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1 || idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_BASELINE)
                    {
                        ret = dll_process.setSystemInfo(dev, metadata);
                    }
                    if (ret == 1)
                    {
                        AddRestartList(dev);
                    }
                    break;
                case "PANEL_ID_IDC_NPORT_SYSTEM_G2":
                    // This G2 panel returns the setter result directly without calling
                    // AddRestartList. See the counter note above for how the batch restart still
                    // applies.
                    ret = dll_process.setSystemInfo_G2(dev, metadata);
                    break;
                case "PANEL_ID_IDC_NPORT_TIME_G2":
                    // Only NP6000G2_SECURITY_LVL2 devices are written. For other levels ret stays
                    // -1.
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2) 
                    {
                        ret = dll_process.setSystemTime_G2(dev, metadata);
                    }
                    break;
                case "PANEL_ID_IDC_NPORT_TIME":
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20)
                    {
                        ret = snmp_process.setGeneralData(dev, metadata);
                    }
                    else if (idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1 || idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_BASELINE)
                    {
                        ret = dll_process.setSystemTime(dev, metadata);
                    }
                    // A success from either setter queues a restart for the end of the batch.
                    if (ret == 1 && idc_dev.security_lvl != SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2)
                    {
                        AddRestartList(dev);
                    }
                    break;
                case "PANEL_ID_IDC_NPORT_LOG_MANAGEMENT":
                    // Only the two SNMP-based levels are written; any other level returns -1.
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20)
                    {
                        ret = snmp_process.setGeneralData(dev, metadata);
                    }
                    if (ret == 1)
                    {
                        AddRestartList(dev);
                    }
                    break;
                case "PANEL_ID_IDC_NPORT_LOG_MANAGEMENT_G2":
                    ret = dll_process.setSyslogManagementG2(dev, metadata);
                    break;
                case "PANEL_ID_IDC_NPORT_LOG_MANAGEMENT_NP5000A":
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1 || idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_BASELINE)
                    {
                        ret = dll_process.setLogManagement(dev, metadata);
                    }
                    if (ret == 1)
                    {
                        AddRestartList(dev);
                    }
                    break;
                case "PANEL_ID_IDC_NPORT_ACCESSIBLE_IP":
                    // Accessible IP: G2 uses the native G2 filter, LVL2 (not LVL2_1_20) uses SNMP
                    // divided data, and baseline uses the native filter. LVL1 and LVL2_1_20 are
                    // served by the _NP5000A panel below.
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2)
                    {
                        ret = dll_process.setIPFilter_G2(dev, metadata);
                    }
                    else if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2)
                    {
                        ret = snmp_process.setDividedData(dev, metadata);
                    }
                    else if (idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_BASELINE)
                    {
                        ret = dll_process.setIPFilter(dev, metadata);
                    }
                    if (ret == 1 && idc_dev.security_lvl != SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2)
                    {
                        AddRestartList(dev);
                    }
                    break;
                case "PANEL_ID_IDC_NPORT_ACCESSIBLE_IP_NP5000A":
                    // LVL2_1_20 goes through SNMP and LVL1 through the native filter. These are
                    // two separate ifs, but a device has one level, so at most one of them runs.
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20)
                    {
                        ret = snmp_process.setDividedData(dev, metadata);
                    }
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1)
                    {
                        ret = dll_process.setIPFilter(dev, metadata);
                    }

                    if (ret == 1)
                    {
                        AddRestartList(dev);
                    }
                    break;

                case "PANEL_ID_IDC_NPORT_SYSTEM_NOTIFICATION":
                    // Three levels use the common login-notification setter and G2 uses its own.
                    // Only non-G2 successes queue a restart.
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20 || idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1)
                    {
                        ret = dll_process.setLoginNotification(dev, metadata);
                    }
                    else if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2)
                    {
                        ret = dll_process.setLoginNotification_G2(dev, metadata);
                    }
                    if (ret == 1 && idc_dev.security_lvl != SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2)
                    {
                        AddRestartList(dev);
                    }
                    break;
                case "PANEL_ID_IDC_NPORT_PASSWORD_POLICY":
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20 || idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1)
                    {
                        // LVL2, LVL2_1_20 and LVL1 share the native password policy setter.
                        // Baseline and G2 devices return -1 on this panel.
                        ret = dll_process.setPasswordPolicy(dev, metadata);
                    }
                    if (ret == 1)
                    {
                        AddRestartList(dev);
                    }
                    break;
                case "PANEL_ID_IDC_NPORT_PASSWORD_POLICY_G2":
                    ret = dll_process.setPasswordPolicy_G2(dev, metadata);
                    break;
                case "PANEL_ID_IDC_NPORT_ACCOUNT_LOCKOUT_SETTING":
                case "PANEL_ID_IDC_NPORT_ACCOUNT_LOCKOUT_SETTING_G2":
                    // Both lockout panel IDs call the same setter for four levels. Baseline
                    // devices are not written and return -1.
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20 || idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2)
                    {
                        ret = dll_process.setAccountLockout(dev, metadata);
                    }

                    if (ret == 1 && idc_dev.security_lvl != SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2)
                    {
                        AddRestartList(dev);
                    }
                    break;
                case "PANEL_ID_IDC_NPORT_SNMP":
                case "PANEL_ID_IDC_NPORT_SNMP_NP5000":
                case "PANEL_ID_IDC_NPORT_SNMP_NP5000A":
                    // Three SNMP panel IDs share this path: LVL2, LVL2_1_20 and LVL1 use
                    // setSNMPAgent, and baseline uses setSNMP.
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20 || idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1)
                    {
                        ret = dll_process.setSNMPAgent(dev, metadata);
                    }
                    else if (idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_BASELINE)
                    {
                        ret = dll_process.setSNMP(dev, metadata);
                    }

                    if (ret == 1)
                    {
                        AddRestartList(dev);
                    }
                    break;
                case "PANEL_ID_IDC_NPORT_SNMP_G2":
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2)
                    {
                        ret = dll_process.setSNMPAgent_G2(dev, metadata);
                    }
                    break;
                case "PANEL_ID_IDC_NPORT_HIGH_SECURE_MODE":
                    // setSSLConfig is called for every level, with no level check.
                    ret = dll_process.setSSLConfig(dev, metadata);

                    if (ret == 1)
                    {
                        AddRestartList(dev);
                    }

                    break;
                case "PANEL_ID_IDC_NPORT_AUTO_LOGUT":
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20 || idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1)
                    {
                        // Web auto logout is written for LVL2, LVL2_1_20 and LVL1 through the
                        // native console setter. Other levels return -1.
                        ret = dll_process.setConsoleEx(dev, metadata);
                    }
                    if (ret == 1)
                    {
                        AddRestartList(dev);
                    }
                    break;
                case "PANEL_ID_IDC_NPORT_AUTO_LOGUT_G2":
                    ret = dll_process.setSessionControl_G2(dev, metadata);
                    break;
                case "PANEL_ID_IDC_NPORT_SECURITY_CONSOLE":
                    // Splits the panel's metadata in two. The four console tags go to
                    // metadataOthers for SNMP, and the three SNMP version tags go to metadataSNMP
                    // for the native agent setter. Any other tag is dropped. The agent is written
                    // first, with an extra argument 1, and the console settings only if that
                    // succeeds, so a failed first step leaves the console untouched.
                    var metadataSNMP = new List<MXstudioMetadata>();
                    var metadataOthers = new List<MXstudioMetadata>();
                    var tagID = "";

                    for (int i = 0; i < metadata.Count(); i++)
                    {
                        var entry = metadata.ElementAt(i);
                        tagID = entry.GetTag();

                        switch (tagID)
                        {
                            case "IDC_SECURITYCONSOLE_HTTP":
                            case "IDC_SECURITYCONSOLE_HTTPS":
                            case "IDC_SECURITYCONSOLE_TELNET":
                            case "IDC_SECURITYCONSOLE_SSH":
                                metadataOthers.Add(entry);
                                break;

                            case "IDC_SNMP_VERSION1":
                            case "IDC_SNMP_VERSION2":
                            case "IDC_SNMP_VERSION3":
                                metadataSNMP.Add(entry);
                                break;

                            default:
                                break;
                        }
                    }                    

                    ret = dll_process.setSNMPAgent(dev, metadataSNMP, 1);
                    if (ret == 1)
                    {
                        ret = snmp_process.setGeneralData(dev, metadataOthers);
                    }

                    if (ret == 1)
                    {
                        AddRestartList(dev);
                    }
                    break;
                case "PANEL_ID_IDC_NPORT_SECURITY_CONSOLE_G2":
                    // Keeps only the five G2 service tags and writes them in one setSystemService
                    // call. No restart is queued.
                    var metadataG2 = new List<MXstudioMetadata>();
                    for (int i = 0; i < metadata.Count(); i++)
                    {
                        var entry = metadata.ElementAt(i);
                        tagID = entry.GetTag();

                        switch (tagID)
                        {
                            case "IDC_SECURITYCONSOLE_HTTPS_G2":
                            case "IDC_SECURITYCONSOLE_SERIAL_G2":
                            case "IDC_SECURITYCONSOLE_SNMP_G2":
                            case "IDC_SECURITYCONSOLE_SELMERIA_SERVICE_G2":
                            case "IDC_SECURITYCONSOLE_WINS_G2":
                                metadataG2.Add(entry);
                                break;
                            default:
                                break;
                        }
                    }
                    ret = dll_process.setSystemService(dev, metadataG2);
                    break;
                case "PANEL_ID_IDC_NPORT_SECURITY_CONSOLE_5000":
                    // The list is pre-sized to two null slots, and each matching entry is stored
                    // at its own index in metadata rather than appended. The HTTP and TELNET tags
                    // must therefore sit at positions 0 or 1. Metadata [HTTP, TELNET] fills both
                    // slots, while a matching tag at index 2 would throw
                    // ArgumentOutOfRangeException. Unfilled slots are passed to setConsole as
                    // null.
                    var metadataNP5000 = new List<MXstudioMetadata>(new MXstudioMetadata[2]);
                    for (int i = 0; i < metadata.Count(); i++)
                    {
                        var entry = metadata.ElementAt(i);
                        tagID = entry.GetTag();

                        switch (tagID)
                        {
                            case "IDC_SECURITYCONSOLE_HTTP_NP5000":
                            case "IDC_SECURITYCONSOLE_TELNET_NP5000":
                                metadataNP5000[i] = entry;
                                break;
                            default:
                                break;
                        }
                    }

                    ret = dll_process.setConsole(dev, metadataNP5000);
                    if (ret == 1)
                    {
                        AddRestartList(dev);
                    }
                    break;
                case "PANEL_ID_IDC_NPORT_SECURITY_CONSOLE_5000A":
                    // Same scheme with three slots: the HTTP, HTTPS and TELNET tags must sit at
                    // positions 0 to 2 of metadata.
                    var metadataNP5000A = new List<MXstudioMetadata>(new MXstudioMetadata[3]);
                    for (int i = 0; i < metadata.Count(); i++)
                    {
                        var entry = metadata.ElementAt(i);
                        tagID = entry.GetTag();

                        switch (tagID)
                        {
                            case "IDC_SECURITYCONSOLE_HTTP_NP5000A":
                            case "IDC_SECURITYCONSOLE_HTTPS_NP5000A":
                            case "IDC_SECURITYCONSOLE_TELNET_NP5000A":
                                metadataNP5000A[i] = entry;
                                break;
                            default:
                                break;
                        }
                    }

                    ret = dll_process.setConsole(dev, metadataNP5000A);
                    if (ret == 1)
                    {
                        AddRestartList(dev);
                    }
                    break;
                default:
                    break;
            }
            // Undoes the increment made before the switch when the write did not return 1, for
            // example 0 to 1 and back to 0. A MAC that the increment itself added keeps the
            // restored value 0 in the dictionary.
            if (ret != 1 && dev_reboot_flag.ContainsKey(dev.Mac))
            {
                dev_reboot_flag[dev.Mac] = rebootCount;
            }
            // The ARP entry set before the switch is removed on every path that reached it.
            DllProcessor.dll_delete_arp_table(dev.Ip, dev.Mac);
            return ret;
        }

        /// <summary>
        /// Reads one metadata value from the device into metadata and returns the reader's result.
        /// The tag picks the reader, and for many tags the security level picks SNMP or native. An
        /// unknown tag, an unmatched level, an uncached MAC or a device still in lock status NP6000
        /// gives false.
        /// </summary>
        public override bool RetrieveDataValue(MXstudioDevice dev, MXstudioMetadata metadata, bool isHumanReadableFormat)
        {
            bool v = false;
            SelmeriaIDCDevice idc_dev = null;

            if (!(idcdevHashtable.TryGetValue(dev.Mac, out idc_dev)) || idc_dev == null)
            {
                return false;
            }

            if (dev.GetLockStatus() == LockStatus.NP6000)
            {
                return false;
            }

            // Is able to find the device?

            DllProcessor.dll_set_arp_route_table(dev.Ip, dev.Mac);

            switch (metadata.GetTag())
            {
                case "COMMON.FIRMWAREVERSION":
                    // Copies the firmware version from the cached record, for LVL1 devices only. v
                    // is left false for this tag.
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1)
                    {
                        dev.FirmwareVersion = idc_dev.firm_version;
                    }
                    break;
                case "IDC_NPORT_SYSTEM_SYSLOCATION":
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20)
                    {
                        v = snmp_process.getGeneralData(dev, metadata);
                    }
                    break;
                case "IDC_NPORT_SYSTEM_SYSNAME":
                case "IDC_NPORT_SYSTEM_SYSNAME_NP5000A":
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20)
                    {
                        v = snmp_process.getGeneralData(dev, metadata);
                    }
                    else if (idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1 || idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_BASELINE)
                    {
                        v = dll_process.getSystemInfo(dev, metadata);
                    }
                    break;
                case "IDC_NPORT_SYSTEM_DEVICE_NAME":
                case "IDC_NPORT_SYSTEM_DESCRIPTION":
                    // Device name and description go to the G2 reader without a level check.
                    v = dll_process.getSystemInfo_G2(dev, metadata);
                    break;
                case "IDC_NPORT_TIME_SYSDATETIME_G2":
                case "IDC_NPORT_TIME_TIMEZONE_G2":
                case "IDC_NPORT_TIME_TIMESERVER_G2":
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2)
                    {
                        v = dll_process.getSystemTime_G2(dev, metadata);
                    }
                    break;
                case "IDC_NPORT_TIME_SYSDATETIME":
                case "IDC_NPORT_TIME_TIMEZONE":
                case "IDC_NPORT_TIME_TIMESERVER":
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20)
                    {
                        v = snmp_process.getSystemTime(dev, metadata);
                    }
                    else if (idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1 || idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_BASELINE)
                    {
                        v = dll_process.getSystemTime(dev, metadata);
                    }
                    break;
                case "IDC_SYSTEM_LOG_LOCAL":
                case "IDC_SYSTEM_LOG_REMOTE":
                case "IDC_NETWORK_LOG_LOCAL":
                case "IDC_NETWORK_LOG_REMOTE":
                case "IDC_CONFIG_LOG_LOCAL":
                case "IDC_CONFIG_LOG_REMOTE":
                case "IDC_OPMODE_LOG_LOCAL":
                case "IDC_OPMODE_LOG_REMOTE":
                case "IDC_SYSLOG_SERVER":
                case "IDC_SYSLOG_FACILITY":
                case "IDC_SYSLOG_SEVERITY":
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20)
                    {
                        v = snmp_process.getSyslog(dev, metadata);
                    }
                    break;
                case "IDC_SYSLOG_G2_SYSTEM_EN":
                case "IDC_SYSLOG_G2_NETWORK_EN":
                case "IDC_SYSLOG_G2_SECURITY_EN":
                case "IDC_SYSLOG_G2_MAINTENANCE_EN":
                case "IDC_SYSLOG_G2_SERIAL_EN":
                case "IDC_SYSLOG_G2_SERVER1":
                case "IDC_SYSLOG_G2_PORT1":
                case "IDC_SYSLOG_G2_SERVER2":
                case "IDC_SYSLOG_G2_PORT2":
                    v = dll_process.getSyslogManagementG2(dev, metadata);
                    break;
                case "IDC_SYSTEM_LOG_LOCAL_NP5000A":
                case "IDC_NETWORK_LOG_LOCAL_NP5000A":
                case "IDC_CONFIG_LOG_LOCAL_NP5000A":
                case "IDC_OPMODE_LOG_LOCAL_NP5000A":
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1 || idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_BASELINE)
                    {
                        v = dll_process.getLogManagement(dev, metadata);
                    }
                    break;
                case "IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP":
                case "IDC.ACCESSIBLEIP.IPADDR":
                case "IDC.ACCESSIBLEIP.NETMASK":
                case "IDC.ACCESSIBLEIPTABLE.ACTIVE":
                case "IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP_ENABLEPLUS":
                case "IDC.ACCESSIBLEIP.ENABLE_PLUS.ACCESSIBLEIP_ENABLEPLUS":
                case "IDC.ACCESSIBLEIP.IPADDR_ENABLEPLUS":
                case "IDC.ACCESSIBLEIP.NETMASK_ENABLEPLUS":
                case "IDC.ACCESSIBLEIPTABLE.ACTIVE_ENABLEPLUS":
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2)
                    {
                        v = dll_process.getIPFilter_G2(dev, metadata);
                    }
                    else if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20)
                    {
                        v = snmp_process.getAccessibleIPTable(dev, metadata);
                    }
                    else if (idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1 || idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_BASELINE)
                    {
                        v = dll_process.getIPFilter(dev, metadata);
                    }
                    break;
                case "IDC.SYSTEM.NOTIFICATION.LOGIN.MESSAGE":
                case "IDC.SYSTEM.NOTIFICATION.LOGIN.FAIL.MESSAGE":
                    // Any non-G2 level, baseline included, uses the common login-notification
                    // reader.
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2)
                    {
                        v = dll_process.getLoginNotification_G2(dev, metadata);
                    }
                    else
                    {
                        v = dll_process.getLoginNotification(dev, metadata);
                    }
                    break;
                case "IDC.PASSWORDPOLICY.MINIMUM.LENGTH":
                case "IDC.PASSWORDPOLICY.ENABLE.COMPLEXITY.CHECK":
                case "IDC.PASSWORDPOLICY.ONE.DIGIT":
                case "IDC.PASSWORDPOLICY.MIXED.CASES":
                case "IDC.PASSWORDPOLICY.SPECIAL.CHARS":
                    // The password policy, lockout, high secure mode and web auto logout tags
                    // below call their readers without checking the level.
                    v = dll_process.getPasswordPolicy(dev, metadata);
                    break;
                case "IDC_PASSWORDPOLICY_MINIMUM_LENGTH_G2":
                case "IDC_PASSWORDPOLICY_ONE_DIGIT_G2":
                case "IDC_PASSWORDPOLICY_MIXED_CASES_G2":
                case "IDC_PASSWORDPOLICY_SPECIAL_CHARS_G2":
                case "IDC_PASSWORDPOLICY_LIFETIME_CHECK":
                case "IDC_PASSWORDPOLICY_LIFETIME":
                    v = dll_process.getPasswordPolicy_G2(dev, metadata);
                    break;
                case "IDC.ACCOUNT.LOCKOUT.ENABLE":
                case "IDC.ACCOUNT.LOCKOUT.RETRY.THRESHOLD":
                case "IDC.ACCOUNT.LOCKOUT.TIME":
                case "IDC.ACCOUNT.LOCKOUT.ENABLE_G2":
                case "IDC.ACCOUNT.LOCKOUT.RETRY.THRESHOLD_G2":
                case "IDC.ACCOUNT.LOCKOUT.TIME_G2":
                case "IDC.RESET.PERIOD.ENABLE_G2":
                case "IDC.RESET.PERIOD.TIME_G2":
                    v = dll_process.getAccountLockout(dev, metadata);
                    break;
                case "IDC.HIGH.SECURE.MODE":
                    v = dll_process.getSSLConfig(dev, metadata);
                    break;
                case "IDC.WEB.AUTO.LOGOUT":
                    v = dll_process.getConsoleEx(dev, metadata);
                    break;
                case "IDC_WEB_AUTO_LOGOUT_USER_G2":
                case "IDC_WEB_AUTO_LOGOUT_G2":
                    v = dll_process.getSessionControl_G2(dev, metadata);
                    break;
                case "IDC_SECURITYCONSOLE_HTTP":
                case "IDC_SECURITYCONSOLE_HTTPS":
                case "IDC_SECURITYCONSOLE_TELNET":
                case "IDC_SECURITYCONSOLE_SSH":
                case "IDC_SECURITYCONSOLE_HTTP_NP5000A":
                case "IDC_SECURITYCONSOLE_HTTPS_NP5000A":
                case "IDC_SECURITYCONSOLE_TELNET_NP5000A":
                case "IDC_SECURITYCONSOLE_HTTP_NP5000":
                case "IDC_SECURITYCONSOLE_TELNET_NP5000":
                    // Console tags of three families share one path: SNMP for the two LVL2 levels
                    // and the native reader for the NP5000 levels. G2 devices get false.
                    if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20 )
                    {
                        v = snmp_process.getConsole(dev, metadata);
                    }
                    else if (idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1 || idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_BASELINE)
                    {
                        v = dll_process.getConsole(dev, metadata);
                    }
                    break;
                case "IDC_SECURITYCONSOLE_HTTPS_G2":
                case "IDC_SECURITYCONSOLE_SERIAL_G2":
                case "IDC_SECURITYCONSOLE_SNMP_G2":
                case "IDC_SECURITYCONSOLE_SELMERIA_SERVICE_G2":
                case "IDC_SECURITYCONSOLE_WINS_G2":
                    v = dll_process.getSystemService(dev, metadata);
                    break;
                case "IDC_SNMP_VERSION1_NP5000A":
                case "IDC_SNMP_VERSION2_NP5000A":
                case "IDC_SNMP_VERSION1":
                case "IDC_SNMP_VERSION2":
                case "IDC_SNMP_VERSION3":
                    // SNMP version tags, the _NP5000A ones included, go to getSNMPAgent for every
                    // level.
                    v = dll_process.getSNMPAgent(dev, metadata);
                    break;
                case "IDC_SNMP_VERSION_G2":
                case "IDC_SNMP_CONTACT_G2":
                case "IDC_SNMP_LOCATION_G2":
                case "IDC_SNMP_RCOMMUNITY_G2":
                case "IDC_SNMP_RWCOMMUNITY_G2":
                case "IDC_SNMP_ACCOUNT_NAME_G2":
                case "IDC_SNMP_AUTHORITY_G2":
                case "IDC_SNMP_EN_ACCOUNT_AUTH_G2":
                case "IDC_SNMP_AUTH_TYPE_G2":
                case "IDC_SNMP_AUTH_PASSWORD_G2":
                case "IDC_SNMP_EN_ACCOUNT_PRIVACY_G2":
                case "IDC_SNMP_PRIVACY_TYPE_G2":
                case "IDC_SNMP_PRIVACY_PASSWORD_G2":
                case "IDC_SNMP_V3_MIN_PWD_LENGTH_G2":
                case "IDC_SNMP_V3_ACCOUNT_PROTENSION_G2":
                case "IDC_SNMP_MAX_AUTH_FAIL_RETRY_G2":
                case "IDC_SNMP_EN_RST_LOGIN_FAIL_CNT_G2":
                case "IDC_SNMP_RST_PERIOID_G2":
                case "IDC_SNMP_LOCKOUT_TIME_G2":
                    v = dll_process.getSNMPAgent_G2(dev, metadata);
                    break;
                case "IDC_SNMP_VERSION1_NP5000":
                case "IDC_SNMP_RCOMMUNITY_NP5000":
                case "IDC_SNMP_CONTACT_NP5000":
                case "IDC_SNMP_LOCATION_NP5000":
                    v = dll_process.getSNMP(dev, metadata);
                    break;
                case "IDC_AUTO_WARNING_MAIL_COLD_START":
                case "IDC_AUTO_WARNING_MAIL_WARM_START":
                case "IDC_AUTO_WARNING_MAIL_AUTH_FAIL":
                case "IDC_AUTO_WARNING_MAIL_IP_CHANGED":
                case "IDC_AUTO_WARNING_MAIL_PASS_CHANGED":
                case "IDC_AUTO_WARNING_TRAP_COLD_START":
                case "IDC_AUTO_WARNING_TRAP_WARM_START":
                case "IDC_AUTO_WARNING_TRAP_AUTH_FAIL":
                case "IDC_AUTO_WARNING_ALARM_ETHERNET1":
                case "IDC_AUTO_WARNING_ALARM_ETHERNET2":
                case "IDC_AUTO_WARNING_ALARM_ETHERNET3":
                case "IDC_AUTO_WARNING_EMAIL_SERVER":
                case "IDC_AUTO_WARNING_EMAIL_ADDR1":
                case "IDC_AUTO_WARNING_EMAIL_ADDR2":
                case "IDC_AUTO_WARNING_EMAIL_ADDR3":
                case "IDC_AUTO_WARNING_EMAIL_ADDR4":
                case "IDC_AUTO_WARNING_TRAP_ADDR":
                    // Warning mail, trap and alarm tags are read through SNMP for every level.
                    v = snmp_process.getGeneralData(dev, metadata);
                    break;
                default:
                    v = false;
                    break;
            }
            DllProcessor.dll_delete_arp_table(dev.Ip, dev.Mac);
            return v;

        }

        /// <summary>
        /// Lowercase wrapper that reads with isHumanReadableFormat set to false.
        /// </summary>
        public Boolean retrieveDataValue(MXstudioDevice dev, MXstudioMetadata metadata)
        {
            return RetrieveDataValue(dev, metadata, false);
        }


        /// <summary>
        /// Reads the network settings through dll_get_network_config and parses the colon-separated
        /// reply. Returns null if the MAC is not cached, no reply bytes arrived, or decoding
        /// failed.
        /// </summary>
        public override MXstudioNetworkSetting RetrieveNetworkSetting(MXstudioDevice dev)
        {
            string networkText;
            int fieldCount;
            string[] n_split;

            string ip = "";
            string netmask = "";
            string gateway = "";
            string dns1 = "";
            string dns2 = "";
            string autoip = "";

            MXstudioNetworkSetting n = new MXstudioNetworkSetting();

            SelmeriaIDCDevice idc_dev = null;

            if (!(idcdevHashtable.TryGetValue(dev.Mac, out idc_dev)) || idc_dev == null)
            {
                return null;
            }

            Trace.WriteLine("dll dll_get_network_config");
            DllProcessor._get_network_config_callback = new DllProcessor.GET_NETWORK_CONFIG_CALLBACK(get_network_config_callback);

            DllProcessor.dll_set_arp_route_table(dev.Ip, dev.Mac);
            // Cleared before the call so a reply from an earlier call is not parsed as this one.
            // After the call it is non-null only if get_network_config_callback ran.
            networkInfo_byte = null;
            DllProcessor.dll_get_network_config(
                DllProcessor._get_network_config_callback,
                dev.Ip,
                dev.Mac,
                dev.Username,
                dev.Password
            );
            DllProcessor.dll_delete_arp_table(dev.Ip, dev.Mac);

            // networkInfo_byte is set by the callback; it stays null if the callback never ran.
            if (networkInfo_byte != null)
            {
                try
                {
                    // Encoding.Default depends on the runtime and the system settings, so the
                    // decoded text follows the machine's default encoding.
                    networkText = System.Text.Encoding.Default.GetString(networkInfo_byte);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

            n_split = networkText.Split(new Char[] { ':' });

            fieldCount = n_split.Length;

            if (n_split[1] != null)
            {
                ip = n_split[1];
            }
            if (n_split[3] != null)
            {
                netmask = n_split[3];
            }
            if (n_split[5] != null)
            {
                gateway = n_split[5];
            }
            if (n_split[7] != null)
            {
                dns1 = n_split[7];
            }
            if (n_split[9] != null)
            {
                dns2 = n_split[9];
            }
            if (fieldCount >= 12)
            {
                autoip = n_split[11];
            }

            n.IPAddress = ip;
            n.Netmask = netmask;
            n.Gateway = gateway;
            n.DNS1 = dns1;
            n.DNS2 = dns2;
            // TryParse leaves AutoIPFlag at 0 when the flag is missing or not a number, for
            // example when the reply has only ten or eleven parts.
            Int32.TryParse(autoip, out n.AutoIPFlag);

            return n;
        }

        private String networkInfo = null;
        /// <summary>
        /// Raw reply from get_network_config_callback. RetrieveNetworkSetting clears it before each
        /// native call and parses it afterwards.
        /// </summary>
        private byte[] networkInfo_byte = null;
        /// <summary>
        /// Copies length bytes from unmanaged memory into networkInfo_byte and also keeps a decoded
        /// copy in networkInfo. A zero-length reply leaves an empty array, which
        /// RetrieveNetworkSetting still treats as a reply.
        /// </summary>
        public void get_network_config_callback(IntPtr data, int length)
        {
            networkInfo_byte = new byte[length];
            Marshal.Copy(data, networkInfo_byte, 0, length);

            if (networkInfo_byte == null)
            {
                return;
            }
            if (networkInfo_byte.Length == 0)
            {
                return;
            }


            networkInfo = System.Text.Encoding.Default.GetString(networkInfo_byte);
        }

        /// <summary>
        /// Checks credentials against the device and, on success, sets LockStatus.Unlock, which
        /// ActiveConfiguration and RetrieveDataValue need. The MAC must be cached and must answer
        /// one ping. password must not be null, because Equals is called on it. Every return after
        /// the ARP route is set removes that route again.
        /// </summary>
        public override bool VerifyPassword(MXstudioDevice dev, string username, string password, int timeout)
        {
            SelmeriaIDCDevice idc_dev = null;

            if (!(idcdevHashtable.TryGetValue(dev.Mac, out idc_dev)) || idc_dev == null)
            {
                return false;
            }

            // Is able to find the device?
            DllProcessor.dll_set_arp_route_table(dev.Ip, dev.Mac);
            if (!DllProcessor.dll_ping_multiple_times(idc_dev.Ip, 100, 1))
            {
                DllProcessor.dll_delete_arp_table(dev.Ip, dev.Mac);
                return false;
            }
 

            // An empty password is verified as empty: LVL2, LVL2_1_20 and LVL1 use the extended
            // check, and baseline uses the plain one. G2 and any other level fail, so a G2 device
            // cannot be unlocked with an empty password.
            if (password.Equals(""))
            {
                if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20 || idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1)
                {
                    Trace.WriteLine("dll dll_verify_password_ex");
                    if (DllProcessor.dll_verify_password_ex(idc_dev.ip, idc_dev.mac, idc_dev.host, username, "") != DLLExecStatus.DllSuccess)
                    {
                        DllProcessor.dll_delete_arp_table(dev.Ip, dev.Mac);
                        return false;
                    }
                }
                else if (idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_BASELINE)
                {
                    Trace.WriteLine("dll dll_verify_password");
                    if (DllProcessor.dll_verify_password(idc_dev.ip, idc_dev.mac, idc_dev.host, username, "") != DLLExecStatus.DllSuccess)
                    {
                        DllProcessor.dll_delete_arp_table(dev.Ip, dev.Mac);
                        return false;
                    }
                }
                else
                {
                    DllProcessor.dll_delete_arp_table(dev.Ip, dev.Mac);
                    return false;
                }
                dev.SetLockStatus(LockStatus.Unlock);
                DllProcessor.dll_delete_arp_table(dev.Ip, dev.Mac);
                return true;
            }

            // A non-empty password uses the extended check for four levels, G2 included, and the
            // plain check for baseline. Any other level returns false.
            if (idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000_SECURITY_LVL2_1_20 || idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_LVL1 || idc_dev.security_lvl == SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2)
            {
                Trace.WriteLine("dll dll_verify_password_ex-2");
                if (DllProcessor.dll_verify_password_ex(idc_dev.ip, idc_dev.mac, idc_dev.host, username, password) == DLLExecStatus.DllSuccess)
                {
                    dev.SetLockStatus(LockStatus.Unlock);
                    DllProcessor.dll_delete_arp_table(dev.Ip, dev.Mac);
                    return true;
                }
                DllProcessor.dll_delete_arp_table(dev.Ip, dev.Mac);
                return false;
            }
            else if (idc_dev.security_lvl == SelmeriaIDCDevice.NP5000_SECURITY_BASELINE)
            {
                Trace.WriteLine("dll dll_verify_password-2");
                if (DllProcessor.dll_verify_password(idc_dev.ip, idc_dev.mac, idc_dev.host, username, password) == DLLExecStatus.DllSuccess)
                {
                    dev.SetLockStatus(LockStatus.Unlock);
                    DllProcessor.dll_delete_arp_table(dev.Ip, dev.Mac);
                    return true;
                }
                DllProcessor.dll_delete_arp_table(dev.Ip, dev.Mac);
                return false;
            }
            DllProcessor.dll_delete_arp_table(dev.Ip, dev.Mac);
            return false;
        }

        public override int ChangePassword(MXstudioDevice dev, string username, string password, string new_password, int timeout)
        {
            // Always returns -1. Password changes go through the PANEL_ID_IDC_NPORT_SET_PASSWORD
            // case of ActiveConfiguration.
            return -1;
        }

        public override void AfterUnlock(MXstudioDevice dev)
        {
            // When Serial equals the string of ten asterisks, the name, location, serial and
            // firmware are refreshed from GetInfo, called with timeout 0. In both branches, the
            // password panel's static accountName is set to the device's username.
            if (dev.Serial == "**********")
            {
                // device refreshed.SysName;SysLocation;Serial;firmware 
                string info = GetInfo(dev, 0) ?? "";
                // The info string is split on ':' and fields 1 to 4 are used. A failed query gives
                // no fields, and a shorter reply sets only the fields it has.
                string[] info_array = info.Split(new Char[] { ':' });
                if (info_array.Length > 1)
                {
                    dev.SysName = info_array[1];
                }
                if (info_array.Length > 2)
                {
                    dev.SysLocation = info_array[2];
                }
                if (info_array.Length > 3)
                {
                    dev.Serial = info_array[3];
                }
                if (info_array.Length > 4)
                {
                    dev.FirmwareVersion = info_array[4];
                }
                PasswordSettingPanel.accountName = dev.Username;
            }
            else
            {
                PasswordSettingPanel.accountName = dev.Username;
            }
        }

        /// <summary>
        /// No device panel object is provided; the method returns null.
        /// </summary>
        public DevicePanelInterface RetrieveDevicePanel(MXstudioDevice dev)
        {
            return null;
        }

        public int ActiveRedundancy(int redundancy_type, MXstudioDevice dev, List<MXstudioMetadata> metadata, PanelExecStatusCallback exec_status_callback)
        {
            // Always returns -1 without touching the device.
            return -1;
        }

        public String[] GetSupportedSeries()
        {
            // Reports a single series name.
            return new string[] { "NPort 5000/6000 Series" };
        }

        /// <summary>
        /// Builds the panel list by reflection from the type names below. Type.GetType with a
        /// namespace-qualified name and no assembly name searches the executing assembly and the
        /// core library, so these panels must live in this assembly. If any one type fails to load
        /// or construct, the whole method returns null rather than a partial list.
        /// </summary>
        public override List<MXstudioSettingPanel> GetSettingPanels()
        {
            List<String> panel_list = new List<string>();

            panel_list.Add("nportcmd.UI.Panel.AccessibleIPSettingPanel16");
            panel_list.Add("nportcmd.UI.Panel.AccessibleIPSettingPanel16EnablePlus");
            panel_list.Add("nportcmd.UI.Panel.AccountLockoutPanel");
            panel_list.Add("nportcmd.UI.Panel.AccountLockoutPanel_G2");
            panel_list.Add("nportcmd.UI.Panel.ConsoleSettingPanel");
            panel_list.Add("nportcmd.UI.Panel.ConsoleSettingPanel_NP5000");
            panel_list.Add("nportcmd.UI.Panel.ConsoleSettingPanel_NP5000A");
            panel_list.Add("nportcmd.UI.Panel.ConsoleSettingPanel_G2");
            panel_list.Add("nportcmd.UI.Panel.HighSecureModePanel");
            panel_list.Add("nportcmd.UI.Panel.LogManagementPanel");
            panel_list.Add("nportcmd.UI.Panel.LogManagementPanel_NP5000A");
            panel_list.Add("nportcmd.UI.Panel.LogManagementPanel_G2");
            panel_list.Add("nportcmd.UI.Panel.PasswordPolicyPanel");
            panel_list.Add("nportcmd.UI.Panel.PasswordSettingPanel");
            panel_list.Add("nportcmd.UI.Panel.PasswordPolicyPanel_G2");
            panel_list.Add("nportcmd.UI.Panel.SNMPAgentSettingPanel");
            panel_list.Add("nportcmd.UI.Panel.SNMPAgentSettingPanel_G2");
            panel_list.Add("nportcmd.UI.Panel.SNMPAgentSettingPanel_NP5000");
            panel_list.Add("nportcmd.UI.Panel.SNMPAgentSettingPanel_NP5000A");
            panel_list.Add("nportcmd.UI.Panel.SystemNotificationPanel");
            panel_list.Add("nportcmd.UI.Panel.SystemSettingPanel");
            panel_list.Add("nportcmd.UI.Panel.SystemSettingPanel_G2");
            panel_list.Add("nportcmd.UI.Panel.SystemSettingPanel_NP5000A");
            panel_list.Add("nportcmd.UI.Panel.TimeSettingPanel");
            panel_list.Add("nportcmd.UI.Panel.TimeSettingPanel_G2");
            panel_list.Add("nportcmd.UI.Panel.WebAutoLogoutSettingPanel");
            panel_list.Add("nportcmd.UI.Panel.WebAutoLogoutSettingPanel_G2");

            List<MXstudioSettingPanel> setting_panel_list = new List<MXstudioSettingPanel>();

            foreach (String panel in panel_list)
            {
                try
                {
                    setting_panel_list.Add((MXstudioSettingPanel)Activator.CreateInstance(Type.GetType(panel)));
                }
                catch (Exception)
                {
                    return null;
                }
            }
            return setting_panel_list;
        }

        public String GetVersion()
        {
            // Fixed version string.
            return "1.0.0";
        }

        public override MXstudioInterfaceTable RetrieveDeviceInterfaceTable(MXstudioDevice dev)
        {
            // Interface and forwarding tables are returned as new empty objects on each call.
            return new MXstudioInterfaceTable();
        }

        public override MXstudioForwardingTable RetrieveDeviceForwardingTable(MXstudioDevice dev)
        {
            return new MXstudioForwardingTable();
        }

        public override IList<MXstudioMenuItem> GetMenuItems()
        {
            // Clears the list and calls GenerateMenuItems, which adds nothing, so callers always
            // get the same empty list instance.
            nportMenuItems.Clear();
            GenerateMenuItems();
            return nportMenuItems;
        }

        private IList<MXstudioMenuItem> GenerateMenuItems()
        {
            return nportMenuItems;
        }

        public override Dictionary<String, MXstudioMenuAction> GetActionListenerTable()
        {
           // No menu actions: a new empty table is returned on each call.
           return new Dictionary<String, MXstudioMenuAction>();
        }

        public override string GetSupportedDeviceTypeName()
        {
            // The display name comes from the string resources.
            return Properties.IDCStrings.CommandHandler_SupportDeviceType_Name;
        }

        /// <summary>
        /// Copies the source device's configuration to targetIP through the native library. It
        /// reuses the source's cached netmask, gateway and DNS values, with argument 0 and a fixed
        /// timeout of 500. targetFileName is the source file name, unchanged. The result is also
        /// stored in flag_copy_config as 1 or -1.
        /// </summary>
        public override CopyResult BeforeCopy(out string targetFileName, MXstudioDevice dev, string targetIP, string sourceFileName)
        {
            targetFileName = sourceFileName;

            SelmeriaIDCDevice idc_dev = null;

            if (!(idcdevHashtable.TryGetValue(dev.Mac, out idc_dev)) || idc_dev == null)
            {
                return CopyResult.Fail;
            }

            Trace.WriteLine("dll dll_copy_config");
            if (DllProcessor.dll_copy_config(
                    idc_dev.ip,
                    idc_dev.mac,
                    idc_dev.host,
                    dev.Username,
                    dev.Password,
                    0,
                    targetIP,
                    idc_dev.netmask,
                    idc_dev.gateway,
                    idc_dev.dns1,
                    idc_dev.dns2,
                    sourceFileName,
                    500
                ) == DLLExecStatus.DllSuccess
            )
            {
                // The flag stays set until a ConfigImport reads it. A BeforeCopy that is not
                // followed by ConfigImport leaves its result for whichever ConfigImport runs next,
                // on any device.
                flag_copy_config = 1;
                return CopyResult.Success;
            }
            else
            {
                flag_copy_config = -1;
                return CopyResult.Fail;
            }
        }

        public override bool IsDeviceConfigModifiable(MXstudioDevice dev)
        {
            // Every device is reported as modifiable.
            return true;
        }

        public override CopyResult AfterCopy(MXstudioDevice dev, string targetIP)
        {
            // AfterCopy does no further work and reports success.
            return CopyResult.Success;
        }

        public override MXstudioSecurityWizardInterface GetSecurityWizardInterface()
        {
            // Returns the wizard created in Initialize; before Initialize it is null.
            return this.securityWizard;
        }

        /// <summary>
        /// Registers a device for the batch with counter 0, matching on MAC. A device already
        /// listed keeps its current counter. The indexer, unlike Add, overwrites any stray counter
        /// for that MAC instead of throwing.
        /// </summary>
        public void initConfig(MXstudioDevice dev)
        {
            bool exist = false;
            foreach (MXstudioDevice d in NPortCmd.dev_vector)
            {
                if (d.Mac.Equals(dev.Mac))
                {
                    exist = true;
                    break;
                }
            }
            if (exist == false)
            {
                NPortCmd.dev_vector.Add(dev);
                NPortCmd.dev_reboot_flag[dev.Mac] = 0;
            }
        }

        /// <summary>
        /// Ends a batch. Each listed device whose counter is above 0 is saved and restarted with
        /// argument 0, and the restart results are not checked. Both collections are then cleared,
        /// so the next batch starts empty. For example, counters {A:1, B:0} restart only A.
        /// </summary>
        public override void OnMultipleSettingFinished()
        {
            foreach (MXstudioDevice d in NPortCmd.dev_vector)
            {
                int reboot_flag;
                // A missing counter reads as 0, so a listed device without a counter is not
                // restarted.
                NPortCmd.dev_reboot_flag.TryGetValue(d.Mac, out reboot_flag);
                if (reboot_flag > 0)
                {
                    DllProcessor.dll_saveAndRestart(d.Ip, d.Mac, d.Username, d.Password, 0);
                }
            }
            NPortCmd.dev_vector.Clear();
            NPortCmd.dev_reboot_flag.Clear();
        }

        /// <summary>
        /// Forgets one device in both the managed cache and the native library. It returns 1 even
        /// for an unknown MAC, because Dictionary.Remove then simply returns false.
        /// </summary>
        public int DeleteDeviceByMac(string mac)
        {
            idcdevHashtable.Remove(mac);
            Trace.WriteLine("dll dll_cleardevice_by_mac");
            DllProcessor.dll_cleardevice_by_mac(mac);
            return 1;
        }

        /// <summary>
        /// Returns a new list holding the panels registered for the tab title, so callers can
        /// change the returned list without touching horizonTabPageTitleAndPanel. An unknown title
        /// gives an empty list.
        /// </summary>
        public override List<mxstudio_interface.ui.Panel.Common.DevicePanel> GetAllCustomDevicePanels(string horizonTabPageName)
        {
            Trace.WriteLine("NPort GetAllCustomDevicePanels()");
            List<mxstudio_interface.ui.Panel.Common.DevicePanel> panelList = new List<mxstudio_interface.ui.Panel.Common.DevicePanel>();

            if (horizonTabPageTitleAndPanel.ContainsKey(horizonTabPageName))
            {
                foreach (var panel in horizonTabPageTitleAndPanel[horizonTabPageName])
                {
                    panelList.Add(panel);
                }
            }

            return panelList;
        }

        /// <summary>
        /// The only horizontal tab title, returned by GetHorizontalTabPageTitle.
        /// </summary>
        private const string horizonNetworkTabPage = @"Network";

        public override int Search(List<uint> ipList, int timeout)
        {
            Trace.WriteLine("NPort Search(List<uint> ipList, int timeout)");
            Trace.WriteLine("NPort Search() timeout = " + timeout);

            // Clears the cache first, so every device that answers this broadcast is reported
            // again through search_callback. Unlike Search(int), this overload shows no message
            // box.
            idcdevHashtable.Clear();

            int ret = 0;
            Trace.WriteLine("dll dll_search_device - list");
            DllProcessor._search_callback = new DllProcessor.SEARCH_CALLBACK(search_callback);
            ret = DllProcessor.dll_search_device(DllProcessor._search_callback, timeout);

            Trace.WriteLine("NPort Search() ret = " + ret);
            return ret;
        }

        public override void ShowCustomDevicePanel(MXstudioDevice device, string name)
        {
            // Only writes a trace line; no panel is shown.
            Trace.WriteLine("NPort ShowCustomDevicePanel()");
        }

        public override bool SupportSearchByNetworkInterfaces()
        {
            // Searching per network interface is reported as supported.
            return true;
        }

        public override IList<ConnectivityProtocols> GetConnectivityProtocols(MXstudioDevice device)
        {
            // The same two protocols are returned for every device.
            return new List<ConnectivityProtocols>() { ConnectivityProtocols.HTTP, ConnectivityProtocols.HTTPS };
        }


        /// <summary>
        /// Maps a CLI type to the metadata tag that holds its port. The three Telnet types share
        /// one tag and the three SSH types another. Any other type gets an empty string.
        /// </summary>
        public override string GetCliPortMetadata(MXstudioDevice dev, CliType cliType)
        {
            switch (cliType)
            {
                case CliType.Telnet:
                case CliType.TelnetPlus:
                case CliType.TelnetLegacy:
                    return "IDC.MANAGEMENTINTERFACE.TELNET.PORT";

                case CliType.SSH:
                case CliType.SSHPlus:
                case CliType.SSHLegacy:
                    return "IDC.MANAGEMENTINTERFACE.SSH.PORT";

                default:
                    return "";
            }
        }

        public override List<string> GetHorizontalTabPageTitle()
        {
            Trace.WriteLine("NPort GetHorizontalTabPageTitle()");
            return new List<string> { horizonNetworkTabPage };
        }

        /// <summary>
        /// Sets the device's Userdata by cached security level: "3" for NP6000G2_SECURITY_LVL2, and
        /// "7" for any other level or an uncached MAC. search_callback calls it after caching the
        /// device, so there the cached branch is taken.
        /// </summary>
        private void MountProductLine(MXstudioDevice dev)
        {
            SelmeriaIDCDevice idcDev = null;
            if (idcdevHashtable.TryGetValue(dev.Mac, out idcDev))
            {
                if (idcDev.security_lvl == SelmeriaIDCDevice.NP6000G2_SECURITY_LVL2)
                {
                    dev.Userdata = "3";
                }
                else
                {
                    dev.Userdata = "7";
                }
            }
            else
            {
                dev.Userdata = "7";
            }
        }

        #endregion
    }
}
