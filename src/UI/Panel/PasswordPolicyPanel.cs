/*
 * Edits a device password policy through a minimum-length text box, a master complexity check box
 * and three sub-rule check boxes. CheckedChanged handlers keep these consistent: the master
 * enables or disables the sub-boxes, and the sub-boxes check the master when any is on.
 * OnLoadSettings fills the controls from the device through the same five tags that
 * GetConfigurationData writes back. BeforeExec and the security-wizard check both go through
 * ValidateInput. SetUiSecurityWizardDefault puts the instance into wizard mode, where the master
 * stays checked.
 */
using nportcmd.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.Configure.Panel;
using mxstudio_interface.platform.Security;

namespace nportcmd.UI.Panel
{
    /// <summary>
    /// Serves both as a generic settings panel and as a security-wizard page; both paths share
    /// ValidateInput and the same check box state.
    /// </summary>
    public class PasswordPolicyPanel : MXstudioSettingPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        /// <summary>
        /// ValidateInput returns this on success and negative codes on failure; callers test for a
        /// value greater than zero.
        /// </summary>
        private const int PASSWORD_POLICY_INPUT_OK = 1;

        /// <summary>
        /// Written to the text box by CleanDataItems and SetUiSecurityWizardDefault; it equals the
        /// lower bound, so the default passes ValidateInput.
        /// </summary>
        private const int DEFAULT_PASSWORD_LENGTH = 4;
        /// <summary>
        /// Both bounds are inclusive: 4 and 16 pass, while 3 and 17 make ValidateInput return -1.
        /// </summary>
        private const int MINIMUM_PASSWORD_LENGTH = 4;
        private const int MAXIMUM_PASSWORD_LENGTH = 16;

        /// <summary>
        /// Set to 1 by SetUiSecurityWizardDefault on the wizard's own panel instance; other
        /// instances keep 0.
        /// </summary>
        private int isWizard = 0;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label validationMessageLabel;
        private TableLayoutPanel tableLayoutPanel4;
        private CheckBox complexityCheckBox;
        private Label minimumLengthLabel;
        private TextBox minimumLengthTextBox;
        private TableLayoutPanel tableLayoutPanel3;
        private CheckBox oneDigitCheckBox;
        private CheckBox mixedCasesCheckBox;
        private CheckBox specialCharCheckBox;

        public PasswordPolicyPanel()
        {
            // Must run first, because InitPasswordPolicyPanel writes to the controls it creates
            // and relies on the handlers it attaches.
            this.InitializeComponent();

            Id = "PANEL_ID_IDC_NPORT_PASSWORD_POLICY";
            Title = IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Title;

            InitPasswordPolicyPanel();
        }

        /// <summary>
        /// Replaces the designer texts with resource strings and sets the starting check box state.
        /// </summary>
        private void InitPasswordPolicyPanel()
        {
            minimumLengthLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Minimum_Length;
            complexityCheckBox.Text = IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Complexity_Check;
            oneDigitCheckBox.Text = IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_One_Digit;
            mixedCasesCheckBox.Text = IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Mixed_Cases;
            specialCharCheckBox.Text = IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Special_Characters;
            validationMessageLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Invalid_Validation_Message;
            
            validationMessageLabel.Visible = false;
            complexityCheckBox.Checked = false;
            complexityCheckBox.Enabled = true; 
            // Enabled is set directly because a new CheckBox is already unchecked, so setting
            // Checked to false above raises no CheckedChanged and the handler would not disable
            // the sub-boxes.
            oneDigitCheckBox.Enabled = false;
            mixedCasesCheckBox.Enabled = false;
            specialCharCheckBox.Enabled = false;
            
            oneDigitCheckBox.Checked = false;
            mixedCasesCheckBox.Checked = false;
            specialCharCheckBox.Checked = false;
        }

        /// <summary>
        /// Called by each sub-box handler. Checking the master raises its own handler, which
        /// enables the sub-boxes. Outside wizard mode, clearing the last sub-rule unchecks the
        /// master, and that disables all three sub-boxes.
        /// </summary>
        private void SubItemStateChange()
        {
            // if any of subitem are checked, check 'Complexity check', otherwise uncheck 'Complexity check'
            if (oneDigitCheckBox.Checked || mixedCasesCheckBox.Checked || specialCharCheckBox.Checked)
            {
                complexityCheckBox.Checked = true;
            }
            else
            {
                // A panel in wizard mode keeps 'Complexity check' on when all sub-items are cleared.
                if (isWizard != 1)
                {
                    complexityCheckBox.Checked = false;
                }
            }
        }

        private void oneDigitCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SubItemStateChange();
        }

        private void mixedCasesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SubItemStateChange();
        }

        private void specialCharCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SubItemStateChange();
        }
        /// <summary>
        /// Changes only Enabled, never Checked, so a sub-box keeps its checked state while disabled
        /// and GetConfigurationData still reports it.
        /// </summary>
        private void complexityCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (complexityCheckBox.Checked)
            {
                oneDigitCheckBox.Enabled = true;
                mixedCasesCheckBox.Enabled = true;
                specialCharCheckBox.Enabled = true;
            }
            else
            {
                oneDigitCheckBox.Enabled = false;
                mixedCasesCheckBox.Enabled = false;
                specialCharCheckBox.Enabled = false;
            }
        }

        /// <summary>
        /// The minimum length is passed as raw, unvalidated text and the check boxes as bool
        /// values. OnLoadSettings, by contrast, compares loaded values against the string "Enable".
        /// </summary>
        public override List<MXstudioMetadata> GetConfigurationData()
        {
            return new List<MXstudioMetadata>() 
            {
                new MXstudioMetadata(
                    "IDC.PASSWORDPOLICY.MINIMUM.LENGTH",
                    "Minimum Length",
                    minimumLengthTextBox.Text
                ),
                new MXstudioMetadata(
                    "IDC.PASSWORDPOLICY.ENABLE.COMPLEXITY.CHECK",
                    "Enable Password Complexity Check",
                    complexityCheckBox.Checked
                ),
                new MXstudioMetadata(
                    "IDC.PASSWORDPOLICY.ONE.DIGIT",
                    "At Least One Digit",
                    oneDigitCheckBox.Checked
                ),
                new MXstudioMetadata(
                    "IDC.PASSWORDPOLICY.MIXED.CASES",
                    "Mixed Upper and Lower Cases",
                    mixedCasesCheckBox.Checked
                ),
                new MXstudioMetadata(
                    "IDC.PASSWORDPOLICY.SPECIAL.CHARS",
                    "Have Special Characters",
                    specialCharCheckBox.Checked
                )
            };
        }

        public override List<MXstudioMetadata> GetMetadataDefinitions()
        {
            return CreateInformationOverviewMetadata();
        }

        /// <summary>
        /// The list order matters to OnLoadSettings: complexity is read before the three sub-items
        /// whose handlers can change it.
        /// </summary>
        private List<MXstudioMetadata> CreateInformationOverviewMetadata()
        {
            return new List<MXstudioMetadata>() 
            {
                new MXstudioMetadata(
                    "IDC.PASSWORDPOLICY.MINIMUM.LENGTH",
                    "Minimum Length"
                ),
                new MXstudioMetadata(
                    "IDC.PASSWORDPOLICY.ENABLE.COMPLEXITY.CHECK",
                    "Enable Password Complexity Check"
                ),
                new MXstudioMetadata(
                    "IDC.PASSWORDPOLICY.ONE.DIGIT",
                    "At Least One Digit"
                ),
                new MXstudioMetadata(
                    "IDC.PASSWORDPOLICY.MIXED.CASES",
                    "Mixed Upper and Lower Cases"
                ),
                new MXstudioMetadata(
                    "IDC.PASSWORDPOLICY.SPECIAL.CHARS",
                    "Have Special Characters"
                )
            }; 
        }

        public override bool BeforeExec()
        {
            // For example, the text "abc" gives -1 and shows the minimum-length message, and the
            // panel is not accepted.
            int validationResult = ValidateInput();
            
            if (validationResult > 0)
            {
                return true;
            }

            if (validationResult == -1)
            {
                MessageBox.Show(IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Invalid_Minimum_Length,
                    IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Invalid_Minimum_Length_Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                    );
            }
            else if (validationResult == -2)
            {
                MessageBox.Show(IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Invalid_Must_Select_One_Type,
                    IDCStrings.ui_Panel_Multiconfig_IDC_PasswordPolicy_Invalid_Must_Select_One_Type_Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                    );
            }

            return false;
        }

        /// <summary>
        /// Length is checked before the sub-rules, so "20" with no sub-rule checked gives -1, not
        /// -2. "8" with the master on and no sub-rule checked gives -2. With the master off, the
        /// sub-boxes are ignored and the result is 1.
        /// </summary>
        private int ValidateInput()
        {
            int minimumLength = 0;

            // TryParse fails on empty or non-numeric text, and both cases fall through to -1.
            if (Int32.TryParse(minimumLengthTextBox.Text, out minimumLength))
            {
                if ((minimumLength < MINIMUM_PASSWORD_LENGTH) || (minimumLength > MAXIMUM_PASSWORD_LENGTH))
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }

            if (complexityCheckBox.Checked)
            {
                if ((oneDigitCheckBox.Checked == false) &&
                    (mixedCasesCheckBox.Checked == false) &&
                    (specialCharCheckBox.Checked == false))
                {
                    return -2;
                }
            }

                return PASSWORD_POLICY_INPUT_OK;
        }

        public override bool EnableMenuItem(string itemID)
        {
            // Returns true for any itemID.
            return true;
        }

        public override void CleanDataItems()
        {
            // Each sub-box change below runs SubItemStateChange. Clearing one box while another is
            // still checked re-checks the master, and outside wizard mode the last clear unchecks
            // it again.
            minimumLengthTextBox.Text = DEFAULT_PASSWORD_LENGTH.ToString();
            complexityCheckBox.Checked = false;
            oneDigitCheckBox.Checked = false;
            mixedCasesCheckBox.Checked = false;
            specialCharCheckBox.Checked = false;
        }

        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
            // Checking the master raises its handler and enables the sub-boxes; disabling it stops
            // the user from clearing it.
            this.complexityCheckBox.Checked = true;
            this.complexityCheckBox.Enabled = false;
            // Set after checking the master; from here on, SubItemStateChange no longer unchecks
            // the master when all sub-rules are cleared.
            isWizard = 1;
            this.minimumLengthTextBox.Text = DEFAULT_PASSWORD_LENGTH.ToString();
        }

        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {

            // With the master off this returns false even for a valid length. With it on, the
            // result follows ValidateInput, so missing sub-rules or a bad length give false.
            if (this.complexityCheckBox.Checked)
            {
                if (this.ValidateInput() > 0)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        public override bool OnLoadSettings(MXstudioDevice dev)
        {
            // Starts from fresh, value-less definitions, which RetrieveDataValue fills one at a
            // time.
            List<MXstudioMetadata> metadatas = CreateInformationOverviewMetadata();
            bool complexityEnabled = false;

            foreach (MXstudioMetadata metadata in metadatas)
            {
                if (!dev.GetCommandHandler().RetrieveDataValue(dev, metadata))
                {
                    // Returns on the first failed retrieval, so controls set in earlier iterations
                    // keep their new values.
                    return false;
                }

                switch (metadata.GetTag())
                {
                    case "IDC.PASSWORDPOLICY.MINIMUM.LENGTH":
                        {
                            // The length is copied as text without range checking; BeforeExec
                            // validates it later.
                            this.minimumLengthTextBox.Text = metadata.GetValue().ToString();
                            break;
                        }
                    case "IDC.PASSWORDPOLICY.ENABLE.COMPLEXITY.CHECK":
                        {
                            if (metadata.GetValue().Equals("Enable"))
                            {
                                // Complexity is loaded before the sub-items, whose CheckedChanged
                                // handlers can change it; the device's value is put back after
                                // the loop.
                                complexityEnabled = true;
                                this.complexityCheckBox.Checked = true;
                            }
                            else
                            {
                                this.complexityCheckBox.Checked = false;
                            }
                            break;
                        }
                    case "IDC.PASSWORDPOLICY.ONE.DIGIT":
                        {
                            if (metadata.GetValue().Equals("Enable"))
                            {
                                this.oneDigitCheckBox.Checked = true;
                            }
                            else
                            {
                                this.oneDigitCheckBox.Checked = false;
                            }
                            break;
                        }
                    case "IDC.PASSWORDPOLICY.MIXED.CASES":
                        {
                            if (metadata.GetValue().Equals("Enable"))
                            {
                                this.mixedCasesCheckBox.Checked = true;
                            }
                            else
                            {
                                this.mixedCasesCheckBox.Checked = false;
                            }
                            break;
                        }

                    case "IDC.PASSWORDPOLICY.SPECIAL.CHARS":
                        {
                            if (metadata.GetValue().Equals("Enable"))
                            {
                                this.specialCharCheckBox.Checked = true;
                            }
                            else
                            {
                                this.specialCharCheckBox.Checked = false;
                            }
                            break;
                        }

                    default:
                        // Tags not handled above are ignored.
                        break;
                }
            }
            // For example, if the device reports complexity other than "Enable" but one-digit as
            // "Enable", checking one-digit re-checks the master. This line clears the master
            // again, which disables the sub-boxes while one-digit stays checked.
            this.complexityCheckBox.Checked = complexityEnabled;

            return true;
        }

        public void OnValidationFailed(SecurityProfile profile)
        {
            // Shows the red message that InitPasswordPolicyPanel loaded and hid.
            this.validationMessageLabel.Visible = true;
        }
   
        public void OnValidationSucceeded(SecurityProfile profile)
        {
            // Hides the message again once the wizard accepts the settings.
            this.validationMessageLabel.Visible = false;
        }

        /// <summary>
        /// Disposes the component container only when called from Dispose(), not from a finalizer,
        /// then lets the base class release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three rows of 30, 30 and 40 percent: length and master box, then the three
        /// sub-boxes, then the validation label. It also attaches the four CheckedChanged handlers.
        /// The texts set here are replaced by InitPasswordPolicyPanel.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.validationMessageLabel = new Label();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.complexityCheckBox = new CheckBox();
            this.minimumLengthLabel = new Label();
            this.minimumLengthTextBox = new TextBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.oneDigitCheckBox = new CheckBox();
            this.mixedCasesCheckBox = new CheckBox();
            this.specialCharCheckBox = new CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();

            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel1.Size = new Size(486, 447);
            this.tableLayoutPanel1.TabIndex = 8;

            // tableLayoutPanel2
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 90F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel2.Controls.Add(this.validationMessageLabel, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 271);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(480, 173);
            this.tableLayoutPanel2.TabIndex = 0;

            // validationMessageLabel
            this.validationMessageLabel.AutoSize = true;
            this.validationMessageLabel.BackColor = SystemColors.Control;
            this.validationMessageLabel.ForeColor = Color.Crimson;
            this.validationMessageLabel.Location = new Point(27, 0);
            this.validationMessageLabel.Name = "validationMessageLabel";
            this.validationMessageLabel.Size = new Size(323, 12);
            this.validationMessageLabel.TabIndex = 6;
            this.validationMessageLabel.Text = "At least one option of Password Complexity Check must be enabled.";

            // tableLayoutPanel4
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel4.Controls.Add(this.complexityCheckBox, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.minimumLengthLabel, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.minimumLengthTextBox, 2, 1);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 5;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel4.Size = new Size(480, 128);
            this.tableLayoutPanel4.TabIndex = 2;

            // complexityCheckBox
            this.complexityCheckBox.AutoSize = true;
            this.complexityCheckBox.Location = new Point(28, 91);
            this.complexityCheckBox.Name = "complexityCheckBox";
            this.complexityCheckBox.Size = new Size(134, 16);
            this.complexityCheckBox.TabIndex = 2;
            this.complexityCheckBox.Text = "Enable Password Policy";
            this.complexityCheckBox.UseVisualStyleBackColor = true;
            this.complexityCheckBox.CheckedChanged += new EventHandler(this.complexityCheckBox_CheckedChanged);

            // minimumLengthLabel
            this.minimumLengthLabel.AutoSize = true;
            this.minimumLengthLabel.Location = new Point(28, 25);
            this.minimumLengthLabel.Name = "minimumLengthLabel";
            this.minimumLengthLabel.Size = new Size(87, 12);
            this.minimumLengthLabel.TabIndex = 0;
            this.minimumLengthLabel.Text = "Minimum Length";

            // minimumLengthTextBox
            this.minimumLengthTextBox.Location = new Point(255, 28);
            this.minimumLengthTextBox.Name = "minimumLengthTextBox";
            this.minimumLengthTextBox.Size = new Size(94, 22);
            this.minimumLengthTextBox.TabIndex = 1;

            // tableLayoutPanel3
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.tableLayoutPanel3.Controls.Add(this.oneDigitCheckBox, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.mixedCasesCheckBox, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.specialCharCheckBox, 1, 4);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(3, 137);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 8F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 8F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 9F));
            this.tableLayoutPanel3.Size = new Size(480, 128);
            this.tableLayoutPanel3.TabIndex = 1;

            // oneDigitCheckBox
            this.oneDigitCheckBox.AutoSize = true;
            this.oneDigitCheckBox.Location = new Point(51, 3);
            this.oneDigitCheckBox.Name = "oneDigitCheckBox";
            this.oneDigitCheckBox.Size = new Size(131, 16);
            this.oneDigitCheckBox.TabIndex = 3;
            this.oneDigitCheckBox.Text = "At least one digit (0~9)";
            this.oneDigitCheckBox.UseVisualStyleBackColor = true;
            this.oneDigitCheckBox.CheckedChanged += new EventHandler(this.oneDigitCheckBox_CheckedChanged);

            // mixedCasesCheckBox
            this.mixedCasesCheckBox.AutoSize = true;
            this.mixedCasesCheckBox.Location = new Point(51, 45);
            this.mixedCasesCheckBox.Name = "mixedCasesCheckBox";
            this.mixedCasesCheckBox.Size = new Size(239, 16);
            this.mixedCasesCheckBox.TabIndex = 4;
            this.mixedCasesCheckBox.Text = "Mixed upper and lower case letters (A~Z, a~z)";
            this.mixedCasesCheckBox.UseVisualStyleBackColor = true;
            this.mixedCasesCheckBox.CheckedChanged += new EventHandler(this.mixedCasesCheckBox_CheckedChanged);

            // specialCharCheckBox
            this.specialCharCheckBox.AutoSize = true;
            this.specialCharCheckBox.Location = new Point(51, 87);
            this.specialCharCheckBox.Name = "specialCharCheckBox";
            this.specialCharCheckBox.Size = new Size(284, 16);
            this.specialCharCheckBox.TabIndex = 5;
            this.specialCharCheckBox.Text = "At least one special characters (~!@#$%^&*-_;:,.<>[]{}())";
            this.specialCharCheckBox.UseVisualStyleBackColor = true;
            this.specialCharCheckBox.CheckedChanged += new EventHandler(this.specialCharCheckBox_CheckedChanged);

            // PasswordPolicyPanel
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PasswordPolicyPanel";
            this.Size = new Size(486, 447);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
