/*
 * Account lockout panels: the base panel adds an enable box and two two-character number fields
 * whose tag names end in a suffix the caller picks, and the level 4 panel adds a reset period on
 * fixed _G2 tags. One virtual ValidInput backs both BeforeExec and the wizard rule, so the level 4
 * override extends both checks at once.
 */
using mxstudio_interface.platform.Security;
using nportcmd.Global;
using nportcmd.Properties;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    /// <summary>Locks an account out for a while after too many failed logins.</summary>
    public class AccountLockoutPanel : FieldPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        /// <summary>
        /// Both ranges are inclusive and checked on the text as typed, so "10" passes while "0" or
        /// "11" fail; the two-character fields cannot hold more than "99".
        /// </summary>
        protected const int MinRetry = 1, MaxRetry = 10;
        protected const int MinLockoutTime = 1, MaxLockoutTime = 60;

        protected readonly CheckBox enableCheckBox;
        protected readonly TextBox retryTextBox;
        protected readonly TextBox lockoutTimeTextBox;

        public AccountLockoutPanel() : this(Common.PANEL_ID_IDC_NPORT_ACCOUNT_LOCKOUT_SETTING, "")
        {
        }

        /// <summary>
        /// An empty suffix gives the plain IDC.ACCOUNT.LOCKOUT tags, which the metadata table
        /// serves for levels 0, 1 and 3; "_G2" gives the level 4 tags.
        /// </summary>
        protected AccountLockoutPanel(string id, string tagSuffix) : base(id, IDCStrings.ui_Panel_Multiconfig_IDC_AccountLockout_Title)
        {
            enableCheckBox = AddCheck("IDC.ACCOUNT.LOCKOUT.ENABLE" + tagSuffix, IDCStrings.ui_Panel_Multiconfig_IDC_AccountLockout_Enable_Lockout);
            retryTextBox = AddText("IDC.ACCOUNT.LOCKOUT.RETRY.THRESHOLD" + tagSuffix, IDCStrings.ui_Panel_Multiconfig_IDC_AccountLockout_Retry_Threshold, 2);
            lockoutTimeTextBox = AddText("IDC.ACCOUNT.LOCKOUT.TIME" + tagSuffix, IDCStrings.ui_Panel_Multiconfig_IDC_AccountLockout_Lockouttime, 2);
            validationMessageLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_AccountLockout_Validation_Message;
        }

        /// <summary>The threshold and the lockout time are checked only while lockout is on.</summary>
        protected virtual bool ValidInput()
        {
            // With lockout off, any text in the two fields passes, even empty.
            return !enableCheckBox.Checked ||
                (InRange(retryTextBox, MinRetry, MaxRetry) && InRange(lockoutTimeTextBox, MinLockoutTime, MaxLockoutTime));
        }

        public override bool BeforeExec()
        {
            if (!ValidInput())
            {
                return Refuse(IDCStrings.ui_Panel_Multiconfig_IDC_AccountLockout_Invalid_Parameter, IDCStrings.ui_Panel_Multiconfig_IDC_AccountLockout_Invalid_Parameter_Title);
            }
            return true;
        }

        /// <summary>The wizard turns lockout on and keeps it on.</summary>
        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
            enableCheckBox.Checked = true;
            enableCheckBox.Enabled = false;
        }

        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            // The wizard default locks the box checked, so in the wizard only the two ranges
            // decide the result.
            return enableCheckBox.Checked && ValidInput();
        }
    }

    /// <summary>Level 4: the same lockout, plus a period after which failed logins are forgotten.</summary>
    public class AccountLockoutPanel_G2 : AccountLockoutPanel
    {
        private const int MinResetPeriod = 1, MaxResetPeriod = 60;

        private readonly CheckBox resetCheckBox;
        private readonly TextBox resetPeriodTextBox;

        public AccountLockoutPanel_G2() : base(Common.PANEL_ID_IDC_NPORT_ACCOUNT_LOCKOUT_SETTING_G2, "_G2")
        {
            // These tags take no suffix and are added after the base fields, so they come last in
            // the panel's tag order.
            resetCheckBox = AddCheck("IDC.RESET.PERIOD.ENABLE_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_En_Rst_Login_Fail_count);
            resetPeriodTextBox = AddText("IDC.RESET.PERIOD.TIME_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Reset_Period, 2);
        }

        protected override bool ValidInput()
        {
            // With lockout on, retry "5" and time "30", the panel passes with reset off whatever
            // the period says, but fails with reset on and period "0".
            return base.ValidInput() && (!resetCheckBox.Checked || InRange(resetPeriodTextBox, MinResetPeriod, MaxResetPeriod));
        }
    }
}
