// Stand-in for the SNMP library Lextm.SharpSnmpLib: the variable, object-identifier and data
// types the plug-in's SNMP requests carry.
using System;

namespace Lextm.SharpSnmpLib
{
    public interface ISnmpData { }

    /// <summary>A value as text, the form the simulated units keep their SNMP values in.</summary>
    public sealed class OctetString : ISnmpData
    {
        private readonly string text;
        public OctetString(string text) { this.text = text ?? ""; }
        public override string ToString() { return text; }
    }

    public sealed class Null : ISnmpData
    {
        public override string ToString() { return ""; }
    }

    public sealed class ObjectIdentifier
    {
        private readonly string dotted;

        /// <summary>A dotted OID; a leading dot is allowed.</summary>
        public ObjectIdentifier(string dotted)
        {
            this.dotted = dotted.TrimStart('.');
            foreach (string part in this.dotted.Split('.'))
            {
                uint number;
                if (!uint.TryParse(part, out number))
                    throw new ArgumentException("Not an object identifier: " + dotted);
            }
        }

        public override string ToString() { return dotted; }
    }

    public sealed class Variable
    {
        public Variable(ObjectIdentifier id) : this(id, new Null()) { }
        public Variable(ObjectIdentifier id, ISnmpData data) { Id = id; Data = data; }
        public ObjectIdentifier Id { get; private set; }
        public ISnmpData Data { get; private set; }
    }
}
