/*
 * Keeps one shared table of devices keyed by string, and a device record that is filled from an
 * XML reply. IDCDeviceTable is created lazily on first use of Instance, and Instance is the only
 * way to reach a table. A SelmeriaIDCDevice starts with empty strings, a null sysObjid, level -1
 * and Unlocked. parseByteArray then walks TagArray in order, reads the first element with each tag
 * name and writes its text into the matching field. It turns svrflag into a lock status and
 * security_lvl into an integer. Fields outside TagArray change only through their properties.
 */
using mxstudio_interface.platform.device;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace nportcmd.Device
{
    /// <summary>
    /// Lazy runs the constructor once even when several threads read Instance at the same moment;
    /// the dictionary's own reads and writes take no lock here, and callers choose the key text.
    /// </summary>
    class IDCDeviceTable : Dictionary<string, SelmeriaIDCDevice>
    {
        private static readonly Lazy<IDCDeviceTable>
                lazy =
                new Lazy<IDCDeviceTable>
                    (() => new IDCDeviceTable());


        public static IDCDeviceTable Instance { get { return lazy.Value; } }
        /// <summary>
        /// Private, so Instance is the only way to obtain a table.
        /// </summary>
        private IDCDeviceTable()
        {
            
        }
    }


    public class SelmeriaIDCDevice 
    {
        /// <summary>
        /// Named level codes 0 to 4; parseByteArray stores whatever integer the reply gives and
        /// never compares it to these.
        /// </summary>
        public const int NP6000_SECURITY_LVL2 = 0;
        public const int NP5000_SECURITY_LVL1 = 1;
        public const int NP5000_SECURITY_BASELINE = 2;
        public const int NP6000_SECURITY_LVL2_1_20 = 3;
        public const int NP6000G2_SECURITY_LVL2 = 4;

        /// <summary>
        /// Changes only through the LockStatus setter or an svrflag element read by parseByteArray.
        /// </summary>
        private LockStatus locked = LockStatus.Unlocked;

        public string ip;
        public string modelname;
        public string mac;
        public string serial;
        public string status;
        public string netmask;
        public string gateway;
        public string dns1;
        public string dns2;
        public string name;
        public string location;
        public string host;
        public string sysObjid;
        public int security_lvl;
        public string firm_version;

        /// <summary>
        /// Sets the order in which parseByteArray reads tags. "model" fills modelname and "svrflag"
        /// fills the lock status; netmask, gateway, dns1, dns2 and sysObjid have no tag here, so
        /// parsing never touches them.
        /// </summary>
        string[] TagArray = { "ip", "model", "mac", "host", "serial", "status",
                                "svrflag", "name", "location", "security_lvl",
                                "firm_version"};

        public SelmeriaIDCDevice()
        {
            ip = String.Empty;
            modelname = String.Empty;
            mac = String.Empty;
            serial = String.Empty;
            status = String.Empty;
            netmask = String.Empty;
            gateway = String.Empty;
            dns1 = String.Empty;
            dns2 = String.Empty;
            name = String.Empty;
            location = String.Empty;
            host = String.Empty;
            // Left null, unlike the other strings, so hasSysObjid is false until a value is set.
            sysObjid = null;
            firm_version = String.Empty;
            
            // -1 is the unknown level, the same value parseByteArray writes when the level text
            // cannot be read.
            security_lvl = -1;
        }


        /// <summary>
        /// These properties store and return values as given, with no check, so null is accepted;
        /// parseByteArray writes null through them for missing tags.
        /// </summary>
        public string Ip
        {
            get
            {
                return ip;
            }

            set
            {
                ip = value;
            }
        }

        public string ModelName
        {
            get
            {
                return modelname;
            }

            set
            {
                modelname = value;
            }
        }

        public string Mac
        {
            get
            {
                return mac;
            }

            set
            {
                mac = value;
            }
        }

        public string Serial
        {
            get
            {
                return serial;
            }

            set
            {
                serial = value;
            }
        }

        public string Status
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
            }
        }

        public string Netmask
        {
            get
            {
                return netmask;
            }

            set
            {
                netmask = value;
            }
        }

        public string Gateway
        {
            get
            {
                return gateway;
            }

            set
            {
                gateway = value;
            }
        }

        public string Dns1
        {
            get
            {
                return dns1;
            }

            set
            {
                dns1 = value;
            }
        }

        public string Dns2
        {
            get
            {
                return dns2;
            }

            set
            {
                dns2 = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public string Location
        {
            get
            {
                return location;
            }

            set
            {
                location = value;
            }
        }

        public string Host
        {
            get
            {
                return host;
            }

            set
            {
                host = value;
            }
        }

        public string SysObjid
        {
            get
            {
                return sysObjid;
            }

            set
            {
                sysObjid = value;
            }
        }

        public string FirmwareVer
        {
            get
            {
                return firm_version;
            }

            set
            {
                firm_version = value;
            }
        }

        public int SecurityLvl
        {
            get
            {
                return security_lvl;
            }

            set
            {
                security_lvl = value;
            }
        }

        /// <summary>
        /// The property and its type share the name LockStatus; locked is the backing field.
        /// </summary>
        public LockStatus LockStatus
        {
            get
            {
                return locked;
            }

            set
            {
                locked = value;
            }
        }

        /// <summary>
        /// Returns false for both null and empty, so an empty string set through SysObjid counts as
        /// absent.
        /// </summary>
        public bool hasSysObjid()
        {
            if (sysObjid == null) return false;
            if (sysObjid.Length == 0) return false;
            return true;
        }

        /// <summary>
        /// Fills the fields from the device's XML reply and returns true. If the bytes do not load
        /// as XML, it returns false and fills nothing. An element the reply lacks gives a null
        /// string field, leaves the lock status as it was, and the level unknown (-1).
        /// </summary>
        public bool parseByteArray(byte[] info)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs that the
            // reply references.
            doc.XmlResolver = null;

            try
            {
                // Decodes with Encoding.Default, so how non-ASCII bytes read depends on the
                // runtime's default encoding. A null array throws here and is caught the same way
                // as bad XML.
                string xmlInfo = System.Text.Encoding.Default.GetString(info);
                doc.LoadXml(xmlInfo);

            }
            catch (Exception)
            {
                // Returns before the loop, so on failure no field of the object changes.
                return false;
            }

            foreach (string Tag in TagArray)
            {
                // Searches the whole document at any depth and takes the first match; InnerText
                // joins all the text under that element. With no match, ?. makes ret null.
                string ret = doc.GetElementsByTagName(Tag)[0]?.InnerText.ToString();

                // A missing tag writes null over any earlier value for ip, model, mac, host,
                // serial, status, name, location and firm_version, so parsing again into the same
                // object loses those values.
                switch (Tag)
                {
                    case "ip":
                        Ip = ret;
                        break;
                    case "model":
                        ModelName = ret;
                        break;
                    case "mac":
                        Mac = ret;
                        break;
                    case "host":
                        Host = ret;
                        break;
                    case "serial":
                        Serial = ret;
                        break;
                    case "status":
                        Status = ret;
                        break;
                    case "svrflag":
                        // A missing svrflag keeps the previous lock status, unlike the string
                        // fields.
                        if (ret == null)
                        {
                            break;
                        }
                        try
                        {
                            // Text that is not a number, or is out of int range, throws and falls
                            // to Locked. Example: "0" gives AuthError, "1" gives Unlocked, "2"
                            // gives NotAttempt, and "5", "-1" or "x" give Locked.
                            int ServerFlag = Convert.ToInt32(ret);

                            if (ServerFlag == 0)
                            {
                                locked = LockStatus.AuthError;
                            } else if (ServerFlag == 1)
                            {
                                locked = LockStatus.Unlocked;
                            } else if (ServerFlag == 2)
                            {
                                locked = LockStatus.NotAttempt;
                            } else
                            {
                                locked = LockStatus.Locked;
                            }
                        }
                        catch (Exception)
                        {
                            locked = LockStatus.Locked;
                        }

                        break;
                    case "name":
                        Name = ret;
                        break;
                    case "location":
                        Location = ret;
                        break;
                    case "security_lvl":
                        try
                        {
                            // Example: "3" stores 3; "12" is stored too, although no named
                            // constant has that value.
                            SecurityLvl = int.Parse(ret);
                        }
                        catch (Exception)
                        {
                            // A missing tag, or text that is not an integer, marks the level
                            // unknown.
                            SecurityLvl = -1;
                        }

                        break;
                    case "firm_version":
                        FirmwareVer = ret;
                        break;
                    default:
                        break;
                }

            }

            // Returns true whenever the XML loads, even if it holds none of the tags; in that case
            // the string fields end up null.
            return true;
        }

    }
}
