/*
 * Holds two web login panels for the security wizard. The first edits an auto-logout interval; the
 * second edits a user limit and a session time. Each BeforeExec tests whether the text is a number
 * before testing its range, so non-numeric and out-of-range input send different message strings
 * to Refuse. Each wizard default fills in only the time field.
 */
using mxstudio_interface.platform.Security;
using nportcmd.Global;
using nportcmd.Properties;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    /// <summary>Logs idle web console users out after an interval in minutes (0 turns it off).</summary>
    public class WebAutoLogoutSettingPanel : FieldPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        /// <summary>
        /// BeforeExec allows 0, but the wizard check raises the lower end to 1.
        /// </summary>
        private const int MinInterval = 0, MaxInterval = 1440;
        private const int WizardInterval = 5;

        private readonly TextBox intervalTextBox;

        public WebAutoLogoutSettingPanel() : base(Common.PANEL_ID_IDC_NPORT_AUTO_LOGUT, IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogout_Title)
        {
            intervalTextBox = AddText("IDC.WEB.AUTO.LOGOUT", IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogout_Interval, 4);
            validationMessageLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogout_Message;
        }

        public override bool BeforeExec()
        {
            int interval;
            // For example, "abc" is refused here as not numeric. "2000" passes this step and is
            // refused by the range check, and "0" is accepted.
            if (!int.TryParse(intervalTextBox.Text, out interval))
            {
                return Refuse(IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogout_Interval_Notnumberic, IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogout_MessageInterval);
            }
            if (!InRange(intervalTextBox, MinInterval, MaxInterval))
            {
                return Refuse(IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogout_Range, IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogout_MessageInterval);
            }
            return true;
        }

        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
            // Only the interval changes. The value 5 lies inside the wizard check's range of 1 to
            // 1440.
            intervalTextBox.Text = WizardInterval.ToString();
        }

        /// <summary>The wizard needs the auto logout on: an interval of at least one minute.</summary>
        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            // An interval of 0, which BeforeExec accepts, fails here.
            return InRange(intervalTextBox, 1, MaxInterval);
        }
    }

    /// <summary>Level 4: the most users logged in at once and the session time.</summary>
    public class WebAutoLogoutSettingPanel_G2 : FieldPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        /// <summary>
        /// The user limit runs from 1 to 4. The lowest session time, 5, is also the wizard default.
        /// </summary>
        private const int MinUsers = 1, MaxUsers = 4;
        private const int MinSessionTime = 5, MaxSessionTime = 1440;

        private readonly TextBox usersTextBox;
        private readonly TextBox sessionTimeTextBox;

        public WebAutoLogoutSettingPanel_G2() : base(Common.PANEL_ID_IDC_NPORT_AUTO_LOGUT_G2, IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogout_Title)
        {
            usersTextBox = AddText("IDC_WEB_AUTO_LOGOUT_USER_G2", IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogout_User, 1);
            sessionTimeTextBox = AddText("IDC_WEB_AUTO_LOGOUT_G2", IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogout_Session_Time, 4);
            validationMessageLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogout_Message;
        }

        public override bool BeforeExec()
        {
            // Only whether each parse succeeds matters here; the ranges are checked through
            // InRange on the boxes. The user count is checked fully before the session time, so a
            // bad user count hides any session time problem.
            int number;
            if (!int.TryParse(usersTextBox.Text, out number))
            {
                return Refuse(IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogout_User_Notnumberic, IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogoutG2_MessageUser);
            }
            if (!InRange(usersTextBox, MinUsers, MaxUsers))
            {
                return Refuse(IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogoutG2_User_Range, IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogoutG2_MessageUser);
            }
            if (!int.TryParse(sessionTimeTextBox.Text, out number))
            {
                return Refuse(IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogout_Interval_Notnumberic, IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogout_MessageInterval);
            }
            // For example, a session time of 4 parses but is refused here, while 5 and 1440 pass.
            if (!InRange(sessionTimeTextBox, MinSessionTime, MaxSessionTime))
            {
                return Refuse(IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogout_Session_Time_Range, IDCStrings.ui_Panel_Multiconfig_IDC_WebAutoLogout_MessageInterval);
            }
            return true;
        }

        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
            // The user count is left as loaded, so the wizard check can still fail on it, for
            // example with 0 users.
            sessionTimeTextBox.Text = MinSessionTime.ToString();
        }

        /// <summary>The wizard needs a valid user limit and session time.</summary>
        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            // && stops at the user count: an out-of-range count makes the result false without the
            // session time being checked.
            return InRange(usersTextBox, MinUsers, MaxUsers) && InRange(sessionTimeTextBox, MinSessionTime, MaxSessionTime);
        }
    }
}
