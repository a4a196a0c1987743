/*
 * Checks the setting panels' input rules and security-wizard rules with no unit attached. Each
 * test sets controls by tag or name, then runs the panel's input check and expects either a
 * refusal whose message holds a given fragment or an acceptance. Many wizard tests follow one
 * order: the panel first fails ValidatePanelSettingForSecurityWizard against the shared Level2
 * profile, then SetUiSecurityWizardDefault is called with that same profile, and then the check
 * passes. Several tests also fix the exact tags, and their order, that GetConfigurationData or
 * GetMetadataDefinitions hand onward. Panel variants that share rules are run through one loop.
 */
using System.Linq;
using System.Windows.Forms;
using mxstudio_interface.platform.Security;
using nportcmd.UI.Panel;
using Xunit;

namespace nportcmd.Tests
{
    /// <summary>The new panels' input checks and security-wizard rules.</summary>
    public class PanelTests
    {
        /// <summary>
        /// A single profile, built with an empty SecurityItem list, is the argument to every wizard
        /// validate and wizard default call in this class, so all tests check against the same
        /// object.
        /// </summary>
        static readonly SecurityProfile Level2 = new SecurityProfile("High", "High", new System.Collections.Generic.List<SecurityItem>());

        /// <summary>
        /// Thin wrappers that keep the calls short; name is a control tag or control name, as each
        /// test passes it.
        /// </summary>
        static void Set(Control panel, string name, string text) { Ui.Text(panel, name, text); }
        static void Tick(Control panel, string name, bool on) { Ui.Tick(panel, name, on); }

        /// <summary>
        /// Expects the input check to fail: the result's first item is the pass flag and must be
        /// false, and the second is the message text, which must contain the given fragment.
        /// </summary>
        static void Refused(mxstudio_interface.platform.Configure.Panel.MXstudioSettingPanel panel, string message)
        {
            var result = Ui.Check(panel);
            Assert.False(result.Item1);
            Assert.Contains(message, result.Item2);
        }

        [Fact]
        public void SystemPanelsRefuseAnEmptyName()
        {
            // Both system panels are typed as the base panel so one loop can check that they share
            // the title and the empty-name rule.
            foreach (var panel in new mxstudio_interface.platform.Configure.Panel.MXstudioSettingPanel[] { new SystemSettingPanel(), new SystemSettingPanel_NP5000A() })
            {
                Assert.Equal("System", panel.Title);
                // The first metadata definition's tag addresses the name field. A value of two
                // spaces must be refused, so whitespace alone counts as empty.
                Set(panel, panel.GetMetadataDefinitions()[0].GetTag(), "  ");
                Refused(panel, "device name must not be empty");
                Set(panel, panel.GetMetadataDefinitions()[0].GetTag(), "rack-7");
                Assert.True(Ui.Check(panel).Item1);
            }
            // Only the plain panel's configuration data is fixed here: name, then location, in
            // that order.
            Assert.Equal(new[] { "IDC_NPORT_SYSTEM_SYSNAME", "IDC_NPORT_SYSTEM_SYSLOCATION" },
                new SystemSettingPanel().GetConfigurationData().Select(m => m.GetTag()));
        }

        [Fact]
        public void TimePanelsRefuseAnImpossibleDateAndSendTheZoneIndex()
        {
            // The G2 panel fits in a TimeSettingPanel array, so it derives from TimeSettingPanel
            // and both run the same checks.
            foreach (var panel in new TimeSettingPanel[] { new TimeSettingPanel(), new TimeSettingPanel_G2() })
            {
                // February 30 has the right year/month/day shape but is not a real day, so the
                // check must test the calendar; February 28 of the same year is accepted.
                Ui.Field<TextBox>(panel, "dateTextBox").Text = "2026/02/30";
                Refused(panel, "date is invalid");
                Ui.Field<TextBox>(panel, "dateTextBox").Text = "2026/02/28";
                Assert.True(Ui.Check(panel).Item1);
                var data = panel.GetConfigurationData();
                // The first item joins the date text, one space and the time text, for example
                // "2026/02/28 " followed by the time box's text. The second item is the zone as an
                // int, not as display text.
                Assert.Equal("2026/02/28 " + Ui.Field<TextBox>(panel, "timeTextBox").Text, data[0].GetValue());
                Assert.IsType<int>(data[1].GetValue());
            }
        }

        [Fact]
        public void AccountLockoutRefusesAThresholdOutOfRangeAndTheWizardNeedsLockoutOn()
        {
            foreach (var panel in new AccountLockoutPanel[] { new AccountLockoutPanel(), new AccountLockoutPanel_G2() })
            {
                // The G2 panel's tags end in "_G2", so the suffix is picked from the panel type
                // and the same tag stems serve both panels.
                var suffix = panel is AccountLockoutPanel_G2 ? "_G2" : "";
                Tick(panel, "IDC.ACCOUNT.LOCKOUT.ENABLE" + suffix, true);
                // With lockout on, a threshold of 11 is out of range and 3 is in range; the
                // lockout time of 5 stays the same in both checks.
                Set(panel, "IDC.ACCOUNT.LOCKOUT.RETRY.THRESHOLD" + suffix, "11");
                Set(panel, "IDC.ACCOUNT.LOCKOUT.TIME" + suffix, "5");
                Refused(panel, "retry threshold");
                Set(panel, "IDC.ACCOUNT.LOCKOUT.RETRY.THRESHOLD" + suffix, "3");
                Assert.True(Ui.Check(panel).Item1);

                // With lockout off the input still passes, but the wizard check fails until the
                // wizard default is applied.
                Tick(panel, "IDC.ACCOUNT.LOCKOUT.ENABLE" + suffix, false);
                Assert.False(panel.ValidatePanelSettingForSecurityWizard(Level2));
                panel.SetUiSecurityWizardDefault(Level2);
                Assert.True(panel.ValidatePanelSettingForSecurityWizard(Level2));
            }
            // On G2 alone, an enabled reset period with the non-numeric time "x" is refused, and
            // the refusal message also contains "retry threshold".
            var g2 = new AccountLockoutPanel_G2();
            Tick(g2, "IDC.RESET.PERIOD.ENABLE_G2", true);
            Set(g2, "IDC.RESET.PERIOD.TIME_G2", "x");
            Refused(g2, "retry threshold");
        }

        [Fact]
        public void HighSecureModeWizardNeedsTheModeOn()
        {
            var panel = new HighSecureModePanel();
            // A fresh panel fails the wizard check. After the wizard default it passes, and its
            // single configuration item carries the int 1.
            Assert.False(panel.ValidatePanelSettingForSecurityWizard(Level2));
            panel.SetUiSecurityWizardDefault(Level2);
            Assert.True(panel.ValidatePanelSettingForSecurityWizard(Level2));
            Assert.Equal(1, panel.GetConfigurationData().Single().GetValue());
        }

        [Fact]
        public void WebAutoLogoutRefusesTextAndOutOfRangeValues()
        {
            var panel = new WebAutoLogoutSettingPanel();
            // "ten" and "1441" fail with different messages, so the number test and the 0 to 1440
            // range test are separate; 0, the lower bound, is accepted.
            Set(panel, "IDC.WEB.AUTO.LOGOUT", "ten");
            Refused(panel, "must be a number");
            Set(panel, "IDC.WEB.AUTO.LOGOUT", "1441");
            Refused(panel, "from 0 to 1440");
            Set(panel, "IDC.WEB.AUTO.LOGOUT", "0");
            Assert.True(Ui.Check(panel).Item1);
            // Zero passes the input check but not the wizard check.
            Assert.False(panel.ValidatePanelSettingForSecurityWizard(Level2));
            panel.SetUiSecurityWizardDefault(Level2);
            Assert.True(panel.ValidatePanelSettingForSecurityWizard(Level2));

            var g2 = new WebAutoLogoutSettingPanel_G2();
            // The user field is checked first: 5 is outside 1 to 4 and is refused while the
            // timeout is still 30. With user 2, a timeout of 4 falls below the 5 to 1440 range.
            Set(g2, "IDC_WEB_AUTO_LOGOUT_USER_G2", "5");
            Set(g2, "IDC_WEB_AUTO_LOGOUT_G2", "30");
            Refused(g2, "from 1 to 4");
            Set(g2, "IDC_WEB_AUTO_LOGOUT_USER_G2", "2");
            Set(g2, "IDC_WEB_AUTO_LOGOUT_G2", "4");
            Refused(g2, "from 5 to 1440");
            // The G2 panel still fails the wizard check after refused input, and passes once the
            // wizard default is applied.
            Assert.False(g2.ValidatePanelSettingForSecurityWizard(Level2));
            g2.SetUiSecurityWizardDefault(Level2);
            Assert.True(g2.ValidatePanelSettingForSecurityWizard(Level2));
        }

        [Fact]
        public void PlainAccessibleIpPanelUsesThePlainTagsAndTheWizardNeedsAnActiveEntry()
        {
            var panel = new AccessibleIPSettingPanel16();
            // The plain panel uses the plain id and the plain tags: the enable switch, the row
            // active flag, the address and the netmask, in that order.
            Assert.Equal("PANEL_ID_IDC_NPORT_ACCESSIBLE_IP", panel.Id);
            Assert.Equal(new[] { "IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP", "IDC.ACCESSIBLEIPTABLE.ACTIVE", "IDC.ACCESSIBLEIP.IPADDR", "IDC.ACCESSIBLEIP.NETMASK" },
                panel.GetMetadataDefinitions().Select(m => m.GetTag()));
            var table = Ui.Field<DataGridView>(panel, "accessibleIPTable");
            // Column 1 of a row is the active flag and column 2 the address; an octet of 300 makes
            // the address invalid.
            table.Rows[0].Cells[2].Value = "300.1.1.1";
            Refused(panel, "Invalid IP address");
            table.Rows[0].Cells[2].Value = "10.0.0.1";
            table.Rows[0].Cells[1].Value = true;
            Assert.True(Ui.Check(panel).Item1);
            // One valid active row passes the input check but not the wizard check; the wizard
            // default makes the panel pass.
            Assert.False(panel.ValidatePanelSettingForSecurityWizard(Level2));
            panel.SetUiSecurityWizardDefault(Level2);
            Assert.True(panel.ValidatePanelSettingForSecurityWizard(Level2));
            var data = panel.GetConfigurationData();
            // After the wizard default the enable switch goes out as the int 1, and the address
            // item is named "0", matching row 0 edited above.
            Assert.Equal(1, data.First(m => m.GetTag() == "IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP").GetValue());
            Assert.Equal("0", data.First(m => m.GetTag() == "IDC.ACCESSIBLEIP.IPADDR").GetName());
        }

        [Fact]
        public void ConsolePanelsPutTheirTagsFirstAndCloseUnencryptedConsolesForTheWizard()
        {
            var np5000 = new ConsoleSettingPanel_NP5000();
            // NP5000 hands on exactly the HTTP tag and then the Telnet tag.
            Assert.Equal(new[] { "IDC_SECURITYCONSOLE_HTTP_NP5000", "IDC_SECURITYCONSOLE_TELNET_NP5000" }, np5000.GetConfigurationData().Select(m => m.GetTag()));
            // With Telnet ticked the wizard check fails; the wizard default then makes it pass.
            Tick(np5000, "IDC_SECURITYCONSOLE_TELNET_NP5000", true);
            Assert.False(np5000.ValidatePanelSettingForSecurityWizard(Level2));
            np5000.SetUiSecurityWizardDefault(Level2);
            Assert.True(np5000.ValidatePanelSettingForSecurityWizard(Level2));

            var np5000a = new ConsoleSettingPanel_NP5000A();
            Assert.Equal(new[] { "IDC_SECURITYCONSOLE_HTTP_NP5000A", "IDC_SECURITYCONSOLE_HTTPS_NP5000A", "IDC_SECURITYCONSOLE_TELNET_NP5000A" },
                np5000a.GetConfigurationData().Select(m => m.GetTag()));
            // A fresh NP5000A panel has no console on, which the input check refuses. After the
            // wizard default, the wizard check and the input check both pass.
            Refused(np5000a, "At least one console");
            Assert.False(np5000a.ValidatePanelSettingForSecurityWizard(Level2));
            np5000a.SetUiSecurityWizardDefault(Level2);
            Assert.True(np5000a.ValidatePanelSettingForSecurityWizard(Level2) && Ui.Check(np5000a).Item1);

            var g2 = new ConsoleSettingPanel_G2();
            // SNMP alone does not count as a console, but HTTPS does. With WINS ticked beside
            // HTTPS the wizard check still fails until the wizard default is applied.
            Tick(g2, "IDC_SECURITYCONSOLE_SNMP_G2", true);
            Refused(g2, "At least one console");
            Tick(g2, "IDC_SECURITYCONSOLE_HTTPS_G2", true);
            Tick(g2, "IDC_SECURITYCONSOLE_WINS_G2", true);
            Assert.False(g2.ValidatePanelSettingForSecurityWizard(Level2));
            g2.SetUiSecurityWizardDefault(Level2);
            Assert.True(g2.ValidatePanelSettingForSecurityWizard(Level2));
        }

        [Fact]
        public void LogManagementNP5000AWizardKeepsEveryLocalLog()
        {
            var panel = new LogManagementPanel_NP5000A();
            // Three of the four local logs are not enough for the wizard. Ticking the op-mode log
            // as well makes both checks pass without the wizard default.
            Tick(panel, "IDC_SYSTEM_LOG_LOCAL_NP5000A", true);
            Tick(panel, "IDC_NETWORK_LOG_LOCAL_NP5000A", true);
            Tick(panel, "IDC_CONFIG_LOG_LOCAL_NP5000A", true);
            Assert.False(panel.ValidatePanelSettingForSecurityWizard(Level2));
            Tick(panel, "IDC_OPMODE_LOG_LOCAL_NP5000A", true);
            Assert.True(panel.ValidatePanelSettingForSecurityWizard(Level2) && Ui.Check(panel).Item1);
        }

        [Fact]
        public void PasswordPolicyG2RefusesAShortMinimumAndABadLifetime()
        {
            var panel = new PasswordPolicyPanel_G2();
            // A minimum of 6 is below 8 to 16 and 10 is accepted. Then, with the lifetime check
            // on, 30 is refused and 120 accepted.
            Set(panel, "IDC_PASSWORDPOLICY_MINIMUM_LENGTH_G2", "6");
            Refused(panel, "from 8 to 16");
            Set(panel, "IDC_PASSWORDPOLICY_MINIMUM_LENGTH_G2", "10");
            Tick(panel, "IDC_PASSWORDPOLICY_LIFETIME_CHECK", true);
            Set(panel, "IDC_PASSWORDPOLICY_LIFETIME", "30");
            Refused(panel, "lifetime");
            Set(panel, "IDC_PASSWORDPOLICY_LIFETIME", "120");
            Assert.True(Ui.Check(panel).Item1);
            Assert.False(panel.ValidatePanelSettingForSecurityWizard(Level2));
            panel.SetUiSecurityWizardDefault(Level2);
            Assert.True(panel.ValidatePanelSettingForSecurityWizard(Level2));
        }

        [Fact]
        public void SnmpAgentPanelsCheckVersionsAndV3Passwords()
        {
            var g2 = new SNMPAgentSettingPanel_G2();
            // Privacy on with authentication off is refused before any password is looked at. With
            // authentication on, "short" (5 characters) fails the 8-character minimum and
            // "longenough" (10) passes.
            Tick(g2, "IDC_SNMP_EN_ACCOUNT_PRIVACY_G2", true);
            Refused(g2, "Privacy needs an authentication mode");
            Tick(g2, "IDC_SNMP_EN_ACCOUNT_AUTH_G2", true);
            Set(g2, "IDC_SNMP_AUTH_PASSWORD_G2", "short");
            Refused(g2, "at least 8 characters");
            Set(g2, "IDC_SNMP_AUTH_PASSWORD_G2", "longenough");
            Set(g2, "IDC_SNMP_PRIVACY_PASSWORD_G2", "longenough");
            Assert.True(Ui.Check(g2).Item1);
            Assert.False(g2.ValidatePanelSettingForSecurityWizard(Level2));
            g2.SetUiSecurityWizardDefault(Level2);
            Assert.True(g2.ValidatePanelSettingForSecurityWizard(Level2));
            // With the wizard default applied, the G2 agent panel hands on 19 items, so adding or
            // removing a field changes this count.
            Assert.Equal(19, g2.GetConfigurationData().Count);

            var np5000a = new SNMPAgentSettingPanel_NP5000A();
            // A fresh NP5000A panel has no version ticked, so the input and wizard checks both
            // fail. Ticking version 2 makes both pass without the wizard default.
            Refused(np5000a, "At least one SNMP version");
            Assert.False(np5000a.ValidatePanelSettingForSecurityWizard(Level2));
            Tick(np5000a, "IDC_SNMP_VERSION2_NP5000A", true);
            Assert.True(np5000a.ValidatePanelSettingForSecurityWizard(Level2) && Ui.Check(np5000a).Item1);
        }
    }
}
