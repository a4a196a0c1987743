/*
 * Holds SNMP agent settings as plain values behind get/set pairs: version, contact, location, read
 * and write community strings, and one account with its authority value, authentication and
 * privacy switches, types and passwords, a minimum password length, and retry, reset and lockout
 * values. Unlike SNMPAgent, only the community strings are split by a bool; every account setting
 * is a single value. Nothing is validated or derived: each setter stores its argument and the
 * matching getter returns it.
 */
namespace nportcmd.Cmd.Snmp
{
    public class SNMPAgent_G2
    {

        private int version;
        /// <summary>
        /// Read by getAuthority and written by setAuthority; the int is stored unchecked and its
        /// meaning is not decoded here.
        /// </summary>
        private int snmpAuthority;
        /// <summary>
        /// The en_ fields are ints, not bools, so any value is kept as given and defaults to 0.
        /// </summary>
        private int en_account_auth;
        private int authentication_type;
        private int en_account_privacy;
        private int privacy_type;
        /// <summary>
        /// Only stored; nothing here compares it against auth_password or privacy_password lengths.
        /// </summary>
        private int v3_min_pwd_length;
        private int en_account_protection;
        /// <summary>
        /// Retry, reset and lockout values are independent ints; en_reset_login_fail_count and
        /// en_account_protection do not gate them, and this class fixes no units for them.
        /// </summary>
        private int max_auth_faile_retry;
        private int en_reset_login_fail_count;
        private int reset_period;
        private int lockout_time;

        public int getVersion()
        {
            return this.version;
        }
        public void setVersion(int vers)
        {
            this.version = vers;
        }
        public string getContact()
        {
            return this.contact;
        }
        public void setContact(string name)
        {
            this.contact = name;
        }
        public string getLocation()
        {
            return this.location;
        }
        public void setLocation(string loc)
        {
            this.location = loc;
        }
        public string getCommunity(bool read)
        {
            // true selects the read community and false the write community, matching
            // SNMPAgent.getCommunity.
            if (read) { return this.read_community; }
            else { return this.write_community; }
        }
        public void setCommunity(bool read, string community)
        {
            if (read) { this.read_community = community; }
            else { this.write_community = community; }
        }
        /// <summary>
        /// account_name starts as "", so this returns an empty string until setAccountName runs.
        /// </summary>
        public string getAccountName()
        {
            return account_name;
        }
        public void setAccountName(string Name)
        {
            this.account_name = Name;
        }
        public int getAuthority()
        {
            return snmpAuthority;
        }
        public void setAuthority(int authority)
        {
            this.snmpAuthority = authority;
        }
        public int getEnAccountAuth()
        {
            return this.en_account_auth;
        }
        public void setEnAccountAuth(int EnAccountAuth)
        {
            this.en_account_auth = EnAccountAuth;
        }
        public int getAuthenticationType()
        {
            return authentication_type;
        }
        public void setAuthenticationType(int AuthenticationType)
        {
            this.authentication_type = AuthenticationType;
        }
        /// <summary>
        /// Returns the stored text as is, with no masking or encoding.
        /// </summary>
        public string getAuthPassword()
        {
            return auth_password;
        }
        public void setAuthPassword(string AuthPassword)
        {
            this.auth_password = AuthPassword;
        }
        public int getEnAccountPrivacy()
        {
            return en_account_privacy;
        }
        public void setEnAccountPrivacy(int EnAccountPrivacy)
        {
            this.en_account_privacy = EnAccountPrivacy;
        }
        public int getPrivacyType()
        {
            return privacy_type;
        }
        public void setPrivacyType(int PrivacyType)
        {
            this.privacy_type = PrivacyType;
        }
        public string getPrivacyPassword()
        {
            return privacy_password;
        }
        public void setPrivacyPassword(string PrivacyPassword)
        {
            this.privacy_password = PrivacyPassword;
        }
        public int getV3MinPwdLength()
        {
            return this.v3_min_pwd_length;
        }
        public void setV3MinPwdLength(int V3MinPwdLength)
        {
            this.v3_min_pwd_length = V3MinPwdLength;
        }
        public int getEnAccountProtection()
        {
            return this.en_account_protection;
        }
        public void setEnAccountProtection(int EnAccountProtection)
        {
            this.en_account_protection = EnAccountProtection;
        }
        public int getMaxAuthFaileRetry()
        {
            return max_auth_faile_retry;
        }
        /// <summary>
        /// Zero until set; negative values are accepted.
        /// </summary>
        public void setMaxAuthFaileRetry(int MaxAuthFaileRetry)
        {
            this.max_auth_faile_retry = MaxAuthFaileRetry;
        }
        public int getEnResetLoginFailCount()
        {
            return en_reset_login_fail_count;
        }
        public void setEnResetLoginFailCount(int EnResetLoginFailCount)
        {
            this.en_reset_login_fail_count = EnResetLoginFailCount;
        }
        public int getResetPeriod()
        {
            return reset_period;
        }
        public void setResetPeriod(int ResetPeriod)
        {
            this.reset_period = ResetPeriod;
        }
        public int getLockoutTime()
        {
            return lockout_time;
        }
        public void setLockoutTime(int LockoutTime)
        {
            this.lockout_time = LockoutTime;
        }

        /// <summary>
        /// String fields start empty so each getter returns "" rather than null before its setter
        /// runs; a setter may still store null.
        /// </summary>
        private string contact = "";
        private string location = "";
        private string read_community = "";
        private string write_community = "";
        private string account_name = "";
        private string auth_password = "";
        private string privacy_password = "";
    }
}
