/*
 * Wraps a native device library and, on top of it, turns the configuration panels' metadata
 * entries into settings stored on a unit under string keys, and back again. Plain settings go
 * through the tag-to-key table. They are converted one value at a time by ToUnitValue and
 * ToPanelValue. Accessible-IP table tags fan out to sixteen per-row keys. The SNMP panels work on
 * a whole agent object instead: all its keys are read from the unit, the panel's entries are
 * merged in, and every key is written back. Saving one SNMP field therefore costs a full read and
 * a full write. Most calls pass the device's IP, MAC and login straight to the library with each
 * access.
 */
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.metadata;
using nportcmd.Cmd.Snmp;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace nportcmd.Cmd.Process
{
    /// <summary>
    /// The native device library and the translation between the panels' metadata and the unit's
    /// own values. Settings are kept on the unit under a key each: on/off switches as 1/0, time
    /// zones as their code, table rows as KEY.ROW. Setters return 1 on success and -1 otherwise;
    /// getters store the value the way the panels read it back ("Enable"/"Disable", zone names,
    /// MetadataValue rows) and return whether the unit answered.
    /// </summary>
    public class DllProcessor
    {
        /// <summary>
        /// Every import below binds to this one library name, so pointing the wrapper at a
        /// differently named native binary means changing only this constant.
        /// </summary>
        private const string NativeLibrary = "nportdev";

        /// <summary>
        /// The native library calls back using the cdecl convention. This attribute makes the
        /// marshaller build a function pointer with that convention from each delegate instance
        /// handed to it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void SEARCH_CALLBACK(IntPtr data, int len, bool broadcast);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void DEVICE_GET_INFO_CALLBACK(string info);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void FIRMWARE_UPGRADE_CALLBACK(string mac, int status, int progress, string description);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void GET_NETWORK_CONFIG_CALLBACK(IntPtr data, int length);

        /// <summary>
        /// Static slots that can hold the delegate instances given to the search, info, upgrade and
        /// network-config imports. A delegate passed to native code must stay referenced for as
        /// long as the library may call it. Otherwise the garbage collector can reclaim it while
        /// the native side still holds the pointer.
        /// </summary>
        public static SEARCH_CALLBACK _search_callback;
        public static DEVICE_GET_INFO_CALLBACK _device_get_info_callback;
        public static FIRMWARE_UPGRADE_CALLBACK _firmware_upgrade_callback;
        public static GET_NETWORK_CONFIG_CALLBACK _get_network_config_callback;

        /// <summary>Time-zone names, indexed by the unit's zone code.</summary>
        public static string[] cf_time_zone = new[]
        {
            "(GMT-12:00) International Date Line West", "(GMT-11:00) Midway Island, Samoa", "(GMT-10:00) Hawaii",
            "(GMT-09:00) Alaska", "(GMT-08:00) Pacific Time (US & Canada)", "(GMT-07:00) Mountain Time (US & Canada)",
            "(GMT-06:00) Central Time (US & Canada)", "(GMT-05:00) Eastern Time (US & Canada)",
            "(GMT-04:00) Atlantic Time (Canada)", "(GMT-03:30) Newfoundland", "(GMT-03:00) Buenos Aires",
            "(GMT-02:00) Mid-Atlantic", "(GMT-01:00) Azores", "(GMT) London, Lisbon, Dublin",
            "(GMT+01:00) Amsterdam, Berlin, Paris, Rome", "(GMT+02:00) Athens, Helsinki, Cairo", "(GMT+03:00) Moscow, Nairobi",
            "(GMT+03:30) Tehran", "(GMT+04:00) Abu Dhabi, Baku", "(GMT+04:30) Kabul", "(GMT+05:00) Karachi, Tashkent",
            "(GMT+05:30) Kolkata, Mumbai, New Delhi", "(GMT+05:45) Kathmandu", "(GMT+06:00) Almaty, Dhaka",
            "(GMT+06:30) Yangon", "(GMT+07:00) Bangkok, Hanoi, Jakarta", "(GMT+08:00) Beijing, Singapore, Taipei",
            "(GMT+09:00) Osaka, Seoul, Tokyo", "(GMT+09:30) Adelaide, Darwin", "(GMT+10:00) Brisbane, Sydney, Guam",
            "(GMT+11:00) Magadan, Solomon Islands", "(GMT+12:00) Auckland, Fiji", "(GMT+13:00) Nuku'alofa"
        };

        /// <summary>
        /// The int-returning imports report a status code that callers compare with
        /// DLLExecStatus.DllSuccess, as Result and Write do here. String arguments are marshalled
        /// by the default DllImport rules, since no CharSet is given.
        /// </summary>
        [DllImport(NativeLibrary)] public static extern int dll_initialize();
        [DllImport(NativeLibrary)] public static extern int dll_cleardevice();
        [DllImport(NativeLibrary)] public static extern int dll_cleardevice_by_mac(string mac);
        [DllImport(NativeLibrary)] public static extern int dll_search_device(SEARCH_CALLBACK cb, int timeout);
        [DllImport(NativeLibrary)] public static extern int dll_unicast_search_by_list(SEARCH_CALLBACK cb, string[] ipList, int count, int retry, int timeout);
        [DllImport(NativeLibrary)] public static extern int dll_unicast_search(SEARCH_CALLBACK cb, string startIP, string endIP, int retry, int timeout);
        [DllImport(NativeLibrary)] public static extern int dll_set_arp_route_table(string ip, string mac);
        [DllImport(NativeLibrary)] public static extern int dll_delete_arp_table(string ip, string mac);
        /// <summary>
        /// Unlike the others, this import returns a bool directly. With default marshalling that is
        /// read from a 4-byte Win32 BOOL, not a single byte.
        /// </summary>
        [DllImport(NativeLibrary)] public static extern bool dll_ping_multiple_times(string ip, int interval, int count);
        [DllImport(NativeLibrary)] public static extern int dll_device_get_info(DEVICE_GET_INFO_CALLBACK cb, string ip, string mac, string host, int timeout, string user, string password);
        [DllImport(NativeLibrary)] public static extern int dll_config_export(string ip, string mac, string host, string user, string password, string path, int timeout);
        [DllImport(NativeLibrary)] public static extern int dll_config_import(string ip, string mac, string model, string host, string user, string password, string path, int timeout);
        [DllImport(NativeLibrary)] public static extern int dll_firmware_upgrade(FIRMWARE_UPGRADE_CALLBACK cb, string ip, string mac, string host, string user, string password, string filePath, int timeout);
        [DllImport(NativeLibrary)] public static extern int dll_modify_network(string ip, string mac, string host, string user, string password, int autoIp, string newIp, string netmask, string gateway, string dns1, string dns2, int timeout);
        [DllImport(NativeLibrary)] public static extern int dll_saveAndRestart(string ip, string mac, string user, string password, int mode);
        [DllImport(NativeLibrary)] public static extern int dll_get_network_config(GET_NETWORK_CONFIG_CALLBACK cb, string ip, string mac, string user, string password);
        [DllImport(NativeLibrary)] public static extern int dll_verify_password_ex(string ip, string mac, string host, string user, string password);
        [DllImport(NativeLibrary)] public static extern int dll_verify_password(string ip, string mac, string host, string user, string password);
        [DllImport(NativeLibrary)] public static extern int dll_copy_config(string ip, string mac, string host, string user, string password, int flag, string targetIp, string netmask, string gateway, string dns1, string dns2, string sourceFileName, int timeout);

        // The settings themselves: one value under one key, read and written with the unit's login.
        [DllImport(NativeLibrary)] private static extern int dll_get_setting(string ip, string mac, string user, string password, string key, StringBuilder value, int size);
        /// <summary>
        /// Reached only through Write and setPassword. setPassword calls it with an explicit
        /// account and old password in place of the device's stored login.
        /// </summary>
        [DllImport(NativeLibrary)] private static extern int dll_set_setting(string ip, string mac, string user, string password, string key, string value);
        /// <summary>
        /// Private, and used only by setToFactoryDefault, which turns its status into the 1/-1
        /// result.
        /// </summary>
        [DllImport(NativeLibrary)] private static extern int dll_factory_default(string ip, string mac, string user, string password);

        /// <summary>The unit's key for each tag; tags of one setting on several panels share it.</summary>
        private static readonly Dictionary<string, string> Keys = new Dictionary<string, string>
        {
            { "IDC_NPORT_SYSTEM_SYSNAME", "name" }, { "IDC_NPORT_SYSTEM_SYSNAME_NP5000A", "name" },
            { "IDC_NPORT_SYSTEM_SYSLOCATION", "location" }, { "IDC_NPORT_SYSTEM_DEVICE_NAME", "name" },
            { "IDC_NPORT_SYSTEM_DESCRIPTION", "description" },
            { "IDC_NPORT_TIME_SYSDATETIME", "time.datetime" }, { "IDC_NPORT_TIME_TIMEZONE", "time.zone" },
            { "IDC_NPORT_TIME_TIMESERVER", "time.server" }, { "IDC_NPORT_TIME_SYSDATETIME_G2", "time.datetime" },
            { "IDC_NPORT_TIME_TIMEZONE_G2", "time.zone" }, { "IDC_NPORT_TIME_TIMESERVER_G2", "time.server" },
            { "IDC_SYSLOG_G2_SYSTEM_EN", "syslog.system" }, { "IDC_SYSLOG_G2_NETWORK_EN", "syslog.network" },
            { "IDC_SYSLOG_G2_SECURITY_EN", "syslog.security" }, { "IDC_SYSLOG_G2_MAINTENANCE_EN", "syslog.maintenance" },
            { "IDC_SYSLOG_G2_SERIAL_EN", "syslog.serial" }, { "IDC_SYSLOG_G2_SERVER1", "syslog.server1" },
            { "IDC_SYSLOG_G2_PORT1", "syslog.port1" }, { "IDC_SYSLOG_G2_SERVER2", "syslog.server2" },
            { "IDC_SYSLOG_G2_PORT2", "syslog.port2" },
            { "IDC_SYSTEM_LOG_LOCAL_NP5000A", "log.system" }, { "IDC_NETWORK_LOG_LOCAL_NP5000A", "log.network" },
            { "IDC_CONFIG_LOG_LOCAL_NP5000A", "log.config" }, { "IDC_OPMODE_LOG_LOCAL_NP5000A", "log.opmode" },
            { "IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP", "ipfilter.enable" }, { "IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP_ENABLEPLUS", "ipfilter.enable" },
            { "IDC.ACCESSIBLEIP.ENABLE_PLUS.ACCESSIBLEIP_ENABLEPLUS", "ipfilter.plus" },
            { "IDC.ACCESSIBLEIPTABLE.ACTIVE", "ipfilter.active" }, { "IDC.ACCESSIBLEIPTABLE.ACTIVE_ENABLEPLUS", "ipfilter.active" },
            { "IDC.ACCESSIBLEIP.IPADDR", "ipfilter.ip" }, { "IDC.ACCESSIBLEIP.IPADDR_ENABLEPLUS", "ipfilter.ip" },
            { "IDC.ACCESSIBLEIP.NETMASK", "ipfilter.netmask" }, { "IDC.ACCESSIBLEIP.NETMASK_ENABLEPLUS", "ipfilter.netmask" },
            { "IDC.SYSTEM.NOTIFICATION.LOGIN.MESSAGE", "notify.login" }, { "IDC.SYSTEM.NOTIFICATION.LOGIN.FAIL.MESSAGE", "notify.loginfail" },
            { "IDC.PASSWORDPOLICY.MINIMUM.LENGTH", "pwpolicy.minlength" }, { "IDC.PASSWORDPOLICY.ENABLE.COMPLEXITY.CHECK", "pwpolicy.complexity" },
            { "IDC.PASSWORDPOLICY.ONE.DIGIT", "pwpolicy.digit" }, { "IDC.PASSWORDPOLICY.MIXED.CASES", "pwpolicy.mixedcase" },
            { "IDC.PASSWORDPOLICY.SPECIAL.CHARS", "pwpolicy.special" },
            { "IDC_PASSWORDPOLICY_MINIMUM_LENGTH_G2", "pwpolicy.minlength" }, { "IDC_PASSWORDPOLICY_ONE_DIGIT_G2", "pwpolicy.digit" },
            { "IDC_PASSWORDPOLICY_MIXED_CASES_G2", "pwpolicy.mixedcase" }, { "IDC_PASSWORDPOLICY_SPECIAL_CHARS_G2", "pwpolicy.special" },
            { "IDC_PASSWORDPOLICY_LIFETIME_CHECK", "pwpolicy.lifetime.check" }, { "IDC_PASSWORDPOLICY_LIFETIME", "pwpolicy.lifetime" },
            { "IDC.ACCOUNT.LOCKOUT.ENABLE", "lockout.enable" }, { "IDC.ACCOUNT.LOCKOUT.RETRY.THRESHOLD", "lockout.retry" },
            { "IDC.ACCOUNT.LOCKOUT.TIME", "lockout.time" }, { "IDC.ACCOUNT.LOCKOUT.ENABLE_G2", "lockout.enable" },
            { "IDC.ACCOUNT.LOCKOUT.RETRY.THRESHOLD_G2", "lockout.retry" }, { "IDC.ACCOUNT.LOCKOUT.TIME_G2", "lockout.time" },
            { "IDC.RESET.PERIOD.ENABLE_G2", "lockout.reset.enable" }, { "IDC.RESET.PERIOD.TIME_G2", "lockout.reset.time" },
            { "IDC.HIGH.SECURE.MODE", "highsecure" }, { "IDC.WEB.AUTO.LOGOUT", "web.autologout" },
            { "IDC_WEB_AUTO_LOGOUT_USER_G2", "web.maxusers" }, { "IDC_WEB_AUTO_LOGOUT_G2", "web.autologout" },
            { "IDC_SECURITYCONSOLE_HTTP", "console.http" }, { "IDC_SECURITYCONSOLE_HTTPS", "console.https" },
            { "IDC_SECURITYCONSOLE_TELNET", "console.telnet" }, { "IDC_SECURITYCONSOLE_SSH", "console.ssh" },
            { "IDC_SECURITYCONSOLE_HTTP_NP5000A", "console.http" }, { "IDC_SECURITYCONSOLE_HTTPS_NP5000A", "console.https" },
            { "IDC_SECURITYCONSOLE_TELNET_NP5000A", "console.telnet" }, { "IDC_SECURITYCONSOLE_HTTP_NP5000", "console.http" },
            { "IDC_SECURITYCONSOLE_TELNET_NP5000", "console.telnet" },
            { "IDC_SECURITYCONSOLE_HTTPS_G2", "service.https" }, { "IDC_SECURITYCONSOLE_SERIAL_G2", "service.serial" },
            { "IDC_SECURITYCONSOLE_SNMP_G2", "service.snmp" }, { "IDC_SECURITYCONSOLE_SELMERIA_SERVICE_G2", "service.search" },
            { "IDC_SECURITYCONSOLE_WINS_G2", "service.wins" },
        };

        /// <summary>Keys of on/off switches: kept as 1/0, shown as "Enable"/"Disable".</summary>
        private static readonly HashSet<string> Switches = new HashSet<string>
        {
            "syslog.system", "syslog.network", "syslog.security", "syslog.maintenance", "syslog.serial",
            "log.system", "log.network", "log.config", "log.opmode", "ipfilter.enable", "ipfilter.plus", "ipfilter.active",
            "pwpolicy.complexity", "pwpolicy.digit", "pwpolicy.mixedcase", "pwpolicy.special", "pwpolicy.lifetime.check",
            "lockout.enable", "lockout.reset.enable", "highsecure", "console.http", "console.https", "console.telnet",
            "console.ssh", "service.https", "service.serial", "service.snmp", "service.search", "service.wins",
        };

        /// <summary>Keys of the 16-row accessible-IP table; a row is the entry's name (0-15).</summary>
        private static readonly HashSet<string> TableKeys = new HashSet<string> { "ipfilter.active", "ipfilter.ip", "ipfilter.netmask" };
        /// <summary>
        /// Row names run from 0 to 15. GetValue always reads all sixteen rows, while SetValues
        /// writes only the rows present in its list, each addressed by its entry's name.
        /// </summary>
        private const int TableRows = 16;

        // SNMP versions are kept as one bit each of snmp.version.
        private const int SnmpV1 = 1, SnmpV2 = 2, SnmpV3 = 4;

        /// <summary>
        /// The fifteen keys that make up a first-generation SNMP agent. ReadAgent needs every one
        /// of them to read successfully, and WriteAgent writes every one back. The read-only and
        /// read-write accounts share the same five suffixes under the snmp.ro. and snmp.rw.
        /// prefixes.
        /// </summary>
        private static readonly string[] AgentKeys =
        {
            "snmp.version", "snmp.rcommunity", "snmp.wcommunity", "snmp.contact", "snmp.location",
            "snmp.ro.user", "snmp.ro.password", "snmp.ro.auth", "snmp.ro.privmode", "snmp.ro.privacy",
            "snmp.rw.user", "snmp.rw.password", "snmp.rw.auth", "snmp.rw.privmode", "snmp.rw.privacy",
        };

        /// <summary>
        /// The nineteen keys of the G2 agent. Their order is significant. G2Key maps a panel tag at
        /// position i to the key at position i here, and setSNMPAgent_G2 writes the keys back in
        /// this order. A new field must be added at the same position in both arrays.
        /// </summary>
        private static readonly string[] AgentG2Keys =
        {
            "snmp.version", "snmp.contact", "snmp.location", "snmp.rcommunity", "snmp.wcommunity", "snmp.account",
            "snmp.authority", "snmp.auth.enable", "snmp.auth.type", "snmp.auth.password", "snmp.priv.enable",
            "snmp.priv.type", "snmp.priv.password", "snmp.minpwlen", "snmp.protect", "snmp.maxretry",
            "snmp.resetcount", "snmp.resetperiod", "snmp.lockout",
        };

        /// <summary>
        /// Folds the native status into the setters' convention: DllSuccess becomes 1, and every
        /// other code, including any positive one, becomes -1.
        /// </summary>
        private static int Result(int status)
        {
            return status == DLLExecStatus.DllSuccess ? 1 : -1;
        }

        private static string Read(MXstudioDevice dev, string key)
        {
            // A 1024-character output buffer. Its capacity is passed as the size argument so the
            // library knows how much it may fill.
            StringBuilder value = new StringBuilder(1024);
            // Any non-success status yields null. Callers treat null as "the unit did not answer",
            // so an empty string coming back is still a real value and is passed on.
            if (dll_get_setting(dev.Ip, dev.Mac, dev.Username, dev.Password, key, value, value.Capacity) != DLLExecStatus.DllSuccess)
            {
                return null;
            }
            return value.ToString();
        }

        private static bool Write(MXstudioDevice dev, string key, string value)
        {
            return dll_set_setting(dev.Ip, dev.Mac, dev.Username, dev.Password, key, value) == DLLExecStatus.DllSuccess;
        }

        /// <summary>A panel's value in the unit's form: switches and bools as 1/0, zone names as their code.</summary>
        private static string ToUnitValue(string key, object value)
        {
            // Bools are checked before the key, so a bool is stored as "1" or "0" even for a key
            // that is not in Switches.
            if (value is bool)
            {
                return (bool)value ? "1" : "0";
            }
            // A null value becomes the empty string, which a switch key turns into "0" and any
            // other key stores as empty.
            string text = value == null ? "" : value.ToString();
            if (Switches.Contains(key))
            {
                // Only the exact texts "Enable" and "1" switch on. "enable", "true", "Disable", ""
                // and any other text all store "0".
                return text == "Enable" || text == "1" ? "1" : "0";
            }
            // A zone name found in the list is stored as its index. For example, "(GMT) London,
            // Lisbon, Dublin" sits at index 13 and is sent as "13". Text not in the list, such as
            // a code already in number form, is passed through unchanged.
            if (key == "time.zone" && Array.IndexOf(cf_time_zone, text) >= 0)
            {
                return Array.IndexOf(cf_time_zone, text).ToString();
            }
            return text;
        }

        /// <summary>The unit's value in the panels' form.</summary>
        private static object ToPanelValue(string key, string value)
        {
            // The inverse of ToUnitValue for switches: only "1" reads as "Enable", so "0", "" or
            // any unexpected value from the unit shows as "Disable".
            if (Switches.Contains(key))
            {
                return value == "1" ? "Enable" : "Disable";
            }
            int zone;
            // Zone codes are parsed and range-checked against the 33 names, so codes 0 to 32 are
            // accepted. For example, "13" becomes the London entry, while "40" or non-numeric text
            // is returned as the raw string.
            if (key == "time.zone" && int.TryParse(value, out zone) && zone >= 0 && zone < cf_time_zone.Length)
            {
                return cf_time_zone[zone];
            }
            return value;
        }

        /// <summary>Writes every entry of the list; null entries (empty console slots) are skipped.</summary>
        private static int SetValues(MXstudioDevice dev, List<MXstudioMetadata> metadata)
        {
            // Entries are written one at a time in list order. An empty list writes nothing and
            // returns 1.
            foreach (MXstudioMetadata entry in metadata)
            {
                if (entry == null)
                {
                    continue;
                }
                string key;
                // A tag missing from Keys stops the loop with -1. Writes already made for earlier
                // entries stay on the unit, because nothing here undoes them.
                if (!Keys.TryGetValue(entry.GetTag(), out key))
                {
                    return -1;
                }
                // Table tags are addressed per row. An entry tagged for ipfilter.ip with name "3"
                // writes the key "ipfilter.ip.3". The value is still converted with the base key,
                // so ipfilter.active rows get the switch treatment.
                string unitKey = TableKeys.Contains(key) ? key + "." + entry.GetName() : key;
                // The first write the unit refuses ends the whole call with -1, and the entries
                // after it are not attempted.
                if (!Write(dev, unitKey, ToUnitValue(key, entry.GetValue())))
                {
                    return -1;
                }
            }
            return 1;
        }

        private static bool GetValue(MXstudioDevice dev, MXstudioMetadata metadata)
        {
            string key;
            // An unknown tag returns false without touching the metadata or contacting the unit.
            if (!Keys.TryGetValue(metadata.GetTag(), out key))
            {
                return false;
            }
            if (TableKeys.Contains(key))
            {
                // A table tag is answered with a MetadataValue holding all sixteen rows under the
                // metadata's own name, built in row order from 0 to 15.
                MetadataValue rows = new MetadataValue();
                rows.CreateMetaValue(metadata.GetName(), true);
                for (int row = 0; row < TableRows; row++)
                {
                    // Each row is a separate read. If any row fails, the method returns false and
                    // the metadata keeps its old value, because SetValue is reached only after all
                    // sixteen reads succeed.
                    string cell = Read(dev, key + "." + row);
                    if (cell == null)
                    {
                        return false;
                    }
                    // ToPanelValue returns a string for every table key, since none of them is
                    // time.zone, so this cast holds.
                    rows.InsertMetaValue(metadata.GetName(), (string)ToPanelValue(key, cell));
                }
                metadata.SetValue(rows);
                return true;
            }
            // A non-table tag needs a single read. The converted value replaces the metadata's
            // value only when that read succeeds.
            string value = Read(dev, key);
            if (value == null)
            {
                return false;
            }
            metadata.SetValue(ToPanelValue(key, value));
            return true;
        }

        private static Dictionary<string, string> ReadAll(MXstudioDevice dev, string[] keys)
        {
            // All-or-nothing: the first key that fails to read makes the whole result null, so
            // callers never see a partly filled agent.
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string key in keys)
            {
                string value = Read(dev, key);
                if (value == null)
                {
                    return null;
                }
                values[key] = value;
            }
            return values;
        }

        /// <summary>
        /// Turns panel or unit values into integers: true or "Enable" gives 1, false gives 0, and
        /// numeric text is parsed. "Disable", null, "true" and any other unparsable text give 0.
        /// </summary>
        private static int ToInt(object value)
        {
            if (value is bool)
            {
                return (bool)value ? 1 : 0;
            }
            string text = value == null ? "" : value.ToString();
            if (text == "Enable")
            {
                return 1;
            }
            int number;
            return int.TryParse(text, out number) ? number : 0;
        }

        private static string Text(object value)
        {
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// Sets or clears one bit of the version mask according to whether the value reads as
        /// non-zero. For example, bits 5 (v1 and v3) with bit 2 and "Enable" gives 7, while bits 5
        /// with bit 1 and "Disable" gives 5 &amp; ~1 = 4.
        /// </summary>
        private static int WithBit(int bits, int bit, object on)
        {
            return ToInt(on) != 0 ? bits | bit : bits & ~bit;
        }

        private static SNMPAgent ReadAgent(MXstudioDevice dev)
        {
            // Fifteen reads, one per agent key. A single failure makes the whole agent null.
            Dictionary<string, string> v = ReadAll(dev, AgentKeys);
            if (v == null)
            {
                return null;
            }
            SNMPAgent agent = new SNMPAgent();
            agent.setVersion(ToInt(v["snmp.version"]));
            agent.setCommunity(true, v["snmp.rcommunity"]);
            agent.setCommunity(false, v["snmp.wcommunity"]);
            agent.setContact(v["snmp.contact"]);
            agent.setLocation(v["snmp.location"]);
            // One pass per account. true selects the read-only account and the snmp.ro. keys,
            // false selects the read-write account and the snmp.rw. keys.
            foreach (bool readOnly in new[] { true, false })
            {
                string prefix = readOnly ? "snmp.ro." : "snmp.rw.";
                agent.setUsername(readOnly, v[prefix + "user"]);
                agent.setPassword(readOnly, v[prefix + "password"]);
                agent.setAuthMode(readOnly, ToInt(v[prefix + "auth"]));
                agent.setPrivMode(readOnly, ToInt(v[prefix + "privmode"]));
                agent.setPrivacy(readOnly, v[prefix + "privacy"]);
            }
            return agent;
        }

        private static int WriteAgent(MXstudioDevice dev, SNMPAgent agent)
        {
            // Every agent field is written back, not only the ones a panel changed. The stored
            // values therefore end up matching whatever the agent object held after ReadAgent and
            // Apply.
            Dictionary<string, string> v = new Dictionary<string, string>
            {
                { "snmp.version", agent.getVersion().ToString() }, { "snmp.rcommunity", agent.getCommunity(true) },
                { "snmp.wcommunity", agent.getCommunity(false) }, { "snmp.contact", agent.getContact() },
                { "snmp.location", agent.getLocation() },
            };
            foreach (bool readOnly in new[] { true, false })
            {
                string prefix = readOnly ? "snmp.ro." : "snmp.rw.";
                v[prefix + "user"] = agent.getUsername(readOnly);
                v[prefix + "password"] = agent.getPassword(readOnly);
                v[prefix + "auth"] = agent.getAuthMode(readOnly).ToString();
                v[prefix + "privmode"] = agent.getPrivMode(readOnly).ToString();
                v[prefix + "privacy"] = agent.getPrivacy(readOnly);
            }
            // Writes stop at the first key the unit refuses and return -1. Keys written before
            // that point keep their new values.
            foreach (KeyValuePair<string, string> entry in v)
            {
                if (!Write(dev, entry.Key, entry.Value))
                {
                    return -1;
                }
            }
            return 1;
        }

        /// <summary>Puts one SNMP-agent entry into the agent; false for a tag the agent has no field for.</summary>
        private static bool Apply(SNMPAgent agent, MXstudioMetadata entry, bool versionsOnly)
        {
            // Version tags are handled first because they are accepted in both modes, including
            // the versions-only mode.
            object value = entry.GetValue();
            switch (entry.GetTag())
            {
                case "IDC_SNMP_VERSION1":
                case "IDC_SNMP_VERSION1_NP5000A":
                case "IDC_SNMP_VERSION1_NP5000":
                    // Each version checkbox changes only its own bit of the mask read from the
                    // unit. Unchecking v1 while v2 and v3 are on turns 7 into 6 and leaves the
                    // other versions alone.
                    agent.setVersion(WithBit(agent.getVersion(), SnmpV1, value));
                    return true;
                case "IDC_SNMP_VERSION2":
                case "IDC_SNMP_VERSION2_NP5000A":
                    agent.setVersion(WithBit(agent.getVersion(), SnmpV2, value));
                    return true;
                case "IDC_SNMP_VERSION3":
                    agent.setVersion(WithBit(agent.getVersion(), SnmpV3, value));
                    return true;
            }
            // In versions-only mode any other tag is refused. SetAgent then returns -1 before
            // anything is written.
            if (versionsOnly)
            {
                return false;
            }
            switch (entry.GetTag())
            {
                case "IDC_SNMP_RCOMMUNITY":
                case "IDC_SNMP_RCOMMUNITY_NP5000":
                    agent.setCommunity(true, Text(value)); return true;
                case "IDC_SNMP_WCOMMUNITY": agent.setCommunity(false, Text(value)); return true;
                case "IDC_SNMP_CONTACT":
                case "IDC_SNMP_CONTACT_NP5000":
                    agent.setContact(Text(value)); return true;
                case "IDC_SNMP_LOCATION":
                case "IDC_SNMP_LOCATION_NP5000":
                    agent.setLocation(Text(value)); return true;
                case "IDC_SNMP_RO_USERNAME": agent.setUsername(true, Text(value)); return true;
                case "IDC_SNMP_RO_PASSWORD": agent.setPassword(true, Text(value)); return true;
                case "IDC_SNMP_RO_PRIVACY": agent.setPrivacy(true, Text(value)); return true;
                case "IDC_SNMP_RO_AUTHMODE": agent.setAuthMode(true, ToInt(value)); return true;
                case "IDC_SNMP_RO_PRIVMODE": agent.setPrivMode(true, ToInt(value)); return true;
                case "IDC_SNMP_RW_USERNAME": agent.setUsername(false, Text(value)); return true;
                case "IDC_SNMP_RW_PASSWORD": agent.setPassword(false, Text(value)); return true;
                case "IDC_SNMP_RW_PRIVACY": agent.setPrivacy(false, Text(value)); return true;
                case "IDC_SNMP_RW_AUTHMODE": agent.setAuthMode(false, ToInt(value)); return true;
                case "IDC_SNMP_RW_PRIVMODE": agent.setPrivMode(false, ToInt(value)); return true;
                // An unrecognised tag returns false, and SetAgent turns that into -1.
                default: return false;
            }
        }

        private static int SetAgent(MXstudioDevice dev, List<MXstudioMetadata> metadata, bool versionsOnly)
        {
            // A read-modify-write cycle. The agent is loaded in full, panel entries are merged in,
            // and all fifteen keys are written. If the load fails, nothing is written.
            SNMPAgent agent = ReadAgent(dev);
            if (agent == null)
            {
                return -1;
            }
            foreach (MXstudioMetadata entry in metadata)
            {
                // Every entry is applied before any write happens. One unknown tag therefore
                // aborts the whole save and leaves the unit unchanged.
                if (!Apply(agent, entry, versionsOnly))
                {
                    return -1;
                }
            }
            return WriteAgent(dev, agent);
        }

        /// <summary>Reads one SNMP-agent entry; versions come back as "Enable"/"Disable".</summary>
        private static object AgentValue(SNMPAgent agent, string tag)
        {
            // Only these tags can be read back. Any other tag yields null, which GetAgent reports
            // as false.
            switch (tag)
            {
                case "IDC_SNMP_VERSION1":
                case "IDC_SNMP_VERSION1_NP5000A": return (agent.getVersion() & SnmpV1) != 0 ? "Enable" : "Disable";
                case "IDC_SNMP_VERSION2":
                case "IDC_SNMP_VERSION2_NP5000A": return (agent.getVersion() & SnmpV2) != 0 ? "Enable" : "Disable";
                case "IDC_SNMP_VERSION3": return (agent.getVersion() & SnmpV3) != 0 ? "Enable" : "Disable";
                // This panel gets a bool, not the "Enable"/"Disable" text the other version tags
                // return.
                case "IDC_SNMP_VERSION1_NP5000": return (agent.getVersion() & SnmpV1) != 0;
                case "IDC_SNMP_RCOMMUNITY_NP5000": return agent.getCommunity(true);
                case "IDC_SNMP_CONTACT_NP5000": return agent.getContact();
                case "IDC_SNMP_LOCATION_NP5000": return agent.getLocation();
                default: return null;
            }
        }

        private static bool GetAgent(MXstudioDevice dev, MXstudioMetadata metadata)
        {
            // The whole agent, fifteen reads, is fetched to answer a single tag. A failed read and
            // an unknown tag both end in false with the metadata unchanged.
            SNMPAgent agent = ReadAgent(dev);
            object value = agent == null ? null : AgentValue(agent, metadata.GetTag());
            if (value == null)
            {
                return false;
            }
            metadata.SetValue(value);
            return true;
        }

        private static SNMPAgent_G2 ReadAgentG2(MXstudioDevice dev)
        {
            // The unit's raw strings are funnelled through SetG2. Numeric fields are parsed with
            // ToInt, so an unparsable stored value shows up as 0.
            Dictionary<string, string> v = ReadAll(dev, AgentG2Keys);
            if (v == null)
            {
                return null;
            }
            SNMPAgent_G2 agent = new SNMPAgent_G2();
            foreach (KeyValuePair<string, string> entry in v)
            {
                SetG2(agent, entry.Key, entry.Value);
            }
            return agent;
        }

        /// <summary>
        /// Applies one key's value to the matching agent field. A key outside the nineteen is
        /// ignored without error.
        /// </summary>
        private static void SetG2(SNMPAgent_G2 agent, string key, object value)
        {
            switch (key)
            {
                case "snmp.version": agent.setVersion(ToInt(value)); break;
                case "snmp.contact": agent.setContact(Text(value)); break;
                case "snmp.location": agent.setLocation(Text(value)); break;
                case "snmp.rcommunity": agent.setCommunity(true, Text(value)); break;
                case "snmp.wcommunity": agent.setCommunity(false, Text(value)); break;
                case "snmp.account": agent.setAccountName(Text(value)); break;
                case "snmp.authority": agent.setAuthority(ToInt(value)); break;
                case "snmp.auth.enable": agent.setEnAccountAuth(ToInt(value)); break;
                case "snmp.auth.type": agent.setAuthenticationType(ToInt(value)); break;
                case "snmp.auth.password": agent.setAuthPassword(Text(value)); break;
                case "snmp.priv.enable": agent.setEnAccountPrivacy(ToInt(value)); break;
                case "snmp.priv.type": agent.setPrivacyType(ToInt(value)); break;
                case "snmp.priv.password": agent.setPrivacyPassword(Text(value)); break;
                case "snmp.minpwlen": agent.setV3MinPwdLength(ToInt(value)); break;
                case "snmp.protect": agent.setEnAccountProtection(ToInt(value)); break;
                case "snmp.maxretry": agent.setMaxAuthFaileRetry(ToInt(value)); break;
                case "snmp.resetcount": agent.setEnResetLoginFailCount(ToInt(value)); break;
                case "snmp.resetperiod": agent.setResetPeriod(ToInt(value)); break;
                case "snmp.lockout": agent.setLockoutTime(ToInt(value)); break;
            }
        }

        /// <summary>
        /// Returns the field in its typed form, int or string. setSNMPAgent_G2 passes it through
        /// Text before writing, so numbers go back to the unit as their decimal text.
        /// </summary>
        private static object GetG2(SNMPAgent_G2 agent, string key)
        {
            switch (key)
            {
                case "snmp.version": return agent.getVersion();
                case "snmp.contact": return agent.getContact();
                case "snmp.location": return agent.getLocation();
                case "snmp.rcommunity": return agent.getCommunity(true);
                case "snmp.wcommunity": return agent.getCommunity(false);
                case "snmp.account": return agent.getAccountName();
                case "snmp.authority": return agent.getAuthority();
                case "snmp.auth.enable": return agent.getEnAccountAuth();
                case "snmp.auth.type": return agent.getAuthenticationType();
                case "snmp.auth.password": return agent.getAuthPassword();
                case "snmp.priv.enable": return agent.getEnAccountPrivacy();
                case "snmp.priv.type": return agent.getPrivacyType();
                case "snmp.priv.password": return agent.getPrivacyPassword();
                case "snmp.minpwlen": return agent.getV3MinPwdLength();
                case "snmp.protect": return agent.getEnAccountProtection();
                case "snmp.maxretry": return agent.getMaxAuthFaileRetry();
                case "snmp.resetcount": return agent.getEnResetLoginFailCount();
                case "snmp.resetperiod": return agent.getResetPeriod();
                case "snmp.lockout": return agent.getLockoutTime();
                default: return null;
            }
        }

        /// <summary>The G2 agent's key for each of its 19 tags, in the order of AgentG2Keys.</summary>
        private static string G2Key(string tag)
        {
            // Positions line up with AgentG2Keys. For example, "IDC_SNMP_RWCOMMUNITY_G2" is at
            // index 4 and maps to "snmp.wcommunity". The array is rebuilt on every call.
            string[] tags =
            {
                "IDC_SNMP_VERSION_G2", "IDC_SNMP_CONTACT_G2", "IDC_SNMP_LOCATION_G2", "IDC_SNMP_RCOMMUNITY_G2",
                "IDC_SNMP_RWCOMMUNITY_G2", "IDC_SNMP_ACCOUNT_NAME_G2", "IDC_SNMP_AUTHORITY_G2", "IDC_SNMP_EN_ACCOUNT_AUTH_G2",
                "IDC_SNMP_AUTH_TYPE_G2", "IDC_SNMP_AUTH_PASSWORD_G2", "IDC_SNMP_EN_ACCOUNT_PRIVACY_G2", "IDC_SNMP_PRIVACY_TYPE_G2",
                "IDC_SNMP_PRIVACY_PASSWORD_G2", "IDC_SNMP_V3_MIN_PWD_LENGTH_G2", "IDC_SNMP_V3_ACCOUNT_PROTENSION_G2",
                "IDC_SNMP_MAX_AUTH_FAIL_RETRY_G2", "IDC_SNMP_EN_RST_LOGIN_FAIL_CNT_G2", "IDC_SNMP_RST_PERIOID_G2",
                "IDC_SNMP_LOCKOUT_TIME_G2",
            };
            int index = Array.IndexOf(tags, tag);
            // A tag not in the list gives null. Both G2 callers treat that as failure.
            return index < 0 ? null : AgentG2Keys[index];
        }

        public int setToFactoryDefault(MXstudioDevice dev)
        {
            // A single native call. The unit's status is reduced to 1 or -1 by Result.
            return Result(dll_factory_default(dev.Ip, dev.Mac, dev.Username, dev.Password));
        }

        /// <summary>
        /// Changes the login password, checked against the old one; the unit decides whether the
        /// new one holds at once or from its next restart.
        /// </summary>
        public int setPassword(MXstudioDevice dev, List<MXstudioMetadata> metadata)
        {
            // The three fields are picked out by tag. Other tags are ignored, and if a tag appears
            // more than once the last entry wins.
            string account = null, oldPassword = null, newPassword = null;
            foreach (MXstudioMetadata entry in metadata)
            {
                switch (entry.GetTag())
                {
                    case "IDC_PASSWORD_ACCOUNT": account = Text(entry.GetValue()); break;
                    case "IDC_PASSWORD_OLD_PASSWORD": oldPassword = Text(entry.GetValue()); break;
                    case "IDC_PASSWORD_NEW_PASSWORD": newPassword = Text(entry.GetValue()); break;
                }
            }
            // Only an absent tag leaves a field null, because Text turns a null value into "". An
            // empty old or new password is therefore still sent to the unit.
            if (newPassword == null || oldPassword == null)
            {
                return -1;
            }
            // A missing or empty account falls back to the device's stored user name.
            if (string.IsNullOrEmpty(account))
            {
                account = dev.Username;
            }
            // The login for this write is the chosen account with the old password, not the
            // device's stored password, and the new password is written under the "password" key.
            return Result(dll_set_setting(dev.Ip, dev.Mac, account, oldPassword, "password", newPassword));
        }

        /// <summary>
        /// All these setters share SetValues. Which keys they can reach depends only on the Keys
        /// table, not on the panel, so any tag listed there is accepted by any of them.
        /// </summary>
        public int setSystemInfo(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setSystemInfo_G2(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setSystemTime(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setSystemTime_G2(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setSyslogManagementG2(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setLogManagement(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setIPFilter(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setIPFilter_G2(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setLoginNotification(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setLoginNotification_G2(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setPasswordPolicy(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setPasswordPolicy_G2(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setAccountLockout(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setSSLConfig(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setConsoleEx(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setSessionControl_G2(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setSystemService(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }
        public int setConsole(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetValues(dev, metadata); }

        public int setSNMPAgent(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetAgent(dev, metadata, false); }

        /// <summary>Mode 1 changes only the SNMP versions (the secure console panel's checkboxes).</summary>
        public int setSNMPAgent(MXstudioDevice dev, List<MXstudioMetadata> metadata, int mode) { return SetAgent(dev, metadata, mode == 1); }

        public int setSNMP(MXstudioDevice dev, List<MXstudioMetadata> metadata) { return SetAgent(dev, metadata, false); }

        public int setSNMPAgent_G2(MXstudioDevice dev, List<MXstudioMetadata> metadata)
        {
            // Same read-modify-write pattern as the first-generation agent. All nineteen keys are
            // loaded, and if any read fails the call returns -1 without writing.
            SNMPAgent_G2 agent = ReadAgentG2(dev);
            if (agent == null)
            {
                return -1;
            }
            foreach (MXstudioMetadata entry in metadata)
            {
                // Every tag is checked before the first write. An unknown tag returns -1 and
                // leaves the unit as it was.
                string key = G2Key(entry.GetTag());
                if (key == null)
                {
                    return -1;
                }
                SetG2(agent, key, entry.GetValue());
            }
            // All nineteen keys are written in AgentG2Keys order, whether or not the panel changed
            // them. The first refused write ends the call with -1.
            foreach (string key in AgentG2Keys)
            {
                if (!Write(dev, key, Text(GetG2(agent, key))))
                {
                    return -1;
                }
            }
            return 1;
        }

        /// <summary>
        /// The getters all share GetValue, so each handles any tag in Keys. Table tags come back as
        /// sixteen-row MetadataValues and plain tags as converted single values.
        /// </summary>
        public bool getSystemInfo(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getSystemInfo_G2(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getSystemTime(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getSystemTime_G2(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getSyslogManagementG2(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getLogManagement(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getIPFilter(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getIPFilter_G2(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getLoginNotification(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getLoginNotification_G2(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getPasswordPolicy(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getPasswordPolicy_G2(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getAccountLockout(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getSSLConfig(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getConsoleEx(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getSessionControl_G2(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getConsole(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getSystemService(MXstudioDevice dev, MXstudioMetadata metadata) { return GetValue(dev, metadata); }
        public bool getSNMPAgent(MXstudioDevice dev, MXstudioMetadata metadata) { return GetAgent(dev, metadata); }
        public bool getSNMP(MXstudioDevice dev, MXstudioMetadata metadata) { return GetAgent(dev, metadata); }

        public bool getSNMPAgent_G2(MXstudioDevice dev, MXstudioMetadata metadata)
        {
            // An unknown tag skips the unit entirely. Only a known tag triggers the nineteen reads
            // that ReadAgentG2 makes.
            string key = G2Key(metadata.GetTag());
            SNMPAgent_G2 agent = key == null ? null : ReadAgentG2(dev);
            if (agent == null)
            {
                return false;
            }
            // The value is stored in its typed form, an int for numeric fields and a string for
            // text fields, unlike the first-generation getters.
            metadata.SetValue(GetG2(agent, key));
            return true;
        }
    }
}
