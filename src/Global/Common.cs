/*
 * Holds string identifiers for settings panels: a base id for each topic, with G2, NP5000 or
 * NP5000A variants for some topics. Each is a const, so its text is compiled into every place that
 * uses it. Most values equal their constant's name, but three do not, so code that matches on text
 * must use the value and not the name.
 */
namespace nportcmd.Global
{
    class Common
    {
        public const string PANEL_ID_IDC_NPORT_NTP = "PANEL_ID_IDC_NPORT_NTP";

        public const string PANEL_ID_IDC_NPORT_SYSTEM = "PANEL_ID_IDC_NPORT_SYSTEM";
        public const string PANEL_ID_IDC_NPORT_SYSTEM_G2 = "PANEL_ID_IDC_NPORT_SYSTEM_G2";
        public const string PANEL_ID_IDC_NPORT_SYSTEM_NP5000A = "PANEL_ID_IDC_NPORT_SYSTEM_NP5000A";

        public const string PANEL_ID_IDC_NPORT_TIME = "PANEL_ID_IDC_NPORT_TIME";
        public const string PANEL_ID_IDC_NPORT_TIME_G2 = "PANEL_ID_IDC_NPORT_TIME_G2";

        /// <summary>
        /// SNMP has the most variants: base, NP5000, NP5000A and G2.
        /// </summary>
        public const string PANEL_ID_IDC_NPORT_SNMP = "PANEL_ID_IDC_NPORT_SNMP";
        public const string PANEL_ID_IDC_NPORT_SNMP_NP5000 = "PANEL_ID_IDC_NPORT_SNMP_NP5000";
        public const string PANEL_ID_IDC_NPORT_SNMP_NP5000A = "PANEL_ID_IDC_NPORT_SNMP_NP5000A";
        public const string PANEL_ID_IDC_NPORT_SNMP_G2 = "PANEL_ID_IDC_NPORT_SNMP_G2";

        /// <summary>
        /// LOGUT appears in both the name and the value, so text matching must use that spelling.
        /// </summary>
        public const string PANEL_ID_IDC_NPORT_AUTO_LOGUT = "PANEL_ID_IDC_NPORT_AUTO_LOGUT";
        public const string PANEL_ID_IDC_NPORT_AUTO_LOGUT_G2 = "PANEL_ID_IDC_NPORT_AUTO_LOGUT_G2";

        public const string PANEL_ID_IDC_NPORT_SYSTEM_NOTIFICATION = "PANEL_ID_IDC_NPORT_SYSTEM_NOTIFICATION";

        public const string PANEL_ID_IDC_NPORT_PASSWORD_POLICY = "PANEL_ID_IDC_NPORT_PASSWORD_POLICY";
        public const string PANEL_ID_IDC_NPORT_PASSWORD_POLICY_G2 = "PANEL_ID_IDC_NPORT_PASSWORD_POLICY_G2";

        public const string PANEL_ID_IDC_NPORT_ACCOUNT_LOCKOUT_SETTING = "PANEL_ID_IDC_NPORT_ACCOUNT_LOCKOUT_SETTING";
        public const string PANEL_ID_IDC_NPORT_ACCOUNT_LOCKOUT_SETTING_G2 = "PANEL_ID_IDC_NPORT_ACCOUNT_LOCKOUT_SETTING_G2";

        public const string PANEL_ID_IDC_NPORT_HIGH_SECURE_MODE = "PANEL_ID_IDC_NPORT_HIGH_SECURE_MODE";

        public const string PANEL_ID_IDC_NPORT_SECURITY_CONSOLE = "PANEL_ID_IDC_NPORT_SECURITY_CONSOLE";
        public const string PANEL_ID_IDC_NPORT_SECURITY_CONSOLE_G2 = "PANEL_ID_IDC_NPORT_SECURITY_CONSOLE_G2";
        /// <summary>
        /// The value ends in _5000, not _NP5000 as the name does.
        /// </summary>
        public const string PANEL_ID_IDC_NPORT_SECURITY_CONSOLE_NP5000 = "PANEL_ID_IDC_NPORT_SECURITY_CONSOLE_5000";
        /// <summary>
        /// The value ends in _5000A.
        /// </summary>
        public const string PANEL_ID_IDC_NPORT_SECURITY_CONSOLE_NP5000A = "PANEL_ID_IDC_NPORT_SECURITY_CONSOLE_5000A";

        public const string PANEL_ID_IDC_NPORT_ACCESSIBLE_IP = "PANEL_ID_IDC_NPORT_ACCESSIBLE_IP";
        /// <summary>
        /// Named ENABLEPLUS, but its value ends in _NP5000A, the suffix the other NP5000A panel ids
        /// use.
        /// </summary>
        public const string PANEL_ID_IDC_NPORT_ACCESSIBLE_IP_ENABLEPLUS = "PANEL_ID_IDC_NPORT_ACCESSIBLE_IP_NP5000A";

        public const string PANEL_ID_IDC_NPORT_LOG_MANAGEMENT = "PANEL_ID_IDC_NPORT_LOG_MANAGEMENT";
        public const string PANEL_ID_IDC_NPORT_LOG_MANAGEMENT_G2 = "PANEL_ID_IDC_NPORT_LOG_MANAGEMENT_G2";
        public const string PANEL_ID_IDC_NPORT_LOG_MANAGEMENT_NP5000A = "PANEL_ID_IDC_NPORT_LOG_MANAGEMENT_NP5000A";

        /// <summary>
        /// A single id with no model variants, like NTP, HIGH_SECURE_MODE and SYSTEM_NOTIFICATION.
        /// </summary>
        public const string PANEL_ID_IDC_NPORT_SET_PASSWORD = "PANEL_ID_IDC_NPORT_SET_PASSWORD";
    }

}
