/*
 * Builds the "Basic" security profile, whose item list depends on the device model last passed to
 * IsSupport. IsSupport picks one of four fixed SecurityItem lists by model value, stores it in the
 * static guideline field, and reports whether the model is in the supported set. The constructor
 * hands the base class whatever list guideline holds at that moment, so IsSupport must be called
 * for the target model before the profile is created. Because guideline is static, every
 * construction sees the choice made by the most recent matching IsSupport call.
 */
using mxstudio_interface.platform.Security;
using System.Collections.Generic;
using System.Linq;

namespace nportcmd.Security.profiles
{
    public class BasicSecurityProfile : SecurityProfile
    {


        // Support Model Id List
        private static int[] Support_ModelType_Array = {
        (int)ModelType_List.Models_NPort_6000G2_Level2,
        (int)ModelType_List.Models_NPort_6000_Level2,
        (int)ModelType_List.Models_NPort_6000G2,
        (int)ModelType_List.Models_NPort_5000_Level1,
        (int)ModelType_List.Models_NPort_5000_Level1 + 1 //Baseline
        };


        /// <summary>
        /// List form of the array, used by IsSupport for its membership test; it holds five values.
        /// </summary>
        private static List<int> Support_ModelType_List = Support_ModelType_Array.ToList();  

        /// <summary>
        /// Starts as an empty list, so a profile built before any matching IsSupport call gets no
        /// items; IsSupport replaces this reference rather than adding to the list.
        /// </summary>
        private static List<SecurityItem> guideline = new List<SecurityItem>();

        public BasicSecurityProfile() : base("Basic", "General Baseline", guideline)
        {

        }

        /// <summary>
        /// Six items; both Accessible IP keys appear, so one display name maps to two item IDs.
        /// </summary>
        private static List<SecurityItem> basicSecurityItems_NP6000_lvl2()
        {
            return new List<SecurityItem>
            {
                new SecurityItem("SECURITY.ITEM.IDC.AUTO.LOGOUT", "Auto Logout"),
                new SecurityItem("SECURITY.ITEM.IDC.ACCESSIBLEIP_ENABLEPLUS", "Accessible IP"),
                new SecurityItem("SECURITY.ITEM.IDC.ACCESSIBLEIP", "Accessible IP"),
                new SecurityItem("SECURITY.ITEM.IDC.CONFIG.PASSWORD", "Password"),
                new SecurityItem("SECURITY.ITEM.IDC.LOGMANAGEMENT", "Log Management"),
                new SecurityItem("SECURITY.ITEM.IDC.SNMP.AGENT", "SNMP Configuration"),
            };
        }

        /// <summary>
        /// Same checks as the non-G2 level-2 list but with .G2 item IDs and a single Accessible IP
        /// key, five items in all.
        /// </summary>
        private static List<SecurityItem> basicSecurityItems_NP6000G2_lvl2()
        {
            return new List<SecurityItem>
            {
                new SecurityItem("SECURITY.ITEM.IDC.AUTO.LOGOUT.G2", "Auto Logout"),
                new SecurityItem("SECURITY.ITEM.IDC.ACCESSIBLEIP.G2", "Accessible IP"),
                new SecurityItem("SECURITY.ITEM.IDC.CONFIG.PASSWORD.G2", "Password"),
                new SecurityItem("SECURITY.ITEM.IDC.LOGMANAGEMENT.G2", "Log Management"),
                new SecurityItem("SECURITY.ITEM.IDC.SNMP.AGENT.G2", "SNMP Configuration"),
            };
        }


        /// <summary>
        /// Five items; differs from the baseline list only in the Accessible IP key (ENABLEPLUS)
        /// and the console key (CONSOLE5000A).
        /// </summary>
        private static List<SecurityItem> basicSecurityItems_NP5000_lvl1()
        {
            return new List<SecurityItem>
            {
                new SecurityItem("SECURITY.ITEM.IDC.ACCESSIBLEIP_ENABLEPLUS", "Accessible IP"),
                new SecurityItem("SECURITY.ITEM.IDC.CONFIG.PASSWORD", "Password"),
                new SecurityItem("SECURITY.ITEM.IDC.LOGMANAGEMENT_NP5000A", "Log Management"),
                new SecurityItem("SECURITY.ITEM.IDC.SNMP.AGENT.NP5000A", "SNMP Configuration"),
                new SecurityItem("SECURITY.ITEM.IDC.SECURE.CONSOLE5000A", "Security Console Setting")
            };
        }

        private static List<SecurityItem> basicSecurityItems_NP5000_baseline()
        {
            return new List<SecurityItem>
            {
                new SecurityItem("SECURITY.ITEM.IDC.ACCESSIBLEIP", "Accessible IP"),
                new SecurityItem("SECURITY.ITEM.IDC.CONFIG.PASSWORD", "Password"),
                new SecurityItem("SECURITY.ITEM.IDC.LOGMANAGEMENT_NP5000A", "Log Management"),
                new SecurityItem("SECURITY.ITEM.IDC.SNMP.AGENT.NP5000A", "SNMP Configuration"),
                new SecurityItem("SECURITY.ITEM.IDC.SECURE.CONSOLE5000", "Security Console Setting")
            };
        }

        public static bool IsSupport(int modeltype)
        {
            // A model with no case here leaves guideline unchanged, so the next constructor reuses
            // the previous selection.
            switch (modeltype)
            {
                case (int)ModelType_List.Models_NPort_6000_Level2:
                // Models_NPort_6000G2 shares the NP6000 level-2 list; only
                // Models_NPort_6000G2_Level2 gets the .G2 item IDs.
                case (int)ModelType_List.Models_NPort_6000G2:
                    guideline = basicSecurityItems_NP6000_lvl2();
                    break;
                case (int)ModelType_List.Models_NPort_6000G2_Level2:
                    guideline = basicSecurityItems_NP6000G2_lvl2();
                    break;
                case (int)ModelType_List.Models_NPort_5000_Level1:
                    guideline = basicSecurityItems_NP5000_lvl1();
                    break;
                // The value one above Models_NPort_5000_Level1, matching the last entry of
                // Support_ModelType_Array.
                case (int)ModelType_List.Models_NPort_5000_Level1 + 1 :
                    guideline = basicSecurityItems_NP5000_baseline();
                    break;
            }
            // The result comes only from the supported list, but each of the five supported values
            // has a case above, so a true result always comes with a freshly chosen guideline.
            return Support_ModelType_List.Contains(modeltype);
        }

    }
}
