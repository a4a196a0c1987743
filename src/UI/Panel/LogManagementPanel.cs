/*
 * Edits a device's log settings: a local and a remote checkbox for each of four log kinds (system,
 * network, config, OpMode), plus a syslog server, facility and severity. OnLoadSettings fills the
 * controls by retrieving each entry of CreateInformationOverviewMetadata through the device's
 * command handler. GetConfigurationData turns the controls back into metadata under the same tags,
 * with checkboxes as 1 or 0 and the two combo boxes as item indexes. BeforeExec and the
 * security-wizard check both rely on Chkfun, which requires a server address whenever any remote
 * box is ticked. The wizard's callbacks show or hide the warning label, and
 * ValidatePanelSettingForSecurityWizard sets its text.
 */
using mxstudio_interface.platform;
using mxstudio_interface.platform.Configure.Panel;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.Security;
using mxstudio_interface.platform.utils;
using nportcmd.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    public partial class LogManagementPanel : MXstudioSettingPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        /// <summary>
        /// Carries the facility index out of the UI-thread call in GetSyslogFacility, because the
        /// value returned by Invoke is not used.
        /// </summary>
        private int GetSyslogFacilityCallBackReturnValue;
        /// <summary>
        /// Carries the severity index out of the UI-thread call in GetSyslogSeverity, just as the
        /// facility field does.
        /// </summary>
        private int GetSyslogSeverityCallBackReturnValue;

        public LogManagementPanel()
        {
            Id = "PANEL_ID_IDC_NPORT_LOG_MANAGEMENT";
            Title = IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_Title;
            // InitializeComponent must run before InitSyslogSettingPanel, because the labels that
            // panel writes to are created here and are null until then.
            InitializeComponent();
            InitSyslogSettingPanel();

        }

        /// <summary>
        /// Replaces the designer's fixed English label texts with strings from the resource class.
        /// </summary>
        private void InitSyslogSettingPanel()
        {
            sysLogLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_SysLog;
            networkLogLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_NetworkLog;
            configLogLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_ConfigLog;
            opmodeLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_OpModeLog;
            sysLogServerLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_Server;
            sysLogFacilityLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_Facility;
            sysLogSeverityLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_Severity;
            warningLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_Validation_Message;
        }

        public override List<MXstudioMetadata> GetMetadataDefinitions()
        {
            // The definitions are the eleven tags with empty values, the same list OnLoadSettings
            // fills from the device.
            return CreateInformationOverviewMetadata();
        }
        public override List<MXstudioMetadata> GetConfigurationData()
        {
            // Builds eleven entries in a fixed order: four local/remote pairs, then server,
            // facility and severity.
            List<MXstudioMetadata> writeList = new List<MXstudioMetadata>();
            int index = 0;
            // check and check2 are reused for every pair, and each is set again before it is
            // added, so no value carries over from the previous pair.
            int check = 0;
            if (CkbSysLogLocal.Checked == true)
                check = 1;
            else
                check = 0;
            int check2=0;
            if (CkbSysLogRemote.Checked == true)
                check2 = 1;
            else
                check2 = 0;
            // A ticked Local box with an unticked Remote box gives IDC_SYSTEM_LOG_LOCAL = 1 and
            // IDC_SYSTEM_LOG_REMOTE = 0.
            writeList.Add(new MXstudioMetadata("IDC_SYSTEM_LOG_LOCAL", "System Log Local", check));
            writeList.Add(new MXstudioMetadata("IDC_SYSTEM_LOG_REMOTE", "System Log Remote", check2));


            if (CkbNetworkLogLocal.Checked == true)
                check = 1;
            else
                check = 0;
            if (CkbNetworkLogRemote.Checked == true)
                check2 = 1;
            else
                check2 = 0;
            writeList.Add(new MXstudioMetadata("IDC_NETWORK_LOG_LOCAL", "Network Log Local", check));
            writeList.Add(new MXstudioMetadata("IDC_NETWORK_LOG_REMOTE", "Network Log Remote", check2));


            if (CkbConfigLogLocal.Checked == true)
                check = 1;
            else
                check = 0;
            if (CkbConfigLogRemote.Checked == true)
                check2 = 1;
            else
                check2 = 0;
            writeList.Add(new MXstudioMetadata("IDC_CONFIG_LOG_LOCAL", "Config Log Local", check));
            writeList.Add(new MXstudioMetadata("IDC_CONFIG_LOG_REMOTE", "Config Log Remote", check2));

            if (CkbOpModeLogLocal.Checked == true)
                check = 1;
            else
                check = 0;
            if (CkbOpModeLogRemote.Checked == true)
                check2 = 1;
            else
                check2 = 0;
            writeList.Add(new MXstudioMetadata("IDC_OPMODE_LOG_LOCAL", "OpMode Log Local", check));
            writeList.Add(new MXstudioMetadata("IDC_OPMODE_LOG_REMOTE", "OpMode Log Remote", check2));

            // The server text is sent as typed; Chkfun only checks that it is non-empty when a
            // remote box is ticked.
            writeList.Add(new MXstudioMetadata("IDC_SYSLOG_SERVER", "Syslog Server", sysLogServerTextBox.Text));

            // The facility goes out as its list position, so "local use 3" gives 3.
            index = GetSyslogFacility(this);
            writeList.Add(new MXstudioMetadata("IDC_SYSLOG_FACILITY", "Syslog Facility", index));

            // The severity goes out as its list position, so "Warning" gives 4 and "Debug" gives
            // 7.
            index = GetSyslogSeverity(this);
            writeList.Add(new MXstudioMetadata("IDC_SYSLOG_SEVERITY", "Syslog Severity", index));


            return writeList;
        }
        /// <summary>
        /// Reads the facility selection on the UI thread. From another thread it calls itself
        /// through Invoke, the nested call stores SelectedIndex in the field, and the outer call
        /// returns that field.
        /// </summary>
        public int GetSyslogFacility(Control ctl)
        {
            if (this.InvokeRequired)
            {
                GetSyslogFacilityCallBack GetSyslogFacilityCallBackDeleget
                    = new GetSyslogFacilityCallBack(this.GetSyslogFacility);
                this.Invoke(GetSyslogFacilityCallBackDeleget, new object[] { ctl });
            }
            else
            {
                // SelectedIndex is -1 when no item is selected, and that value is returned
                // unchanged.
                GetSyslogFacilityCallBackReturnValue
                    = sysLogFacilityComboBox.SelectedIndex;
            }
            return GetSyslogFacilityCallBackReturnValue;
        }
        /// <summary>
        /// Has the same signature as GetSyslogFacility, so that method can be marshalled through
        /// Invoke.
        /// </summary>
        private delegate int GetSyslogFacilityCallBack(Control ctl);

        /// <summary>
        /// Works like GetSyslogFacility but for the severity combo box, using its own field so the
        /// two results stay separate.
        /// </summary>
        public int GetSyslogSeverity(Control ctl)
        {
            if (this.InvokeRequired)
            {
                GetSyslogSeverityCallBack GetSyslogSeverityCallBackDeleget
                    = new GetSyslogSeverityCallBack(this.GetSyslogSeverity);
                this.Invoke(GetSyslogSeverityCallBackDeleget, new object[] { ctl });
            }
            else
            {
                GetSyslogSeverityCallBackReturnValue
                    = sysLogSeverityComboBox.SelectedIndex;
            }
            return GetSyslogSeverityCallBackReturnValue;
        }
        /// <summary>
        /// Has the same signature as GetSyslogSeverity so it can be passed to Invoke.
        /// </summary>
        private delegate int GetSyslogSeverityCallBack(Control ctl);
        public override bool BeforeExec()
        {
            // Chkfun returns -1 only when a remote box is ticked and the server is empty;
            // returning false then stops the execution step after the user is warned.
            if (ValidateInput() <= 0)
            {
                MessageBox.Show(IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_Warning_Server,
                    IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_Warning_Server_Title, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Resets the panel to a blank state: every checkbox unticked, server empty, both lists
        /// rebuilt with the first item selected, and the warning hidden.
        /// </summary>
        public override void CleanDataItems()
        {
            CkbSysLogLocal.Checked = false;
            CkbSysLogRemote.Checked = false;
            CkbNetworkLogLocal.Checked = false;
            CkbNetworkLogRemote.Checked = false;
            CkbConfigLogLocal.Checked = false;
            CkbConfigLogRemote.Checked = false;
            CkbOpModeLogLocal.Checked = false;
            CkbOpModeLogRemote.Checked = false;
            sysLogServerTextBox.Text = "";


            // The item lists are rebuilt here as the designer has them. OnLoadSettings and
            // GetConfigurationData depend on the item order, so any change here has to be matched
            // there.
            sysLogFacilityComboBox.Items.Clear();
            sysLogFacilityComboBox.Items.Add("local use 0");
            sysLogFacilityComboBox.Items.Add("local use 1");
            sysLogFacilityComboBox.Items.Add("local use 2");
            sysLogFacilityComboBox.Items.Add("local use 3");
            sysLogFacilityComboBox.Items.Add("local use 4");
            sysLogFacilityComboBox.Items.Add("local use 5");
            sysLogFacilityComboBox.Items.Add("local use 6");
            sysLogFacilityComboBox.Items.Add("local use 7");
            sysLogFacilityComboBox.SelectedIndex = 0;

            sysLogSeverityComboBox.Items.Clear();
            sysLogSeverityComboBox.Items.Add("Emergency");
            sysLogSeverityComboBox.Items.Add("Alert");
            sysLogSeverityComboBox.Items.Add("Critical");
            sysLogSeverityComboBox.Items.Add("Error");
            sysLogSeverityComboBox.Items.Add("Warning");
            sysLogSeverityComboBox.Items.Add("Notice");
            sysLogSeverityComboBox.Items.Add("Informational");
            sysLogSeverityComboBox.Items.Add("Debug");

            // Index 0 is "Emergency", which is also what OnLoadSettings picks for a severity
            // string it does not recognise.
            sysLogSeverityComboBox.SelectedIndex = 0;
            warningLabel.Visible = false;
        }
        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
        }

        public override bool EnableMenuItem(string itemID)
        {
            return true;
        }
        /// <summary>
        /// Returns false at the first entry the handler cannot retrieve, so controls for entries
        /// already handled stay updated and the rest keep their old values.
        /// </summary>
        public override bool OnLoadSettings(MXstudioDevice dev)
        {
            List<MXstudioMetadata> list = CreateInformationOverviewMetadata();

            foreach (MXstudioMetadata meta in list)
            {
                if (dev.GetCommandHandler().RetrieveDataValue(dev, meta) == false)
                    return false;

                switch (meta.GetTag())
                {
                    case "IDC_SYSTEM_LOG_LOCAL":
                        // Only the exact value "Enable" ticks the box; any other value unticks it.
                        if (meta.GetValue().Equals("Enable"))
                            CkbSysLogLocal.Checked = true;
                        else
                            CkbSysLogLocal.Checked = false;
                        break;
                    case "IDC_SYSTEM_LOG_REMOTE":
                        if (meta.GetValue().Equals("Enable"))
                            CkbSysLogRemote.Checked = true;
                        else
                            CkbSysLogRemote.Checked = false;
                        break;
                    case "IDC_NETWORK_LOG_LOCAL":
                        if (meta.GetValue().Equals("Enable"))
                            CkbNetworkLogLocal.Checked = true;
                        else
                            CkbNetworkLogLocal.Checked = false;
                        break;
                    case "IDC_NETWORK_LOG_REMOTE":
                        if (meta.GetValue().Equals("Enable"))
                            CkbNetworkLogRemote.Checked = true;
                        else
                            CkbNetworkLogRemote.Checked = false;
                        break;
                    case "IDC_CONFIG_LOG_LOCAL":
                        if (meta.GetValue().Equals("Enable"))
                            CkbConfigLogLocal.Checked = true;
                        else
                            CkbConfigLogLocal.Checked = false;
                        break;
                    case "IDC_CONFIG_LOG_REMOTE":
                        if (meta.GetValue().Equals("Enable"))
                            CkbConfigLogRemote.Checked = true;
                        else
                            CkbConfigLogRemote.Checked = false;
                        break;
                    case "IDC_OPMODE_LOG_LOCAL":
                        if (meta.GetValue().Equals("Enable"))
                            CkbOpModeLogLocal.Checked = true;
                        else
                            CkbOpModeLogLocal.Checked = false;
                        break;
                    case "IDC_OPMODE_LOG_REMOTE":
                        if (meta.GetValue().Equals("Enable"))
                            CkbOpModeLogRemote.Checked = true;
                        else
                            CkbOpModeLogRemote.Checked = false;
                        break;
                    case "IDC_SYSLOG_SERVER":
                        // Uses ToString because the metadata value is an object; the text is taken
                        // as it is.
                        sysLogServerTextBox.Text = meta.GetValue().ToString();
                        break;
                    case "IDC_SYSLOG_SEVERITY":
                        // The selection is changed through InvokeIfRequired on the combo box,
                        // while the checkbox and text box cases above set their controls directly.
                        this.sysLogSeverityComboBox.InvokeIfRequired(() => {
                            int index = 0;
                            // Maps the device's severity name to its list position; an unknown
                            // name leaves index at 0 (Emergency).
                            switch (meta.GetValue().ToString())
                            {
                                case "Emergency": index = 0; break;
                                case "Alert": index = 1; break;
                                case "Critical": index = 2; break;
                                case "Error": index = 3; break;
                                case "Warning": index = 4; break;
                                case "Notice": index = 5; break;
                                case "Informational": index = 6; break;
                                case "Debug": index = 7; break;
                            }
                            sysLogSeverityComboBox.SelectedIndex = index;
                        });
                        break;
                    case "IDC_SYSLOG_FACILITY":
                        this.sysLogFacilityComboBox.InvokeIfRequired(() => {
                            int sel = 0;
                            // Maps the device's facility name to its list position; an unknown
                            // name leaves sel at 0 ("local use 0").
                            switch (meta.GetValue().ToString())
                            {
                                case "local use 0": sel = 0; break;
                                case "local use 1": sel = 1; break;
                                case "local use 2": sel = 2; break;
                                case "local use 3": sel = 3; break;
                                case "local use 4": sel = 4; break;
                                case "local use 5": sel = 5; break;
                                case "local use 6": sel = 6; break;
                                case "local use 7": sel = 7; break;
                            }
                            sysLogFacilityComboBox.SelectedIndex = sel;
                        });
                        break;
                    default: break;
                }
            }

            return true;
        }

        /// <summary>
        /// Every tag here is matched by a case in OnLoadSettings and written by
        /// GetConfigurationData, so a new setting needs all three places changed.
        /// </summary>
        private List<MXstudioMetadata> CreateInformationOverviewMetadata()
        {
            List<MXstudioMetadata> list = new List<MXstudioMetadata>()
            {
                new MXstudioMetadata("IDC_SYSTEM_LOG_LOCAL", "System Log Local", ""),
                new MXstudioMetadata("IDC_SYSTEM_LOG_REMOTE", "System Log Remote", ""),
                new MXstudioMetadata("IDC_NETWORK_LOG_LOCAL", "Network Log Local", ""),
                new MXstudioMetadata("IDC_NETWORK_LOG_REMOTE", "Network Log Remote", ""),
                new MXstudioMetadata("IDC_CONFIG_LOG_LOCAL", "Config Log Local", ""),
                new MXstudioMetadata("IDC_CONFIG_LOG_REMOTE", "Config Log Remote", ""),
                new MXstudioMetadata("IDC_OPMODE_LOG_LOCAL", "OpMode Log Local", ""),
                new MXstudioMetadata("IDC_OPMODE_LOG_REMOTE", "OpMode Log Remote", ""),
                new MXstudioMetadata("IDC_SYSLOG_SERVER", "Syslog Server", ""),
                new MXstudioMetadata("IDC_SYSLOG_FACILITY", "Syslog Facility", ""),
                new MXstudioMetadata("IDC_SYSLOG_SEVERITY", "Syslog Severity", "")
            };
            return list;
        }


        public void OnValidationFailed(SecurityProfile profile)
        {
            warningLabel.Visible = true;
        }

        public void OnValidationSucceeded(SecurityProfile profile)
        {
            warningLabel.Visible = false;
        }

        /// <summary>
        /// Profiles tagged LEVEL1 or LEVEL2 must have all four Remote boxes ticked. Any other
        /// profile needs at least one box ticked for each log kind. Both paths then need a server
        /// whenever a remote box is ticked.
        /// </summary>
        public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            //check the remote syslog setting for level 1 and level 2
            if (profile.GetTag().Equals("SECURITY.PROFILE.LEVEL1") || profile.GetTag().Equals("SECURITY.PROFILE.LEVEL2"))
            {
                // One missing remote box fails these profiles even when its Local box is ticked.
                if (!CkbSysLogRemote.Checked || !CkbNetworkLogRemote.Checked || !CkbConfigLogRemote.Checked || !CkbOpModeLogRemote.Checked)
                {
                    warningLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_RemoteWarning;
                    return false;
                }
            }
            else
            //check that every log type has at least local or remote enabled
            if ((!CkbSysLogLocal.Checked && !CkbSysLogRemote.Checked) ||
                (!CkbNetworkLogLocal.Checked && !CkbNetworkLogRemote.Checked) ||
                (!CkbConfigLogLocal.Checked && !CkbConfigLogRemote.Checked) ||
                (!CkbOpModeLogLocal.Checked && !CkbOpModeLogRemote.Checked))
            {
                warningLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_SecureWarning;
                return false;
            }
            // Reached only after the profile rule passes; a passing check clears the warning text.
            if (ValidateInput() > 0)
            {
                warningLabel.Text = "";
                return true;
            }
            warningLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SyslogManagement_Warning_Server;
            return false;
        }
        private int ValidateInput()
        {
            return Chkfun();
        }

        /// <summary>
        /// Returns 1 when no remote box is ticked or a server is filled in, otherwise -1; callers
        /// test the sign.
        /// </summary>
        private int Chkfun()
        {
            //require a server address if any remote log is enabled
            if ((CkbSysLogRemote.Checked) || (CkbNetworkLogRemote.Checked) || (CkbConfigLogRemote.Checked) || (CkbOpModeLogRemote.Checked))
            {
                if (sysLogServerTextBox.Text == "")
                    return -1;
            }
            return 1;
        }

        /// <summary>
        /// Does nothing when max is zero or negative. Otherwise it cuts an over-long text at a
        /// position given by StringClipper for that max, not simply at max characters.
        /// </summary>
        private void SetTextBoxLimit(TextBox tb, int max)
        {
            if (max <= 0)
            {
                return;
            }

            if (tb.Text.Length > max)
            {
                tb.Text = tb.Text.Substring(0, StringClipper.Instance.getCharIndex(tb.Text, max));
            }
        }

        private void LimitTxtLen()
        {
            // Caps the server address at 64 characters.
            SetTextBoxLimit(sysLogServerTextBox, 64);
        }

        /// <summary>
        /// Runs the length cap after each key release in the server box, as wired up in the
        /// designer.
        /// </summary>
        private void SyslogServerTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            LimitTxtLen();
        }
    }
}
