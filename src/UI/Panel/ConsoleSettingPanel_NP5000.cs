/*
 * Console and service panels, one per unit family: level 2 with HTTP and Telnet, level 1 with
 * HTTP, HTTPS and Telnet, and level 4 with web, serial, SNMP, search service and WINS. Each adds
 * its boxes in a fixed order. For the security wizard, each locks some services off and checks
 * that same state in its wizard rule. The level 1 and level 4 panels also refuse, in BeforeExec, a
 * choice that closes every console they count.
 */
using mxstudio_interface.platform.Security;
using nportcmd.Global;
using nportcmd.Properties;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    /// <summary>
    /// The consoles of level 2 units: HTTP and Telnet. Their tags come first and in this order,
    /// because NPortCmd.ActiveConfiguration places them by position.
    /// </summary>
    public class ConsoleSettingPanel_NP5000 : FieldPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        private readonly CheckBox enableHttpCheckBox;
        private readonly CheckBox enableTelnetCheckBox;

        public ConsoleSettingPanel_NP5000() : base(Common.PANEL_ID_IDC_NPORT_SECURITY_CONSOLE_NP5000, IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_Title)
        {
            enableHttpCheckBox = AddCheck("IDC_SECURITYCONSOLE_HTTP_NP5000", IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_EnableHttp_NP5000);
            enableTelnetCheckBox = AddCheck("IDC_SECURITYCONSOLE_TELNET_NP5000", IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_EnableTelnet);
            validationMessageLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_Security_Warning;
        }

        public override bool BeforeExec()
        {
            // Both boxes off is accepted here, unlike the other two panels, so a save may close
            // both consoles.
            return true;
        }

        /// <summary>Both consoles are unencrypted, so the wizard closes both and keeps them closed.</summary>
        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
            TurnOffAndLock(enableHttpCheckBox, enableTelnetCheckBox);
        }

        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            return !enableHttpCheckBox.Checked && !enableTelnetCheckBox.Checked;
        }
    }

    /// <summary>
    /// The consoles of level 1 units: HTTP, HTTPS and Telnet, first and in this order. At least
    /// one must stay open.
    /// </summary>
    public class ConsoleSettingPanel_NP5000A : FieldPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        private readonly CheckBox enableHttpCheckBox;
        private readonly CheckBox enableHttpsCheckBox;
        private readonly CheckBox enableTelnetCheckBox;

        public ConsoleSettingPanel_NP5000A() : base(Common.PANEL_ID_IDC_NPORT_SECURITY_CONSOLE_NP5000A, IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_Title)
        {
            enableHttpCheckBox = AddCheck("IDC_SECURITYCONSOLE_HTTP_NP5000A", IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_EnableHttp_NP5000);
            enableHttpsCheckBox = AddCheck("IDC_SECURITYCONSOLE_HTTPS_NP5000A", IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_EnableHttps);
            enableTelnetCheckBox = AddCheck("IDC_SECURITYCONSOLE_TELNET_NP5000A", IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_EnableTelnet);
            validationMessageLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_Security_Warning;
        }

        public override bool BeforeExec()
        {
            // All three off shows the warning and returns false; HTTPS alone, or any single
            // console, passes.
            if (!enableHttpCheckBox.Checked && !enableHttpsCheckBox.Checked && !enableTelnetCheckBox.Checked)
            {
                return Refuse(IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_Validation_Message, IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_Invalid_Title);
            }
            return true;
        }

        /// <summary>The wizard keeps HTTPS open and closes the unencrypted HTTP and Telnet.</summary>
        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
            TurnOffAndLock(enableHttpCheckBox, enableTelnetCheckBox);
            // HTTPS is locked on alongside HTTP and Telnet locked off, so in the wizard the
            // BeforeExec rule always holds.
            enableHttpsCheckBox.Checked = true;
            enableHttpsCheckBox.Enabled = false;
        }

        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            // This passes only on exactly the wizard default: HTTPS on, HTTP and Telnet off.
            return enableHttpsCheckBox.Checked && !enableHttpCheckBox.Checked && !enableTelnetCheckBox.Checked;
        }
    }

    /// <summary>The services of level 4 units; the web or the serial console must stay open.</summary>
    public class ConsoleSettingPanel_G2 : FieldPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        private readonly CheckBox webConsoleCheckBox;
        private readonly CheckBox serialConsoleCheckBox;
        private readonly CheckBox searchServiceCheckBox;
        private readonly CheckBox winsCheckBox;

        public ConsoleSettingPanel_G2() : base(Common.PANEL_ID_IDC_NPORT_SECURITY_CONSOLE_G2, IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_Title)
        {
            webConsoleCheckBox = AddCheck("IDC_SECURITYCONSOLE_HTTPS_G2", IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_WebConsoleEnableG2);
            serialConsoleCheckBox = AddCheck("IDC_SECURITYCONSOLE_SERIAL_G2", IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_SerialConsoleEnableG2);
            // The SNMP box keeps no field because neither the wizard default nor any rule reads
            // it; its tag and value still go out with the panel's data.
            AddCheck("IDC_SECURITYCONSOLE_SNMP_G2", IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_SNMPEnableG2);
            searchServiceCheckBox = AddCheck("IDC_SECURITYCONSOLE_SELMERIA_SERVICE_G2", IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_SelmeriaServiceEnableG2);
            winsCheckBox = AddCheck("IDC_SECURITYCONSOLE_WINS_G2", IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_WinsEnableG2);
            validationMessageLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_Security_Warning;
        }

        public override bool BeforeExec()
        {
            // Only the web and serial consoles count: SNMP, search service and WINS left on alone
            // are still refused.
            if (!webConsoleCheckBox.Checked && !serialConsoleCheckBox.Checked)
            {
                return Refuse(IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_Validation_Message, IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_Invalid_Title);
            }
            return true;
        }

        /// <summary>The wizard closes the unauthenticated search and WINS services.</summary>
        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
            TurnOffAndLock(searchServiceCheckBox, winsCheckBox);
        }

        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            // The wizard default does not touch the web and serial boxes, so a panel loaded with
            // both off fails here even after the default is applied.
            return !searchServiceCheckBox.Checked && !winsCheckBox.Checked && (webConsoleCheckBox.Checked || serialConsoleCheckBox.Checked);
        }
    }
}
