/*
 * Edits a device's two-server syslog settings: five log-category check boxes, plus an IPv4 address
 * and a port for each of two servers. OnLoadSettings brings settings in by asking the device's
 * command handler for each tag that CreateInformationOverviewMetadata lists, and
 * GetConfigurationData sends them out as tagged metadata. ChkServer is the single validator.
 * BeforeExec turns its negative codes into message boxes, and the security wizard path turns them
 * into warning-label text. ChkServer also enables or clears the server 2 fields, and every text
 * box reruns it on KeyUp, so those fields follow what is typed for server 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using mxstudio_interface.platform;
using mxstudio_interface.platform.Configure;
using mxstudio_interface.platform.Configure.Panel;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.utils;
using mxstudio_interface.platform.Security;
using mxstudio_lib_snmp;

namespace nportcmd.UI.Panel {
    /// <summary>
    /// Serves both as a settings panel and as a security-wizard panel. The wizard path calls
    /// ValidatePanelSettingForSecurityWizard, then OnValidationFailed or OnValidationSucceeded, and
    /// those two only change the warning label's visibility.
    /// </summary>
    public class LogManagementPanel_G2 : MXstudioSettingPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        private delegate int GetSyslogFacilityCallBack(Control ctl);

        private delegate int GetSyslogSeverityCallBack(Control ctl);

        private int GetSyslogFacilityCallBackReturnValue;

        private int GetSyslogSeverityCallBackReturnValue;
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label sysLogServer1Label;

        private Label warningLabel;
        private TextBox sysLogServer1TextBox;
        private CheckBox CkbSystemLogEn;
        private CheckBox CkbNetworkLogEn;
        private CheckBox CkbSecurityLogEn;
        private CheckBox CkbMaintenanceLogEn;
        private CheckBox CkbSerialLogEn;
        private Label syslogAddress1Label;
        private TextBox sysLogPort1TextBox;
        private Label syslogPort1Label;
        private Label sysLogServer2Label;
        private Label syslogAddress2Label;
        private Label syslogPort2Label;
        private TextBox sysLogPort2TextBox;
        private TextBox sysLogServer2TextBox;


        /// <summary>
        /// Id and Title are set before the controls exist. InitSyslogSettingPanel must run after
        /// InitializeComponent because it writes into labels that the designer code creates.
        /// </summary>
        public LogManagementPanel_G2()
        {
            this.Id = "PANEL_ID_IDC_NPORT_LOG_MANAGEMENT_G2";
            this.Title = Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_Title;
            InitializeComponent();
            InitSyslogSettingPanel();
        }

        /// <summary>
        /// Overwrites the designer's label texts with resource strings and fixed text, so the texts
        /// shown at run time come from here rather than from InitializeComponent.
        /// </summary>
        private void InitSyslogSettingPanel()
        {
            sysLogServer1Label.Text = Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_Server1;
            sysLogServer2Label.Text = Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_Server2;
            syslogAddress1Label.Text = "Adress";
            syslogAddress2Label.Text = "Adress";
            syslogPort1Label.Text = "Port";
            syslogPort2Label.Text = "Port";
            warningLabel.Text = Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_Validation_Message;
        }

        /// <summary>
        /// Returns a new list on each call, holding the nine tags with empty values. No control is
        /// read here.
        /// </summary>
        public override List<MXstudioMetadata> GetMetadataDefinitions()
        {
            return CreateInformationOverviewMetadata();
        }

        /// <summary>
        /// Each check box becomes 1 when checked and 0 otherwise. The tags and their order match
        /// CreateInformationOverviewMetadata.
        /// </summary>
        public override List<MXstudioMetadata> GetConfigurationData()
        {
            List<MXstudioMetadata> result = new List<MXstudioMetadata>();
            int syslogSysLogEn = 0;
            int syslogNetworkEn = 0;
            int syslogSecurityEn = 0;
            int syslogMaintenanceEn = 0;
            int syslogSerialEn = 0;
            if (CkbSystemLogEn.Checked)
                syslogSysLogEn = 1;
            if (CkbNetworkLogEn.Checked)
                syslogNetworkEn = 1;
            if (CkbSecurityLogEn.Checked)
                syslogSecurityEn = 1;
            if (CkbMaintenanceLogEn.Checked)
                syslogMaintenanceEn = 1;
            if (CkbSerialLogEn.Checked)
                syslogSerialEn = 1;


            result.Add(new MXstudioMetadata("IDC_SYSLOG_G2_SYSTEM_EN", "System Log", syslogSysLogEn));
            result.Add(new MXstudioMetadata("IDC_SYSLOG_G2_NETWORK_EN", "Network Log", syslogNetworkEn));
            result.Add(new MXstudioMetadata("IDC_SYSLOG_G2_SECURITY_EN", "Security Log", syslogSecurityEn));
            result.Add(new MXstudioMetadata("IDC_SYSLOG_G2_MAINTENANCE_EN", "Maintenance Log", syslogMaintenanceEn));
            result.Add(new MXstudioMetadata("IDC_SYSLOG_G2_SERIAL_EN", "Serial Log", syslogSerialEn));
            // Address and port text is sent exactly as typed, with no validation or trimming in
            // this method.
            result.Add(new MXstudioMetadata("IDC_SYSLOG_G2_SERVER1", "Server 1 Address", sysLogServer1TextBox.Text));
            result.Add(new MXstudioMetadata("IDC_SYSLOG_G2_SERVER2", "Server 2 Address", sysLogServer2TextBox.Text));
            result.Add(new MXstudioMetadata("IDC_SYSLOG_G2_PORT1", "Server 1 Port", sysLogPort1TextBox.Text));
            result.Add(new MXstudioMetadata("IDC_SYSLOG_G2_PORT2", "Server 2 Port", sysLogPort2TextBox.Text));

           
            return result;
        }

        /// <summary>
        /// Returns true only when ChkServer reports 1. For -1/-2, -3 and -4/-5 it shows the
        /// matching warning dialog and returns false, and any other code returns false with no
        /// dialog. Example: port 1 typed as 70000 gives -4, so the port warning appears.
        /// </summary>
        public override Boolean BeforeExec()
        {

            int result = ValidateInput();
            if (result > 0)
            {
                return true;
            }
            else if (result == -1 || result == -2)
            {
                MessageBox.Show(Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagementG2_Warning_Server, Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_Warning_Server_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (result == -3)
            {
                MessageBox.Show(Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagementG2_Warning_Server1_first, Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_Warning_Server_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (result == -4 || result == -5)
            {
                MessageBox.Show(Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagementG2_Warning_Port, Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_Warning_Server_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return false;
        }

        /// <summary>
        /// Server 2 fields are disabled as well as emptied, which is the same state ChkServer sets
        /// when server 1 is blank. They are enabled again only when ChkServer sees a valid server 1
        /// address and a non-blank port 1.
        /// </summary>
        public override void CleanDataItems()
        {
            CkbSystemLogEn.Checked = false;
            CkbNetworkLogEn.Checked = false;
            CkbSecurityLogEn.Checked = false;
            CkbMaintenanceLogEn.Checked = false;
            CkbSerialLogEn.Checked = false;
            sysLogServer1TextBox.Text = "";
            sysLogPort1TextBox.Text = "";
            sysLogServer2TextBox.Enabled = false;
            sysLogServer2TextBox.Text = "";
            sysLogPort2TextBox.Enabled = false;
            sysLogPort2TextBox.Text = "";
            warningLabel.Visible = false;
        }


        /// <summary>
        /// Empty body: choosing a security profile applies no defaults to this panel.
        /// </summary>
        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
           
        }

        /// <summary>
        /// Allows every menu item, whatever itemID is.
        /// </summary>
        public override bool EnableMenuItem(string itemID)
        {
            return true;
        }

        /// <summary>
        /// Walks the nine tags in CreateInformationOverviewMetadata order and asks the device's
        /// command handler to fill each one. The first failed retrieval returns false at once, so
        /// controls for earlier tags keep their newly loaded values and later ones keep their old
        /// values.
        /// </summary>
        public override Boolean OnLoadSettings(MXstudioDevice dev)
        {
            foreach (MXstudioMetadata data in CreateInformationOverviewMetadata())
            {
                if (dev.GetCommandHandler().RetrieveDataValue(dev, data))
                {
                    switch (data.GetTag())
                    {
                        case "IDC_SYSLOG_G2_SYSTEM_EN":
                            // Only a value equal to the string "Enable" checks the box, and any
                            // other value unchecks it. The four enable cases below follow the same
                            // rule.
                            if (data.GetValue().Equals("Enable"))
                            {
                                CkbSystemLogEn.Checked = true;
                            }
                            else
                            {
                                CkbSystemLogEn.Checked = false;
                            }
                            break;
                        case "IDC_SYSLOG_G2_NETWORK_EN":
                            if (data.GetValue().Equals("Enable"))
                            {
                                CkbNetworkLogEn.Checked = true;
                            }
                            else
                            {
                                CkbNetworkLogEn.Checked = false;
                            }
                            break;
                        case "IDC_SYSLOG_G2_SECURITY_EN":
                            if (data.GetValue().Equals("Enable"))
                            {
                                CkbSecurityLogEn.Checked = true;
                            }
                            else
                            {
                                CkbSecurityLogEn.Checked = false;
                            }
                            break; 
                        case "IDC_SYSLOG_G2_MAINTENANCE_EN":
                            if (data.GetValue().Equals("Enable"))
                            {
                                CkbMaintenanceLogEn.Checked = true;
                            }
                            else
                            {
                                CkbMaintenanceLogEn.Checked = false;
                            }
                            break;
                        case "IDC_SYSLOG_G2_SERIAL_EN":
                            if (data.GetValue().Equals("Enable"))
                            {
                                CkbSerialLogEn.Checked = true;
                            }
                            else
                            {
                                CkbSerialLogEn.Checked = false;
                            }
                            break;
                        // Addresses and ports are copied as text through ToString without
                        // validation. Setting Text does not raise KeyUp, so the server 2 enable
                        // state is not recomputed during a load.
                        case "IDC_SYSLOG_G2_SERVER1":
                            sysLogServer1TextBox.Text = data.GetValue().ToString();
                            break;
                        case "IDC_SYSLOG_G2_PORT1":
                            sysLogPort1TextBox.Text = data.GetValue().ToString();
                            break;
                        case "IDC_SYSLOG_G2_SERVER2":
                            sysLogServer2TextBox.Text = data.GetValue().ToString();
                            break;
                        case "IDC_SYSLOG_G2_PORT2":
                            sysLogPort2TextBox.Text = data.GetValue().ToString();
                            break;
                    }
                    System.Diagnostics.Debug.WriteLine("------" + data.GetTag());
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The single list of tags this panel reads and writes. Its order sets the load order in
        /// OnLoadSettings and the definitions that GetMetadataDefinitions returns.
        /// </summary>
        private List<MXstudioMetadata> CreateInformationOverviewMetadata()
        {
            List<MXstudioMetadata> result = new List<MXstudioMetadata>()
            {
                new MXstudioMetadata("IDC_SYSLOG_G2_SYSTEM_EN", "System Log", ""),
                new MXstudioMetadata("IDC_SYSLOG_G2_NETWORK_EN", "Network Log", ""),
                new MXstudioMetadata("IDC_SYSLOG_G2_SECURITY_EN", "Security Log", ""),
                new MXstudioMetadata("IDC_SYSLOG_G2_MAINTENANCE_EN", "Maintenance Log", ""),
                new MXstudioMetadata("IDC_SYSLOG_G2_SERIAL_EN", "Serial Log", ""),
                new MXstudioMetadata("IDC_SYSLOG_G2_SERVER1", "Server 1 Address", ""),
                new MXstudioMetadata("IDC_SYSLOG_G2_SERVER2", "Server 2 Address", ""),
                new MXstudioMetadata("IDC_SYSLOG_G2_PORT1", "Server 1 Port", ""),
                new MXstudioMetadata("IDC_SYSLOG_G2_PORT2", "Server 2 Port", ""),
            };
            return result;
        }

        /// <summary>
        /// Only shows the label; its text is whatever the last
        /// ValidatePanelSettingForSecurityWizard call set.
        /// </summary>
        public void OnValidationFailed(SecurityProfile profile)
        {
            warningLabel.Visible = true;
        }

        public void OnValidationSucceeded(SecurityProfile profile)
        {
            warningLabel.Visible = false;
        }

        /// <summary>
        /// Checks the log-category rule for the profile first, then the server fields. On failure
        /// it only sets warningLabel.Text and leaves visibility to OnValidationFailed.
        /// </summary>
        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            // Profiles tagged LEVEL1 or LEVEL2 require all five categories. For example, four
            // boxes checked with Serial unchecked fails here before any address is examined.
            if (profile.GetTag().Equals("SECURITY.PROFILE.LEVEL1") || profile.GetTag().Equals("SECURITY.PROFILE.LEVEL2"))
            {
                if (!CkbSystemLogEn.Checked || !CkbNetworkLogEn.Checked || !CkbSecurityLogEn.Checked || !CkbMaintenanceLogEn.Checked || !CkbSerialLogEn.Checked)
                {
                    warningLabel.Text = Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagementG2_SecureWarning;
                    return false;
                }
            }
            else
            {
                // Any other profile needs at least one category checked.
                if (!CkbSystemLogEn.Checked && !CkbNetworkLogEn.Checked && !CkbSecurityLogEn.Checked && !CkbMaintenanceLogEn.Checked && !CkbSerialLogEn.Checked)
                {
                    warningLabel.Text = Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagementG2_SecureWarning;
                    return false;
                }
            }

            // ChkServer runs on this wizard path too, so it also enables or clears the server 2
            // fields.
            int result = ValidateInput();
            if (result > 0)
            {
                warningLabel.Text = "";
                return true;
            }
            else if (result == -1 || result == -2)
            {
                warningLabel.Text = Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagementG2_Warning_Server;
            }
            else if (result == -3)
            {
                warningLabel.Text = Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagementG2_Warning_Server1_first;
            }
            else if (result == -4 || result == -5)
            {
                warningLabel.Text = Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagementG2_Warning_Port;
            }

            return false;

        }

        /// <summary>
        /// Single entry point for validation: returns 1 on success or ChkServer's negative code.
        /// </summary>
        private int ValidateInput()
        {
            int result = ChkServer();
            
            return result;
        }


        /// <summary>
        /// Returns the first failure in this order: server 1 address (-1), server 2 address (-2),
        /// port 1 (-4), port 2 (-5), or 1 when all pass. A blank server 1 address is not an error
        /// by itself, but port 1 is always checked. So a blank address with a blank port gives -4,
        /// while a blank address with port 514 passes. Because it changes the server 2 controls,
        /// calling it is not read-only.
        /// </summary>
        private int ChkServer()
        {
            int port;

            //--Check Server 1--
            int result = 1;
            // A blank or whitespace-only address skips the format checks and leaves result at 1.
            if (!String.IsNullOrWhiteSpace(sysLogServer1TextBox.Text))
            {
                string ip = sysLogServer1TextBox.Text;
                if (ip.Split('.').Length == 4)
                {
                    if (IPAddress.TryParse(ip, out IPAddress address))
                    {
                        if (address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            Console.WriteLine("輸入的不是 IPv4 地址");
                            result = -1;
                        }
                    }
                    else
                    {
                        Console.WriteLine("輸入的不是 IPv4 地址");
                        result = -1;
                    }

                }
                else{
                    
                    Console.WriteLine("輸入的不是 IPv4 地址");
                    result = -1;

                }

            }

            // Server 2 is editable only while server 1 has a valid address and port 1 is
            // non-blank. Otherwise its fields are disabled and wiped, so any server 2 entry is
            // lost as soon as server 1 turns blank or invalid. Port 1 is tested only for blankness
            // here, not for range.
            if (string.IsNullOrWhiteSpace(sysLogServer1TextBox.Text) || string.IsNullOrWhiteSpace(sysLogPort1TextBox.Text) || result != 1)
            {
                sysLogServer2TextBox.Enabled = false;
                sysLogServer2TextBox.Text = "";
                sysLogPort2TextBox.Enabled = false;
                sysLogPort2TextBox.Text = "";
            }
            else
            {
                sysLogServer2TextBox.Enabled = true;
                sysLogPort2TextBox.Enabled = true;
            }

            // Stops on a bad server 1 address before the server 2 checks, after the enable state
            // above has been updated.
            if (result != 1)
                return result;

            //--Check Server 2--
            if (!String.IsNullOrWhiteSpace(sysLogServer2TextBox.Text) || !String.IsNullOrWhiteSpace(sysLogPort2TextBox.Text))
            {
                // Reached when either server 2 field has text. A port typed without an address
                // therefore fails here with -2, because an empty string splits into one part.
                string ip = sysLogServer2TextBox.Text;
                if (ip.Split('.').Length == 4)
                {
                    if (IPAddress.TryParse(ip, out IPAddress address))
                    {
                        if (address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            Console.WriteLine("輸入的不是 IPv4 地址");
                            return -2;
                        }

                    }
                    else
                    {
                        Console.WriteLine("輸入的不是 IPv4 地址");
                        return -2;
                    }

                }
                else
                {
                    Console.WriteLine("輸入的不是 IPv4 地址");
                    return -2;
                }

            }

            //--Check Port 1--
            if (int.TryParse(sysLogPort1TextBox.Text, out port))
            {
                // Port 1 is mandatory: blank or non-numeric text returns -4, as does any value
                // outside 1 to 65535, such as 0 or 65536.
                if (port < 1 || port > 65535)
                {
                    return -4;
                }
            }
            else
            {
                return -4;
            }

            //--Check Port 2--
            if (!String.IsNullOrWhiteSpace(sysLogPort2TextBox.Text) || !String.IsNullOrWhiteSpace(sysLogServer2TextBox.Text))
            {
                // Checked only when a server 2 field has text, so an address with a blank port 2
                // returns -5.
                if (int.TryParse(sysLogPort2TextBox.Text, out port))
                {
                    if (port < 1 || port > 65535)
                    {
                        return -5;
                    }
                }
                else
                {
                    return -5;
                }
            }

            return 1;
        }

        // with character clipping
        void SetTextBoxLimit(TextBox tb, int max)
        {
            // Truncates only when the text is longer than max, cutting at the index StringClipper
            // returns for max. A max of 0 or less disables the limit.
            if (max > 0 && tb.Text.Length > max)
            {
                tb.Text = tb.Text.Substring(0, StringClipper.Instance.getCharIndex(tb.Text, max));
            }

        }

        // with length slicing
        void LimitTxtLen()
        {
            // Only the server 1 address box is limited, to 64.
            SetTextBoxLimit(sysLogServer1TextBox, 64);
        }

        /// <summary>
        /// Handles KeyUp for all four text boxes, so the limit and the server 2 enable state are
        /// applied after each key release while the user types.
        /// </summary>
        private void SyslogServerTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            LimitTxtLen();
            // Called for its effect on the server 2 fields; the returned code changes no control
            // here.
            int result = ValidateInput();
            if (result == -1 || result == -2 || result == -4)
            {
            }

        }

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal of the child controls runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.warningLabel = new System.Windows.Forms.Label();
            this.CkbSystemLogEn = new System.Windows.Forms.CheckBox();
            this.CkbNetworkLogEn = new System.Windows.Forms.CheckBox();
            this.CkbSecurityLogEn = new System.Windows.Forms.CheckBox();
            this.CkbMaintenanceLogEn = new System.Windows.Forms.CheckBox();
            this.CkbSerialLogEn = new System.Windows.Forms.CheckBox();
            this.sysLogServer1Label = new System.Windows.Forms.Label();
            this.syslogAddress1Label = new System.Windows.Forms.Label();
            this.sysLogPort1TextBox = new System.Windows.Forms.TextBox();
            this.syslogPort1Label = new System.Windows.Forms.Label();
            this.sysLogServer2Label = new System.Windows.Forms.Label();
            this.syslogAddress2Label = new System.Windows.Forms.Label();
            this.syslogPort2Label = new System.Windows.Forms.Label();
            this.sysLogPort2TextBox = new System.Windows.Forms.TextBox();
            this.sysLogServer1TextBox = new System.Windows.Forms.TextBox();
            this.sysLogServer2TextBox = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel1.Controls.Add(this.warningLabel, 1, 18);
            this.tableLayoutPanel1.Controls.Add(this.CkbSystemLogEn, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.CkbNetworkLogEn, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.CkbSecurityLogEn, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.CkbMaintenanceLogEn, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.CkbSerialLogEn, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.sysLogServer1Label, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.syslogAddress1Label, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.sysLogPort1TextBox, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.syslogPort1Label, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.sysLogServer2Label, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.syslogAddress2Label, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.syslogPort2Label, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.sysLogPort2TextBox, 2, 14);
            this.tableLayoutPanel1.Controls.Add(this.sysLogServer1TextBox, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.sysLogServer2TextBox, 2, 12);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 19;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.5F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(417, 389);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(23, 328);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(109, 24);
            this.warningLabel.TabIndex = 15;
            this.warningLabel.Text = "System log or auto warning should be set.";
            // 
            // CkbSystemLogEn
            // 
            this.CkbSystemLogEn.AutoSize = true;
            this.CkbSystemLogEn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CkbSystemLogEn.Location = new System.Drawing.Point(21, 28);
            this.CkbSystemLogEn.Margin = new System.Windows.Forms.Padding(1);
            this.CkbSystemLogEn.Name = "CkbSystemLogEn";
            this.CkbSystemLogEn.Size = new System.Drawing.Size(123, 19);
            this.CkbSystemLogEn.TabIndex = 0;
            this.CkbSystemLogEn.Text = "System Log Enable";
            this.CkbSystemLogEn.UseVisualStyleBackColor = true;
            // 
            // CkbNetworkLogEn
            // 
            this.CkbNetworkLogEn.AutoSize = true;
            this.CkbNetworkLogEn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CkbNetworkLogEn.Location = new System.Drawing.Point(146, 28);
            this.CkbNetworkLogEn.Margin = new System.Windows.Forms.Padding(1);
            this.CkbNetworkLogEn.Name = "CkbNetworkLogEn";
            this.CkbNetworkLogEn.Size = new System.Drawing.Size(123, 19);
            this.CkbNetworkLogEn.TabIndex = 1;
            this.CkbNetworkLogEn.Text = "Network Log Enable";
            this.CkbNetworkLogEn.UseVisualStyleBackColor = true;
            // 
            // CkbSecurityLogEn
            // 
            this.CkbSecurityLogEn.AutoSize = true;
            this.CkbSecurityLogEn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CkbSecurityLogEn.Location = new System.Drawing.Point(271, 28);
            this.CkbSecurityLogEn.Margin = new System.Windows.Forms.Padding(1);
            this.CkbSecurityLogEn.Name = "CkbSecurityLogEn";
            this.CkbSecurityLogEn.Size = new System.Drawing.Size(123, 19);
            this.CkbSecurityLogEn.TabIndex = 2;
            this.CkbSecurityLogEn.Text = "Security Log Eanble";
            this.CkbSecurityLogEn.UseVisualStyleBackColor = true;
            // 
            // CkbMaintenanceLogEn
            // 
            this.CkbMaintenanceLogEn.AutoSize = true;
            this.CkbMaintenanceLogEn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CkbMaintenanceLogEn.Location = new System.Drawing.Point(21, 60);
            this.CkbMaintenanceLogEn.Margin = new System.Windows.Forms.Padding(1);
            this.CkbMaintenanceLogEn.Name = "CkbMaintenanceLogEn";
            this.CkbMaintenanceLogEn.Size = new System.Drawing.Size(123, 19);
            this.CkbMaintenanceLogEn.TabIndex = 3;
            this.CkbMaintenanceLogEn.Text = "Maintenance Log Enable";
            this.CkbMaintenanceLogEn.UseVisualStyleBackColor = true;
            // 
            // CkbSerialLogEn
            // 
            this.CkbSerialLogEn.AutoSize = true;
            this.CkbSerialLogEn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CkbSerialLogEn.Location = new System.Drawing.Point(146, 60);
            this.CkbSerialLogEn.Margin = new System.Windows.Forms.Padding(1);
            this.CkbSerialLogEn.Name = "CkbSerialLogEn";
            this.CkbSerialLogEn.Size = new System.Drawing.Size(123, 19);
            this.CkbSerialLogEn.TabIndex = 4;
            this.CkbSerialLogEn.Text = "Serial Log Enable";
            this.CkbSerialLogEn.UseVisualStyleBackColor = true;
            // 
            // sysLogServer1Label
            // 
            this.sysLogServer1Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sysLogServer1Label.AutoSize = true;
            this.sysLogServer1Label.Location = new System.Drawing.Point(23, 98);
            this.sysLogServer1Label.Name = "sysLogServer1Label";
            this.sysLogServer1Label.Size = new System.Drawing.Size(88, 12);
            this.sysLogServer1Label.TabIndex = 5;
            this.sysLogServer1Label.Text = "SYSLOG server 1";
            // 
            // syslogAddress1Label
            // 
            this.syslogAddress1Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.syslogAddress1Label.AutoSize = true;
            this.syslogAddress1Label.Location = new System.Drawing.Point(100, 130);
            this.syslogAddress1Label.Name = "syslogAddress1Label";
            this.syslogAddress1Label.Size = new System.Drawing.Size(42, 12);
            this.syslogAddress1Label.TabIndex = 5;
            this.syslogAddress1Label.Text = "Address";
            // 
            // sysLogPort1TextBox
            // 
            this.sysLogPort1TextBox.Location = new System.Drawing.Point(148, 153);
            this.sysLogPort1TextBox.Name = "sysLogPort1TextBox";
            this.sysLogPort1TextBox.Size = new System.Drawing.Size(55, 22);
            this.sysLogPort1TextBox.TabIndex = 6;
            this.sysLogPort1TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SyslogServerTextBox_KeyUp);
            // 
            // syslogPort1Label
            // 
            this.syslogPort1Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.syslogPort1Label.AutoSize = true;
            this.syslogPort1Label.Location = new System.Drawing.Point(118, 157);
            this.syslogPort1Label.Name = "syslogPort1Label";
            this.syslogPort1Label.Size = new System.Drawing.Size(24, 12);
            this.syslogPort1Label.TabIndex = 5;
            this.syslogPort1Label.Text = "Port";
            // 
            // sysLogServer2Label
            // 
            this.sysLogServer2Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sysLogServer2Label.AutoSize = true;
            this.sysLogServer2Label.Location = new System.Drawing.Point(23, 189);
            this.sysLogServer2Label.Name = "sysLogServer2Label";
            this.sysLogServer2Label.Size = new System.Drawing.Size(88, 12);
            this.sysLogServer2Label.TabIndex = 5;
            this.sysLogServer2Label.Text = "SYSLOG server 2";
            // 
            // syslogAddress2Label
            // 
            this.syslogAddress2Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.syslogAddress2Label.AutoSize = true;
            this.syslogAddress2Label.Location = new System.Drawing.Point(100, 221);
            this.syslogAddress2Label.Name = "syslogAddress2Label";
            this.syslogAddress2Label.Size = new System.Drawing.Size(42, 12);
            this.syslogAddress2Label.TabIndex = 5;
            this.syslogAddress2Label.Text = "Address";
            // 
            // syslogPort2Label
            // 
            this.syslogPort2Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.syslogPort2Label.AutoSize = true;
            this.syslogPort2Label.Location = new System.Drawing.Point(118, 253);
            this.syslogPort2Label.Name = "syslogPort2Label";
            this.syslogPort2Label.Size = new System.Drawing.Size(24, 12);
            this.syslogPort2Label.TabIndex = 5;
            this.syslogPort2Label.Text = "Port";
            // 
            // sysLogPort2TextBox
            // 
            this.sysLogPort2TextBox.Location = new System.Drawing.Point(148, 249);
            this.sysLogPort2TextBox.Name = "sysLogPort2TextBox";
            this.sysLogPort2TextBox.Size = new System.Drawing.Size(55, 22);
            this.sysLogPort2TextBox.TabIndex = 8;
            this.sysLogPort2TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SyslogServerTextBox_KeyUp);
            // 
            // sysLogServer1TextBox
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.sysLogServer1TextBox, 2);
            this.sysLogServer1TextBox.Location = new System.Drawing.Point(148, 126);
            this.sysLogServer1TextBox.Name = "sysLogServer1TextBox";
            this.sysLogServer1TextBox.Size = new System.Drawing.Size(121, 22);
            this.sysLogServer1TextBox.TabIndex = 5;
            this.sysLogServer1TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SyslogServerTextBox_KeyUp);
            // 
            // sysLogServer2TextBox
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.sysLogServer2TextBox, 2);
            this.sysLogServer2TextBox.Location = new System.Drawing.Point(148, 217);
            this.sysLogServer2TextBox.Name = "sysLogServer2TextBox";
            this.sysLogServer2TextBox.Size = new System.Drawing.Size(121, 22);
            this.sysLogServer2TextBox.TabIndex = 7;
            this.sysLogServer2TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SyslogServerTextBox_KeyUp);
            // 
            // LogManagementPanel_G2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "LogManagementPanel_G2";
            this.Size = new System.Drawing.Size(417, 389);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
