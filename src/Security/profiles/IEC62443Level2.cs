/*
 * Builds the "High" profile labelled IEC62443-4-2 Level 2, following the same pattern as the Level
 * 1 profile with a narrower model set. IsSupport stores the model in the static DeviceSecurityLvl
 * field and reports whether it is one of three supported models. The constructor calls
 * basicSecurityItems, which reads that field to return either a nine-item .G2 list or an
 * eleven-item list, so IsSupport must be called for the target model first.
 */
using mxstudio_interface.platform.Security;
using System.Collections.Generic;
using System.Linq;

namespace nportcmd.Security.profiles
{
    public class IEC62443Level2 : SecurityProfile
    {
        // Support Model Id List
        private static int[] Support_ModelType_Array = {
        (int)ModelType_List.Models_NPort_6000G2_Level2,
        (int)ModelType_List.Models_NPort_6000_Level2,
        (int)ModelType_List.Models_NPort_6000G2
        };


        private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

        /// <summary>
        /// Shared by all instances; the latest IsSupport call decides which list the next
        /// constructed profile receives.
        /// </summary>
        private static int DeviceSecurityLvl = 0;

        public IEC62443Level2() : base("High", "IEC62443-4-2 Level 2", basicSecurityItems())
        {
        }
        private static List<SecurityItem> basicSecurityItems()
        {
            List<SecurityItem> securityItem = new List<SecurityItem>();
            // Only Models_NPort_6000G2_Level2 selects the .G2 keys; Models_NPort_6000_Level2,
            // Models_NPort_6000G2 and any other stored value use the eleven-item list.
            if (DeviceSecurityLvl == (int)ModelType_List.Models_NPort_6000G2_Level2)
            {
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.AUTO.LOGOUT.G2", "Auto Logout"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.ACCESSIBLEIP.G2", "Accessible IP"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.CONFIG.PASSWORD.G2", "Password"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.LOGMANAGEMENT.G2", "Log Management"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.SNMP.AGENT.G2", "SNMP Agent"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.SYSTEMNOTIFICATION.G2", "System Notifications"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.ACCOUNTLOCKOUT_G2", "Account Lockout"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.SECURE.CONSOLE.G2", "Secure Console"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.PASSWORDPOLICY.G2", "Password Policy"));
            }
            else
            {
                // Unlike the Level 1 list, this one has no NP5000A or CONSOLE5000A keys, but it
                // keeps both Accessible IP keys.
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.ACCOUNTLOCKOUT", "Account Lockout"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.AUTO.LOGOUT", "Auto Logout"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.ACCESSIBLEIP", "Accessible IP"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.ACCESSIBLEIP_ENABLEPLUS", "Accessible IP"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.PASSWORDPOLICY", "Password Policy"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.SYSTEMNOTIFICATION", "System Notifications"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.CONFIG.PASSWORD", "Password"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.HIGH.SECURE", "High Secure Mode"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.SECURE.CONSOLE", "Secure Console"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.LOGMANAGEMENT", "Log Management"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.SNMP.AGENT", "SNMP Agent"));
            }
            return securityItem;
        }

        public static bool IsSupport(int modetype)
        {
            // Recorded even when the model is unsupported, so a failed check still changes the
            // next constructed list.
            DeviceSecurityLvl = modetype;
            return Support_ModelType_List.Contains(modetype);
        }

    }
}
