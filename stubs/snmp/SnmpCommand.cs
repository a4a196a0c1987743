// Stand-in for the host's SNMP helper library (mxstudio_lib_snmp). Gets and sets are answered
// from the simulated units' SNMP values (oid.OID=VALUE lines of the unit files in the folder
// NPORTCMD_UNITS names, default stubs/devices; the server name and location are the name= and
// location= lines); a unit that is not there does not respond.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lextm.SharpSnmpLib;

namespace mxstudio_lib_snmp
{
    public class GetRequestTarget
    {
        public string DeviceIp { get; set; }
        public int[] Timeout { get; set; }
        public IList<Variable> OidList { get; set; }
    }

    public class SetVariable
    {
        public string Oid { get; set; }
        public string Value { get; set; }
        public SnmpSettingDataType DataType { get; set; }
    }

    public class SetRequestTarget
    {
        public string DeviceIp { get; set; }
        public int[] Timeout { get; set; }
        public IList<SetVariable> ValueList { get; set; }
    }

    public static class SnmpCommand
    {
        /// <summary>The units' factory-default object: set, it makes the unit put back its factory values at its next restart.</summary>
        private const string FactoryDefaultOid = "1.3.6.1.4.1.8691.2.8.1.5.3.2.1.0";

        private static string UnitsFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("NPORTCMD_UNITS");
                return string.IsNullOrEmpty(folder) ? Path.Combine("stubs", "devices") : folder;
            }
        }

        /// <summary>The unit file of the unit at this address, or null.</summary>
        private static string FindUnit(string ip)
        {
            if (!Directory.Exists(UnitsFolder))
                return null;
            return Directory.GetFiles(UnitsFolder, "*.unit")
                .FirstOrDefault(f => File.ReadAllLines(f).Contains("ip=" + ip));
        }

        /// <summary>The unit file's key of an object: the server name and location are the unit's own name and location lines.</summary>
        private static string Key(string oid)
        {
            switch (oid.TrimStart('.'))
            {
                case "1.3.6.1.4.1.8691.2.8.1.2.1.1.0": return "name";
                case "1.3.6.1.4.1.8691.2.8.1.2.1.2.0": return "location";
                default: return "oid." + oid.TrimStart('.');
            }
        }

        /// <summary>The values asked for, or null when the unit does not answer or lacks one of them.</summary>
        public static IList<Variable> SnmpGetRequest(GetRequestTarget target)
        {
            string unit = FindUnit(target.DeviceIp);
            if (unit == null)
                return null;
            string[] lines = File.ReadAllLines(unit);
            List<Variable> reply = new List<Variable>();
            foreach (Variable v in target.OidList)
            {
                string prefix = Key(v.Id.ToString()) + "=";
                string line = lines.FirstOrDefault(l => l.StartsWith(prefix));
                if (line == null)
                    return null;
                reply.Add(new Variable(v.Id, new OctetString(line.Substring(prefix.Length))));
            }
            return reply;
        }

        /// <summary>
        /// Writes every value; an INTEGER that is not a number fails the whole set. The factory-default
        /// object keeps each factory value (factory.KEY=VALUE) aside for the restart (pending.KEY=VALUE).
        /// </summary>
        public static SnmpSettingReturnStatus SnmpSetRequest(SetRequestTarget target)
        {
            string unit = FindUnit(target.DeviceIp);
            if (unit == null)
                return SnmpSettingReturnStatus.Snmp_Set_Noresponse;
            List<string> lines = File.ReadAllLines(unit).ToList();
            foreach (SetVariable v in target.ValueList)
            {
                int number;
                if (v.DataType == SnmpSettingDataType.INTEGER && !int.TryParse(v.Value, out number))
                    return SnmpSettingReturnStatus.Snmp_Set_Fail;
                string oid = new ObjectIdentifier(v.Oid).ToString();
                if (oid == FactoryDefaultOid)
                {
                    lines.AddRange(lines.Where(l => l.StartsWith("factory.")).Select(l => "pending." + l.Substring(8)).ToList());
                    continue;
                }
                string prefix = Key(oid) + "=";
                int at = lines.FindIndex(l => l.StartsWith(prefix));
                if (at < 0)
                    lines.Add(prefix + v.Value);
                else
                    lines[at] = prefix + v.Value;
            }
            File.WriteAllLines(unit, lines);
            return SnmpSettingReturnStatus.Snmp_Set_Success;
        }

        public static string GetValue(ISnmpData data, List<SnmpResponseValueType> valueType, SnmpResponseConvertType convertType)
        {
            return data.ToString();
        }
    }
}
