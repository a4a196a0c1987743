using mxstudio_interface.platform.Configure.Panel;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.Security;
using mxstudio_interface.platform.utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    public partial class SystemNotificationPanel : MXstudioSettingPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        /// <summary>
        /// Upper bound in characters for each notification message; used for clipping, the counters
        /// and the BeforeExec check.
        /// </summary>
        public const int MaxNotificationStringLen = 240;
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel5;
        private Label loginMessageLabel;
        private Label loginFailMessageLabel;
        private TextBox loginMessageTextBox;
        private TextBox loginFailTextBox;
        private TableLayoutPanel tableLayoutPanel4;
        private Label loginMessageTextCountLabel;
        private Label loginFailMessageTextCountLabel;
        private TableLayoutPanel tableLayoutPanel3;
        private Label validationMessageLabel;

        public SystemNotificationPanel()
        {
            InitializeComponent();
            // The Id string identifies this panel to the host, so it must stay unchanged.
            Id = "PANEL_ID_IDC_NPORT_SYSTEM_NOTIFICATION";
            Title = Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SystemNotification_Title;

            loginMessageLabel.Text = Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SystemNotification_LoginMessage;
            // Counters start at "0/240" because the designer text is only a placeholder.
            loginMessageTextCountLabel.Text = "0" + "/" + MaxNotificationStringLen;
            loginFailMessageLabel.Text = Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SystemNotification_LoginFailMessage;
            loginFailMessageTextCountLabel.Text = "0" + "/" + MaxNotificationStringLen;

            validationMessageLabel.Text = Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SystemNotification_Validation_Message;
            // Hidden until the security wizard reports a failed validation through
            // OnValidationFailed.
            validationMessageLabel.Visible = false;
            
        }

        /// <summary>
        /// Runs on KeyUp, so text pasted with the mouse is only clipped on the next key release.
        /// </summary>
        private void loginMessageTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            countAndModifyLoginMessageLength();
        }

        /// <summary>
        /// This function limits the counter for the login system notification message to accommodate the character limit of the NPort and then modifes the text box to be properly clipped if necessary.
        /// </summary>
        private void countAndModifyLoginMessageLength()
        {
            try
            {
                // The clip point comes from StringClipper rather than from 240 itself, so the kept
                // length is whatever index it returns.
                if (loginMessageTextBox.Text.Length > MaxNotificationStringLen)
                    loginMessageTextBox.Text = loginMessageTextBox.Text.Substring(0, StringClipper.Instance.getCharIndex(loginMessageTextBox.Text, MaxNotificationStringLen));

                // The counter shows the length after clipping, so it never reads above the clipped
                // text's length.
                loginMessageTextCountLabel.Text = loginMessageTextBox.Text.Length + "/" + MaxNotificationStringLen;
            }
            catch( Exception er)
            {
                System.Console.WriteLine(er.ToString());
            }
        }

        private void loginFailTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            countAndModifyLoginFailMessageLength();
        }

        /// <summary>
        /// This function limits the counter for the login fail system notification message to accommodate the character limit of the NPort and then modifes the text box to be properly clipped if necessary.
        /// </summary>
        private void countAndModifyLoginFailMessageLength()
        {
            try
            {
                // The same clip and count rule as the login message, applied to the login-fail
                // box.
                if (loginFailTextBox.Text.Length > MaxNotificationStringLen)
                    loginFailTextBox.Text = loginFailTextBox.Text.Substring(0, StringClipper.Instance.getCharIndex(loginFailTextBox.Text, MaxNotificationStringLen));

                loginFailMessageTextCountLabel.Text = loginFailTextBox.Text.Length + "/" + MaxNotificationStringLen;
            }
            catch( Exception er)
            {
                System.Console.WriteLine(er.ToString());
            }
            
        }

        /// <summary>
        /// Gets data from the UI and returns it as commands.
        /// </summary>
        /// <returns>Commands as MXstudioMetadata-objects</returns>
        public override List<MXstudioMetadata> GetConfigurationData()
        {
            // The tags must match those in createInformationOverviewMetadata and OnLoadSettings;
            // the values are sent as typed, including empty strings.
            return new List<MXstudioMetadata>()
            {
                new MXstudioMetadata
                ( "IDC.SYSTEM.NOTIFICATION.LOGIN.MESSAGE", "Web Login Message", loginMessageTextBox.Text),
                new MXstudioMetadata
                ( "IDC.SYSTEM.NOTIFICATION.LOGIN.FAIL.MESSAGE",  "Login Fail Message", loginFailTextBox.Text),
                
            };
        }

        /// <summary>
        /// Returns a list of MXstudioMetadata objects which defines commands which this panel is able to execute
        /// <seealso cref="MXstudioMetadata"/>
        /// </summary>
        /// <returns>A list of MXstudioMetadata objects</returns>
        public override List<MXstudioMetadata> GetMetadataDefinitions()
        {
            return createInformationOverviewMetadata();
           
        }
        /// <summary>
        /// Creates the Metadata command list for this panel.
        /// </summary>
        /// <returns>The command list</returns>
        private List<MXstudioMetadata> createInformationOverviewMetadata()
        {
            // The tag order here sets the order in which OnLoadSettings retrieves values.
            return new List<MXstudioMetadata>()
            {
                new MXstudioMetadata("IDC.SYSTEM.NOTIFICATION.LOGIN.MESSAGE"  , "Web Login Message"),
                new MXstudioMetadata("IDC.SYSTEM.NOTIFICATION.LOGIN.FAIL.MESSAGE" , "Login Fail Message"),
                
            };
        }


        public override bool BeforeExec()
        {
            try
            {
                // Rejects the run if either text is still over the limit, for example after a
                // KeyUp was missed.
                if (loginFailTextBox.Text.Length > MaxNotificationStringLen || loginMessageTextBox.Text.Length > MaxNotificationStringLen)
                    return false;
                else
                    return true;
            }
            catch (Exception er)
            {
                System.Console.WriteLine(er.ToString());

            }
            // Reached only when the check threw; an error blocks execution.
            return false;
           
        }




        public override bool EnableMenuItem(string itemID)
        {
            return true;
        }

        public override void CleanDataItems()
        {
            CleanData();
        }

        private void CleanData()
        {
            // Counters are reset together with the boxes because setting Text does not raise
            // KeyUp.
            loginFailMessageTextCountLabel.Text = "0" + "/" + MaxNotificationStringLen ;
            loginFailTextBox.Text = "";
            loginMessageTextCountLabel.Text = "0" + "/" + MaxNotificationStringLen ;
            loginMessageTextBox.Text = "";
        }



        /// <summary>
        /// Defines default values for (pre-configured) SecurityProfiles.
        /// <seealso cref="SecurityProfile"/>
        /// </summary>
        /// <param name="profile"></param>
        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        { // Not used in this panel
        }

        /// <summary>
        /// Validates settings to be used for a SecurityProfilewizard.
        /// <seealso cref="SecurityProfile"/>
        /// </summary>
        /// <param name="profile"></param>
        /// <returns>True/False</returns>
        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            // The wizard requires both messages to be non-empty; length limits are left to
            // BeforeExec.
            if (loginFailTextBox.Text.Length == 0 || loginMessageTextBox.Text.Length == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// This function request data for panel population from the lib-driver. 
        /// </summary>
        /// <param name="dev"> device object </param>
        /// <returns> <c>true</c> on success, <c>false</c> otherwise</returns>
        /// <seealso cref="MXstudioDevice"/>
        /// <seealso cref="MXstudioMetadata"/>
        public override bool OnLoadSettings(MXstudioDevice dev)
        {
            // Stops at the first tag that cannot be retrieved and returns false, so any fields
            // already loaded keep their new values.
            foreach (MXstudioMetadata data in createInformationOverviewMetadata())
            {
                if (dev.GetCommandHandler().RetrieveDataValue(dev, data))
                {
                    switch (data.GetTag())
                    {

                        case "IDC.SYSTEM.NOTIFICATION.LOGIN.MESSAGE":
                            {
                                loginMessageTextBox.Text = data.GetValue().ToString();
                                // Clips and recounts the loaded value, because programmatic text
                                // does not raise KeyUp.
                                countAndModifyLoginMessageLength();
                               
                                break;
                            }
                        case "IDC.SYSTEM.NOTIFICATION.LOGIN.FAIL.MESSAGE":
                            {
                                loginFailTextBox.Text = data.GetValue().ToString();
                                countAndModifyLoginFailMessageLength();
                                break;
                            }
                        default:
                            break;
                    }

                }
                else
                {
                    // A failed retrieval aborts the whole load.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// This function turns visible the message in the UI to specify that the validation failed.
        /// </summary>
        /// <param name="profile"></param>
        /// <see cref="SecurityProfile"/>
        public void OnValidationFailed(SecurityProfile profile)
        {
            validationMessageLabel.Visible = true;
        }

        /// <summary>
        /// This function turns invisible the message in the UI to specify that the validation passed.
        /// </summary>
        /// <param name="profile"></param>
        /// <see cref="SecurityProfile"/>
        public void OnValidationSucceeded(SecurityProfile profile)
        {
            validationMessageLabel.Visible = false;
        }
    }
}
