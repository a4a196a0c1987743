/*
 * Writes settings to units through Plugin and FeatureTests.RoundTrip, then checks the controls of
 * the panel RoundTrip returns, for secure console, SNMP agent, accessible IP and log management
 * panels. Each round-trip test opens its own Plugin in a using block, so the plug-in's lists and
 * the units are cleared when it is disposed. p.Unlocked(level) searches first if nothing has been
 * found yet, and throws if that level's password does not unlock the unit. The last test needs no
 * unit: it checks the log and SNMP wizard rules against the two profile classes the plug-in
 * builds.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using mxstudio_interface.platform.Security;
using nportcmd.UI.Panel;
using Xunit;

namespace nportcmd.Tests
{
    /// <summary>Settings read back under the names and in the forms they are written in.</summary>
    public class ReadBackTests
    {
        static CheckBox Box(mxstudio_interface.platform.Configure.Panel.MXstudioSettingPanel panel, string name)
        {
            // Short form for the check boxes that the round-trip tests set and read.
            return Ui.Control<CheckBox>(panel, name);
        }

        [Fact]
        public void SecureConsoleLoadsItsSnmpVersionsFromTheNativeAgent()
        {
            using (var p = new Plugin())
            {
                // On level 0, v1 and Telnet are switched off and v3 on. v2 is not touched, yet it
                // must read back checked, so its earlier value survives the write.
                var again = FeatureTests.RoundTrip(p, p.Unlocked(0), "PANEL_ID_IDC_NPORT_SECURITY_CONSOLE", x =>
                {
                    Box(x, "snmpV1CheckBox").Checked = false;
                    Box(x, "snmpV3CheckBox").Checked = true;
                    Box(x, "enableTelnetCheckBox").Checked = false;
                });
                Assert.False(Box(again, "snmpV1CheckBox").Checked);
                Assert.True(Box(again, "snmpV2CheckBox").Checked && Box(again, "snmpV3CheckBox").Checked);
                Assert.False(Box(again, "enableTelnetCheckBox").Checked);
            }
        }

        [Fact]
        public void SnmpAgentNP5000LoadsCommunityContactAndLocation()
        {
            using (var p = new Plugin())
            {
                // Only the contact is edited; the read community must still read back as "public"
                // and the v1 box as checked.
                var again = FeatureTests.RoundTrip(p, p.Unlocked(2), "PANEL_ID_IDC_NPORT_SNMP_NP5000", x => Ui.Control<TextBox>(x, "contactTextBox").Text = "noc");
                Assert.Equal("noc", Ui.Control<TextBox>(again, "contactTextBox").Text);
                Assert.Equal("public", Ui.Control<TextBox>(again, "readCommunityTextBox").Text);
                Assert.True(Box(again, "CkbSnmpV1").Checked);
            }
        }

        [Fact]
        public void AccessibleIpRowsReadBackInTheirOwnRow()
        {
            using (var p = new Plugin())
            {
                // Level 0 goes over SNMP, level 2 through the native library.
                foreach (int level in new[] { 0, 2 })
                {
                    // Rows 0 and 2 get addresses and only row 0 is marked active. Row 1 must come
                    // back as an empty string and row 2 as inactive, so each row lands in its own
                    // slot.
                    var again = FeatureTests.RoundTrip(p, p.Unlocked(level), "PANEL_ID_IDC_NPORT_ACCESSIBLE_IP", x =>
                    {
                        Box(x, "EnableCheckBox").Checked = true;
                        var rows = Ui.Control<DataGridView>(x, "accessibleIPTable").Rows;
                        rows[0].Cells[1].Value = true;
                        rows[0].Cells[2].Value = "10.1.1.1";
                        rows[2].Cells[2].Value = "10.3.3.3";
                    });
                    var table = Ui.Control<DataGridView>(again, "accessibleIPTable").Rows;
                    Assert.Equal("10.1.1.1", table[0].Cells[2].Value);
                    Assert.Equal(true, table[0].Cells[1].Value);
                    Assert.Equal("", table[1].Cells[2].Value);
                    Assert.Equal("10.3.3.3", table[2].Cells[2].Value);
                    Assert.Equal(false, table[2].Cells[1].Value);
                }
            }
        }

        [Fact]
        public void LogManagementNP5000AWorksAtLevel2()
        {
            using (var p = new Plugin())
            {
                // The config local-log box set on level 2 must read back checked.
                var again = FeatureTests.RoundTrip(p, p.Unlocked(2), "PANEL_ID_IDC_NPORT_LOG_MANAGEMENT_NP5000A", x => Box(x, "IDC_CONFIG_LOG_LOCAL_NP5000A").Checked = true);
                Assert.True(Box(again, "IDC_CONFIG_LOG_LOCAL_NP5000A").Checked);
            }
        }

        [Fact]
        public void ProfileRulesApplyToTheProfilesThePluginBuilds()
        {
            var level1 = new nportcmd.Security.profiles.IEC62443Level1();
            var baseline = new nportcmd.Security.profiles.BasicSecurityProfile();
            var logs = new LogManagementPanel();
            foreach (var name in new[] { "CkbSysLogLocal", "CkbNetworkLogLocal", "CkbConfigLogLocal", "CkbOpModeLogLocal" })
                Ui.Field<CheckBox>(logs, name).Checked = true;
            Ui.Field<TextBox>(logs, "sysLogServerTextBox").Text = "127.0.0.2";
            // All four local logs plus a server address pass under the basic profile.
            Assert.True(logs.ValidatePanelSettingForSecurityWizard(baseline));
            // Level 1 and 2 ask for remote logs as well.
            Assert.False(logs.ValidatePanelSettingForSecurityWizard(level1));

            var snmp = new SNMPAgentSettingPanel();
            // The basic profile's wizard default leaves the v1 box enabled; the Level 1 default
            // disables it.
            snmp.SetUiSecurityWizardDefault(baseline);
            Assert.True(Ui.Field<CheckBox>(snmp, "CkbSnmpV1").Enabled);
            snmp.SetUiSecurityWizardDefault(level1);
            Assert.False(Ui.Field<CheckBox>(snmp, "CkbSnmpV1").Enabled);
            snmp.OnValidationFailed(level1);
            // The assertion fixes the warning's exact wording, so changing the resource text
            // breaks this test.
            Assert.Equal("Unless one SNMP version should be selected", Ui.Field<Label>(snmp, "warningLabel").Text);
            // Auth on and every key typed, but privacy left at Disable: v3 sends unencrypted.
            foreach (var name in new[] { "roUserTextBox", "roPasswordTextBox", "roPrivacyTextBox", "rwUserTextBox", "rwPasswordTextBox", "rwPrivacyTextBox", "readCommunityTextBox", "writeCommunityTextBox" })
                Ui.Field<TextBox>(snmp, name).Text = "operator1";
            Ui.Field<ComboBox>(snmp, "roAuthComboBox").SelectedIndex = 1;
            Ui.Field<ComboBox>(snmp, "rwAuthComboBox").SelectedIndex = 2;
            Ui.Field<ComboBox>(snmp, "roPrivacyModeComboBox").SelectedIndex = 0;
            Ui.Field<ComboBox>(snmp, "rwPrivacyModeComboBox").SelectedIndex = 0;
            // Only the privacy indexes differ between this failing check and the passing one
            // below: 0 on both fails, while 1 and 2 pass.
            Assert.False(snmp.ValidatePanelSettingForSecurityWizard(level1));
            Ui.Field<ComboBox>(snmp, "roPrivacyModeComboBox").SelectedIndex = 1;
            Ui.Field<ComboBox>(snmp, "rwPrivacyModeComboBox").SelectedIndex = 2;
            Assert.True(snmp.ValidatePanelSettingForSecurityWizard(level1));
        }
    }
}
