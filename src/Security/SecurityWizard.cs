/*
 * Decides which security settings and security profiles a wizard may offer for a chosen set of
 * devices by checking each device's integer security level against fixed support tables.
 * SecurityWizard reads each device's level through NPortCmd.getDeviceSecurityLvl using its MAC
 * address. It passes that level to the IsSupport test of a SECURITY_WIZARD_METADATA nested class
 * or a profile class, and keeps an entry only when every device passes. The panel table built in
 * the constructor is the only per-instance state, and GetSecurityPanel resolves a chosen item to a
 * settings panel through it.
 */
using mxstudio_interface.platform.Configure.Panel;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.Security;
using nportcmd.Cmd;
using nportcmd.Security.profiles;
using System;
using System.Collections.Generic;
using System.Linq;

namespace nportcmd.Security
{
    /// <summary>
    /// The two listing methods each compute a subset common to all devices, so adding a device to
    /// the input can only remove entries from their results and never add any.
    /// </summary>
    public class SecurityWizard : MXstudioSecurityWizardInterface
    {
        /// <summary>
        /// Lookup table used by GetSecurityPanel; it is created once in the constructor and never
        /// replaced afterwards.
        /// </summary>
        private SecurityItemTagPanelTable tagPaneltable;

        /// <summary>
        /// Because these are const, their string values are copied into any calling assembly at
        /// compile time, so changing one requires rebuilding those callers as well.
        /// </summary>
        public const string SECURITY_LEVEL_BASELINE = "SECURITY.PROFILE.BASELINE";

        public const string SECURITY_LEVEL_ONE = "SECURITY.PROFILE.LEVEL1";

        public const string SECURITY_LEVEL_TWO = "SECURITY.PROFILE.LEVEL2";

        /// <summary>
        /// Builds the panel table up front, so GetSecurityPanel needs no earlier setup call.
        /// </summary>
        public SecurityWizard()
        {
            tagPaneltable = new SecurityItemTagPanelTable();
        }

        /// <summary>
        /// Returns the security items supported by every device in the list. Each flag below starts
        /// true and is cleared the first time any device's level falls outside that item's table,
        /// so the result is the intersection across devices. An empty list skips the loop and
        /// returns all 25 items. A null list throws at devices.Count.
        /// </summary>
        public IList<SecurityItem> GetAllSecurityItems(IList<MXstudioDevice> devices)
        {
            // The order of this list comes from the order of the if blocks after the loop, not
            // from the order of the devices or their levels.
            List<SecurityItem> list = new List<SecurityItem>();
            bool autoLogoutSupported = true;
            bool accessibleIpSupported = true;
            bool accessibleIpEnablePlusSupported = true;
            bool accountLockoutSupported = true;
            bool passwordPolicySupported = true;
            bool systemNotificationSupported = true;
            bool highSecureSupported = true;
            bool logManagementSupported = true;
            bool logManagementNp5000ASupported = true;
            bool secureConsoleSupported = true;
            bool secureConsoleNp5000Supported = true;
            bool secureConsoleNp5000ASupported = true;
            bool snmpAgentSupported = true;
            bool snmpAgentNp5000Supported = true;
            bool snmpAgentNp5000ASupported = true;
            bool passwordSupported = true;
            bool autoLogoutG2Supported = true;
            bool accessibleIpG2Supported = true;
            bool passwordG2Supported = true;
            bool logManagementG2Supported = true;
            bool snmpAgentG2Supported = true;
            bool systemNotificationG2Supported = true;
            bool accountLockoutG2Supported = true;
            bool secureConsoleG2Supported = true;
            bool passwordPolicyG2Supported = true;
            // A flag that has been cleared is never set back to true, so the order of the devices
            // does not affect the result. Example: devices at levels 0 and 3 keep only items whose
            // table holds both values. Those are auto logout, password policy, account lockout,
            // system notification, high secure, log management, secure console, SNMP agent and
            // password, nine items in all.
            for (int i = 0; i < devices.Count; i++)
            {
                // The level is fetched again for every check rather than once per device, so each
                // table is tested against the value from a separate call for the same MAC.
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_AUTO_LOGOUT.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    autoLogoutSupported = false;
                }
                // The plain accessible IP table holds 0 and 2, and the enable-plus table holds 3
                // and 1. Devices at levels 0 and 3 therefore clear both flags, and no accessible
                // IP entry is offered.
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_ACCESSIBLEIP.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    accessibleIpSupported = false;
                }
                if (!(SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_ACCESSIBLEIP_ENABLEPLUS.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac))))
                {
                    accessibleIpEnablePlusSupported = false;
                }
                if (!(SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_ACCOUNTLOCKOUT.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac))))
                {
                    accountLockoutSupported = false;
                }
                if (!(SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_PASSWORDPOLICY.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac))))
                {
                    passwordPolicySupported = false;
                }
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_SYSTEMNOTIFICATION.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    systemNotificationSupported = false;
                }
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_HIGH_SECURE.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    highSecureSupported = false;
                }
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_LOGMANAGEMENT.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    logManagementSupported = false;
                }
                // The NP5000A log management table holds 1 and 2, which does not overlap the plain
                // table's 0 and 3. A mix of levels 0 and 1 therefore clears both log management
                // flags.
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_LOGMANAGEMENT_NP5000A.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    logManagementNp5000ASupported = false;
                }
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_SECURE_CONSOLE.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    secureConsoleSupported = false;
                }
                // The four secure console tables hold {0,3}, {2}, {1} and {4}, which do not
                // overlap. Any single level passes at most one of them, and devices at levels 1
                // and 2 together pass none.
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_SECURE_CONSOLE_NP5000.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    secureConsoleNp5000Supported = false;
                }
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_SECURE_CONSOLE_NP5000A.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    secureConsoleNp5000ASupported = false;
                }
                // SNMP agent uses the same four-way split as secure console: {0,3}, {2}, {1} and
                // {4}.
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_SNMP_AGENT.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    snmpAgentSupported = false;
                }
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_SNMP_AGENT_NP5000.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    snmpAgentNp5000Supported = false;
                }
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_SNMP_AGENT_NP5000A.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    snmpAgentNp5000ASupported = false;
                }
                // The password table holds 0, 3, 1 and 2, the widest of all. Level 4 is the only
                // level it rejects, and that level has its own G2 password entry.
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_PASSWORD.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    passwordSupported = false;
                }
                // Every G2 table holds only level 4, and no other table holds 4. A device list
                // that mixes level 4 with any other level therefore clears every flag, and the
                // method returns an empty list.
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_AUTO_LOGOUT_G2.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    autoLogoutG2Supported = false;
                }
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_ACCESSIBLEIP_G2.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    accessibleIpG2Supported = false;
                }
                if (!(SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_PASSWORD_G2.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac))))
                {
                    passwordG2Supported = false;
                }
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_LOGMANAGEMENT_G2.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    logManagementG2Supported = false;
                }
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_SNMP_AGENT_G2.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    snmpAgentG2Supported = false;
                }
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_SYSTEMNOTIFICATION_G2.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    systemNotificationG2Supported = false;
                }
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_ACCOUNTLOCKOUT_G2.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    accountLockoutG2Supported = false;
                }
                if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_SECURE_CONSOLE_G2.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    secureConsoleG2Supported = false;
                }
				if (!SECURITY_WIZARD_METADATA.SECURITY_ITEM_IDC_PASSWORDPOLICY_G2.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
				{
					passwordPolicyG2Supported = false;
				}
			}
            // Each surviving flag adds one item. The first constructor argument repeats that
            // item's TAG constant as a separate literal instead of reading TAG, so renaming a TAG
            // does not carry over to the item created here.
            if (autoLogoutSupported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.AUTO.LOGOUT", "Auto Logout"));
            }
            if (accessibleIpSupported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.ACCESSIBLEIP", "Accessible IP"));
            }
            // Display names repeat across variants, such as the three "Accessible IP" entries.
            // Their tables do not overlap, so a single shared level never yields more than one of
            // them, and only the tag tells them apart.
            if (accessibleIpEnablePlusSupported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.ACCESSIBLEIP_ENABLEPLUS", "Accessible IP"));
            }
            if (accountLockoutSupported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.ACCOUNTLOCKOUT", "Account Lockout"));
            }
            if (passwordPolicySupported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.PASSWORDPOLICY", "Password Policy"));
            }
            if (systemNotificationSupported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.SYSTEMNOTIFICATION", "System Notifications"));
            }
            if (highSecureSupported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.HIGH.SECURE", "SSL/TLS High Secure Mode"));
            }
            if (logManagementSupported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.LOGMANAGEMENT", "Log Management"));
            }
            // Same name reuse as Accessible IP. The NP5000A and plain log management entries, and
            // the G2 entry further down, can never appear together in one result.
            if (logManagementNp5000ASupported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.LOGMANAGEMENT_NP5000A", "Log Management"));
            }
            if (secureConsoleSupported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.SECURE.CONSOLE", "Secure Console"));
            }
            if (secureConsoleNp5000Supported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.SECURE.CONSOLE5000", "Secure Console"));
            }
            if (secureConsoleNp5000ASupported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.SECURE.CONSOLE5000A", "Secure Console"));
            }
            if (snmpAgentSupported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.SNMP.AGENT", "SNMP Agent"));
            }
            if (snmpAgentNp5000Supported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.SNMP.AGENT.NP5000", "SNMP Agent"));
            }
            if (snmpAgentNp5000ASupported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.SNMP.AGENT.NP5000A", "SNMP Agent"));
            }
            if (passwordSupported)
            {
                // Only this entry and the G2 password entry are built with the third constructor
                // argument set to true. All other entries use the two-argument constructor.
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.CONFIG.PASSWORD", "Password", true));
            }
            if (autoLogoutG2Supported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.AUTO.LOGOUT.G2", "Auto Logout"));
            }
            if (accessibleIpG2Supported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.ACCESSIBLEIP.G2", "Accessible IP"));
            }
            if (passwordG2Supported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.CONFIG.PASSWORD.G2", "Password", true));
            }
            if (logManagementG2Supported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.LOGMANAGEMENT.G2", "Log Management"));
            }
            if (snmpAgentG2Supported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.SNMP.AGENT.G2", "SNMP Agent"));
            }
            if (systemNotificationG2Supported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.SYSTEMNOTIFICATION.G2", "System Notifications"));
            }
            if (accountLockoutG2Supported)
            {
                // This tag uses an underscore before G2, while most other G2 tags use a dot. The
                // literal matches SECURITY_ITEM_IDC_ACCOUNTLOCKOUT_G2.TAG exactly.
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.ACCOUNTLOCKOUT_G2", "Account Lockout"));
            }
            if (secureConsoleG2Supported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.SECURE.CONSOLE.G2", "Secure Console"));
            }
            if (passwordPolicyG2Supported)
            {
                list.Add(new SecurityItem("SECURITY.ITEM.IDC.PASSWORDPOLICY.G2", "Password Policy"));
            }
            // The caller receives a new list on each call, so changing it does not affect later
            // calls.
            return list;
        }

        /// <summary>
        /// Applies the same intersection rule to the three profiles, each of which supplies its own
        /// static IsSupport test. An empty device list returns all three profiles, in the order
        /// basic, level 1, level 2, and a null list throws at devices.Count.
        /// </summary>
        public IList<SecurityProfile> GetAllSecurityProfiles(IList<MXstudioDevice> devices)
        {
            List<SecurityProfile> list = new List<SecurityProfile>();
            bool basicSupported = true;
            bool level1Supported = true;
            bool level2Supported = true;
            // As with the items, the level is read once per profile check. Any single device that
            // fails a profile's test removes that profile for the whole set.
            for (int i = 0; i < devices.Count; i++)
            {
                if (!BasicSecurityProfile.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    basicSupported = false;
                }
                if (!IEC62443Level1.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    level1Supported = false;
                }
                if (!IEC62443Level2.IsSupport(NPortCmd.getDeviceSecurityLvl(devices[i].Mac)))
                {
                    level2Supported = false;
                }
            }
            // New profile instances are created on every call, so callers never share profile
            // objects between calls.
            if (basicSupported)
            {
                list.Add(new BasicSecurityProfile());
            }
            if (level1Supported)
            {
                list.Add(new IEC62443Level1());
            }
            if (level2Supported)
            {
                list.Add(new IEC62443Level2());
            }
            return list;
        }

        /// <summary>
        /// Passes the item's tag to the panel table and returns whatever panel the table maps to
        /// that tag. A null securityItem throws a NullReferenceException at the GetTag call.
        /// </summary>
        public MXstudioSettingPanel GetSecurityPanel(SecurityItem securityItem)
        {
            return tagPaneltable.getPanelByTag(securityItem.GetTag());
        }

        /// <summary>
        /// Returns true for any input, including an empty or null list, without reading the
        /// devices. The filtering happens only in the two listing methods, which may return empty
        /// lists.
        /// </summary>
        public bool AreDevicesSupportingSecurityWizard(IList<MXstudioDevice> devices)
        {
            return true;
        }

        /// <summary>
        /// The body is empty, so calling this changes neither the devices nor this object's state.
        /// </summary>
        public void FinishSecurityWizard(IList<MXstudioDevice> devices)
        {
        }
    }
    /// <summary>
    /// Holds one nested static class per security item. Each class pairs a TAG string with a table
    /// of accepted levels and an IsSupport test that GetAllSecurityItems calls once per device.
    /// </summary>
    public class SECURITY_WIZARD_METADATA
    {
        /// <summary>
        /// Accepts levels 0 and 2. A level that passes here still needs every other device in the
        /// list to pass as well.
        /// </summary>
        public static class SECURITY_ITEM_IDC_ACCESSIBLEIP
        {
            /// <summary>
            /// Static field initializers run in textual order, so this array must stay above the
            /// list built from it. If the two are swapped, ToList receives null and the type fails
            /// to initialize on first use.
            /// </summary>
            private static int[] Support_ModelType_Array = new int[2] { 0, 2 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.ACCESSIBLEIP";

            /// <summary>
            /// List.Contains compares by value. Any level not in the table, including negative or
            /// unknown values, returns false, and the order of values in the array has no effect.
            /// </summary>
            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }
        /// <summary>
        /// Accepts only level 4, like every G2 table in this class.
        /// </summary>
        public static class SECURITY_ITEM_IDC_ACCESSIBLEIP_G2
        {
            private static int[] Support_ModelType_Array = new int[1] { 4 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.ACCESSIBLEIP.G2";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }

        /// <summary>
        /// Accepts 3 and 1, which covers exactly the levels that the plain accessible IP table
        /// above leaves out, apart from 4.
        /// </summary>
        public static class SECURITY_ITEM_IDC_ACCESSIBLEIP_ENABLEPLUS
        {
            private static int[] Support_ModelType_Array = new int[2] { 3, 1 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.ACCESSIBLEIP_ENABLEPLUS";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }

		/// <summary>
		/// Holds {0,3,1}, the same as account lockout, system notification and auto logout. Those
		/// four items therefore always appear or vanish together.
		/// </summary>
		public static class SECURITY_ITEM_IDC_PASSWORDPOLICY
		{
			private static int[] Support_ModelType_Array = new int[3] { 0, 3, 1 };

			private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

			public const string TAG = "SECURITY.ITEM.IDC.PASSWORDPOLICY";

			public static bool IsSupport(int modetype)
			{
				return Support_ModelType_List.Contains(modetype);
			}
		}
        
		/// <summary>
		/// Level 4 only; pairs with the plain password policy table, which does not include 4.
		/// </summary>
		public static class SECURITY_ITEM_IDC_PASSWORDPOLICY_G2
		{
			private static int[] Support_ModelType_Array = new int[1] { 4 };

			private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

			public const string TAG = "SECURITY.ITEM.IDC.PASSWORDPOLICY.G2";

			public static bool IsSupport(int modetype)
			{
				return Support_ModelType_List.Contains(modetype);
			}
		}
		/// <summary>
		/// Same levels as password policy: 0, 3 and 1.
		/// </summary>
		public static class SECURITY_ITEM_IDC_ACCOUNTLOCKOUT
		{
			private static int[] Support_ModelType_Array = new int[3] { 0, 3, 1 };

			private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

			public const string TAG = "SECURITY.ITEM.IDC.ACCOUNTLOCKOUT";

			public static bool IsSupport(int modetype)
			{
				return Support_ModelType_List.Contains(modetype);
			}
		}
		/// <summary>
		/// Level 4 only. Its TAG keeps the underscore form that GetAllSecurityItems also uses.
		/// </summary>
		public static class SECURITY_ITEM_IDC_ACCOUNTLOCKOUT_G2
		{
			private static int[] Support_ModelType_Array = new int[1] { 4 };

			private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

			public const string TAG = "SECURITY.ITEM.IDC.ACCOUNTLOCKOUT_G2";

			public static bool IsSupport(int modetype)
			{
				return Support_ModelType_List.Contains(modetype);
			}
		}

		/// <summary>
		/// Holds {0,3}, the same as high secure, secure console and SNMP agent. Those four tables
		/// share this exact level set.
		/// </summary>
		public static class SECURITY_ITEM_IDC_LOGMANAGEMENT
        {
            private static int[] Support_ModelType_Array = new int[2] { 0, 3 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.LOGMANAGEMENT";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }
        /// <summary>
        /// Level 4 only.
        /// </summary>
        public static class SECURITY_ITEM_IDC_LOGMANAGEMENT_G2
        {
            private static int[] Support_ModelType_Array = new int[1] { 4 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.LOGMANAGEMENT.G2";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }
        /// <summary>
        /// Accepts 1 and 2. For those levels this is the only log management entry that can pass,
        /// since the other two tables hold {0,3} and {4}.
        /// </summary>
        public static class SECURITY_ITEM_IDC_LOGMANAGEMENT_NP5000A
        {
            private static int[] Support_ModelType_Array = new int[2] { 1, 2 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.LOGMANAGEMENT_NP5000A";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }

        /// <summary>
        /// Same levels as auto logout and account lockout, so level 2 and level 4 devices never
        /// receive this item.
        /// </summary>
        public static class SECURITY_ITEM_IDC_SYSTEMNOTIFICATION
        {
            private static int[] Support_ModelType_Array = new int[3] { 0, 3, 1 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.SYSTEMNOTIFICATION";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }
        /// <summary>
        /// Level 4 only.
        /// </summary>
        public static class SECURITY_ITEM_IDC_SYSTEMNOTIFICATION_G2
        {
            private static int[] Support_ModelType_Array = new int[1] { 4 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.SYSTEMNOTIFICATION.G2";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }

        /// <summary>
        /// Accepts 0, 3 and 1; level 2 and level 4 devices clear this flag.
        /// </summary>
        public static class SECURITY_ITEM_IDC_AUTO_LOGOUT
        {
            private static int[] Support_ModelType_Array = new int[3] { 0, 3, 1 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.AUTO.LOGOUT";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }
        /// <summary>
        /// Level 4 only.
        /// </summary>
        public static class SECURITY_ITEM_IDC_AUTO_LOGOUT_G2
        {
            private static int[] Support_ModelType_Array = new int[1] { 4 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.AUTO.LOGOUT.G2";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }

        /// <summary>
        /// The widest table, holding levels 0 through 3. The array length of 4 must match the
        /// number of values in the initializer.
        /// </summary>
        public static class SECURITY_ITEM_IDC_PASSWORD
        {
            private static int[] Support_ModelType_Array = new int[4] { 0, 3, 1, 2 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.CONFIG.PASSWORD";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }
        /// <summary>
        /// Level 4 only; together with the plain password table, every level from 0 to 4 has one
        /// password entry.
        /// </summary>
        public static class SECURITY_ITEM_IDC_PASSWORD_G2
        {
            private static int[] Support_ModelType_Array = new int[1] { 4 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.CONFIG.PASSWORD.G2";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }

        /// <summary>
        /// Accepts only 0 and 3, and no other table offers high secure. Any device at level 1, 2 or
        /// 4 removes it from the result.
        /// </summary>
        public static class SECURITY_ITEM_IDC_HIGH_SECURE
        {
            private static int[] Support_ModelType_Array = new int[2] { 0, 3 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.HIGH.SECURE";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }

        /// <summary>
        /// Accepts 0 and 3.
        /// </summary>
        public static class SECURITY_ITEM_IDC_SECURE_CONSOLE
        {
            private static int[] Support_ModelType_Array = new int[2] { 0, 3 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.SECURE.CONSOLE";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }
        /// <summary>
        /// Level 4 only.
        /// </summary>
        public static class SECURITY_ITEM_IDC_SECURE_CONSOLE_G2
        {
            private static int[] Support_ModelType_Array = new int[1] { 4 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.SECURE.CONSOLE.G2";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }
        /// <summary>
        /// Accepts only level 2 and does not overlap any other secure console table.
        /// </summary>
        public static class SECURITY_ITEM_IDC_SECURE_CONSOLE_NP5000
        {
            private static int[] Support_ModelType_Array = new int[1] { 2 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.SECURE.CONSOLE5000";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }

        /// <summary>
        /// Accepts only level 1.
        /// </summary>
        public static class SECURITY_ITEM_IDC_SECURE_CONSOLE_NP5000A
        {
            private static int[] Support_ModelType_Array = new int[1] { 1 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.SECURE.CONSOLE5000A";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }

        /// <summary>
        /// Accepts 0 and 3, matching the secure console split.
        /// </summary>
        public static class SECURITY_ITEM_IDC_SNMP_AGENT
        {
            private static int[] Support_ModelType_Array = new int[2] { 0, 3 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.SNMP.AGENT";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }
        /// <summary>
        /// Level 4 only.
        /// </summary>
        public static class SECURITY_ITEM_IDC_SNMP_AGENT_G2
        {
            private static int[] Support_ModelType_Array = new int[1] { 4 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.SNMP.AGENT.G2";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }
        /// <summary>
        /// Accepts only level 2.
        /// </summary>
        public static class SECURITY_ITEM_IDC_SNMP_AGENT_NP5000
        {
            private static int[] Support_ModelType_Array = new int[1] { 2 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.SNMP.AGENT.NP5000";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }

        /// <summary>
        /// Accepts only level 1. It completes the split, so each level from 0 to 4 matches exactly
        /// one SNMP agent table.
        /// </summary>
        public static class SECURITY_ITEM_IDC_SNMP_AGENT_NP5000A
        {
            private static int[] Support_ModelType_Array = new int[1] { 1 };

            private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

            public const string TAG = "SECURITY.ITEM.IDC.SNMP.AGENT.NP5000A";

            public static bool IsSupport(int modetype)
            {
                return Support_ModelType_List.Contains(modetype);
            }
        }
    }
}
