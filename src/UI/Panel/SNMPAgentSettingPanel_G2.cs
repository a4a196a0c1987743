/*
 * Holds two SNMP panels that join the security wizard. The first builds the full set of agent
 * fields but keeps only those its checks read. Every check in it goes through ValidateInput:
 * BeforeExec turns the returned code into a specific message, and the wizard check reuses the code
 * with stricter rules on top. The second panel has just two version boxes and one rule, that at
 * least one box is set, which BeforeExec and the wizard check share; its wizard default changes
 * nothing.
 */
using mxstudio_interface.platform.Security;
using nportcmd.Global;
using nportcmd.Properties;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    /// <summary>
    /// The SNMP agent of level 4 units: one SNMPv3 account with its authentication and privacy,
    /// and the lockout after failed logins; the fields of SNMPAgent_G2.
    /// </summary>
    public class SNMPAgentSettingPanel_G2 : FieldPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        /// <summary>
        /// This is the index of "V3 only", the third choice passed to the version combo. Both the
        /// wizard default and the wizard check use it.
        /// </summary>
        private const int V3Only = 2;
        /// <summary>
        /// These are the bounds for the minimum password length field, which is prefilled with 8
        /// and reset to 8.
        /// </summary>
        private const int MinPasswordLength = 8, MaxPasswordLength = 16;

        private readonly ComboBox versionComboBox;
        private readonly CheckBox authCheckBox;
        private readonly TextBox authPasswordTextBox;
        private readonly CheckBox privacyCheckBox;
        private readonly TextBox privacyPasswordTextBox;
        private readonly TextBox minPasswordLengthTextBox;

        public SNMPAgentSettingPanel_G2() : base(Common.PANEL_ID_IDC_NPORT_SNMP_G2, IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Title_G2)
        {
            // The version combo is kept so that the wizard can select V3 only and lock it.
            versionComboBox = AddCombo("IDC_SNMP_VERSION_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Version, "V1, V2c, V3", "V1, V2c", "V3 only");
            // The results of these AddText, AddCombo and AddCheck calls are not kept, and no check
            // in this class reads them.
            AddText("IDC_SNMP_CONTACT_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_ContactName, 30);
            AddText("IDC_SNMP_LOCATION_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_LocationName, 30);
            AddText("IDC_SNMP_RCOMMUNITY_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_ReadCommunity, 30);
            AddText("IDC_SNMP_RWCOMMUNITY_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_ReadWriteCommunity, 30);
            AddText("IDC_SNMP_ACCOUNT_NAME_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Account_Name, 30);
            AddCombo("IDC_SNMP_AUTHORITY_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Authority, "Read only", "Read/Write");
            authCheckBox = AddCheck("IDC_SNMP_EN_ACCOUNT_AUTH_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Enable_Account_Authentication);
            AddCombo("IDC_SNMP_AUTH_TYPE_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Authentication_Type, "MD5", "SHA");
            authPasswordTextBox = AddText("IDC_SNMP_AUTH_PASSWORD_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Authentication_Password, 30);
            privacyCheckBox = AddCheck("IDC_SNMP_EN_ACCOUNT_PRIVACY_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Enable_Account_Privacy);
            AddCombo("IDC_SNMP_PRIVACY_TYPE_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Privacy_Type, "DES", "AES");
            privacyPasswordTextBox = AddText("IDC_SNMP_PRIVACY_PASSWORD_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Privacy_Password, 30);
            minPasswordLengthTextBox = AddText("IDC_SNMP_V3_MIN_PWD_LENGTH_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_V3_Min_Password_Length, 2);
            AddCheck("IDC_SNMP_V3_ACCOUNT_PROTENSION_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Enable_Account_Portension);
            AddText("IDC_SNMP_MAX_AUTH_FAIL_RETRY_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Max_Auth_Fail_Retry, 2);
            AddCheck("IDC_SNMP_EN_RST_LOGIN_FAIL_CNT_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_En_Rst_Login_Fail_count);
            AddText("IDC_SNMP_RST_PERIOID_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Reset_Period, 4);
            AddText("IDC_SNMP_LOCKOUT_TIME_G2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Lockout_Time, 4);
            minPasswordLengthTextBox.Text = MinPasswordLength.ToString();
            validationMessageLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Validation_Message;
        }

        /// <summary>
        /// 1 when the input is acceptable. -1: the minimum length is out of range; -2: privacy is
        /// on without authentication; -3: a password in use is shorter than the minimum length.
        /// </summary>
        private int ValidateInput()
        {
            // The length rule goes first because minLength feeds the password check below. Empty
            // or non-numeric text gives -1, and so do 7 and 17.
            int minLength;
            if (!int.TryParse(minPasswordLengthTextBox.Text, out minLength) || minLength < MinPasswordLength || minLength > MaxPasswordLength)
            {
                return -1;
            }
            // Privacy without authentication is refused before any password length is looked at.
            if (privacyCheckBox.Checked && !authCheckBox.Checked)
            {
                return -2;
            }
            // Only the passwords whose box is set are measured. For example, with a minimum of 10
            // and authentication on, an 8-character password gives -3; the same password with
            // authentication off passes.
            if ((authCheckBox.Checked && authPasswordTextBox.Text.Length < minLength) ||
                (privacyCheckBox.Checked && privacyPasswordTextBox.Text.Length < minLength))
            {
                return -3;
            }
            return 1;
        }

        public override bool BeforeExec()
        {
            // Each negative code has its own message and title. 1, and any other value, is
            // accepted.
            switch (ValidateInput())
            {
                case -1:
                    return Refuse(IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Warning_MinPasswordLen, IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Invaild_MinString_Title);
                case -2:
                    return Refuse(IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Invaild_Priv, IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Invaild_Priv_Title);
                case -3:
                    return Refuse(IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Invaild_MinString, IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Invaild_MinString_Title);
                default:
                    return true;
            }
        }

        public override void CleanDataItems()
        {
            base.CleanDataItems();
            // The refill comes after the base call, so the minimum length box holds 8 afterwards.
            minPasswordLengthTextBox.Text = MinPasswordLength.ToString();
        }

        /// <summary>As for the other units, every profile but the baseline forces SNMPv3 only, with authentication and privacy.</summary>
        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
            // The tag comparison is exact and case-sensitive. Only the baseline profile leaves the
            // version, authentication and privacy as they were, with the combo still enabled.
            if (!profile.GetTag().Equals("SECURITY.PROFILE.BASELINE"))
            {
                versionComboBox.SelectedIndex = V3Only;
                // Disabling the combo stops V3 only from being changed by hand once the wizard has
                // chosen it.
                versionComboBox.Enabled = false;
                authCheckBox.Checked = true;
                privacyCheckBox.Checked = true;
            }
        }

        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            // This is stricter than BeforeExec and the same for every profile. After a
            // non-baseline default has set both boxes, both passwords must still reach the minimum
            // length (8 unless changed), or ValidateInput gives -3 and the result is false.
            return ValidateInput() > 0 && versionComboBox.SelectedIndex == V3Only && authCheckBox.Checked && privacyCheckBox.Checked;
        }
    }

    /// <summary>The SNMP versions of level 1 units: v1 and v2; at least one stays on.</summary>
    public class SNMPAgentSettingPanel_NP5000A : FieldPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        private readonly CheckBox snmpV1CheckBox;
        private readonly CheckBox snmpV2CheckBox;

        public SNMPAgentSettingPanel_NP5000A() : base(Common.PANEL_ID_IDC_NPORT_SNMP_NP5000A, IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Title)
        {
            snmpV1CheckBox = AddCheck("IDC_SNMP_VERSION1_NP5000A", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_SNMPVersion1);
            snmpV2CheckBox = AddCheck("IDC_SNMP_VERSION2_NP5000A", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_SNMPVersion2);
            validationMessageLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Validation_Message;
        }

        private bool ValidInput()
        {
            // Both boxes clear is the only refused state.
            return snmpV1CheckBox.Checked || snmpV2CheckBox.Checked;
        }

        public override bool BeforeExec()
        {
            if (!ValidInput())
            {
                return Refuse(IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Warning_One_Version, IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Warning_One_Version_Title);
            }
            return true;
        }

        /// <summary>
        /// Both boxes are left as they are, so the wizard check depends on what they held before.
        /// </summary>
        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
        }

        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            return ValidInput();
        }
    }
}
