/*
 * Builds the "Medium" profile labelled IEC62443-4-2 Level 1, whose item list depends on the model
 * value last stored by IsSupport. IsSupport records the model in the static DeviceSecurityLvl
 * field and reports whether it is one of four supported models. The constructor then calls
 * basicSecurityItems, which reads that field to choose between a nine-item .G2 list and a
 * fourteen-item list. IsSupport must therefore run for the target model before construction, and
 * because the field is static, the most recent call decides the list for any instance created
 * afterwards.
 */
using mxstudio_interface.platform.Security;
using System.Collections.Generic;
using System.Linq;

namespace nportcmd.Security.profiles
{
    public class IEC62443Level1 : SecurityProfile
    {
        // Support Model Id List
        private static int[] Support_ModelType_Array = {
        (int)ModelType_List.Models_NPort_6000G2_Level2,
        (int)ModelType_List.Models_NPort_6000_Level2,
        (int)ModelType_List.Models_NPort_6000G2,
        (int)ModelType_List.Models_NPort_5000_Level1
        };


        private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();

        /// <summary>
        /// Written by every IsSupport call, supported or not, and read by basicSecurityItems only
        /// when a profile is constructed.
        /// </summary>
        private static int DeviceSecurityLvl = 0;

        /// <summary>
        /// basicSecurityItems runs here, so the list reflects DeviceSecurityLvl at construction
        /// time; each instance gets a newly built list.
        /// </summary>
        public IEC62443Level1() : base("Medium", "IEC62443-4-2 Level 1", basicSecurityItems())
        {
        }
        private static List<SecurityItem> basicSecurityItems()
        {
            List<SecurityItem> securityItem = new List<SecurityItem>();

            // Only Models_NPort_6000G2_Level2 takes the .G2 item IDs; every other stored value,
            // including the other three supported models, falls to the longer list below.
            if(DeviceSecurityLvl == (int)ModelType_List.Models_NPort_6000G2_Level2)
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
                // Fourteen items that keep paired keys side by side, such as ACCESSIBLEIP with
                // ACCESSIBLEIP_ENABLEPLUS and LOGMANAGEMENT with LOGMANAGEMENT_NP5000A, so one
                // display name can map to two item IDs.
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.ACCOUNTLOCKOUT", "Account Lockout"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.AUTO.LOGOUT", "Auto Logout"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.ACCESSIBLEIP", "Accessible IP"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.ACCESSIBLEIP_ENABLEPLUS", "Accessible IP"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.PASSWORDPOLICY", "Password Policy"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.SYSTEMNOTIFICATION", "System Notifications"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.CONFIG.PASSWORD", "Password"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.HIGH.SECURE", "High Secure Mode"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.SECURE.CONSOLE", "Secure Console"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.SECURE.CONSOLE5000A", "Secure Console"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.LOGMANAGEMENT", "Log Management"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.LOGMANAGEMENT_NP5000A", "Log Management"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.SNMP.AGENT", "SNMP Agent"));
                securityItem.Add(new SecurityItem("SECURITY.ITEM.IDC.SNMP.AGENT.NP5000A", "SNMP Configuration"));

            }

            return securityItem;
        }

        public static bool IsSupport(int modetype)
        {
            // Stored before the membership check, so even an unsupported model changes the list
            // the next constructor builds.
            DeviceSecurityLvl = modetype;
            return Support_ModelType_List.Contains(modetype);
        }

    }
}
