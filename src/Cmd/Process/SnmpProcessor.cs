using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.metadata;
using nportcmd.Cmd.Snmp;
using Lextm.SharpSnmpLib;
using mxstudio_lib_snmp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace nportcmd.Cmd.Process
{
    /// <summary>
    /// Each method maps a metadata tag to an OID under the device's sysObjectID and then runs an
    /// SNMP get or set. Raw replies are turned into display values such as Enable/Disable, time
    /// zone names and log levels.
    /// </summary>
    public class SnmpProcessor
    {
        // Retries. The unit is ms.
        int[] Retry_Interval_1              = new[] { 1000 };
        int[] Retry_Interval_1_3            = new[] { 1000, 3000 };
        int[] Retry_Interval_1_5            = new[] { 1000, 5000 };
        int[] Retry_Interval_2_3_5_7        = new[] { 2000, 3000, 5000, 7000 };

        // snmp system oid.
        static string oid_sysObjectID       = ".1.3.6.1.2.1.1.2.0";
        string sysObjectID;

        // The string array about Log Severity
        static string[] severity = new[] 
        { 
            "Emergency", "Alert", "Critical", "Error", "Warning", "Notice", 
            "Informational", "Debug" 
        };

        private string retrieveSysObjectID(string IP)
        {
            List<Variable> Loids = new List<Variable>() 
            {
                new Variable(new ObjectIdentifier(oid_sysObjectID)),
            };
            IList<Variable> reponse = null;
            GetRequestTarget target = new GetRequestTarget()
            {
                DeviceIp = IP,
                Timeout = Retry_Interval_1_3,
                OidList = Loids
            };

            reponse = SnmpCommand.SnmpGetRequest(target);
            List<SnmpResponseValueType> valueType = new List<SnmpResponseValueType>();
            SnmpResponseConvertType convertType = SnmpResponseConvertType.RadixConvert_None;
            if (reponse != null)
            {
                valueType.Add(SnmpResponseValueType.OctDisplay);
                convertType = SnmpResponseConvertType.RadixConvert_None;

                // The reply is decoded as display text so the ID can be compared with string
                // prefixes and equality below. The value is also kept in the sysObjectID field,
                // and getOidFromTag reads that field after this call.
                sysObjectID = SnmpCommand.GetValue(reponse[0].Data, valueType, convertType);

                // Verify sysObjectID
                if (sysObjectID.Length > 17)
                {
                    // Only IDs that begin with this exact 17-character prefix are accepted.
                    // Anything else, including an ID of 17 characters or fewer, makes the lookup
                    // return null.
                    if (sysObjectID.Substring(0, 17).Equals("1.3.6.1.4.1.8691."))
                    {
                        return sysObjectID;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        ///  This function retrieve oid to be executed later on according to tag name
        /// </summary>
        /// <param name="IP"></param>
        /// <param name="tag"></param>
        /// <returns>success return oid otherwise null</returns>
        private string getOidFromTag(string IP, string tag)
        {
            // This sends an SNMP get to the device on every tag lookup. A batch of N settings
            // therefore makes N + 1 round trips before the set request is sent (one per tag, plus
            // one for SAVE_CONFIG).
            if (retrieveSysObjectID(IP) == null)
            {
                return null;
            }

            if (tag == null)
            {
                return null;
            }
            
            Abstract_OID new_Abstract_OID;
            new_Abstract_OID = null;
            // Only this one device type has a tag-to-OID table. Any other device is treated as
            // unsupported, so every get and set on it fails.
            if (sysObjectID == NP6000Oid.modalID)
            {
                new_Abstract_OID = new NP6000Oid();
            }
            else
            {
                return null;
            }

            // The per-tag part is appended directly to the device's sysObjectID, so the tag table
            // holds suffixes relative to that ID, not full OIDs.
            return sysObjectID + new_Abstract_OID.GetOID(tag);
        }

        /// <summary>
        ///  This function is to cast an generic setting value to Set specific types, than send to Set Command.
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="Lmetadata"></param> 
        /// <param name="retryInterval"></param>
        /// <returns>1 on success, -1 if a tag has no oid, -2 if the device does not respond or rejects the set</returns>
        public int setSettings(MXstudioDevice dev, 
                                        List<MXstudioMetadata> Lmetadata, 
                                        int[] retryInterval)
        {
            SetRequestTarget setTarget = new SetRequestTarget();
            setTarget.DeviceIp = dev.Ip;
            setTarget.Timeout = retryInterval;

            List<SetVariable> ValueList = new List<SetVariable>();
            SetVariable oid;
            SetVariable saveOid = new SetVariable(); 

            // The loop stops at the first tag without an OID and returns -1. In that case nothing
            // has been sent, because the set request is only issued after the whole list has been
            // built.
            for (int i = 0; i < Lmetadata.Count(); i++)
            {
                oid = new SetVariable();
                MXstudioMetadata e_metadata = Lmetadata.ElementAt(i);

                // Return oid not _OBJECTID, or a tag name without coresponsed oid. 
                string result = getOidFromTag(dev.Ip, e_metadata.GetTag());
                if (result == null)
                {
                    return -1;
                }

                // 根據不同的OID填入不同的setting type
                switch (e_metadata.GetTag())
                {
                    // Factory default and reboot always send integer 1, whatever value the
                    // metadata holds. The value only triggers the action.
                    case "COMMON.FACTORYDEFAULT":
                        oid.Oid = result + ".0";
                        oid.Value = "1";
                        oid.DataType = SnmpSettingDataType.INTEGER;
                        ValueList.Add(oid);
                        break;
                    case "COMMON.REBOOTDEVICE":
                        oid.Oid = result + ".0";
                        oid.Value = "1";
                        oid.DataType = SnmpSettingDataType.INTEGER;
                        ValueList.Add(oid);
                        break;
                    default:
                        oid.Oid = result + ".0";
                        // Strings go out as OCTET STRING. Any other value is sent as INTEGER using
                        // its ToString() text.
                        if (e_metadata.GetValue() is string)
                        {
                            oid.Value = (string)e_metadata.GetValue();
                            oid.DataType = SnmpSettingDataType.OCTET_STRING;
                        }
                        else
                        {
                            oid.Value = e_metadata.GetValue().ToString();
                            // Boolean values stringify as "True"/"False" in .NET, and they are
                            // mapped to the integers 1 and 0 here.
                            if(oid.Value == "True")
                            {
                                oid.Value = "1";
                            }
                            else if(oid.Value == "False")
                            {
                                oid.Value = "0";
                            }
                            oid.DataType = SnmpSettingDataType.INTEGER;
                        }
                        ValueList.Add(oid);
                        break;
                }
            }

            // add save setting oid
            saveOid.Oid = getOidFromTag(dev.Ip, "SAVE_CONFIG") + ".0";
            saveOid.Value = "1";
            saveOid.DataType = SnmpSettingDataType.INTEGER;
            ValueList.Add(saveOid);
            setTarget.ValueList = ValueList;

            // A lack of response and a rejected set are both reported as failures.
            if (SnmpCommand.SnmpSetRequest(setTarget) != SnmpSettingReturnStatus.Snmp_Set_Success)
            {
                return -2;
            }

            return 1;
        }

        /// <summary>
        ///  This function is to cast an assigned value to Setting Request SNMP form.
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="Lmetadata"></param>
        /// <returns>1 on success, -1 if a tag has no oid, -2 if the device does not respond or rejects the set</returns>
        public int setGeneralData(MXstudioDevice dev, List<MXstudioMetadata> Lmetadata)
        {
            //先使用暫時性timeout時間
            return this.setSettings(dev, Lmetadata, Retry_Interval_2_3_5_7);
        }

        /// <summary>
        ///  This function is to cast an generic setting value to Set specific types, than send to Set Command.
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="Lmetadata"></param> 
        /// <param name="retryInterval"></param>
        /// <returns>1 on success, -1 if a tag has no oid, -2 if the device does not respond or rejects the set</returns>
        public int setDevidedSettings(MXstudioDevice dev,
                                                    List<MXstudioMetadata> Lmetadata,
                                                    int[] retryInterval)
        {
            SetRequestTarget setTarget = new SetRequestTarget();
            setTarget.DeviceIp = dev.Ip;
            setTarget.Timeout = retryInterval;

            List<SetVariable> ValueList = new List<SetVariable>();
            SetVariable oid;
            SetVariable saveOid = new SetVariable();

            for (int i = 0; i < Lmetadata.Count(); i++)
            {
                oid = new SetVariable();
                MXstudioMetadata e_metadata = Lmetadata.ElementAt(i);

                // Return oid not _OBJECTID, or a tag name without coresponsed oid. 
                string result = getOidFromTag(dev.Ip, e_metadata.GetTag());
                if (result == null)
                {
                    return -1;
                }

                // 根據不同的OID填入不同的setting type
                switch (e_metadata.GetTag())
                {
                    case "IDC.ACCESSIBLEIP.IPADDR":
                    case "IDC.ACCESSIBLEIP.NETMASK":
                    case "IDC.ACCESSIBLEIP.IPADDR_ENABLEPLUS":
                    case "IDC.ACCESSIBLEIP.NETMASK_ENABLEPLUS":
                        // Table entries are addressed by row: the metadata name is the 0-based row
                        // and the instance is 1-based, as getAccessibleIPTable reads it. For
                        // example, a name of "3" on IPADDR targets <oid>.4.
                        oid.Oid = result + "." + (int.Parse(e_metadata.GetName()) + 1);
                        oid.Value = e_metadata.GetValue().ToString();
                        oid.DataType = SnmpSettingDataType.OCTET_STRING;
                        ValueList.Add(oid);
                        break;
                    case "IDC.ACCESSIBLEIPTABLE.ACTIVE":
                    case "IDC.ACCESSIBLEIPTABLE.ACTIVE_ENABLEPLUS":
                        oid.Oid = result + "." + (int.Parse(e_metadata.GetName()) + 1);
                        oid.Value = e_metadata.GetValue().ToString();
                        oid.DataType = SnmpSettingDataType.INTEGER;
                        ValueList.Add(oid);
                        break;
                    default:
                        oid.Oid = result + ".0";
                        // As in setSettings, a bool is sent as the INTEGER 1 or 0.
                        if (e_metadata.GetValue() is string)
                        {
                            oid.Value = e_metadata.GetValue().ToString();
                            oid.DataType = SnmpSettingDataType.OCTET_STRING;
                        }
                        else
                        {
                            oid.Value = e_metadata.GetValue() is bool on ? (on ? "1" : "0") : e_metadata.GetValue().ToString();
                            oid.DataType = SnmpSettingDataType.INTEGER;
                        }
                        ValueList.Add(oid);
                        break;
                }
            }

            // add save setting oid
            saveOid.Oid = getOidFromTag(dev.Ip, "SAVE_CONFIG") + ".0";
            saveOid.Value = "1";
            saveOid.DataType = SnmpSettingDataType.INTEGER;
            ValueList.Add(saveOid);
            setTarget.ValueList = ValueList;

            if (SnmpCommand.SnmpSetRequest(setTarget) != SnmpSettingReturnStatus.Snmp_Set_Success)
            {
                return -2;
            }

            return 1;
        }

        /// <summary>
        ///  This function is to cast an assigned value to Setting Request SNMP form.
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="Lmetadata"></param>
        /// <returns>1 on success, -1 if a tag has no oid, -2 if the device does not respond or rejects the set</returns>
        public int setDividedData(MXstudioDevice dev, List<MXstudioMetadata> Lmetadata)
        {
            // 先使用暫時性timeout時間
            return this.setDevidedSettings(dev, Lmetadata, Retry_Interval_2_3_5_7);
        }


        /// <summary>
        ///  This function is to execute snmp get in String type
        /// </summary>
        /// <param name="IP"></param>
        /// <param name="tag">specify mxstudio_metadata tag</param>
        /// <param name="retryInterval">specify retry interval</param>
        /// <returns>success return specifies String value otherwise null</returns>
        public string getStringSettings(string IP,
                                        string tag,
                                        int[] retryInterval)
        {
            return getStringSettings(IP, tag, retryInterval, 0);
        }
        public string getStringSettings(string IP,
                                string tag,
                                int[] retryInterval,
                                int index)
        {
            string result = getOidFromTag(IP, tag);
            if (result == null)
            {
                return null;
            }

            // An index of 0 addresses the scalar instance ".0", and any other index addresses that
            // table row. This means a table row numbered 0 cannot be read through this overload.
            if (index != 0)
            {
                result = result + "." + index.ToString();
            }
            else
            {
                result = result + ".0";
            }

            List<Variable> Loids = new List<Variable>() 
            {
                new Variable(new ObjectIdentifier(result)),
            };
            IList<Variable> reponse = null;
            GetRequestTarget target = new GetRequestTarget()
            {
                DeviceIp = IP,
                Timeout = retryInterval,
                OidList = Loids
            };

            reponse = SnmpCommand.SnmpGetRequest(target);
            List<SnmpResponseValueType> valueType = new List<SnmpResponseValueType>();
            SnmpResponseConvertType convertType = SnmpResponseConvertType.RadixConvert_None;
            if (reponse != null)
            {
                valueType.Add(SnmpResponseValueType.OctDisplay);
                convertType = SnmpResponseConvertType.RadixConvert_None;

                return SnmpCommand.GetValue(reponse[0].Data, valueType, convertType);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        ///  This function is to execute snmp get in Byte array type
        /// </summary>
        /// <param name="IP"></param>
        /// <param name="tag">specify mxstudio_metadata tag</param>
        /// <param name="retryInterval">specify retry interval</param>
        /// <returns>success return specifies Byte array value otherwise null</returns>
        public byte[] getByteSettings(string IP, string tag, int[] retryInterval)
        {
            string result = getOidFromTag(IP, tag);
            if (result == null)
            {
                return null;
            }

            List<Variable> Loids = new List<Variable>() 
            {
                new Variable(new ObjectIdentifier(result + ".0")),
            };
            IList<Variable> reponse = null;
            GetRequestTarget target = new GetRequestTarget()
            {
                DeviceIp = IP,
                Timeout = retryInterval,
                OidList = Loids
            };

            reponse = SnmpCommand.SnmpGetRequest(target);
            List<SnmpResponseValueType> valueType = new List<SnmpResponseValueType>();
            SnmpResponseConvertType convertType = SnmpResponseConvertType.RadixConvert_None;
            if (reponse != null)
            {
                valueType.Add(SnmpResponseValueType.OctString);
                convertType = SnmpResponseConvertType.RadixConvert_None;

                string byteString = SnmpCommand.GetValue(reponse[0].Data, valueType, convertType);
                // The reply's octet-string text is re-encoded as UTF-8, so the byte count can
                // differ from the raw octets on the device.
                return System.Text.Encoding.UTF8.GetBytes(byteString);
            }
            else
            {
                return null;
            }
        }

        // This function is to retrieve mxstudio_meatadata Settings
        /// <summary>
        ///  This function retrieves the current value of a generic setting
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="metadata">specify the metadata of generic data</param>
        /// <returns>return true if success, otherwise return false</returns>
        public bool getGeneralData(MXstudioDevice dev, MXstudioMetadata metadata)
        {
            // The reply text is stored unchanged, with no mapping to display values.
            object ret = getStringSettings(dev.Ip, metadata.GetTag(), Retry_Interval_1);
            if(ret != null)
            {
                metadata.SetValue(ret);
                return true;
            }
            return false;
        }

        /// <summary>
        ///  This function get the current setting of accessible ip table
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="metadata">specify the metadata of generic data</param>
        /// <returns>return true if success, otherwise return false</returns>
        public bool getAccessibleIPTable(MXstudioDevice dev, MXstudioMetadata metadata)
        {
            object ret = null;
            // These three tags are single on/off switches. A reply of "1" means Enable, and any
            // other reply means Disable.
            if (metadata.GetTag().Equals("IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP") ||
                metadata.GetTag().Equals("IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP_ENABLEPLUS") ||
                metadata.GetTag().Equals("IDC.ACCESSIBLEIP.ENABLE_PLUS.ACCESSIBLEIP_ENABLEPLUS"))
            {
                string result = getStringSettings(dev.Ip, metadata.GetTag(), Retry_Interval_1);
                if (result == null)
                {
                    return false;
                }
                if (result.Equals("1"))
                {
                    ret = "Enable";
                }
                else
                {
                    ret = "Disable";
                }
            }
            // 2個 coresponse到List, 這2個硬轉看起來會很醜所以先另外處理
            else if (metadata.GetTag().Equals("IDC.ACCESSIBLEIPTABLE.ACTIVE") || 
                metadata.GetTag().Equals("IDC.ACCESSIBLEIPTABLE.ACTIVE_ENABLEPLUS"))
            {
                MetadataValue new_value = new MetadataValue();
                new_value.CreateMetaValue(metadata.GetName(), true);
                // 有16行，所以使用loop
                for (int i = 0; i < 16; i++)
                {
                    string result = getStringSettings(dev.Ip, metadata.GetTag(), Retry_Interval_1, i + 1);
                    if (result == null)
                    {
                        return false;
                    }
                    if (result.Equals("1"))
                    {
                        new_value.InsertMetaValue(metadata.GetName(), "Enable");
                    }
                    else
                    {
                        new_value.InsertMetaValue(metadata.GetName(), "Disable");
                    }
                }
                ret = new_value;
            }
            else
            {
                MetadataValue new_value = new MetadataValue();
                new_value.CreateMetaValue(metadata.GetName(), true);
                // 有16行，所以使用loop
                for (int i = 0; i < 16; i++)
                {
                    string result = getStringSettings(dev.Ip, metadata.GetTag(), Retry_Interval_1, i + 1);
                    if (result == null)
                    {
                        return false;
                    }
                    if (result.Equals("0.0.0.0"))
                    {
                        result = "";
                    }
                    new_value.InsertMetaValue(metadata.GetName(), result);
                }
                ret = new_value;
            }

            if (ret != null)
            {
                metadata.SetValue(ret);
                return true;
            }
            return false;
        }

        public bool getSystemTime(MXstudioDevice dev, MXstudioMetadata metadata)
        {
            object ret = getStringSettings(dev.Ip, metadata.GetTag(), Retry_Interval_1);
            if (ret != null)
            {
                // IDC_NPORT_TIME_TIMEZONE是Enum，需要特殊處理
                if(metadata.GetTag().Equals("IDC_NPORT_TIME_TIMEZONE"))
                {
                    // The reply is used directly as an index into DllProcessor.cf_time_zone. A
                    // non-numeric reply throws in int.Parse, and a number outside the table's
                    // range throws on lookup.
                    int time_zone = int.Parse((string)ret);
                    metadata.SetValue(DllProcessor.cf_time_zone[time_zone]);
                }
                else
                {
                    metadata.SetValue(ret);
                }
                return true;
            }
            return false;
        }

        public bool getSyslog(MXstudioDevice dev, MXstudioMetadata metadata)
        {
            object ret = getStringSettings(dev.Ip, metadata.GetTag(), Retry_Interval_1);
            if(ret != null)
            {
                if (metadata.GetTag().Equals("IDC_SYSLOG_SERVER"))
                {
                    metadata.SetValue(ret);
                }
                else if (metadata.GetTag().Equals("IDC_SYSLOG_SEVERITY"))
                {
                    // The numeric reply indexes the eight-entry severity table, so 0 gives
                    // "Emergency" and 7 gives "Debug". A value outside 0 to 7 throws.
                    metadata.SetValue(severity[int.Parse((string) ret)]);
                }
                else if (metadata.GetTag().Equals("IDC_SYSLOG_FACILITY"))
                {
                    // The facility is shown with a "local use " prefix. For example, "2" becomes
                    // "local use 2".
                    metadata.SetValue("local use " + ((string)ret));
                }
                else if (((string)ret).Equals("1"))
                {
                    metadata.SetValue("Enable");
                }
                else
                {
                    metadata.SetValue("Disable");
                }
                
                return true;
            }
            return false;
        }
        public string getFwVersion(MXstudioDevice dev)
        {
            return getStringSettings(dev.Ip, "COMMON.FIRMWAREVERSION", Retry_Interval_1);
        }
        public string getLocation(MXstudioDevice dev)
        {
            return getStringSettings(dev.Ip, "IDC_NPORT_SYSTEM_SYSLOCATION", Retry_Interval_1);
        }
        /// <summary>
        ///  This function get the current setting of the console 
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="metadata"></param>
        /// <returns>return true if success, otherwise return false</returns>
        public bool getConsole(MXstudioDevice dev, MXstudioMetadata metadata)
        {
            object ret = null;
            string result = getStringSettings(dev.Ip, metadata.GetTag(), Retry_Interval_1);
            if (result == null)
            {
                return false;
            }

            // Only the exact reply "1" counts as enabled. Any other text, including an empty
            // string, gives Disable.
            if (result.Equals("1"))
            {
                ret = "Enable";
            }
            else
            {
                ret = "Disable";
            }

            if (ret != null)
            {
                metadata.SetValue(ret);
                return true;
            }

            return false;

        }

    }
}
