/*
 * Defines a single lookup contract: a tag string in, an identifier string out.
 */
namespace nportcmd.Cmd.Snmp
{
    public abstract class Abstract_OID
    {
        public abstract string GetOID(string tag);
    }
}
