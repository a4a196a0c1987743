/*
 * Shows which management interfaces a device has turned on (HTTP redirect, HTTPS, Telnet, SSH and
 * SNMP v1 to v3) as seven check boxes, and checks those choices. OnLoadSettings fills the boxes
 * from values read off the device, and GetConfigurationData turns the boxes back into tagged
 * metadata. Both use the same seven tags, in the same order as GetMetadataDefinitions.
 * ValidateInput is shared by two callers: normal execution rejects only the "no SNMP version"
 * result, and the security wizard rejects only the "insecure interface" result. The wizard also
 * locks the boxes to a fixed secure set and shows or hides the warning label through its
 * callbacks.
 */
using mxstudio_interface.platform.Configure.Panel;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.Security;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using nportcmd.Properties;

namespace nportcmd.UI.Panel
{
    public partial class ConsoleSettingPanel : MXstudioSettingPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        /// <summary>
        /// These are the two failure codes ValidateInput can return; any other return value
        /// (currently 1) means the input passed.
        /// </summary>
        private const int ERR_NO_ONE_SNMP_SELECTED = -1;
        private const int ERR_NO_MATCH_SECRUTY_RULE = -2;

        /// <summary>
        /// The localized strings replace the designer's placeholder text. The warning label starts
        /// hidden and only appears when OnValidationFailed is called.
        /// </summary>
        public ConsoleSettingPanel()
        {
            this.InitializeComponent();
            this.Id = "PANEL_ID_IDC_NPORT_SECURITY_CONSOLE";
            this.Title = IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_Title;
            this.enableHttpCheckBox.Text = IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_EnableHttp;
            this.enableHttpsCheckBox.Text = IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_EnableHttps;
            this.enableTelnetCheckBox.Text = IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_EnableTelnet;
            this.enableSSHCheckBox.Text = IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_EnableSSH;
            this.snmpV1CheckBox.Text = IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_EnableSnmpV1;
            this.snmpV2CheckBox.Text = IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_EnableSnmpV2;
            this.snmpV3CheckBox.Text = IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_EnableSnmpV3;
            this.validationMessageLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_Validation_Message;
            this.validationMessageLabel.Visible = false;
        }

        /// <summary>
        /// Returns the current state of each check box under the same tag that OnLoadSettings
        /// reads. If a box is added, its tag must appear here, in CreateInformationOverviewMetadata
        /// and in the switch, or it will be read or written only one way.
        /// </summary>
        public override List<MXstudioMetadata> GetConfigurationData()
        {
            List<MXstudioMetadata> metadatas = new List<MXstudioMetadata>();
            metadatas.Add(new MXstudioMetadata("IDC_SECURITYCONSOLE_HTTP", "Enable HTTP", this.enableHttpCheckBox.Checked));
            metadatas.Add(new MXstudioMetadata("IDC_SECURITYCONSOLE_HTTPS", "Enable HTTPS", this.enableHttpsCheckBox.Checked));
            metadatas.Add(new MXstudioMetadata("IDC_SECURITYCONSOLE_TELNET", "Enable Telnet", this.enableTelnetCheckBox.Checked));
            metadatas.Add(new MXstudioMetadata("IDC_SECURITYCONSOLE_SSH", "Enable SSH", this.enableSSHCheckBox.Checked));
            metadatas.Add(new MXstudioMetadata("IDC_SNMP_VERSION1", "Enable SNMPv1", this.snmpV1CheckBox.Checked));
            metadatas.Add(new MXstudioMetadata("IDC_SNMP_VERSION2", "Enable SNMPv2", this.snmpV2CheckBox.Checked));
            metadatas.Add(new MXstudioMetadata("IDC_SNMP_VERSION3", "Enable SNMPv3", this.snmpV3CheckBox.Checked));
            return metadatas;
        }

        public override List<MXstudioMetadata> GetMetadataDefinitions()
        {
            return CreateInformationOverviewMetadata();
        }
        
        /// <summary>
        /// Creates value-less entries. OnLoadSettings passes each one to the device so it can be
        /// filled in, and GetMetadataDefinitions exposes the same list.
        /// </summary>
        private List<MXstudioMetadata> CreateInformationOverviewMetadata()
        {
            List<MXstudioMetadata> metadatas = new List<MXstudioMetadata>();
            metadatas.Add(new MXstudioMetadata("IDC_SECURITYCONSOLE_HTTP", "Enable HTTP"));
            metadatas.Add(new MXstudioMetadata("IDC_SECURITYCONSOLE_HTTPS", "Enable HTTPS"));
            metadatas.Add(new MXstudioMetadata("IDC_SECURITYCONSOLE_TELNET", "Enable Telnet"));
            metadatas.Add(new MXstudioMetadata("IDC_SECURITYCONSOLE_SSH", "Enable SSH"));
            metadatas.Add(new MXstudioMetadata("IDC_SNMP_VERSION1", "Enable SNMPv1"));
            metadatas.Add(new MXstudioMetadata("IDC_SNMP_VERSION2", "Enable SNMPv2"));
            metadatas.Add(new MXstudioMetadata("IDC_SNMP_VERSION3", "Enable SNMPv3"));
            return metadatas;
        }

        /// <summary>
        /// Only the missing-SNMP result blocks execution here. A -2 result, for example HTTP or
        /// Telnet ticked, still returns true.
        /// </summary>
        public override bool BeforeExec()
        {
            if (ValidateInput() == ERR_NO_ONE_SNMP_SELECTED)
            {
                MessageBox.Show(IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_Validation_Message, IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_Invalid_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The order of the checks matters, because the SNMP test runs first. With HTTPS, SSH and
        /// SNMPv3 ticked the result is 1. Adding Telnet gives -2. Unticking all three SNMP boxes
        /// gives -1, whatever else is ticked.
        /// </summary>
        private int ValidateInput()
        {
            if (!this.snmpV1CheckBox.Checked && !this.snmpV2CheckBox.Checked && !this.snmpV3CheckBox.Checked)
            {
                return ERR_NO_ONE_SNMP_SELECTED;
            }
            // SNMPv3 is the only SNMP version left out here, so v1 or v2 alone counts as a rule
            // violation even though it passes the first check.
            if (this.enableHttpCheckBox.Checked || this.enableTelnetCheckBox.Checked || this.snmpV1CheckBox.Checked || this.snmpV2CheckBox.Checked)
            {
                return ERR_NO_MATCH_SECRUTY_RULE;
            }
            return 1;
        }

        /// <summary>
        /// Every menu item is reported as enabled, whatever the ID.
        /// </summary>
        public override bool EnableMenuItem(string itemID)
        {
            return true;
        }

        /// <summary>
        /// The reset state ticks every interface, including HTTP, Telnet, v1 and v2. In this state
        /// ValidateInput returns -2.
        /// </summary>
        public override void CleanDataItems()
        {
            this.enableHttpCheckBox.Checked = true;
            this.enableHttpsCheckBox.Checked = true;
            this.enableTelnetCheckBox.Checked = true;
            this.enableSSHCheckBox.Checked = true;
            this.snmpV1CheckBox.Checked = true;
            this.snmpV2CheckBox.Checked = true;
            this.snmpV3CheckBox.Checked = true;
        }

        /// <summary>
        /// Disables all seven boxes, so the user cannot change them. It unticks HTTP, Telnet,
        /// SNMPv1 and SNMPv2 and ticks HTTPS, SSH and SNMPv3. In this fixed state ValidateInput
        /// returns 1.
        /// </summary>
        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
            this.enableHttpCheckBox.Enabled = false;
            this.enableHttpCheckBox.Checked = false;
            this.enableTelnetCheckBox.Enabled = false;
            this.enableTelnetCheckBox.Checked = false;
            this.snmpV1CheckBox.Enabled = false;
            this.snmpV1CheckBox.Checked = false;
            this.snmpV2CheckBox.Enabled = false;
            this.snmpV2CheckBox.Checked = false;
            this.enableHttpsCheckBox.Enabled = false;
            this.enableHttpsCheckBox.Checked = true;
            this.enableSSHCheckBox.Enabled = false;
            this.enableSSHCheckBox.Checked = true;
            this.snmpV3CheckBox.Enabled = false;
            this.snmpV3CheckBox.Checked = true;

            // Only the label's text and enabled state change here. Whether it is visible is still
            // controlled by OnValidationFailed and OnValidationSucceeded.
            this.validationMessageLabel.Enabled = true;
            this.validationMessageLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_ConsoleSetting_Security_Warning;
        }

        /// <summary>
        /// Only the insecure-interface code fails the wizard check. A -1 result, meaning no SNMP
        /// version is ticked, is treated as passing.
        /// </summary>
        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            if (ValidateInput() == ERR_NO_MATCH_SECRUTY_RULE)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the seven values one at a time through the device's command handler. If any read
        /// fails, the method returns false at once. Boxes already updated keep their new state, and
        /// the rest keep their old one.
        /// </summary>
        public override bool OnLoadSettings(MXstudioDevice dev)
        {
            foreach (MXstudioMetadata metaData in this.CreateInformationOverviewMetadata())
            {
                if (!dev.GetCommandHandler().RetrieveDataValue(dev, metaData))
                    return false;

                switch (metaData.GetTag())
                {
                    case "IDC_SECURITYCONSOLE_HTTP":
                        // Only the exact string "Enable" ticks a box; any other value unticks it.
                        // The same test is repeated for each tag below.
                        if (metaData.GetValue().Equals("Enable"))
                            this.enableHttpCheckBox.Checked = true;
                        else
                            this.enableHttpCheckBox.Checked = false;
                        break;
                    case "IDC_SECURITYCONSOLE_HTTPS":
                        if (metaData.GetValue().Equals("Enable"))
                            this.enableHttpsCheckBox.Checked = true;
                        else
                            this.enableHttpsCheckBox.Checked = false;
                        break;
                    case "IDC_SECURITYCONSOLE_TELNET":
                        if (metaData.GetValue().Equals("Enable"))
                            this.enableTelnetCheckBox.Checked = true;
                        else
                            this.enableTelnetCheckBox.Checked = false;
                        break;
                    case "IDC_SECURITYCONSOLE_SSH":
                        if (metaData.GetValue().Equals("Enable"))
                            this.enableSSHCheckBox.Checked = true;
                        else
                            this.enableSSHCheckBox.Checked = false;
                        break;
                    case "IDC_SNMP_VERSION1":
                        if (metaData.GetValue().Equals("Enable"))
                            this.snmpV1CheckBox.Checked = true;
                        else
                            this.snmpV1CheckBox.Checked = false;
                        break;
                    case "IDC_SNMP_VERSION2":
                        if (metaData.GetValue().Equals("Enable"))
                            this.snmpV2CheckBox.Checked = true;
                        else
                            this.snmpV2CheckBox.Checked = false;
                        break;
                    case "IDC_SNMP_VERSION3":
                        if (metaData.GetValue().Equals("Enable"))
                            this.snmpV3CheckBox.Checked = true;
                        else
                            this.snmpV3CheckBox.Checked = false;
                        break;
                }

            }
            return true;
        }

        /// <summary>
        /// Only makes the warning label visible. The label text is whichever was set last, either
        /// by the constructor or by SetUiSecurityWizardDefault.
        /// </summary>
        public void OnValidationFailed(SecurityProfile profile)
        {
            this.validationMessageLabel.Visible = true;
        }

        public void OnValidationSucceeded(SecurityProfile profile)
        {
            this.validationMessageLabel.Visible = false;
        }
    }
}
