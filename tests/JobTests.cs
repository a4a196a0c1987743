/*
 * The handler's jobs outside the settings panels are run against the units of a Plugin fixture:
 * discovery, unlocking, info and network queries, configuration transfer, firmware upgrade, panel
 * offering, reboot and factory default, deferred restarts, the security wizard, and the device
 * table. Units are reached by level number, either as discovered with p.Found or after unlocking
 * with p.Unlocked. Results are read back through handler calls or through p.Value, which reads a
 * stored setting by its metadata key. Several tests first edit a unit's file under p.Units to set
 * up a state. DllProcessorProbe writes one setting through DllProcessor without using a panel.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using mxstudio_interface.platform.cmd;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.Security;
using nportcmd.Cmd;
using Xunit;

namespace nportcmd.Tests
{
    /// <summary>The plug-in's jobs, through NPortCmd as the host stand-in joins it.</summary>
    public class JobTests
    {
        [Fact]
        public void DiscoveryReportsEachUnitOnceWithItsDetails()
        {
            using (var p = new Plugin())
            {
                // Search runs inside Ui.Dismissing, and the strings it returns must include the
                // search's return-code line.
                var boxes = Ui.Dismissing(() => Assert.Equal(0, p.Handler.Search(1000)));
                Assert.Contains(boxes, b => b.Contains("dll_search_device ret = 0"));
                Assert.Equal(new[] { "127.0.0.10", "127.0.0.11", "127.0.0.12", "127.0.0.13", "127.0.0.14" }, p.Broadcast.Select(d => d.Ip).OrderBy(ip => ip));
                var level0 = p.Found(0);
                Assert.Equal("Serial Server S6", level0.Model);
                Assert.Equal("unit-level0", level0.SysName);
                Assert.Equal("Lab rack 0", level0.SysLocation);
                Assert.Equal("Lab rack 2", p.Found(2).SysLocation);
                // Before it is unlocked, the level 0 unit reports LockStatus.NP6000.
                Assert.Equal(LockStatus.NP6000, level0.GetLockStatus());

                // A second broadcast search must not add the units again, so the count stays at 5.
                Ui.Dismissing(() => p.Handler.Search(1000));
                Assert.Equal(5, p.Broadcast.Count);

                // Reset empties the table before the unicast searches.
                p.Handler.Reset();
                // Unicast search accepts an address list or a range with a start and an end; both
                // return 0.
                Assert.Equal(0, p.Handler.SearchUnicast(new[] { "127.0.0.11", "127.0.0.14" }, 1, 1000));
                Assert.Equal(new[] { "127.0.0.11", "127.0.0.14" }, p.Unicast.Select(d => d.Ip).OrderBy(ip => ip));
                Assert.Equal(0, p.Handler.SearchUnicast("127.0.0.12", "127.0.0.13", 1, 1000));
                // Unicast keeps earlier results, so the range search's two units follow the first
                // two, and Skip(2) checks only them.
                Assert.Equal(new[] { "127.0.0.12", "127.0.0.13" }, p.Unicast.Skip(2).Select(d => d.Ip).OrderBy(ip => ip));

                // A reply without the lock flag and the security level leaves both unknown.
                var bare = new nportcmd.Device.SelmeriaIDCDevice();
                // Parsing succeeds with only a mac element present.
                Assert.True(bare.parseByteArray(System.Text.Encoding.ASCII.GetBytes("<device><mac>02:00:00:00:00:20</mac></device>")));
                Assert.Equal(-1, bare.SecurityLvl);
                Assert.Equal(LockStatus.Unlocked, bare.LockStatus);
            }
        }

        [Fact]
        public void SearchRefusesATimeoutOutside500To60000()
        {
            using (var p = new Plugin())
            {
                // 499 and 60001 are each one step outside the accepted range.
                foreach (int timeout in new[] { 499, 60001 })
                {
                    int list = 0, range = 0;
                    var boxes = Ui.Dismissing(() =>
                    {
                        list = p.Handler.SearchUnicast(new[] { "127.0.0.11" }, 1, timeout);
                        range = p.Handler.SearchUnicast("127.0.0.10", "127.0.0.14", 1, timeout);
                    });
                    Assert.Equal(-1, list);
                    Assert.Equal(-1, range);
                    // Both forms are refused, and each raises a message naming the range, so each
                    // timeout produces two.
                    Assert.Equal(2, boxes.Count(b => b.Contains("500-60000")));
                }
                // The refused searches add no units.
                Assert.Empty(p.Unicast);
                // 500 is accepted, so the lower bound is inclusive.
                Assert.Equal(0, p.Handler.SearchUnicast(new[] { "127.0.0.11" }, 1, 500));
                Assert.Single(p.Unicast);
            }
        }

        [Fact]
        public void UnlockChecksThePasswordPerLevelAndRefreshesMaskedDetails()
        {
            using (var p = new Plugin())
            {
                var level4 = p.Found(4);
                // Until it is unlocked, the level 4 unit shows its name as asterisks.
                Assert.Equal("**********", level4.SysName);
                // An empty password and another unit's password are both refused, and the lock
                // status stays as it was.
                Assert.False(level4.Unlock("admin", ""));
                Assert.False(level4.Unlock("admin", "Unit0pass"));
                Assert.Equal(LockStatus.NP6000, level4.GetLockStatus());
                // Unlocking with the right password replaces the masked name, serial and firmware
                // with the unit's real values.
                Assert.True(level4.Unlock("admin", "Unit4#Pass"));
                Assert.Equal(LockStatus.Unlock, level4.GetLockStatus());
                Assert.Equal("unit-level4", level4.SysName);
                Assert.Equal("SN00042026", level4.Serial);
                Assert.Equal("1.2.0", level4.FirmwareVersion);

                // The level 2 unit unlocks with an empty password; the level 1 unit does not.
                Assert.True(p.Found(2).Unlock("admin", ""));
                Assert.False(p.Found(1).Unlock("admin", ""));
                // The right password with another user name is refused.
                Assert.False(p.Found(0).Unlock("guest", "Unit0pass"));
                // Levels 0 and 3 must unlock through the fixture as well.
                foreach (int level in new[] { 0, 3 })
                    p.Unlocked(level);

                // A masked unit whose password was emptied unlocks, though the info query, sent
                // with no login, fails: its details stay masked, not another unit's.
                File.WriteAllText(p.Units.File(1), File.ReadAllText(p.Units.File(1)).Replace("\npassword=Unit1pass", "\npassword="));
                Assert.True(p.Found(1).Unlock("admin", ""));
                Assert.Equal("**********", p.Found(1).SysName);
            }
        }

        [Fact]
        public void GetInfoReportsTheUnitAndNothingForAnUnknownOne()
        {
            using (var p = new Plugin())
            {
                var dev = p.Unlocked(3);
                // The info string joins model, system name, location, serial and firmware with
                // colons.
                Assert.Equal("Serial Server S6:unit-level3:Lab rack 3:SN00032026:1.2.0", p.Handler.GetInfo(dev, 1000));
                // A mac the handler has no entry for gives null.
                Assert.Null(p.Handler.GetInfo(new MXstudioDevice { Mac = "02:00:00:00:00:99", Ip = "127.0.0.99" }, 1000));
            }
        }

        [Fact]
        public void NetworkSettingsReadBackAfterAChange()
        {
            using (var p = new Plugin())
            {
                var dev = p.Unlocked(1);
                // The settings are read from the unit, changed in place, written, and read again.
                var setting = p.Handler.RetrieveNetworkSetting(dev);
                Assert.Equal("127.0.0.11", setting.IPAddress);
                Assert.Equal("255.255.255.0", setting.Netmask);
                setting.DNS2 = "127.0.0.54";
                setting.AutoIPFlag = 1;
                Assert.Equal(1, p.Handler.ModifyNetwork(dev, setting, 1000));
                var again = p.Handler.RetrieveNetworkSetting(dev);
                Assert.Equal("127.0.0.54", again.DNS2);
                Assert.Equal(1, again.AutoIPFlag);
                // The same object with a malformed address is refused with -1.
                setting.IPAddress = "not an address";
                Assert.Equal(-1, p.Handler.ModifyNetwork(dev, setting, 1000));
            }
        }

        [Fact]
        public void ConfigurationExportImportAndCopy()
        {
            using (var p = new Plugin())
            {
                var dev = p.Unlocked(1);
                // The export file is written into the fixture's folder.
                string file = Path.Combine(p.Units.Folder, "level1.cfg");
                Assert.Equal(CommandExecStatus.Modify_Success, p.Handler.ConfigExport(dev, file, 1000));
                // The unit's file is edited directly, so that the import has a change to undo.
                File.WriteAllText(p.Units.File(1), File.ReadAllText(p.Units.File(1)).Replace("notify.login=Authorized users only.", "notify.login=changed"));
                Assert.Equal("changed", p.Value(dev, "IDC.SYSTEM.NOTIFICATION.LOGIN.MESSAGE"));
                // Importing the exported file brings back the message that was in place at export
                // time.
                Assert.Equal(CommandExecStatus.Modify_Success, p.Handler.ConfigImport(dev, file, 1000));
                Assert.Equal("Authorized users only.", p.Value(dev, "IDC.SYSTEM.NOTIFICATION.LOGIN.MESSAGE"));
                // A configuration file of another model is refused.
                Assert.Equal(CommandExecStatus.Modify_Fail, p.Handler.ConfigImport(p.Unlocked(4), file, 1000));

                var source = p.Unlocked(0);
                var target = p.Unlocked(3);
                // The probe first writes the source unit's message, and the copy must then carry
                // it to the target.
                Assert.Equal(1, new DllProcessorProbe().SetNotification(source, "copied text"));
                string targetFile;
                // The copy steps run in order: BeforeCopy gives the file to import into the
                // target, ConfigImport loads it, and AfterCopy finishes.
                Assert.Equal(CopyResult.Success, p.Handler.BeforeCopy(out targetFile, source, target.Ip, Path.Combine(p.Units.Folder, "copy.cfg")));
                Assert.Equal(CommandExecStatus.Modify_Success, p.Handler.ConfigImport(target, targetFile, 1000));
                Assert.Equal(CopyResult.Success, p.Handler.AfterCopy(source, target.Ip));
                Assert.Equal("copied text", p.Value(target, "IDC.SYSTEM.NOTIFICATION.LOGIN.MESSAGE"));
                // A target address with no unit fails BeforeCopy, and importing the file path it
                // outputs also fails.
                Assert.Equal(CopyResult.Fail, p.Handler.BeforeCopy(out targetFile, source, "127.0.0.99", Path.Combine(p.Units.Folder, "copy.cfg")));
                Assert.Equal(CommandExecStatus.Modify_Fail, p.Handler.ConfigImport(target, targetFile, 1000));
            }
        }

        [Fact]
        public void FirmwareUpgradeReportsProgressAndItsResult()
        {
            using (var p = new Plugin())
            {
                var dev = p.Unlocked(1);
                string image = Path.Combine(p.Units.Folder, "fw.img");
                // The image is key=value text naming the model it is for and the firmware version
                // it installs.
                File.WriteAllText(image, "model=Serial Server S5A (level 1)\nfirm_version=1.3.0\n");
                Assert.Equal(1, p.Handler.FirmwareUpgrade(dev, image, 1000));
                // The fixture records three progress reports; the first field turns 1 only in the
                // last one.
                Assert.Equal(new[] { "0:0", "0:50", "1:100" }, p.Firmware);
                // After the upgrade, info shows the firmware version from the image.
                Assert.Equal("Serial Server S5A (level 1):unit-level1:Lab rack 1:SN00012026:1.3.0", p.Handler.GetInfo(dev, 1000));

                File.WriteAllText(image, "model=Serial Server S6\nfirm_version=9.9\n");
                // An image for another model is refused with -1.
                Assert.Equal(-1, p.Handler.FirmwareUpgrade(dev, image, 1000));
                File.Delete(p.Units.File(1));
                // Once the unit's file is deleted, the upgrade returns -2, a different code from a
                // wrong image.
                Assert.Equal(-2, p.Handler.FirmwareUpgrade(dev, image, 1000));
                // A mac the handler does not know gives -1.
                Assert.Equal(-1, p.Handler.FirmwareUpgrade(new MXstudioDevice { Mac = "02:00:00:00:00:99" }, image, 1000));
            }
        }

        [Fact]
        public void PanelCatalogueOffersEachPanelAtItsLevels()
        {
            using (var p = new Plugin())
            {
                var panels = p.Handler.GetSettingPanels();
                Assert.NotNull(panels);
                // The catalogue holds 27 distinct panel ids.
                Assert.Equal(27, panels.Select(x => x.Id).Distinct().Count());
                // Discovery runs before Offered calls p.Found.
                p.Search();
                // Offered keeps the ids of the panels the handler supports for the unit at that
                // level, each checked with its own metadata definitions.
                string[] Offered(int level) => panels.Where(x => p.Handler.IsSettingPanelSupported(x.Id, p.Found(level), x.GetMetadataDefinitions())).Select(x => x.Id).ToArray();
                var level4 = Offered(4);
                Assert.Contains("PANEL_ID_IDC_NPORT_SNMP_G2", level4);
                // The level 4 unit is offered the G2 SNMP panel and not the plain one.
                Assert.DoesNotContain("PANEL_ID_IDC_NPORT_SNMP", level4);
                var level2 = Offered(2);
                Assert.Contains("PANEL_ID_IDC_NPORT_SECURITY_CONSOLE_5000", level2);
                Assert.DoesNotContain("PANEL_ID_IDC_NPORT_SYSTEM", level2);
                // The password panel is offered at each of the levels 0 to 4.
                for (int level = 0; level < 5; level++)
                    Assert.Contains("PANEL_ID_IDC_NPORT_SET_PASSWORD", Offered(level));
                // An unknown mac with null metadata is refused.
                Assert.False(p.Handler.IsSettingPanelSupported("PANEL_ID_IDC_NPORT_SYSTEM", new MXstudioDevice { Mac = "02:00:00:00:00:99" }, null));
                // The reboot dialog is supported when its metadata names the reboot.
                Assert.True(p.Handler.IsSettingPanelSupported("DIALOG.COMMON.REBOOT", p.Found(0), new[] { new MXstudioMetadata("COMMON.REBOOTDEVICE", "") }));
            }
        }

        [Fact]
        public void RebootAndFactoryDefault()
        {
            using (var p = new Plugin())
            {
                var dev = p.Unlocked(1);
                // A reboot returns 1 and adds one restart to the level 1 unit.
                Assert.Equal(1, p.Handler.ActiveConfiguration("DIALOG.COMMON.REBOOT", dev, new List<MXstudioMetadata>(), null));
                Assert.Equal(1, p.Restarts(1));

                // A changed setting and a changed password go back to the factory's.
                Assert.Equal(1, p.Handler.ActiveConfiguration("PANEL_ID_IDC_NPORT_SNMP_NP5000A", dev, new List<MXstudioMetadata> { new MXstudioMetadata("IDC_SNMP_VERSION2_NP5000A", "v2", 0) }, null));
                Assert.Equal("Disable", p.Value(dev, "IDC_SNMP_VERSION2_NP5000A"));
                var password = p.Panel("PANEL_ID_IDC_NPORT_SET_PASSWORD");
                Ui.Text(password, "OldPasswordField", "Unit1pass");
                Ui.Text(password, "NewPasswordField", "Nova2027x");
                Ui.Text(password, "RetypePasswordField", "Nova2027x");
                Assert.Equal(1, p.Apply(dev, password));
                Assert.Equal(1, p.Handler.ActiveConfiguration("DIALOG.COMMON.FACTORYDEFAULT", dev, new List<MXstudioMetadata>(), null));
                // The restart count of 3 comes from the reboot, the password change and the
                // factory default, one restart each.
                Assert.Equal(3, p.Restarts(1));
                // After the reset, the changed password no longer unlocks the unit.
                Assert.False(dev.Unlock("admin", "Nova2027x"));
                // Unlocking again with the factory password works, and version 2 reads Enable once
                // more.
                Assert.Equal("Enable", p.Value(p.Unlocked(1), "IDC_SNMP_VERSION2_NP5000A"));

                // Level 0 units are reset over SNMP, then restarted.
                var level0 = p.Unlocked(0);
                // In this constructor the value is the third argument.
                var sysname = new List<MXstudioMetadata> { new MXstudioMetadata("IDC_NPORT_SYSTEM_SYSNAME", "", "temp-name") };
                Assert.Equal(1, p.Handler.ActiveConfiguration("PANEL_ID_IDC_NPORT_SYSTEM", level0, sysname, null));
                Assert.Equal("temp-name", p.Value(level0, "IDC_NPORT_SYSTEM_SYSNAME"));
                // The changed name also shows in the info string.
                Assert.Contains(":temp-name:", p.Handler.GetInfo(level0, 1000));
                Assert.Equal(1, p.Handler.ActiveConfiguration("DIALOG.COMMON.FACTORYDEFAULT", level0, new List<MXstudioMetadata> { new MXstudioMetadata("COMMON.FACTORYDEFAULT", "", 1) }, null));
                // The name goes back to unit-level0, and the unit restarts once.
                Assert.Equal("unit-level0", p.Value(level0, "IDC_NPORT_SYSTEM_SYSNAME"));
                Assert.Equal(1, p.Restarts(0));
            }
        }

        [Fact]
        public void ChangedUnitsRestartOnceWhenTheRunFinishes()
        {
            using (var p = new Plugin())
            {
                var level0 = p.Unlocked(0);
                var level1 = p.Unlocked(1);
                var level4 = p.Unlocked(4);
                var notification = new List<MXstudioMetadata> { new MXstudioMetadata("IDC.SYSTEM.NOTIFICATION.LOGIN.MESSAGE", "", "hello") };
                // The level 1 unit is listed twice, so a repeated change is applied twice.
                foreach (var dev in new[] { level0, level1, level1, level4 })
                    Assert.Equal(1, p.Handler.ActiveConfiguration("PANEL_ID_IDC_NPORT_SYSTEM_NOTIFICATION", dev, notification, null));
                // No restart happens while the run is still in progress.
                Assert.Equal(0, p.Restarts(1));
                p.Handler.OnMultipleSettingFinished();
                // Levels 0 and 1 restart once each, even though level 1 was changed twice; the
                // level 4 unit does not restart.
                Assert.Equal(new[] { 1, 1, 0 }, new[] { p.Restarts(0), p.Restarts(1), p.Restarts(4) });
                // A second finish call adds no restart, so the set of changed units is emptied
                // after the first.
                p.Handler.OnMultipleSettingFinished();
                Assert.Equal(1, p.Restarts(1));
            }
        }

        [Fact]
        public void SecurityWizardOffersTheSelectionsItemsProfilesAndPanels()
        {
            using (var p = new Plugin())
            {
                p.Search();
                var wizard = p.Handler.GetSecurityWizardInterface();
                var selection = new List<MXstudioDevice> { p.Found(0), p.Found(3) };
                // The selection holds the level 0 and level 3 units.
                Assert.True(wizard.AreDevicesSupportingSecurityWizard(selection));
                var items = wizard.GetAllSecurityItems(selection).Select(i => i.GetTag()).ToList();
                Assert.Contains("SECURITY.ITEM.IDC.HIGH.SECURE", items);
                // The accessible-IP item is not offered for this selection.
                Assert.DoesNotContain("SECURITY.ITEM.IDC.ACCESSIBLEIP", items);
                // Each item offered must have a panel.
                Assert.All(wizard.GetAllSecurityItems(selection), i => Assert.NotNull(wizard.GetSecurityPanel(i)));
                // This selection gets three profiles, in this order.
                Assert.Equal(new[] { "SECURITY.PROFILE.BASELINE", "SECURITY.PROFILE.LEVEL1", "SECURITY.PROFILE.LEVEL2" },
                    wizard.GetAllSecurityProfiles(selection).Select(x => x.GetTag()));

                var mixed = new List<MXstudioDevice> { p.Found(2), p.Found(4) };
                // With the level 2 and level 4 units selected together, only the baseline profile
                // is offered, and there are no items.
                Assert.Equal(new[] { "SECURITY.PROFILE.BASELINE" }, wizard.GetAllSecurityProfiles(mixed).Select(x => x.GetTag()));
                Assert.Empty(wizard.GetAllSecurityItems(mixed));

                var g2 = new List<MXstudioDevice> { p.Found(4) };
                // The last profile offered for the level 4 unit alone is taken.
                var level2 = wizard.GetAllSecurityProfiles(g2).Last();
                var panel = (MXstudioSecurityWizardSettingPanelInterface)wizard.GetSecurityPanel(new SecurityItem("SECURITY.ITEM.IDC.PASSWORDPOLICY.G2", ""));
                panel.SetUiSecurityWizardDefault(level2);
                // After the profile's defaults are set, the G2 password policy panel must pass
                // validation for that same profile.
                Assert.True(panel.ValidatePanelSettingForSecurityWizard(level2));

                // The host applies each item's panel, as the profile's defaults set it, to the selection.
                var unit = p.Unlocked(4);
                // The logout time is set to 44 in the unit's file, so that the wizard's apply has
                // something to change.
                File.WriteAllText(p.Units.File(4), File.ReadAllText(p.Units.File(4)).Replace("web.autologout=5", "web.autologout=44"));
                Ui.Dismissing(() =>
                {
                    foreach (var item in wizard.GetAllSecurityItems(g2))
                    {
                        var itemPanel = wizard.GetSecurityPanel(item);
                        var wizardPanel = (MXstudioSecurityWizardSettingPanelInterface)itemPanel;
                        itemPanel.OnLoadSettings(unit);
                        wizardPanel.SetUiSecurityWizardDefault(level2);
                        // Only panels that pass validation are applied.
                        if (wizardPanel.ValidatePanelSettingForSecurityWizard(level2))
                            Assert.Equal(1, p.Handler.ActiveConfiguration(itemPanel.Id, unit, itemPanel.GetConfigurationData(), null));
                    }
                });
                // The wizard is finished before the run, so the changes are in place when the run
                // ends.
                wizard.FinishSecurityWizard(g2);
                p.Handler.OnMultipleSettingFinished();
                // The profile's defaults bring the logout time back to 5 and enable account
                // lockout.
                Assert.Equal("5", p.Value(unit, "IDC_WEB_AUTO_LOGOUT_G2"));
                Assert.Equal("Enable", p.Value(unit, "IDC.ACCOUNT.LOCKOUT.ENABLE_G2"));
            }
        }

        [Fact]
        public void UnitTableResetDeleteAndRestore()
        {
            using (var p = new Plugin())
            {
                var dev = p.Unlocked(1);
                Assert.NotNull(p.Handler.GetInfo(dev, 1000));
                // The table is saved before Reset, so it can be restored.
                p.Handler.SavePreviousHashTable(dev);
                p.Handler.Reset();
                // After Reset the unit is unknown: info is null and the level is -1.
                Assert.Null(p.Handler.GetInfo(dev, 1000));
                Assert.Equal(-1, NPortCmd.getDeviceSecurityLvl(dev.Mac));
                p.Handler.LoadPreviousDevTable();
                // Loading the saved table brings back the unit's level of 1.
                Assert.Equal(1, NPortCmd.getDeviceSecurityLvl(dev.Mac));
                // Deleting by mac returns 1, after which no setting of the unit can be read.
                Assert.Equal(1, p.Handler.DeleteDeviceByMac(dev.Mac));
                Assert.Null(p.Value(dev, "IDC.WEB.AUTO.LOGOUT"));
            }
        }

        [Fact]
        public void HostQueries()
        {
            using (var p = new Plugin())
            {
                var dev = p.Found(4);
                Assert.Equal("Serial Device Server", p.Handler.GetSupportedDeviceTypeName());
                // The SSH and Telnet CLI types each map to their own port metadata key.
                Assert.Equal("IDC.MANAGEMENTINTERFACE.SSH.PORT", p.Handler.GetCliPortMetadata(dev, mxstudio_interface.cli.CliType.SSHLegacy));
                Assert.Equal("IDC.MANAGEMENTINTERFACE.TELNET.PORT", p.Handler.GetCliPortMetadata(dev, mxstudio_interface.cli.CliType.TelnetPlus));
                Assert.Equal(2, p.Handler.GetConnectivityProtocols(dev).Count);
                Assert.Equal(new[] { "Network" }, p.Handler.GetHorizontalTabPageTitle());
                // HTTPS is reported for a unit and refused for null.
                Assert.True(p.Handler.SupportHttps(dev) && !p.Handler.SupportHttps(null));
                Assert.Empty(p.Handler.GetMenuItems());
                // The level 4 and level 0 units carry different Userdata strings.
                Assert.Equal("3", dev.Userdata);
                Assert.Equal("7", p.Found(0).Userdata);
            }
        }

        [Fact]
        public void LockedOrUnknownUnitsAreRefused()
        {
            using (var p = new Plugin())
            {
                // A found unit that has not been unlocked is refused even with the right
                // credentials set on it, and nothing is stored.
                var locked = p.Found(1);
                locked.Username = "admin";
                locked.Password = "Unit1pass";
                var entry = new List<MXstudioMetadata> { new MXstudioMetadata("IDC.WEB.AUTO.LOGOUT", "", "9") };
                Assert.Equal(-1, p.Handler.ActiveConfiguration("PANEL_ID_IDC_NPORT_AUTO_LOGUT", locked, entry, null));
                Assert.Null(p.Value(locked, "IDC.WEB.AUTO.LOGOUT"));
                // An unknown unit is refused by each job: apply, password check, export and
                // network change.
                var unknown = new MXstudioDevice { Mac = "02:00:00:00:00:99", Ip = "127.0.0.99", Username = "admin", Password = "x" };
                Assert.Equal(-1, p.Handler.ActiveConfiguration("PANEL_ID_IDC_NPORT_AUTO_LOGUT", unknown, entry, null));
                Assert.Null(p.Value(unknown, "IDC.WEB.AUTO.LOGOUT"));
                Assert.False(p.Handler.VerifyPassword(unknown, "admin", "x", 1000));
                Assert.Equal(CommandExecStatus.Modify_Fail, p.Handler.ConfigExport(unknown, "x.cfg", 1000));
                Assert.Equal(-1, p.Handler.ModifyNetwork(unknown, new MXstudioNetworkSetting(), 1000));

                // Once unlocked, a wrong password still fails at the unit.
                var dev = p.Unlocked(1);
                // The device stays unlocked, but its password is changed to a wrong one, so the
                // unit rejects the write.
                dev.Password = "wrong";
                Assert.Equal(-1, p.Handler.ActiveConfiguration("PANEL_ID_IDC_NPORT_AUTO_LOGUT", dev, entry, null));
                Assert.Null(p.Value(dev, "IDC.WEB.AUTO.LOGOUT"));
            }
        }
    }

    /// <summary>Writes one setting straight through DllProcessor, to prepare a unit.</summary>
    internal sealed class DllProcessorProbe
    {
        /// <summary>
        /// The setting goes straight to setLoginNotification and its result is returned; the copy
        /// test expects 1.
        /// </summary>
        public int SetNotification(MXstudioDevice dev, string text)
        {
            return new nportcmd.Cmd.Process.DllProcessor().setLoginNotification(dev, new List<MXstudioMetadata> { new MXstudioMetadata("IDC.SYSTEM.NOTIFICATION.LOGIN.MESSAGE", "", text) });
        }
    }
}
