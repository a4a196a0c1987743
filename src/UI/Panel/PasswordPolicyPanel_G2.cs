/*
 * Edits the password rules: a minimum length, three check boxes for kinds of character and an
 * optional lifetime, with their bounds held in constants. Both text boxes start at their lower
 * bounds, and CleanDataItems sets them back to those bounds. BeforeExec always checks the length
 * but checks the lifetime only while its box is set. The wizard methods touch only the length and
 * the three character boxes.
 */
using mxstudio_interface.platform.Security;
using nportcmd.Global;
using nportcmd.Properties;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    /// <summary>The password rules of level 4 units: length, character kinds and lifetime.</summary>
    public class PasswordPolicyPanel_G2 : FieldPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        /// <summary>
        /// The length must lie in 8..16. The constructor, CleanDataItems and the wizard default all
        /// fill in the lower end.
        /// </summary>
        private const int MinimumPasswordLength = 8, MaximumPasswordLength = 16;
        /// <summary>
        /// The lifetime bounds. They are checked only while the lifetime box is set, and 90 is also
        /// the prefilled value.
        /// </summary>
        private const int MinimumLifetime = 90, MaximumLifetime = 180;

        private readonly TextBox minimumLengthTextBox;
        private readonly CheckBox[] complexityCheckBoxes;
        private readonly CheckBox lifetimeCheckBox;
        private readonly TextBox lifetimeTextBox;

        public PasswordPolicyPanel_G2() : base(Common.PANEL_ID_IDC_NPORT_PASSWORD_POLICY_G2, IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Title)
        {
            minimumLengthTextBox = AddText("IDC_PASSWORDPOLICY_MINIMUM_LENGTH_G2", IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Minimum_Length, 2);
            complexityCheckBoxes = new[]
            {
                AddCheck("IDC_PASSWORDPOLICY_ONE_DIGIT_G2", IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_One_Digit),
                AddCheck("IDC_PASSWORDPOLICY_MIXED_CASES_G2", IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Mixed_Cases),
                AddCheck("IDC_PASSWORDPOLICY_SPECIAL_CHARS_G2", IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Special_Characters),
            };
            lifetimeCheckBox = AddCheck("IDC_PASSWORDPOLICY_LIFETIME_CHECK", IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Lifetime);
            lifetimeTextBox = AddText("IDC_PASSWORDPOLICY_LIFETIME", IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Lifetime, 3);
            // The boxes start at the lower bounds rather than empty.
            minimumLengthTextBox.Text = MinimumPasswordLength.ToString();
            lifetimeTextBox.Text = MinimumLifetime.ToString();
            validationMessageLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Invalid_Validation_Message;
        }

        public override bool BeforeExec()
        {
            // The length is checked first, so when both values are out of range only the length
            // message strings reach Refuse.
            if (!InRange(minimumLengthTextBox, MinimumPasswordLength, MaximumPasswordLength))
            {
                return Refuse(IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicyG2_Invalid_Minimum_Length, IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Invalid_Minimum_Length_Title);
            }
            // && short-circuits: while the lifetime box is clear, a lifetime of 30, or an empty
            // lifetime box, is never checked.
            if (lifetimeCheckBox.Checked && !InRange(lifetimeTextBox, MinimumLifetime, MaximumLifetime))
            {
                return Refuse(IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Invalid_Lifetime, IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Title);
            }
            return true;
        }

        public override void CleanDataItems()
        {
            // The refill comes after base.CleanDataItems(), so the lower bounds are what the two
            // boxes hold afterwards.
            base.CleanDataItems();
            minimumLengthTextBox.Text = MinimumPasswordLength.ToString();
            lifetimeTextBox.Text = MinimumLifetime.ToString();
        }

        /// <summary>The wizard asks for every kind of character, at the shortest allowed length.</summary>
        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
            foreach (CheckBox box in complexityCheckBoxes)
            {
                box.Checked = true;
            }
            // The lifetime box and its text are left as they were.
            minimumLengthTextBox.Text = MinimumPasswordLength.ToString();
        }

        /// <summary>At least one kind of character must be required, with a valid length.</summary>
        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            // Array.Exists stops at the first set box. With all three boxes clear, the result is
            // false whatever the length; a length of 17 fails even with all three set.
            return System.Array.Exists(complexityCheckBoxes, box => box.Checked) &&
                InRange(minimumLengthTextBox, MinimumPasswordLength, MaximumPasswordLength);
        }
    }
}
