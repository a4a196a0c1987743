/*
 * Drives the native-library and SNMP processors directly against units, each test disposing its
 * own set through using. Setters return 1 on success and -1 or another value on failure. Getters
 * return a bool and fill the metadata passed in, so reads use fresh metadata objects to show that
 * the values come from the unit. One test reads the unit file itself to confirm that a refused
 * write left it as it was.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using mxstudio_interface.platform.data;
using nportcmd.Cmd.Process;
using Xunit;

namespace nportcmd.Tests
{
    public class ProcessorTests
    {
        [Fact]
        public void NativeSettingReadsBackWhatWasWritten()
        {
            using (var units = new Units())
            {
                var dev = units.Device(1, "Unit1pass");
                var dll = new DllProcessor();
                // The enable switch is given as a bool and the threshold as text; 1 means the
                // write succeeded.
                Assert.Equal(1, dll.setAccountLockout(dev, new List<MXstudioMetadata>
                {
                    new MXstudioMetadata("IDC.ACCOUNT.LOCKOUT.ENABLE", "Enable", true),
                    new MXstudioMetadata("IDC.ACCOUNT.LOCKOUT.RETRY.THRESHOLD", "Retry", "3"),
                }));
                var enable = new MXstudioMetadata("IDC.ACCOUNT.LOCKOUT.ENABLE", "Enable");
                var retry = new MXstudioMetadata("IDC.ACCOUNT.LOCKOUT.RETRY.THRESHOLD", "Retry");
                // Both reads must succeed. The enable switch reads back as "Enable", the
                // metadata's own name, not as true, while the threshold reads back as the text
                // "3".
                Assert.True(dll.getAccountLockout(dev, enable) && dll.getAccountLockout(dev, retry));
                Assert.Equal("Enable", enable.GetValue());
                Assert.Equal("3", retry.GetValue());
            }
        }

        [Fact]
        public void NativeCallsRefuseAWrongPassword()
        {
            using (var units = new Units())
            {
                var dev = units.Device(1, "wrong");
                var dll = new DllProcessor();
                // With a wrong password the read fails and the write returns -1. The file line
                // lockout.enable=0 shows that nothing was written.
                Assert.False(dll.getAccountLockout(dev, new MXstudioMetadata("IDC.ACCOUNT.LOCKOUT.ENABLE", "Enable")));
                Assert.Equal(-1, dll.setAccountLockout(dev, new List<MXstudioMetadata> { new MXstudioMetadata("IDC.ACCOUNT.LOCKOUT.ENABLE", "Enable", true) }));
                Assert.Contains("lockout.enable=0", File.ReadAllLines(units.File(1)));
                // The password check returns non-zero for the wrong password and 0 for the unit's
                // own.
                Assert.NotEqual(0, DllProcessor.dll_verify_password_ex(dev.Ip, dev.Mac, "", "admin", "wrong"));
                Assert.Equal(0, DllProcessor.dll_verify_password_ex(dev.Ip, dev.Mac, "", "admin", "Unit1pass"));
            }
        }

        [Fact]
        public void SnmpSettingReadsBackWhatWasWritten()
        {
            using (var units = new Units())
            {
                var dev = units.Device(0, "Unit0pass");
                var snmp = new SnmpProcessor();
                Assert.Equal(1, snmp.setGeneralData(dev, new List<MXstudioMetadata> { new MXstudioMetadata("IDC_NPORT_SYSTEM_SYSNAME", "Name", "rack-7") }));
                var name = new MXstudioMetadata("IDC_NPORT_SYSTEM_SYSNAME", "Name");
                Assert.True(snmp.getGeneralData(dev, name));
                Assert.Equal("rack-7", name.GetValue());
                // The raw bytes read for the name equal the UTF-8 bytes of the text written.
                Assert.Equal(Encoding.UTF8.GetBytes("rack-7"), snmp.getByteSettings(dev.Ip, "IDC_NPORT_SYSTEM_SYSNAME", new[] { 1000 }));

                // A value the unit rejects (a fraction for an integer object) is a failure.
                var fraction = new List<MXstudioMetadata> { new MXstudioMetadata("IDC_NPORT_TIME_TIMEZONE", "Zone", 2.5) };
                Assert.NotEqual(1, snmp.setGeneralData(dev, fraction));
                // The divided path must refuse the fraction just as the general path does.
                Assert.NotEqual(1, snmp.setDividedData(dev, fraction));
                // A switch given as a bool goes out as 1.
                Assert.Equal(1, snmp.setDividedData(dev, new List<MXstudioMetadata> { new MXstudioMetadata("IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP", "Enable", true) }));
                var enable = new MXstudioMetadata("IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP", "Enable");
                // The switch written as 1 reads back through the accessible-IP getter as "Enable",
                // the name given.
                Assert.True(snmp.getAccessibleIPTable(dev, enable));
                Assert.Equal("Enable", enable.GetValue());
            }
        }

        [Fact]
        public void SnmpRefusesAnUnsupportedUnitType()
        {
            using (var units = new Units())
            {
                // One stored OID value in unit 0's file is rewritten before the device is made, so
                // the processor meets a unit type it doesn't support.
                File.WriteAllText(units.File(0), File.ReadAllText(units.File(0)).Replace("oid.1.3.6.1.2.1.1.2.0=1.3.6.1.4.1.8691.2.8", "oid.1.3.6.1.2.1.1.2.0=1.3.6.1.4.1.8691.2.9"));
                var dev = units.Device(0, "Unit0pass");
                var snmp = new SnmpProcessor();
                // For that unit a read returns false and a write returns -1.
                Assert.False(snmp.getGeneralData(dev, new MXstudioMetadata("IDC_NPORT_SYSTEM_SYSNAME", "Name")));
                Assert.Equal(-1, snmp.setGeneralData(dev, new List<MXstudioMetadata> { new MXstudioMetadata("IDC_NPORT_SYSTEM_SYSNAME", "Name", "x") }));
                // getLocation returns null for the device asked for at level 9 with an empty
                // password.
                Assert.Null(snmp.getLocation(units.Device(9, "")));
            }
        }
    }
}
