/*
 * Each settings panel is checked by loading a unit's values into it, editing one control, applying
 * it, then loading a second panel from the unit and reading the controls back. RoundTrip carries
 * that path for most tests: it checks that the handler offers the panel for the unit, loads it,
 * runs the test's edit, applies once, and returns the reloaded panel. A feature is usually tried
 * on units of several levels, because each level is served by a panel with its own id and its own
 * control names. Asserts cover the edited value and also neighbouring values left untouched, so an
 * apply that rewrote other fields would fail. Each test builds its own Plugin inside a using
 * block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using mxstudio_interface.platform.Configure.Panel;
using mxstudio_interface.platform.device;
using nportcmd.Cmd.Process;
using Xunit;

namespace nportcmd.Tests
{
    /// <summary>Each feature's panels: load a unit's values, change one, apply, and read it back.</summary>
    public class FeatureTests
    {
        /// <summary>
        /// These helpers wrap Ui and find a control on the panel by its name string; the type
        /// parameter returns a typed ComboBox, CheckBox or DataGridView to callers that need one.
        /// </summary>
        static T Field<T>(MXstudioSettingPanel panel, string name) where T : Control { return Ui.Control<T>(panel, name); }
        static void Text(MXstudioSettingPanel panel, string name, string text) { Ui.Text(panel, name, text); }
        static void Tick(MXstudioSettingPanel panel, string name, bool on) { Ui.Tick(panel, name, on); }
        /// <summary>
        /// TextOf reads Text through the base Control type, so the same helper serves text boxes
        /// and combo boxes; the syslog facility check depends on this.
        /// </summary>
        static string TextOf(MXstudioSettingPanel panel, string name) { return Field<Control>(panel, name).Text; }
        static bool Ticked(MXstudioSettingPanel panel, string name) { return Field<CheckBox>(panel, name).Checked; }

        /// <summary>Loads the panel from the unit, changes it, applies it, and returns a fresh panel loaded again.</summary>
        internal static MXstudioSettingPanel RoundTrip(Plugin p, MXstudioDevice dev, string panelId, Action<MXstudioSettingPanel> change)
        {
            // The edits are made on this panel only; the panel that is returned is fetched
            // separately, so the asserts see only what loading from the unit puts into it.
            var panel = p.Panel(panelId);
            // The panel must be offered for this unit, given its own metadata definitions, before
            // anything is loaded; a panel offered for the wrong level fails here rather than later
            // at apply.
            Assert.True(p.Handler.IsSettingPanelSupported(panelId, dev, panel.GetMetadataDefinitions()), panelId + " offered");
            Assert.True(panel.OnLoadSettings(dev), panelId + " loads");
            change(panel);
            // Apply must return exactly 1; other tests expect -1 when an apply is refused.
            Assert.Equal(1, p.Apply(dev, panel));
            // The second panel is loaded from the unit, so a value that only the edited panel
            // still holds does not pass.
            var again = p.Panel(panelId);
            Assert.True(again.OnLoadSettings(dev), panelId + " loads again");
            return again;
        }

        [Fact]
        public void SystemSettings()
        {
            using (var p = new Plugin())
            {
                // On the level 0 unit only the location changes; the system name, which is not
                // edited, must still read unit-level0 after the reload.
                var snmp = RoundTrip(p, p.Unlocked(0), "PANEL_ID_IDC_NPORT_SYSTEM", x => Text(x, "IDC_NPORT_SYSTEM_SYSLOCATION", "Hall 9"));
                Assert.Equal("Hall 9", TextOf(snmp, "IDC_NPORT_SYSTEM_SYSLOCATION"));
                Assert.Equal("unit-level0", TextOf(snmp, "IDC_NPORT_SYSTEM_SYSNAME"));
                // The level 2 unit uses a separately named system panel whose controls carry the
                // same suffix.
                var native = RoundTrip(p, p.Unlocked(2), "PANEL_ID_IDC_NPORT_SYSTEM_NP5000A", x => Text(x, "IDC_NPORT_SYSTEM_SYSNAME_NP5000A", "line-2"));
                Assert.Equal("line-2", TextOf(native, "IDC_NPORT_SYSTEM_SYSNAME_NP5000A"));
                // The G2 panel is not round-tripped; the apply is checked by reading the stored
                // device-name setting through p.Value under its metadata key.
                var g2 = p.Unlocked(4);
                var panel = p.Panel("PANEL_ID_IDC_NPORT_SYSTEM_G2");
                Text(panel, "TbxDeviceName", "g2-unit");
                Assert.Equal(1, p.Apply(g2, panel));
                Assert.Equal("g2-unit", p.Value(g2, "IDC_NPORT_SYSTEM_DEVICE_NAME"));
            }
        }

        [Fact]
        public void TimeSettings()
        {
            using (var p = new Plugin())
            {
                // Index 14 is picked, and after the reload the combo text must equal entry 14 of
                // DllProcessor.cf_time_zone, so the panel's list and that table must stay in the
                // same order.
                var snmp = RoundTrip(p, p.Unlocked(3), "PANEL_ID_IDC_NPORT_TIME", x => Field<ComboBox>(x, "IDC_NPORT_TIME_TIMEZONE").SelectedIndex = 14);
                Assert.Equal(DllProcessor.cf_time_zone[14], Field<ComboBox>(snmp, "IDC_NPORT_TIME_TIMEZONE").Text);
                var native = RoundTrip(p, p.Unlocked(1), "PANEL_ID_IDC_NPORT_TIME", x => Text(x, "IDC_NPORT_TIME_TIMESERVER", "ntp.example.test"));
                Assert.Equal("ntp.example.test", TextOf(native, "IDC_NPORT_TIME_TIMESERVER"));
                // The level 1 unit's timezone is not edited, so index 26 is the value it already
                // had; changing only the time server must not move it.
                Assert.Equal(26, Field<ComboBox>(native, "IDC_NPORT_TIME_TIMEZONE").SelectedIndex);
                // The G2 time panel takes a date typed as text, and the reload must return the
                // same string.
                var g2 = RoundTrip(p, p.Unlocked(4), "PANEL_ID_IDC_NPORT_TIME_G2", x => Text(x, "dateTextBox", "2030/01/31"));
                Assert.Equal("2030/01/31", TextOf(g2, "dateTextBox"));
            }
        }

        [Fact]
        public void SnmpAgentSettings()
        {
            using (var p = new Plugin())
            {
                // Here the panel is applied without first being loaded, with only v3 ticked and a
                // read community typed.
                var level0 = p.Unlocked(0);
                var panel = p.Panel("PANEL_ID_IDC_NPORT_SNMP");
                Tick(panel, "CkbSnmpV3", true);
                Text(panel, "readCommunityTextBox", "observer");
                Assert.Equal(1, p.Apply(level0, panel));
                // After that apply, the unit's version-1 setting, read under the key the NP5000A
                // panel uses, is Disable.
                Assert.Equal("Disable", p.Value(level0, "IDC_SNMP_VERSION1_NP5000A"));

                // Unticking version 1 must leave version 2 ticked, so each version is written on
                // its own.
                var np5000a = RoundTrip(p, p.Unlocked(1), "PANEL_ID_IDC_NPORT_SNMP_NP5000A", x => Tick(x, "IDC_SNMP_VERSION1_NP5000A", false));
                Assert.False(Ticked(np5000a, "IDC_SNMP_VERSION1_NP5000A"));
                Assert.True(Ticked(np5000a, "IDC_SNMP_VERSION2_NP5000A"));

                var g2 = RoundTrip(p, p.Unlocked(4), "PANEL_ID_IDC_NPORT_SNMP_G2", x => Text(x, "IDC_SNMP_CONTACT_G2", "ops desk"));
                Assert.Equal("ops desk", TextOf(g2, "IDC_SNMP_CONTACT_G2"));
                // The retry limit is not edited and must still read 5 after the contact changes.
                Assert.Equal("5", TextOf(g2, "IDC_SNMP_MAX_AUTH_FAIL_RETRY_G2"));
            }
        }

        [Fact]
        public void AccessibleIpSettings()
        {
            using (var p = new Plugin())
            {
                // The level 4 unit's panel and the level 1 unit's NP5000A panel receive the same
                // edit, because both use the same control names.
                foreach (var unit in new[] { Tuple.Create(4, "PANEL_ID_IDC_NPORT_ACCESSIBLE_IP"), Tuple.Create(1, "PANEL_ID_IDC_NPORT_ACCESSIBLE_IP_NP5000A") })
                {
                    var again = RoundTrip(p, p.Unlocked(unit.Item1), unit.Item2, x =>
                    {
                        Tick(x, "EnableCheckBox", true);
                        // Row 1 is the table's second row; column 1 holds its active flag and
                        // column 2 its address, while column 3, the mask, is never set here.
                        var rows = Field<DataGridView>(x, "accessibleIPTable").Rows;
                        rows[1].Cells[1].Value = true;
                        rows[1].Cells[2].Value = "10.0.0.8";
                    });
                    Assert.True(Ticked(again, "EnableCheckBox"));
                    var table = Field<DataGridView>(again, "accessibleIPTable").Rows;
                    Assert.Equal("10.0.0.8", table[1].Cells[2].Value);
                    // Only an address was given, yet the mask must reload as 255.255.255.255.
                    Assert.Equal("255.255.255.255", table[1].Cells[3].Value);
                    // Assert.Equal compares the boxed cell value with true, so the cell must hold
                    // a bool, not the string "True".
                    Assert.Equal(true, table[1].Cells[1].Value);
                }
                // An address still being typed in its cell when the user applies is kept.
                var typed = RoundTrip(p, p.Unlocked(1), "PANEL_ID_IDC_NPORT_ACCESSIBLE_IP_NP5000A", x =>
                {
                    // The edit is started on row 2, column 2 and the text is typed into the
                    // editing control without being committed, so at apply time the address exists
                    // only in EditingControl.
                    var grid = Field<DataGridView>(x, "accessibleIPTable");
                    grid.CurrentCell = grid.Rows[2].Cells[2];
                    grid.BeginEdit(false);
                    grid.EditingControl.Text = "10.0.0.9";
                });
                Assert.Equal("10.0.0.9", Field<DataGridView>(typed, "accessibleIPTable").Rows[2].Cells[2].Value);
            }
        }

        [Fact]
        public void AccountLockoutSettings()
        {
            using (var p = new Plugin())
            {
                var plain = RoundTrip(p, p.Unlocked(3), "PANEL_ID_IDC_NPORT_ACCOUNT_LOCKOUT_SETTING", x =>
                {
                    // Both the enable flag and the retry threshold are set in one apply, and both
                    // must come back.
                    Tick(x, "IDC.ACCOUNT.LOCKOUT.ENABLE", true);
                    Text(x, "IDC.ACCOUNT.LOCKOUT.RETRY.THRESHOLD", "3");
                });
                Assert.True(Ticked(plain, "IDC.ACCOUNT.LOCKOUT.ENABLE"));
                Assert.Equal("3", TextOf(plain, "IDC.ACCOUNT.LOCKOUT.RETRY.THRESHOLD"));
                var g2 = RoundTrip(p, p.Unlocked(4), "PANEL_ID_IDC_NPORT_ACCOUNT_LOCKOUT_SETTING_G2", x => Tick(x, "IDC.RESET.PERIOD.ENABLE_G2", true));
                Assert.True(Ticked(g2, "IDC.RESET.PERIOD.ENABLE_G2"));
                // The reset-period time is not edited; it must still read 10 once the reset period
                // is enabled.
                Assert.Equal("10", TextOf(g2, "IDC.RESET.PERIOD.TIME_G2"));
            }
        }

        [Fact]
        public void SecureConsoleSettings()
        {
            using (var p = new Plugin())
            {
                // Turning Telnet off on the level 1 unit must leave HTTPS on.
                var np5000a = RoundTrip(p, p.Unlocked(1), "PANEL_ID_IDC_NPORT_SECURITY_CONSOLE_5000A", x => Tick(x, "IDC_SECURITYCONSOLE_TELNET_NP5000A", false));
                Assert.False(Ticked(np5000a, "IDC_SECURITYCONSOLE_TELNET_NP5000A"));
                Assert.True(Ticked(np5000a, "IDC_SECURITYCONSOLE_HTTPS_NP5000A"));
                // The level 2 unit uses the 5000 console panel; turning HTTP off must leave Telnet
                // on.
                var np5000 = RoundTrip(p, p.Unlocked(2), "PANEL_ID_IDC_NPORT_SECURITY_CONSOLE_5000", x => Tick(x, "IDC_SECURITYCONSOLE_HTTP_NP5000", false));
                Assert.False(Ticked(np5000, "IDC_SECURITYCONSOLE_HTTP_NP5000"));
                Assert.True(Ticked(np5000, "IDC_SECURITYCONSOLE_TELNET_NP5000"));
                var g2 = RoundTrip(p, p.Unlocked(4), "PANEL_ID_IDC_NPORT_SECURITY_CONSOLE_G2", x => Tick(x, "IDC_SECURITYCONSOLE_WINS_G2", true));
                Assert.True(Ticked(g2, "IDC_SECURITYCONSOLE_WINS_G2"));
            }
        }

        [Fact]
        public void HighSecureModeSetting()
        {
            using (var p = new Plugin())
            {
                // The level 0 unit's high secure mode flag is ticked and must reload ticked.
                var again = RoundTrip(p, p.Unlocked(0), "PANEL_ID_IDC_NPORT_HIGH_SECURE_MODE", x => Tick(x, "IDC.HIGH.SECURE.MODE", true));
                Assert.True(Ticked(again, "IDC.HIGH.SECURE.MODE"));
            }
        }

        [Fact]
        public void LogManagementSettings()
        {
            using (var p = new Plugin())
            {
                // On the level 3 unit, ticking the remote configuration log must leave local
                // syslog ticked and the facility unchanged.
                var snmp = RoundTrip(p, p.Unlocked(3), "PANEL_ID_IDC_NPORT_LOG_MANAGEMENT", x => Tick(x, "CkbConfigLogRemote", true));
                Assert.True(Ticked(snmp, "CkbConfigLogRemote"));
                Assert.True(Ticked(snmp, "CkbSysLogLocal"));
                Assert.Equal("local use 6", TextOf(snmp, "sysLogFacilityComboBox"));
                // The facility text shown in the combo box must also be the stored value under
                // IDC_SYSLOG_FACILITY.
                Assert.Equal("local use 6", p.Value(p.Unlocked(3), "IDC_SYSLOG_FACILITY"));
                var np5000a = RoundTrip(p, p.Unlocked(1), "PANEL_ID_IDC_NPORT_LOG_MANAGEMENT_NP5000A", x => Tick(x, "IDC_OPMODE_LOG_LOCAL_NP5000A", true));
                Assert.True(Ticked(np5000a, "IDC_OPMODE_LOG_LOCAL_NP5000A"));
                var g2 = RoundTrip(p, p.Unlocked(4), "PANEL_ID_IDC_NPORT_LOG_MANAGEMENT_G2", x => Text(x, "sysLogServer1TextBox", "127.0.0.2"));
                Assert.Equal("127.0.0.2", TextOf(g2, "sysLogServer1TextBox"));
                // Setting only the first syslog server must leave its port at 514.
                Assert.Equal("514", TextOf(g2, "sysLogPort1TextBox"));
            }
        }

        [Fact]
        public void PasswordPolicySettings()
        {
            using (var p = new Plugin())
            {
                // Complexity, the one-digit rule and the minimum length are set together on the
                // level 0 unit.
                var plain = RoundTrip(p, p.Unlocked(0), "PANEL_ID_IDC_NPORT_PASSWORD_POLICY", x =>
                {
                    Tick(x, "complexityCheckBox", true);
                    Tick(x, "oneDigitCheckBox", true);
                    Text(x, "minimumLengthTextBox", "6");
                });
                Assert.True(Ticked(plain, "oneDigitCheckBox") && Ticked(plain, "complexityCheckBox"));
                Assert.Equal("6", TextOf(plain, "minimumLengthTextBox"));
                // Complexity turned off with a sub-option still on loads back off.
                var off = RoundTrip(p, p.Unlocked(0), "PANEL_ID_IDC_NPORT_PASSWORD_POLICY", x => Tick(x, "complexityCheckBox", false));
                Assert.False(Ticked(off, "complexityCheckBox"));
                // The one-digit rule stays ticked after complexity is turned off, so the two are
                // stored separately.
                Assert.True(Ticked(off, "oneDigitCheckBox"));
                // The G2 policy panel takes its minimum length in a control with its own name.
                var g2 = RoundTrip(p, p.Unlocked(4), "PANEL_ID_IDC_NPORT_PASSWORD_POLICY_G2", x => Text(x, "IDC_PASSWORDPOLICY_MINIMUM_LENGTH_G2", "12"));
                Assert.Equal("12", TextOf(g2, "IDC_PASSWORDPOLICY_MINIMUM_LENGTH_G2"));
            }
        }

        [Fact]
        public void PasswordChangeRestartsTheUnitAndUnlocksItWithTheNewPassword()
        {
            using (var p = new Plugin())
            {
                // Levels 2 and 4 go through the same change, because the asserts below expect
                // different restart counts for them.
                foreach (var level in new[] { 2, 4 })
                {
                    var dev = p.Unlocked(level);
                    var panel = p.Panel("PANEL_ID_IDC_NPORT_SET_PASSWORD");
                    // The old password must match the unit's current one, taken from
                    // Plugin.Passwords for that level.
                    Text(panel, "OldPasswordField", Plugin.Passwords[level]);
                    Text(panel, "NewPasswordField", "Fresh#Pass9");
                    Text(panel, "RetypePasswordField", "Fresh#Pass9");
                    Assert.Equal(1, p.Apply(dev, panel));
                    // The device object now carries the new password, so later calls with dev log
                    // in with it, and it stays unlocked.
                    Assert.Equal("Fresh#Pass9", dev.Password);
                    Assert.Equal(LockStatus.Unlock, dev.GetLockStatus());
                    // The level 4 unit is not restarted by the change; the level 2 unit is
                    // restarted once.
                    Assert.Equal(level == 4 ? 0 : 1, p.Restarts(level));
                    // The unit itself now accepts the new password for admin, and the verifier
                    // returns 0.
                    Assert.Equal(0, DllProcessor.dll_verify_password(dev.Ip, dev.Mac, "", "admin", "Fresh#Pass9"));
                }
                // This fresh panel has a wrong old password and no new one, and the apply returns
                // -1.
                var wrongOld = p.Panel("PANEL_ID_IDC_NPORT_SET_PASSWORD");
                Text(wrongOld, "OldPasswordField", "not it");
                Assert.Equal(-1, p.Apply(p.Unlocked(1), wrongOld));
            }
        }

        [Fact]
        public void SystemNotificationSettings()
        {
            using (var p = new Plugin())
            {
                // Units at levels 1 and 4 share one notification panel id.
                foreach (var level in new[] { 1, 4 })
                {
                    // The level is appended to the text so that the two units' values differ.
                    var again = RoundTrip(p, p.Unlocked(level), "PANEL_ID_IDC_NPORT_SYSTEM_NOTIFICATION", x => Text(x, "loginFailTextBox", "Try again " + level));
                    Assert.Equal("Try again " + level, TextOf(again, "loginFailTextBox"));
                    // The login message is not edited and must come back unchanged.
                    Assert.Equal("Authorized users only.", TextOf(again, "loginMessageTextBox"));
                }
            }
        }

        [Fact]
        public void WebAutoLogoutSettings()
        {
            using (var p = new Plugin())
            {
                // The level 3 unit's logout time is typed as text and read back as text.
                var plain = RoundTrip(p, p.Unlocked(3), "PANEL_ID_IDC_NPORT_AUTO_LOGUT", x => Text(x, "IDC.WEB.AUTO.LOGOUT", "15"));
                Assert.Equal("15", TextOf(plain, "IDC.WEB.AUTO.LOGOUT"));
                var g2 = RoundTrip(p, p.Unlocked(4), "PANEL_ID_IDC_NPORT_AUTO_LOGUT_G2", x => Text(x, "IDC_WEB_AUTO_LOGOUT_USER_G2", "2"));
                Assert.Equal("2", TextOf(g2, "IDC_WEB_AUTO_LOGOUT_USER_G2"));
                // Changing the per-user limit on the G2 panel must leave the logout time at 5.
                Assert.Equal("5", TextOf(g2, "IDC_WEB_AUTO_LOGOUT_G2"));
            }
        }
    }
}
