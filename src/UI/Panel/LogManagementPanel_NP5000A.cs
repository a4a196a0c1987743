/*
 * Shows four check boxes, one for each kind of local log, and joins the security wizard.
 * BeforeExec accepts any combination. The wizard check needs all four boxes set. The wizard
 * default changes nothing, so the result rests on the values already in the boxes.
 */
using mxstudio_interface.platform.Security;
using nportcmd.Global;
using nportcmd.Properties;
using System.Linq;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    /// <summary>The local logs of level 1 units: system, network, configuration and operation mode.</summary>
    public class LogManagementPanel_NP5000A : FieldPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        private readonly CheckBox[] localLogCheckBoxes;

        public LogManagementPanel_NP5000A() : base(Common.PANEL_ID_IDC_NPORT_LOG_MANAGEMENT_NP5000A, IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_Title)
        {
            // The array holds the four boxes together for the wizard check. Their order has no
            // effect there, because All looks at each one.
            localLogCheckBoxes = new[]
            {
                AddCheck("IDC_SYSTEM_LOG_LOCAL_NP5000A", IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_SysLog),
                AddCheck("IDC_NETWORK_LOG_LOCAL_NP5000A", IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_NetworkLog),
                AddCheck("IDC_CONFIG_LOG_LOCAL_NP5000A", IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_ConfigLog),
                AddCheck("IDC_OPMODE_LOG_LOCAL_NP5000A", IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_OpModeLog),
            };
            validationMessageLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_SecureWarning;
        }

        public override bool BeforeExec()
        {
            return true;
        }

        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
        }

        /// <summary>As for the remote-capable units, every log type must be kept; here only locally.</summary>
        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            // With three boxes set and one clear, All returns false; with all four set, it returns
            // true.
            return localLogCheckBoxes.All(box => box.Checked);
        }
    }
}
