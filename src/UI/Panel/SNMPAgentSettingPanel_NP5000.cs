/*
 * Edits a device's SNMP agent settings (V1 enable, read community, contact name and location) in a
 * WinForms panel hosted by the MXstudio framework. CreateInformationOverviewMetadata defines four
 * tagged items. OnLoadSettings has the device's command handler fill those items and copies each
 * one into its control. GetConfigurationData turns the controls back into items under the same
 * tags. KeyUp handlers clip the three text boxes to their length limits as the user types, and the
 * security-wizard methods show or hide the red warning label and reject a read community left as
 * "public".
 */
using nportcmd.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.utils;
using mxstudio_interface.platform.Configure.Panel;
using mxstudio_interface.platform.Security;

namespace nportcmd.UI.Panel
{
    public class SNMPAgentSettingPanel_NP5000 : MXstudioSettingPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        /// <summary>
        /// Character limit for the read community box, applied by LimitTxtLen; the contact and
        /// location boxes use 40.
        /// </summary>
        private const int COMMUNITY_ACCOUNT_PASS_MAX_LEN = 32;
        private const string DEFAULT_TRAP_IP = "0.0.0.0";

        const string IP_REGEX = @"^([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])$";
        const string IpRegex = @"^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$";

        /// <summary>
        /// Nothing here assigns this field, so it stays null and Dispose skips it unless something
        /// else assigns a container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label locationLabel;
        private Label contactLabel;
        private Label readCommunityLabel;
        private Label versionLabel;
        private Label warningLabel;
        private TextBox contactTextBox;
        private TextBox readCommunityTextBox;
        private TextBox locationTextBox;
        private CheckBox CkbSnmpV1;

        /// <summary>
        /// InitializeComponent must run before InitSNMPSettingPanel, which sets Text on labels that
        /// only exist once the designer code has created them.
        /// </summary>
        public SNMPAgentSettingPanel_NP5000(string title)
        {
            this.Id = "PANEL_ID_IDC_NPORT_SNMP_NP5000";
            this.Title = title;
            InitializeComponent();
            InitSNMPSettingPanel();
        }

        public SNMPAgentSettingPanel_NP5000()
        {
            this.Id = "PANEL_ID_IDC_NPORT_SNMP_NP5000";
            this.Title = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Title;
            InitializeComponent();
            InitSNMPSettingPanel();
        }
        private void InitSNMPSettingPanel()
        {
            this.versionLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_SNMPVersion;
            this.readCommunityLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_ReadCommunity;
            this.contactLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_ContactName;
            this.locationLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_LocationName;
            this.warningLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Validation_Message;
        }
        //MXstudio Panel
        public override List<MXstudioMetadata> GetMetadataDefinitions()
        {
            return CreateInformationOverviewMetadata();
        }

        public override List<MXstudioMetadata> GetConfigurationData()
        {
            // Items are built fresh from the current control state on each call, under the same
            // tags that CreateInformationOverviewMetadata uses.
            List<MXstudioMetadata> cfgData = new List<MXstudioMetadata>() { };
            // The checkbox is sent as an int, 1 when checked and 0 otherwise.
            int version1 = 0;
            if (this.CkbSnmpV1.Checked == true)
            {
                version1 = 1;
            }
            cfgData.Add(new MXstudioMetadata("IDC_SNMP_VERSION1_NP5000", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_SNMPVersion1, version1));
            cfgData.Add(new MXstudioMetadata("IDC_SNMP_RCOMMUNITY_NP5000", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_ReadCommunity, this.readCommunityTextBox.Text));
            cfgData.Add(new MXstudioMetadata("IDC_SNMP_CONTACT_NP5000", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_ContactName, this.contactTextBox.Text));
            cfgData.Add(new MXstudioMetadata("IDC_SNMP_LOCATION_NP5000", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_LocationName, this.locationTextBox.Text));
            return cfgData;
        }

        public override bool BeforeExec()
        {
            if (ValidateInput() > 0) { return true; }
            return false;
        }

        public override void CleanDataItems()
        {
            this.CkbSnmpV1.Checked = false;
            // The cleared state puts "public" back as the community, which
            // ValidatePanelSettingForSecurityWizard then rejects.
            this.readCommunityTextBox.Text = "public";

            this.contactTextBox.Text = "";
            this.locationTextBox.Text = "";
            this.warningLabel.Visible = false;
        }
        /// <summary>
        /// The profile is not read here; only the warning text is restored, and the checkbox and
        /// text boxes keep their values.
        /// </summary>
        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
            chkSNMPVersion();
        }

        public override bool EnableMenuItem(string itemID)
        {
            // Disables only the overview menu item. string.Equals is case-sensitive, and a null
            // itemID throws here.
            if (itemID.Equals("MENUITEM.OVERVIEW"))
            {
                return false;
            }
            return true;
        }

        public override bool OnLoadSettings(MXstudioDevice dev)
        {
            // Items are read in the order version, community, contact, location. The first failed
            // retrieval returns false and leaves any controls already filled by earlier items as
            // they are.
            foreach (MXstudioMetadata meta in this.CreateInformationOverviewMetadata())
            {
                if (!dev.GetCommandHandler().RetrieveDataValue(dev, meta))
                {
                    return false;
                }
                switch (meta.GetTag())
                {
                    case "IDC_SNMP_VERSION1_NP5000":
                        // The retrieved V1 value is cast to bool, so the handler must supply a
                        // boxed bool for this tag or the cast throws InvalidCastException.
                        if ((bool)meta.GetValue()) this.CkbSnmpV1.Checked = true; else this.CkbSnmpV1.Checked = false;
                        break;
                    case "IDC_SNMP_RCOMMUNITY_NP5000":
                        // Calling ToString on a null value throws, so each text tag needs a
                        // non-null value after retrieval.
                        this.readCommunityTextBox.Text = meta.GetValue().ToString();
                        break;
                    case "IDC_SNMP_CONTACT_NP5000":
                        this.contactTextBox.Text = meta.GetValue().ToString();
                        break;
                    case "IDC_SNMP_LOCATION_NP5000":
                        this.locationTextBox.Text = meta.GetValue().ToString();
                        break;
                }
            }
            return true;
        }    

        /// <summary>
        /// Returns a new list on each call, so retrieved values never carry over between loads. A
        /// new setting needs its tag here, in the OnLoadSettings switch and in
        /// GetConfigurationData.
        /// </summary>
        private List<MXstudioMetadata> CreateInformationOverviewMetadata()
        {
            return new List<MXstudioMetadata>(new MXstudioMetadata[]
            {
    	        new MXstudioMetadata("IDC_SNMP_VERSION1_NP5000", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_SNMPVersion1, ""),
                new MXstudioMetadata("IDC_SNMP_RCOMMUNITY_NP5000", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_ReadCommunity, ""),
                new MXstudioMetadata("IDC_SNMP_CONTACT_NP5000",  IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_ContactName, ""),
                new MXstudioMetadata("IDC_SNMP_LOCATION_NP5000",  IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_LocationName, "") });
        }

        public void OnValidationFailed(SecurityProfile profile)
        {
            warningLabel.Visible = true;
        }

        public void OnValidationSucceeded(SecurityProfile profile)
        {
            warningLabel.Visible = false;
        }

        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            if (ValidateInput() > 0)
            {
                // The match is exact and case-sensitive: "Public" passes this check, while
                // "public" fails the wizard check.
                if (this.readCommunityTextBox.Text.Equals("public")) { return false; }
                return true;
            }
            return false;
        }

        private int ValidateInput()
        {   return Chkfun();
        }

        private int Chkfun()
        {
            return 1;
        }

        public void chkSNMPVersion()
        {
            // Puts back the warning text, which a later OnValidationFailed shows.
            this.warningLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Validation_Message;
        }

        /// <summary>
        /// Clips only when max is positive and the text is longer than max characters. The cut
        /// point is the index StringClipper's getCharIndex returns for max; for example, a
        /// 45-character contact is cut at the index it gives for 40.
        /// </summary>
        private void SetTextBoxLimit(TextBox tb, int max) 
        {
            if (max > 0 && tb.Text.Length > max)
            {
                tb.Text = tb.Text.Substring(0, StringClipper.Instance.getCharIndex(tb.Text, max));
            }
        }
        /// <summary>
        /// Each of the three KeyUp handlers re-clips all three boxes, not just the sender.
        /// </summary>
        private void contactTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            this.LimitTxtLen();
        }
        private void readCommunityTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            this.LimitTxtLen();
        }
        private void locationTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            this.LimitTxtLen();
        }
        /// <summary>
        /// Runs on KeyUp of the contact, location and community boxes, trimming each box to its
        /// limit.
        /// </summary>
        private void LimitTxtLen()
        {
            this.SetTextBoxLimit(this.contactTextBox, 40);
            this.SetTextBoxLimit(this.locationTextBox, 40);
            this.SetTextBoxLimit(this.readCommunityTextBox, COMMUNITY_ACCOUNT_PASS_MAX_LEN);
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; the base class then
            // disposes the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 6-column, 32-row table in which label rows 1, 3, 5, 7 and 9 alternate with
        /// thin spacer rows. Labels sit in column 1 and the text boxes span columns 2 to 4. The
        /// label texts set here are replaced by IDCStrings values in InitSNMPSettingPanel.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.readCommunityLabel = new Label();
            this.readCommunityTextBox = new TextBox();
            this.versionLabel = new Label();
            this.CkbSnmpV1 = new CheckBox();
            this.contactLabel = new Label();
            this.locationLabel = new Label();
            this.contactTextBox = new TextBox();
            this.locationTextBox = new TextBox();
            this.warningLabel = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.readCommunityLabel, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.readCommunityTextBox, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.versionLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.CkbSnmpV1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.contactLabel, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.locationLabel, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.contactTextBox, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.locationTextBox, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.warningLabel, 1, 9);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 32;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4.82815F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4.82815F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.9656301F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4.82815F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.9656301F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4.82815F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.9656301F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4.82815F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.9656301F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4.82815F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.9656301F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4.82815F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.9656301F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4.82815F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.9656301F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4.82815F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.9656301F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4.82815F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.9656301F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4.82815F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.9656301F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4.82815F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.9656301F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4.82815F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.9656301F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4.82815F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.9656301F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4.82815F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.9656301F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4.582652F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.9656301F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 8.510638F));
            this.tableLayoutPanel1.Size = new Size(523, 590);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // readCommunityLabel
            // 
            this.readCommunityLabel.AutoSize = true;
            this.readCommunityLabel.Location = new Point(29, 61);
            this.readCommunityLabel.Name = "readCommunityLabel";
            this.readCommunityLabel.Size = new Size(88, 12);
            this.readCommunityLabel.TabIndex = 2;
            this.readCommunityLabel.Text = "Read Community";
            // 
            // readCommunityTextBox
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.readCommunityTextBox, 3);
            this.readCommunityTextBox.Location = new Point(264, 64);
            this.readCommunityTextBox.Name = "readCommunityTextBox";
            this.readCommunityTextBox.Size = new Size(150, 22);
            this.readCommunityTextBox.TabIndex = 7;
            this.readCommunityTextBox.KeyUp += new KeyEventHandler(this.readCommunityTextBox_KeyUp);
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new Point(29, 28);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new Size(74, 12);
            this.versionLabel.TabIndex = 1;
            this.versionLabel.Text = "SNMP Version";
            // 
            // CkbSnmpV1
            // 
            this.CkbSnmpV1.AutoSize = true;
            this.CkbSnmpV1.Dock = DockStyle.Fill;
            this.CkbSnmpV1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CkbSnmpV1.Location = new Point(262, 29);
            this.CkbSnmpV1.Margin = new Padding(1);
            this.CkbSnmpV1.Name = "CkbSnmpV1";
            this.CkbSnmpV1.Size = new Size(50, 26);
            this.CkbSnmpV1.TabIndex = 6;
            this.CkbSnmpV1.Text = "V1";
            this.CkbSnmpV1.UseVisualStyleBackColor = true;
            // 
            // contactLabel
            // 
            this.contactLabel.AutoSize = true;
            this.contactLabel.Location = new Point(29, 94);
            this.contactLabel.Name = "contactLabel";
            this.contactLabel.Size = new Size(71, 12);
            this.contactLabel.TabIndex = 3;
            this.contactLabel.Text = "Contact Name";
            // 
            // locationLabel
            // 
            this.locationLabel.AutoSize = true;
            this.locationLabel.Location = new Point(29, 127);
            this.locationLabel.Name = "locationLabel";
            this.locationLabel.Size = new Size(46, 12);
            this.locationLabel.TabIndex = 4;
            this.locationLabel.Text = "Location";
            // 
            // contactTextBox
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.contactTextBox, 3);
            this.contactTextBox.Location = new Point(264, 97);
            this.contactTextBox.Name = "contactTextBox";
            this.contactTextBox.Size = new Size(150, 22);
            this.contactTextBox.TabIndex = 8;
            this.contactTextBox.KeyUp += new KeyEventHandler(this.contactTextBox_KeyUp);
            // 
            // locationTextBox
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.locationTextBox, 3);
            this.locationTextBox.Location = new Point(264, 130);
            this.locationTextBox.Name = "locationTextBox";
            this.locationTextBox.Size = new Size(150, 22);
            this.locationTextBox.TabIndex = 9;
            this.locationTextBox.KeyUp += new KeyEventHandler(this.locationTextBox_KeyUp);
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.ForeColor = Color.Red;
            this.warningLabel.Location = new Point(29, 160);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new Size(212, 12);
            this.warningLabel.TabIndex = 5;
            this.warningLabel.Text = "Unless one SNMP version should be selected";
            // 
            // SNMPAgentSettingPanel_NP5000
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SNMPAgentSettingPanel_NP5000";
            this.Size = new Size(523, 590);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
