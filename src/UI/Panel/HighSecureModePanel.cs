/*
 * Offers one check box for the unit's high secure mode and joins the security wizard. BeforeExec
 * accepts the box either way. In the wizard, the default sets the box and locks it, and the wizard
 * check passes only while the box is set.
 */
using mxstudio_interface.platform.Security;
using nportcmd.Global;
using nportcmd.Properties;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    /// <summary>Turns the unit's high secure mode (encrypted consoles only) on or off.</summary>
    public class HighSecureModePanel : FieldPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        private readonly CheckBox highSecureCheckBox;

        public HighSecureModePanel() : base(Common.PANEL_ID_IDC_NPORT_HIGH_SECURE_MODE, IDCStrings.ui_Panel_Multiconfig_IDC_HighSecureMode_Title)
        {
            highSecureCheckBox = AddCheck("IDC.HIGH.SECURE.MODE", IDCStrings.ui_Panel_Multiconfig_IDC_HighSecureMode);
            validationMessageLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_HighSecureMode_Validation_Message;
        }

        public override bool BeforeExec()
        {
            return true;
        }

        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
            highSecureCheckBox.Checked = true;
            // The box is disabled after being set so that the wizard's required value cannot be
            // cleared by hand. The profile argument is not read.
            highSecureCheckBox.Enabled = false;
        }

        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            return highSecureCheckBox.Checked;
        }
    }
}
