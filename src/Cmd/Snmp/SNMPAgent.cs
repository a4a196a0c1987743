/*
 * Holds SNMP agent settings as plain values with get/set pairs: version, contact, location, two
 * community strings, and a read-only and a read-write set of username, password, privacy text,
 * auth mode and privacy mode. Each paired getter and setter takes a bool that picks the read or
 * read-only side when true and the write or read-write side when false. No method validates or
 * links values; strings start empty and ints start at zero.
 */
namespace nportcmd.Cmd.Snmp
{
    public class SNMPAgent
    {
        /// <summary>
        /// Stored and returned as given, with no range check.
        /// </summary>
        private int version;
        /// <summary>
        /// Mode codes for the two credential sets stay at 0 until setAuthMode or setPrivMode is
        /// called, and any int is accepted.
        /// </summary>
        private int ro_authmode;
        private int ro_privmode;
        private int rw_authmode;
        private int rw_privmode;

        public int getVersion()
        {
            return this.version;
        }
        public void setVersion(int vers)
        {
            this.version = vers;
        }
        public string getLocation()
        {
            return this.location;
        }
        public void setLocation(string loc)
        {
            this.location = loc;
        }
        public string getContact()
        {
            return this.contact;
        }
        public void setContact(string name)
        {
            this.contact = name;
        }
        /// <summary>
        /// true returns read_community and false returns write_community; after setCommunity(false,
        /// x), only getCommunity(false) returns x.
        /// </summary>
        public string getCommunity(bool read)
        {
            if (read) { return this.read_community; }
            else { return this.write_community; }
        }
        public void setCommunity(bool read, string community)
        {
            if (read) { this.read_community = community; }
            else { this.write_community = community; }
        }
        public string getUsername(bool Readonly)
        {
            // Any false argument falls through to the read-write value.
            if (Readonly) { return this.ro_username; }
            return this.rw_username;
        }
        public void setUsername(bool Readonly, string username)
        {
            if (Readonly) { this.ro_username = username; }
            else { this.rw_username = username; }
        }
        public string getPassword(bool Readonly)
        {
            if (Readonly) { return this.ro_password; }
            return this.rw_password;
        }
        public void setPassword(bool Readonly, string password)
        {
            if (Readonly) { this.ro_password = password; }
            else { this.rw_password = password; }
        }
        public string getPrivacy(bool Readonly)
        {
            if (Readonly) { return this.ro_privacy; }
            return this.rw_privacy;
        }
        public void setPrivacy(bool Readonly, string privacy)
        {
            if (Readonly) { this.ro_privacy = privacy; }
            else { this.rw_privacy = privacy; }
        }
        public int getPrivMode(bool Readonly)
        {
            if (Readonly) { return this.ro_privmode; }
            return this.rw_privmode;
        }
        public void setPrivMode(bool Readonly, int priv_mode)
        {
            if (Readonly) { this.ro_privmode = priv_mode; }
            else { this.rw_privmode = priv_mode; }
        }
        public int getAuthMode(bool Readonly)
        {
            if (Readonly) { return this.ro_authmode; }
            return this.rw_authmode;
        }
        public void setAuthMode(bool Readonly, int auth_mode)
        {
            if (Readonly) { this.ro_authmode = auth_mode; }
            else { this.rw_authmode = auth_mode; }
        }

        /// <summary>
        /// Initialised to empty so getters return "" rather than null before any setter runs; a
        /// setter can still store null.
        /// </summary>
        private string read_community = "";
        private string write_community = "";
        private string contact = "";
        private string location = "";

        private string ro_username = "";
        private string ro_password = "";
        private string ro_privacy = "";
        private string rw_username = "";
        private string rw_password = "";
        private string rw_privacy = "";
    }
}
