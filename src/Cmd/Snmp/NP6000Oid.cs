/*
 * Resolves fixed tag strings for device settings and commands to dotted identifier suffixes. The
 * constructor fills a private table once, and GetOID only reads it, returning the stored suffix or
 * null for a tag it does not hold. For example, GetOID("SAVE_CONFIG") returns ".1.7.1". The base
 * identifier in modalID is kept separately and is not joined to any result here.
 */
namespace nportcmd.Cmd.Snmp
{
    public class NP6000Oid : Abstract_OID
    {
        /// <summary>
        /// Dotted base identifier exposed to callers; GetOID never joins it to table values, so
        /// results stay bare suffixes such as ".1.7.1".
        /// </summary>
        public const string modalID = "1.3.6.1.4.1.8691.2.8";
        /// <summary>
        /// Non-generic Hashtable from tag string to suffix string; its default comparer makes keys
        /// case-sensitive, so "save_config" would not find "SAVE_CONFIG".
        /// </summary>
        private System.Collections.Hashtable dict;
        public NP6000Oid()
        {
            this.dict = new System.Collections.Hashtable();
            // Hashtable.Add throws ArgumentException on a repeated key, so a duplicate tag
            // anywhere in this list makes the constructor fail.
            this.dict.Add("COMMON.FACTORYDEFAULT", ".1.5.3.2.1");
            this.dict.Add("COMMON.REBOOTDEVICE", ".1.8.2");
            this.dict.Add("COMMON.FIRMWAREVERSION", ".1.1.3");
            this.dict.Add("IDC_NPORT_SYSTEM_SYSNAME", ".1.2.1.1");
            this.dict.Add("IDC_NPORT_SYSTEM_SYSLOCATION", ".1.2.1.2");
            this.dict.Add("IDC_NPORT_TIME_TIMEZONE", ".1.2.2.1");
            this.dict.Add("IDC_NPORT_TIME_SYSDATETIME", ".1.2.2.2");
            this.dict.Add("IDC_NPORT_TIME_TIMESERVER", ".1.2.2.3");
            
            
            this.dict.Add("IDC_SYSTEM_LOG_LOCAL", ".1.5.1.8.1");
            this.dict.Add("IDC_NETWORK_LOG_LOCAL", ".1.5.1.8.2");
            this.dict.Add("IDC_CONFIG_LOG_LOCAL", ".1.5.1.8.3");
            this.dict.Add("IDC_OPMODE_LOG_LOCAL", ".1.5.1.8.4");
            this.dict.Add("IDC_SYSTEM_LOG_REMOTE", ".1.5.1.8.5");
            this.dict.Add("IDC_NETWORK_LOG_REMOTE", ".1.5.1.8.6");
            this.dict.Add("IDC_CONFIG_LOG_REMOTE", ".1.5.1.8.7");
            this.dict.Add("IDC_OPMODE_LOG_REMOTE", ".1.5.1.8.8");
            this.dict.Add("IDC_SYSLOG_SERVER", ".1.5.1.9.1");
            this.dict.Add("IDC_SYSLOG_FACILITY", ".1.5.1.9.2");
            this.dict.Add("IDC_SYSLOG_SEVERITY", ".1.5.1.9.3");

            this.dict.Add("IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP", ".1.5.1.1.1");
            // This key starts with IDC.ACCESSIBLEIPTABLE while its neighbours use
            // IDC.ACCESSIBLEIP, so callers must pass it exactly as written.
            this.dict.Add("IDC.ACCESSIBLEIPTABLE.ACTIVE", ".1.5.1.1.2.1.2");
            this.dict.Add("IDC.ACCESSIBLEIP.IPADDR", ".1.5.1.1.2.1.3");
            this.dict.Add("IDC.ACCESSIBLEIP.NETMASK", ".1.5.1.1.2.1.4");

            // These four tags are distinct keys but resolve to the same suffixes as the four
            // above, so either spelling yields ".1.5.1.1.2.1.3" for the address.
            this.dict.Add("IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP_ENABLEPLUS", ".1.5.1.1.1");
            this.dict.Add("IDC.ACCESSIBLEIPTABLE.ACTIVE_ENABLEPLUS", ".1.5.1.1.2.1.2");
            this.dict.Add("IDC.ACCESSIBLEIP.IPADDR_ENABLEPLUS", ".1.5.1.1.2.1.3");
            this.dict.Add("IDC.ACCESSIBLEIP.NETMASK_ENABLEPLUS", ".1.5.1.1.2.1.4");

            this.dict.Add("IDC.ACCESSIBLEIP.ENABLE_PLUS.ACCESSIBLEIP_ENABLEPLUS", ".1.5.1.1.3");

            this.dict.Add("IDC_SECURITYCONSOLE_HTTP", ".1.5.3.1.1");
            this.dict.Add("IDC_SECURITYCONSOLE_HTTPS", ".1.5.3.1.2");
            this.dict.Add("IDC_SECURITYCONSOLE_TELNET", ".1.5.3.1.3");
            this.dict.Add("IDC_SECURITYCONSOLE_SSH", ".1.5.3.1.4");

            this.dict.Add("IDC_AUTO_WARNING_MAIL_COLD_START", ".1.5.2.1.1");
            this.dict.Add("IDC_AUTO_WARNING_MAIL_WARM_START", ".1.5.2.1.2");
            this.dict.Add("IDC_AUTO_WARNING_MAIL_AUTH_FAIL", ".1.5.2.1.3");
            this.dict.Add("IDC_AUTO_WARNING_MAIL_IP_CHANGED", ".1.5.2.1.4");
            this.dict.Add("IDC_AUTO_WARNING_MAIL_PASS_CHANGED", ".1.5.2.1.5");
            this.dict.Add("IDC_AUTO_WARNING_TRAP_COLD_START", ".1.5.2.1.6");
            this.dict.Add("IDC_AUTO_WARNING_TRAP_WARM_START", ".1.5.2.1.7");
            this.dict.Add("IDC_AUTO_WARNING_TRAP_AUTH_FAIL", ".1.5.2.1.8");
            this.dict.Add("IDC_AUTO_WARNING_ALARM_ETHERNET1", ".1.5.2.1.9");
            this.dict.Add("IDC_AUTO_WARNING_ALARM_ETHERNET2", ".1.5.2.1.10");
            this.dict.Add("IDC_AUTO_WARNING_ALARM_ETHERNET3", ".1.5.2.1.11");
            this.dict.Add("IDC_AUTO_WARNING_EMAIL_SERVER", ".1.5.2.3.1");
            this.dict.Add("IDC_AUTO_WARNING_EMAIL_ADDR1", ".1.5.2.3.6");
            this.dict.Add("IDC_AUTO_WARNING_EMAIL_ADDR2", ".1.5.2.3.7");
            this.dict.Add("IDC_AUTO_WARNING_EMAIL_ADDR3", ".1.5.2.3.8");
            this.dict.Add("IDC_AUTO_WARNING_EMAIL_ADDR4", ".1.5.2.3.9");
            this.dict.Add("IDC_AUTO_WARNING_TRAP_ADDR", ".1.5.2.4.1");

            this.dict.Add("SAVE_CONFIG", ".1.7.1");
        }

        public override string GetOID(string tag)
        {
            // The Hashtable indexer returns null for an absent key instead of throwing, while a
            // null tag throws ArgumentNullException.
            object name = this.dict[tag];
            if (name == null)
            {
                // Unknown tags yield null, so callers must check the result before using it.
                return null;
            }
            return name.ToString();
        }
    }
}
