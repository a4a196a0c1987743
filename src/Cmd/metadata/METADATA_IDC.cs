/*
 * Answers whether a metadata tag works on units of a given security level. A fixed table pairs
 * space-separated groups of tags with the levels where the group's panel works. At type load that
 * table is flattened once into a lookup from each single tag to its set of levels. IsMetaDataExist
 * answers from that lookup alone, so editing the table is the only way to change which panels a
 * level is offered.
 */
using mxstudio_interface.platform.device;
using System.Collections.Generic;
using System.Linq;

namespace nportcmd.Cmd.metadata
{
    /// <summary>
    /// The tags each security level serves: every tag of every panel whose writes and reads work
    /// for units of that level, so IsSettingPanelSupported offers a panel only where it works.
    /// </summary>
    public static class METADATA_IDC
    {
        /// <summary>
        /// Each key is a whole group of tags joined by single spaces, so a concatenated key needs
        /// its space at the joint, or two tags merge into one unknown name. Keys must be unique, or
        /// building the dictionary throws on first use of the class. A tag may sit in several
        /// groups; its levels are then the union of those groups' levels.
        /// </summary>
        private static readonly Dictionary<string, int[]> PanelTags = new Dictionary<string, int[]>
        {
            // System and time
            { "IDC_NPORT_SYSTEM_SYSNAME IDC_NPORT_SYSTEM_SYSLOCATION", new[] { 0, 3 } },
            { "IDC_NPORT_SYSTEM_SYSNAME_NP5000A", new[] { 1, 2 } },
            { "IDC_NPORT_SYSTEM_DEVICE_NAME IDC_NPORT_SYSTEM_DESCRIPTION", new[] { 4 } },
            { "IDC_NPORT_TIME_SYSDATETIME IDC_NPORT_TIME_TIMEZONE IDC_NPORT_TIME_TIMESERVER", new[] { 0, 1, 2, 3 } },
            { "IDC_NPORT_TIME_SYSDATETIME_G2 IDC_NPORT_TIME_TIMEZONE_G2 IDC_NPORT_TIME_TIMESERVER_G2", new[] { 4 } },
            // Log management
            { "IDC_SYSTEM_LOG_LOCAL IDC_SYSTEM_LOG_REMOTE IDC_NETWORK_LOG_LOCAL IDC_NETWORK_LOG_REMOTE IDC_CONFIG_LOG_LOCAL " +
              "IDC_CONFIG_LOG_REMOTE IDC_OPMODE_LOG_LOCAL IDC_OPMODE_LOG_REMOTE IDC_SYSLOG_SERVER IDC_SYSLOG_FACILITY IDC_SYSLOG_SEVERITY", new[] { 0, 3 } },
            { "IDC_SYSLOG_G2_SYSTEM_EN IDC_SYSLOG_G2_NETWORK_EN IDC_SYSLOG_G2_SECURITY_EN IDC_SYSLOG_G2_MAINTENANCE_EN " +
              "IDC_SYSLOG_G2_SERIAL_EN IDC_SYSLOG_G2_SERVER1 IDC_SYSLOG_G2_PORT1 IDC_SYSLOG_G2_SERVER2 IDC_SYSLOG_G2_PORT2", new[] { 4 } },
            { "IDC_SYSTEM_LOG_LOCAL_NP5000A IDC_NETWORK_LOG_LOCAL_NP5000A IDC_CONFIG_LOG_LOCAL_NP5000A IDC_OPMODE_LOG_LOCAL_NP5000A", new[] { 1, 2 } },
            // Accessible IP
            { "IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP IDC.ACCESSIBLEIPTABLE.ACTIVE IDC.ACCESSIBLEIP.IPADDR IDC.ACCESSIBLEIP.NETMASK", new[] { 0, 2, 4 } },
            { "IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP_ENABLEPLUS IDC.ACCESSIBLEIP.ENABLE_PLUS.ACCESSIBLEIP_ENABLEPLUS " +
              "IDC.ACCESSIBLEIPTABLE.ACTIVE_ENABLEPLUS IDC.ACCESSIBLEIP.IPADDR_ENABLEPLUS IDC.ACCESSIBLEIP.NETMASK_ENABLEPLUS", new[] { 1, 3 } },
            // Notification, password policy, account lockout
            { "IDC.SYSTEM.NOTIFICATION.LOGIN.MESSAGE IDC.SYSTEM.NOTIFICATION.LOGIN.FAIL.MESSAGE", new[] { 0, 1, 3, 4 } },
            { "IDC.PASSWORDPOLICY.MINIMUM.LENGTH IDC.PASSWORDPOLICY.ENABLE.COMPLEXITY.CHECK IDC.PASSWORDPOLICY.ONE.DIGIT " +
              "IDC.PASSWORDPOLICY.MIXED.CASES IDC.PASSWORDPOLICY.SPECIAL.CHARS", new[] { 0, 1, 3 } },
            { "IDC_PASSWORDPOLICY_MINIMUM_LENGTH_G2 IDC_PASSWORDPOLICY_ONE_DIGIT_G2 IDC_PASSWORDPOLICY_MIXED_CASES_G2 " +
              "IDC_PASSWORDPOLICY_SPECIAL_CHARS_G2 IDC_PASSWORDPOLICY_LIFETIME_CHECK IDC_PASSWORDPOLICY_LIFETIME", new[] { 4 } },
            { "IDC.ACCOUNT.LOCKOUT.ENABLE IDC.ACCOUNT.LOCKOUT.RETRY.THRESHOLD IDC.ACCOUNT.LOCKOUT.TIME", new[] { 0, 1, 3 } },
            { "IDC.ACCOUNT.LOCKOUT.ENABLE_G2 IDC.ACCOUNT.LOCKOUT.RETRY.THRESHOLD_G2 IDC.ACCOUNT.LOCKOUT.TIME_G2 " +
              "IDC.RESET.PERIOD.ENABLE_G2 IDC.RESET.PERIOD.TIME_G2", new[] { 4 } },
            // SNMP agent
            { "IDC_SNMP_VERSION1 IDC_SNMP_VERSION2 IDC_SNMP_VERSION3 IDC_SNMP_RCOMMUNITY IDC_SNMP_WCOMMUNITY IDC_SNMP_CONTACT " +
              "IDC_SNMP_LOCATION IDC_SNMP_RO_USERNAME IDC_SNMP_RO_PASSWORD IDC_SNMP_RO_AUTHMODE IDC_SNMP_RO_PRIVMODE " +
              "IDC_SNMP_RO_PRIVACY IDC_SNMP_RW_USERNAME IDC_SNMP_RW_PASSWORD IDC_SNMP_RW_AUTHMODE IDC_SNMP_RW_PRIVMODE IDC_SNMP_RW_PRIVACY", new[] { 0, 1, 3 } },
            { "IDC_SNMP_VERSION1_NP5000 IDC_SNMP_RCOMMUNITY_NP5000 IDC_SNMP_CONTACT_NP5000 IDC_SNMP_LOCATION_NP5000", new[] { 2 } },
            { "IDC_SNMP_VERSION1_NP5000A IDC_SNMP_VERSION2_NP5000A", new[] { 1 } },
            { "IDC_SNMP_VERSION_G2 IDC_SNMP_CONTACT_G2 IDC_SNMP_LOCATION_G2 IDC_SNMP_RCOMMUNITY_G2 IDC_SNMP_RWCOMMUNITY_G2 " +
              "IDC_SNMP_ACCOUNT_NAME_G2 IDC_SNMP_AUTHORITY_G2 IDC_SNMP_EN_ACCOUNT_AUTH_G2 IDC_SNMP_AUTH_TYPE_G2 IDC_SNMP_AUTH_PASSWORD_G2 " +
              "IDC_SNMP_EN_ACCOUNT_PRIVACY_G2 IDC_SNMP_PRIVACY_TYPE_G2 IDC_SNMP_PRIVACY_PASSWORD_G2 IDC_SNMP_V3_MIN_PWD_LENGTH_G2 " +
              "IDC_SNMP_V3_ACCOUNT_PROTENSION_G2 IDC_SNMP_MAX_AUTH_FAIL_RETRY_G2 IDC_SNMP_EN_RST_LOGIN_FAIL_CNT_G2 " +
              "IDC_SNMP_RST_PERIOID_G2 IDC_SNMP_LOCKOUT_TIME_G2", new[] { 4 } },
            // High secure mode and web auto logout
            { "IDC.HIGH.SECURE.MODE", new[] { 0, 3 } },
            { "IDC.WEB.AUTO.LOGOUT", new[] { 0, 1, 3 } },
            { "IDC_WEB_AUTO_LOGOUT_USER_G2 IDC_WEB_AUTO_LOGOUT_G2", new[] { 4 } },
            // Secure console
            { "IDC_SECURITYCONSOLE_HTTP IDC_SECURITYCONSOLE_HTTPS IDC_SECURITYCONSOLE_TELNET IDC_SECURITYCONSOLE_SSH", new[] { 0, 3 } },
            { "IDC_SECURITYCONSOLE_HTTPS_G2 IDC_SECURITYCONSOLE_SERIAL_G2 IDC_SECURITYCONSOLE_SNMP_G2 " +
              "IDC_SECURITYCONSOLE_SELMERIA_SERVICE_G2 IDC_SECURITYCONSOLE_WINS_G2", new[] { 4 } },
            { "IDC_SECURITYCONSOLE_HTTP_NP5000 IDC_SECURITYCONSOLE_TELNET_NP5000", new[] { 2 } },
            { "IDC_SECURITYCONSOLE_HTTP_NP5000A IDC_SECURITYCONSOLE_HTTPS_NP5000A IDC_SECURITYCONSOLE_TELNET_NP5000A", new[] { 1 } },
            // Password, at every level
            { "IDC_PASSWORD_OLD_PASSWORD IDC_PASSWORD_NEW_PASSWORD IDC_PASSWORD_ACCOUNT", new[] { 0, 1, 2, 3, 4 } },
        };

        /// <summary>
        /// Static initializers run in textual order, so this must stay below PanelTags; above it,
        /// PanelTags would still be null and type load would fail. Each key is split on spaces, the
        /// pieces are grouped by tag and their level arrays merged into one set. For example,
        /// "IDC_SNMP_VERSION1_NP5000A" maps to {1}, and "IDC_PASSWORD_ACCOUNT" maps to {0, 1, 2, 3,
        /// 4}.
        /// </summary>
        private static readonly Dictionary<string, HashSet<int>> Levels = PanelTags
            .SelectMany(p => p.Key.Split(' ').Select(tag => new { tag, levels = p.Value }))
            .GroupBy(t => t.tag)
            .ToDictionary(g => g.Key, g => new HashSet<int>(g.SelectMany(t => t.levels)));

        /// <summary>Whether units of this security level serve the tag.</summary>
        public static bool IsMetaDataExist(string tag, MXstudioDevice dev, int securityLevel)
        {
            HashSet<int> levels;
            // The null check comes first because Dictionary.TryGetValue throws on a null key; a
            // null tag yields false instead. Lookups compare tags exactly, case included. So
            // ("IDC_SNMP_VERSION1_NP5000A", level 1) gives true, level 4 gives false, and an
            // unlisted tag gives false.
            return tag != null && Levels.TryGetValue(tag, out levels) && levels.Contains(securityLevel);
        }
    }
}
