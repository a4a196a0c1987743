/*
 * Builds a WinForms panel that collects an account's old, new and confirmation passwords and hands
 * them to the host framework as metadata items. GetConfigurationData always returns the old
 * password and the account. It adds the new password only while the checkOK flag is set, and only
 * validateInput writes that flag. BeforeExec and ValidatePanelSettingForSecurityWizard both call
 * validateInput, so the flag reflects the fields as they were at the most recent of those calls.
 * The security wizard callbacks only show or hide the red warning label.
 */
using nportcmd.Properties;
using mxstudio_interface.platform.Configure.Panel;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.Security;
using System.Collections.Generic;
using System.Windows.Forms;
using System;

namespace nportcmd.UI.Panel
{
    public class PasswordSettingPanel:MXstudioSettingPanel,MXstudioSecurityWizardSettingPanelInterface
    {
        private static readonly int PASSWORDLIMIT = 16;

        private System.ComponentModel.IContainer components = null;

        private Label RetypePasswordLabel;

        private TextBox OldPasswordField;

        private TextBox NewPasswordField;

        private Label jlblOldPassword;

        private TextBox RetypePasswordField;

        private Label NewPasswordLabel;

        private Label AccountNameLabel;

        private Label validationMessageLabel;

        /// <summary>
        /// Holds the result of the last match check. It starts true, so before any check runs
        /// GetConfigurationData includes the new password.
        /// </summary>
        private bool checkOK = true;

        /// <summary>
        /// Static, so every instance shares one value. It replaces the designer text of
        /// AccountField only when GetMetadataDefinitions runs.
        /// </summary>
        public static string accountName = "";

        private TableLayoutPanel tableLayoutPanel1;

        private Label AccountField;

        public PasswordSettingPanel()
        {
            Title = IDCStrings.ui_Panel_Common_PasswordSettingPanel_Title;
            Id = "PANEL_ID_IDC_NPORT_SET_PASSWORD";
            // InitializeComponent must come first because InitPanel writes to labels that it
            // creates; swapping the two calls would dereference null fields.
            this.InitializeComponent();
            InitPanel();
        }
        
        private void InitPanel()
        {
            AccountNameLabel.Text = IDCStrings.ui_Panel_Common_PasswordSettingPanel_Account;
            jlblOldPassword.Text = IDCStrings.ui_Panel_Common_PasswordSettingPanel_Oldpassword;
            NewPasswordLabel.Text = IDCStrings.ui_Panel_Common_PasswordSettingPanel_Newpassword;
            RetypePasswordLabel.Text = IDCStrings.ui_Panel_Common_PasswordSettingPanel_Confirmpassword;
            validationMessageLabel.Text = IDCStrings.ui_Panel_Common_PasswordSettingPanel_LengthWaring;
        }


        public PasswordSettingPanel(string title)
        {
            this.Title = title;
            this.Id = "PANEL_ID_IDC_NPORT_SET_PASSWORD";
            this.InitializeComponent();
            InitPanel();
        }

        /// <summary>
        /// Declares the three keys without values. It also refreshes the account label from the
        /// static accountName as a side effect.
        /// </summary>
        public override List<MXstudioMetadata> GetMetadataDefinitions()
        {
            List<MXstudioMetadata> metaDatas = new List<MXstudioMetadata>();
            metaDatas.Add(new MXstudioMetadata("IDC_PASSWORD_OLD_PASSWORD", "OldPassword"));
            metaDatas.Add(new MXstudioMetadata("IDC_PASSWORD_NEW_PASSWORD", "NewPassword"));
            metaDatas.Add(new MXstudioMetadata("IDC_PASSWORD_ACCOUNT", "Account"));
            
            AccountField.Text = accountName;

            return metaDatas;
        }

        public override List<MXstudioMetadata> GetConfigurationData()
        {  
            List<MXstudioMetadata> metadatas = new List<MXstudioMetadata>();
            metadatas.Add(new MXstudioMetadata("IDC_PASSWORD_OLD_PASSWORD", "OldPassword",OldPasswordField.Text));
            metadatas.Add(new MXstudioMetadata("IDC_PASSWORD_ACCOUNT", "Account", AccountField.Text));
            // Example: new "abcd" and retype "abce" set checkOK to false, so the list holds only
            // the old password and the account.
            if (checkOK)
            {
                metadatas.Add(new MXstudioMetadata("IDC_PASSWORD_NEW_PASSWORD", "NewPassword", NewPasswordField.Text));
            }

            new MXstudioDevice();
            return metadatas;

        }

        /// <summary>
        /// Returns the match result to the host and shows an error dialog only when the fields
        /// differ. It also updates checkOK as a side effect.
        /// </summary>
        public override bool BeforeExec()
        {
            bool confirm = validateInput();
            if (!confirm)
            {
                MessageBox.Show(IDCStrings.ui_Panel_Common_PasswordSettingPanel_PasswordMismatch,
                    IDCStrings.form_ConfigurationSuggestion_ErrorTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            return confirm;
        }

        /// <summary>
        /// Compares with string.Equals, which is case-sensitive and ordinal. "abc" against "ABC"
        /// fails, and two empty fields match and return true.
        /// </summary>
        private bool validateInput()
        {
            string newStr = NewPasswordField.Text;
            string confirmStr = RetypePasswordField.Text;

            if (newStr.Equals(confirmStr)) //passwords match
            {
                checkOK = true;
            }
            else
            {
                checkOK = false;
            }

            return checkOK;
        }

        /// <summary>
        /// Clears only the three text boxes. The account label and checkOK keep their values.
        /// </summary>
        public override void CleanDataItems()
        {
            NewPasswordField.Text = string.Empty;
            RetypePasswordField.Text = string.Empty;
            OldPasswordField.Text = string.Empty;

        }

        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
            
        }

        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            // Example: "pass" typed twice returns true, "abc" typed twice returns false, and any
            // mismatch returns false. Each call also updates checkOK.
            if (validateInput())
            {
                // Only reached once new and confirmed passwords match. A new password shorter
                // than the 4 characters the warning asks for, or one equal to this literal, fails
                // the security wizard check even though it matches its confirmation.
                if (this.NewPasswordField.Text.Length < 4 || this.NewPasswordField.Text.Equals("selmeria"))
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        public void OnValidationFailed(SecurityProfile profile)
        {
            // Reveals the warning text that InitPanel set; the label stays visible until
            // OnValidationSucceeded hides it.
            validationMessageLabel.Visible = true;
            
        }

        public void OnValidationSucceeded(SecurityProfile profile)
        {
            validationMessageLabel.Visible = false;
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose. Controls added to the
            // panel are released through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.RetypePasswordLabel = new System.Windows.Forms.Label();
            this.OldPasswordField = new System.Windows.Forms.TextBox();
            this.NewPasswordField = new System.Windows.Forms.TextBox();
            this.jlblOldPassword = new System.Windows.Forms.Label();
            this.RetypePasswordField = new System.Windows.Forms.TextBox();
            this.NewPasswordLabel = new System.Windows.Forms.Label();
            this.AccountNameLabel = new System.Windows.Forms.Label();
            this.validationMessageLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.AccountField = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // RetypePasswordLabel
            // 
            this.RetypePasswordLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.RetypePasswordLabel.AutoSize = true;
            this.RetypePasswordLabel.Location = new System.Drawing.Point(23, 154);
            this.RetypePasswordLabel.Name = "RetypePasswordLabel";
            this.RetypePasswordLabel.Size = new System.Drawing.Size(33, 12);
            this.RetypePasswordLabel.TabIndex = 11;
            this.RetypePasswordLabel.Text = "label4";
            // 
            // OldPasswordField
            // 
            this.OldPasswordField.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.OldPasswordField.Location = new System.Drawing.Point(148, 69);
            this.OldPasswordField.Name = "OldPasswordField";
            this.OldPasswordField.PasswordChar = '*';
            this.OldPasswordField.Size = new System.Drawing.Size(278, 22);
            this.OldPasswordField.TabIndex = 13;
            // 
            // NewPasswordField
            // 
            this.NewPasswordField.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.NewPasswordField.Location = new System.Drawing.Point(148, 109);
            this.NewPasswordField.Name = "NewPasswordField";
            this.NewPasswordField.PasswordChar = '*';
            this.NewPasswordField.Size = new System.Drawing.Size(278, 22);
            this.NewPasswordField.TabIndex = 14;
            // 
            // jlblOldPassword
            // 
            this.jlblOldPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.jlblOldPassword.AutoSize = true;
            this.jlblOldPassword.Location = new System.Drawing.Point(23, 74);
            this.jlblOldPassword.Name = "jlblOldPassword";
            this.jlblOldPassword.Size = new System.Drawing.Size(33, 12);
            this.jlblOldPassword.TabIndex = 9;
            this.jlblOldPassword.Text = "label2";
            // 
            // RetypePasswordField
            // 
            this.RetypePasswordField.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.RetypePasswordField.Location = new System.Drawing.Point(148, 149);
            this.RetypePasswordField.Name = "RetypePasswordField";
            this.RetypePasswordField.PasswordChar = '*';
            this.RetypePasswordField.Size = new System.Drawing.Size(278, 22);
            this.RetypePasswordField.TabIndex = 15;
            // 
            // NewPasswordLabel
            // 
            this.NewPasswordLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.NewPasswordLabel.AutoSize = true;
            this.NewPasswordLabel.Location = new System.Drawing.Point(23, 114);
            this.NewPasswordLabel.Name = "NewPasswordLabel";
            this.NewPasswordLabel.Size = new System.Drawing.Size(33, 12);
            this.NewPasswordLabel.TabIndex = 10;
            this.NewPasswordLabel.Text = "label3";
            // 
            // AccountNameLabel
            // 
            this.AccountNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.AccountNameLabel.AutoSize = true;
            this.AccountNameLabel.Location = new System.Drawing.Point(23, 34);
            this.AccountNameLabel.Name = "AccountNameLabel";
            this.AccountNameLabel.Size = new System.Drawing.Size(44, 12);
            this.AccountNameLabel.TabIndex = 20;
            this.AccountNameLabel.Text = "Account";
            // 
            // validationMessageLabel
            // 
            this.validationMessageLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.validationMessageLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.validationMessageLabel, 2);
            this.validationMessageLabel.ForeColor = System.Drawing.Color.Red;
            this.validationMessageLabel.Location = new System.Drawing.Point(23, 188);
            this.validationMessageLabel.Name = "validationMessageLabel";
            this.validationMessageLabel.Size = new System.Drawing.Size(392, 24);
            this.validationMessageLabel.TabIndex = 18;
            this.validationMessageLabel.Text = "Password must not be empty or default, then minimum length of password is 4 and " +
    "\r\nSNMPv3 requires 8-characters password.\r\n";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel1.Controls.Add(this.AccountNameLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.validationMessageLabel, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.RetypePasswordLabel, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.OldPasswordField, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.NewPasswordField, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.jlblOldPassword, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.RetypePasswordField, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.NewPasswordLabel, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.AccountField, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(520, 270);
            this.tableLayoutPanel1.TabIndex = 21;
            // 
            // AccountField
            // 
            this.AccountField.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.AccountField.AutoSize = true;
            this.AccountField.Location = new System.Drawing.Point(148, 34);
            this.AccountField.Name = "AccountField";
            this.AccountField.Size = new System.Drawing.Size(34, 12);
            this.AccountField.TabIndex = 21;
            this.AccountField.Text = "admin";
            // 
            // PasswordSettingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PasswordSettingPanel";
            this.Size = new System.Drawing.Size(520, 270);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
           
            this.ResumeLayout(false);

        }
        #endregion

    }
}
