/*
 * Backs a panel that edits a 16-row accessible IP list plus two switches: one turns the list on,
 * and one adds restrictions that can be ticked only while the first is on. OnLoadSettings pulls
 * values from the device into the checkboxes and grid. BeforeExec checks and fills in the rows,
 * and GetConfigurationData turns the grid back into tagged metadata. The grid is the only store of
 * row data, read by fixed column indices. The wizard uses SetUiSecurityWizardDefault,
 * ValidatePanelSettingForSecurityWizard and the OnValidation callbacks to force the list on and
 * require an active entry.
 */
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.metadata;
using mxstudio_interface.platform.Security;
using nportcmd.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    /// <summary>
    /// This is the class which corresponds to Panel for Tag "SECURITY.ITEM.IDC.ACCESSIBLEIP_ENABLEPLUS"
    /// </summary>
    public partial class AccessibleIPSettingPanel16EnablePlus : mxstudio_interface.platform.Configure.Panel.MXstudioSettingPanel, MXstudioSecurityWizardSettingPanelInterface
    {
        private string pattern = @"^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$";
        private static string IP_REGEX = @"^([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])$";
        /// <summary>
        /// Cell positions within each grid row. They must match the order in which
        /// InitAccessibleIPPanel adds the Index, Active, Ip and Netmask columns.
        /// </summary>
        private const Int32 colIdxIndex = 0;
        private const Int32 colIdxActive = 1;
        private const Int32 colIdxIp = 2;
        private const Int32 colIdxMask = 3;

        /// <summary>
        /// Number of rows created at start-up. The grid keeps this many rows because users cannot
        /// add or delete rows.
        /// </summary>
        private const Int32 AccessibleIPIndexMax = 16;

        public AccessibleIPSettingPanel16EnablePlus()
        {
            this.Id = "PANEL_ID_IDC_NPORT_ACCESSIBLE_IP_NP5000A";
            this.Title = IDCStrings.ui_Panel_Multiconfig_AccessibleIP;
            InitializeComponent();

            // Must follow InitializeComponent, because it configures the controls that call
            // creates.
            InitAccessibleIPPanel();
        }

        private void InitAccessibleIPPanel()
        {
            this.EnableCheckBox.Text = IDCStrings.ui_Panel_Multiconfig_AccessibleIP_Enable;
            this.EnablePlusCheckBox.Text = IDCStrings.ui_Panel_Multiconfig_AccessibleIP_Enable_Plus;
            this.label1.Text = IDCStrings.ui_Panel_Multiconfig_AccessibleIP_Desc1;
            this.label2.Text = IDCStrings.ui_Panel_Multiconfig_AccessibleIP_Desc1_1;
            this.label3.Text = IDCStrings.ui_Panel_Multiconfig_AccessibleIP_Desc3;
            this.label4.Text = IDCStrings.ui_Panel_Multiconfig_AccessibleIP_Desc2;
            // Columns are added in the order Index, Active, Ip, Netmask so they land at the colIdx
            // positions used throughout. The Index column is read-only because it only numbers the
            // rows.
            DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
            DataGridViewCheckBoxColumn activeColumn = new DataGridViewCheckBoxColumn();


            textColumn.DataPropertyName = "Index";
            textColumn.HeaderText = IDCStrings.ui_Panel_Multiconfig_IDC_AccessibleIP_Index;
            textColumn.ReadOnly = true;
            accessibleIPTable.Columns.Add(textColumn);

            activeColumn.DataPropertyName = "Active";
            activeColumn.HeaderText = IDCStrings.ui_Panel_Multiconfig_IDC_AccessibleIP_Active;
            this.accessibleIPTable.Columns.Add(activeColumn);

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.DataPropertyName = "Ip";
            textColumn.HeaderText = IDCStrings.ui_Panel_Multiconfig_IDC_AccessibleIP_Ip;
            this.accessibleIPTable.Columns.Add(textColumn);

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.DataPropertyName = "Netmask";
            textColumn.HeaderText = IDCStrings.ui_Panel_Multiconfig_IDC_AccessibleIP_Gridview_Netmask;
            this.accessibleIPTable.Columns.Add(textColumn);

            // Seeds each row with its 1-based number, an unticked Active box and an empty IP and
            // netmask; the last row, for example, holds 16, false, "", "".
            for (int i = 1; i <= AccessibleIPIndexMax; i++)
            {
                accessibleIPTable.Rows.Add(new object[] { i, false, string.Empty, string.Empty });
            }

            // The list starts greyed out and disabled until the Enable box is ticked, which
            // EnableCheckBox_CheckedChanged handles.
            this.DisableAccessibleIpTable();

            // The warning stays hidden until the wizard calls OnValidationFailed.
            this.validationMessageLabel.Visible = false;
            this.validationMessageLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_AccessibleIP_Validation_Message;

            SetColumnModeFill();
        }

        private void SetColumnModeFill()
        {
            // Every column gets Fill mode, so the four columns share the grid width.
            Int32 count = this.accessibleIPTable.Columns.Count;

            for (int i = 0; i < count; i++)
            {
                this.accessibleIPTable.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        public override List<MXstudioMetadata> GetMetadataDefinitions()
        {
            // These definitions double as the list of values OnLoadSettings asks the device for,
            // in this order.
            return CreateInformationOverviewMetadata();
        }

        private List<MXstudioMetadata> CreateInformationOverviewMetadata()
        {
            // Order matters to OnLoadSettings: the two switches come before the Active, IP and
            // netmask table values.
            return new List<MXstudioMetadata>
            {
                new MXstudioMetadata("IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP_ENABLEPLUS", IDCStrings.ui_Panel_Multiconfig_AccessibleIP_Enable),
                new MXstudioMetadata("IDC.ACCESSIBLEIP.ENABLE_PLUS.ACCESSIBLEIP_ENABLEPLUS", IDCStrings.ui_Panel_Multiconfig_AccessibleIP_Enable_Plus),
                new MXstudioMetadata("IDC.ACCESSIBLEIPTABLE.ACTIVE_ENABLEPLUS", IDCStrings.ui_Panel_Multiconfig_IDC_AccessibleIP_Active),
                new MXstudioMetadata("IDC.ACCESSIBLEIP.IPADDR_ENABLEPLUS", IDCStrings.ui_Panel_Multiconfig_IDC_AccessibleIP_Ip),
                new MXstudioMetadata("IDC.ACCESSIBLEIP.NETMASK_ENABLEPLUS", IDCStrings.ui_Panel_Multiconfig_IDC_AccessibleIP_Gridview_Netmask)
            };
        }

        public override List<MXstudioMetadata> GetConfigurationData()
        {
            List<MXstudioMetadata> metaData = new List<MXstudioMetadata>();
            // Checkbox states are sent as 1 or 0 rather than as booleans.
            Int32 enableCount = 0;
            Int32 enablePlusCount = 0;
            if (this.EnableCheckBox.Checked)
            {
                enableCount = 1;
            }
            metaData.Add(new MXstudioMetadata("IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP_ENABLEPLUS", IDCStrings.ui_Panel_Multiconfig_AccessibleIP_Enable, enableCount));

            if (this.EnablePlusCheckBox.Checked)
            {
                enablePlusCount = 1;
            }
            metaData.Add(new MXstudioMetadata("IDC.ACCESSIBLEIP.ENABLE_PLUS.ACCESSIBLEIP_ENABLEPLUS", IDCStrings.ui_Panel_Multiconfig_AccessibleIP_Enable_Plus, enablePlusCount));

            // A row is emitted only if its IP matches pattern. Its three entries share the row's
            // 0-based index as their key, so the row displayed as 3 is reported as "2". Rows with
            // an empty or malformed IP are left out entirely, along with their Active and netmask
            // values.
            for (Int32 rowIndex = 0; rowIndex < accessibleIPTable.Rows.Count; rowIndex++)
            {
                Boolean isActive = false;
                String ip = "";
                // Falls back to a single-host mask only when the cell is null. An empty-string
                // cell is sent as empty, though BeforeExec fills empty masks for rows that have an
                // IP.
                String netmask = "255.255.255.255";
                if (accessibleIPTable.Rows[rowIndex].Cells[colIdxActive].Value != null)
                {
                    isActive = (Boolean)accessibleIPTable.Rows[rowIndex].Cells[colIdxActive].Value;
                }

                if (accessibleIPTable.Rows[rowIndex].Cells[colIdxMask].Value != null)
                {
                    netmask = accessibleIPTable.Rows[rowIndex].Cells[colIdxMask].Value.ToString();
                }

                if (accessibleIPTable.Rows[rowIndex].Cells[colIdxIp].Value != null)
                {
                    ip = accessibleIPTable.Rows[rowIndex].Cells[colIdxIp].Value.ToString();
                    if (Regex.Match(ip, pattern).Success == true)
                    {
                        metaData.Add(new MXstudioMetadata("IDC.ACCESSIBLEIP.IPADDR_ENABLEPLUS", rowIndex.ToString(), ip));
                        metaData.Add(new MXstudioMetadata("IDC.ACCESSIBLEIPTABLE.ACTIVE_ENABLEPLUS", rowIndex.ToString(), (isActive ? 1 : 0)));
                        metaData.Add(new MXstudioMetadata("IDC.ACCESSIBLEIP.NETMASK_ENABLEPLUS", rowIndex.ToString(), netmask));
                    }
                }
            }

            return metaData;
        }

        /// <summary>
        /// Returns false after showing a warning when a row is invalid, and true when every row
        /// passes. It may also change the grid by writing in missing netmasks, so it should run
        /// before GetConfigurationData.
        /// </summary>
        public override Boolean BeforeExec()
        {
            // Ending the edit commits any text still being typed, so validation and saving see it.
            if (true == this.accessibleIPTable.IsCurrentCellInEditMode)
            {
                this.accessibleIPTable.EndEdit();
            }

            String ipString;
            String netmaskString;

            for (Int32 rowIndex = 0; rowIndex < this.accessibleIPTable.RowCount; rowIndex++)
            {
                Boolean isActive = false;
                if (this.accessibleIPTable.Rows[rowIndex].Cells[colIdxActive].Value != null)
                {
                    isActive = (Boolean)this.accessibleIPTable.Rows[rowIndex].Cells[colIdxActive].Value;
                }

                if (this.accessibleIPTable.Rows[rowIndex].Cells[colIdxIp].Value != null)
                {
                    ipString = this.accessibleIPTable.Rows[rowIndex].Cells[colIdxIp].Value.ToString();
                }
                else
                {
                    ipString = String.Empty;
                }

                if (this.accessibleIPTable.Rows[rowIndex].Cells[colIdxMask].Value != null)
                {
                    netmaskString = this.accessibleIPTable.Rows[rowIndex].Cells[colIdxMask].Value.ToString();
                }
                else
                {
                    netmaskString = String.Empty;
                }

                if ((false == String.IsNullOrEmpty(ipString)) || (false == String.IsNullOrEmpty(netmaskString)))
                {
                    if (Regex.Match(ipString, pattern).Success == false)
                    {
                        MessageBox.Show(IDCStrings.ui_Panel_Multiconfig_IDC_AccessibleIP_Error_Ip, IDCStrings.ui_Panel_Multiconfig_AccessibleIP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Trace.WriteLine(MethodBase.GetCurrentMethod().Name + ": Invalid IP string.");
                        return false;
                    }
                    else if (String.IsNullOrEmpty(netmaskString))
                    {
                        this.accessibleIPTable.Rows[rowIndex].Cells[colIdxMask].Value = "255.255.255.255";
                    }
                    else if (Regex.Match(netmaskString, pattern).Success == false)
                    {
                        MessageBox.Show(IDCStrings.ui_Panel_Multiconfig_IDC_AccessibleIP_Error_Netmask, IDCStrings.ui_Panel_Multiconfig_AccessibleIP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Trace.WriteLine(MethodBase.GetCurrentMethod().Name + ": Invalid Netmask string.");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Resets the panel to an empty, switched-off state. It clears every editable cell,
        /// renumbers rows 1 to 16, unticks both boxes and greys out the grid.
        /// </summary>
        public override void CleanDataItems()
        {
            this.ClearAccessibleIpTable();
            this.FillIndexToAccessibleIPTable();

            // Unticking raises CheckedChanged only if the box was ticked, so the extra-restriction
            // box and the grid are also reset explicitly below.
            this.EnableCheckBox.Checked = false;

            this.EnablePlusCheckBox.Checked = false;
            this.EnablePlusCheckBox.Enabled = false;

            this.DisableAccessibleIpTable();
        }

        private void ClearAccessibleIpTable()
        {
            // Writes false into Active and empty strings into Ip and Netmask for every row,
            // leaving the Index column untouched.
            Int32 colCount = this.accessibleIPTable.Columns.Count;
            Int32 rowCount = this.accessibleIPTable.Rows.Count;

            for (Int32 rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                for (Int32 colIndex = 0; colIndex < colCount; colIndex++)
                {
                    if (colIndex != colIdxIndex)
                    {
                        if (colIndex == colIdxActive)
                        {
                            this.accessibleIPTable.Rows[rowIndex].Cells[colIndex].Value = false;
                        }
                        else
                        {
                            this.accessibleIPTable.Rows[rowIndex].Cells[colIndex].Value = String.Empty;
                        }
                    }
                }
            }
        }

        private void FillIndexToAccessibleIPTable()
        {
            // Row i gets the number i + 1, so the grid shows 1 to 16 whatever the cells held
            // before.
            for (int i = 0; i < accessibleIPTable.Rows.Count; i++)
            {
                this.accessibleIPTable.Rows[i].Cells[colIdxIndex].Value = i + 1;
            }
        }

        override public Boolean EnableMenuItem(String itemID)
        {
            // Allows every menu item regardless of itemID.
            return true;
        }

        private void EnableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Ties the extra-restriction box to the main switch. It can be ticked only while
            // Enable is ticked, and unticking Enable also unticks it.
            if (this.EnableCheckBox.Checked == true)
            {
                this.EnableAccessibleIpTable();

                this.EnablePlusCheckBox.Enabled = true;
            }
            else
            {
                this.DisableAccessibleIpTable();

                this.EnablePlusCheckBox.Enabled = false;
                this.EnablePlusCheckBox.Checked = false;
            }
        }


        private void DisableAccessibleIpTable()
        {
            // Disabling blocks editing, and the grey background marks that state;
            // EnableAccessibleIpTable reverses both.
            accessibleIPTable.Enabled = false;
            accessibleIPTable.BackgroundColor = System.Drawing.Color.Gray;
        }
        private void EnableAccessibleIpTable()
        {
            accessibleIPTable.Enabled = true;
            accessibleIPTable.BackgroundColor = System.Drawing.Color.White;
        }

        public void SetUiSecurityWizardDefault(SecurityProfile profile)
        {
            // Locks the list on for the wizard by ticking Enable and greying it so the user cannot
            // untick it. If the box was unticked, ticking it raises CheckedChanged, which also
            // enables the extra-restriction box. The grid is enabled explicitly either way.
            this.FillIndexToAccessibleIPTable();

            this.EnableCheckBox.Enabled = false;
            this.EnableCheckBox.Checked = true;
            this.EnableAccessibleIpTable();
        }

        public Boolean ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
        {
            // Passes only when the list is switched on and HasAccessibleIPEntries finds a usable
            // row.
            if (true == this.EnableCheckBox.Checked)
            {
                if (true == this.HasAccessibleIPEntries())
                {
                    return true;
                }
            }
            return false;
        }

        private Boolean HasAccessibleIPEntries()
        {
            for (Int32 rowIndex = 0; rowIndex < this.accessibleIPTable.RowCount; rowIndex++)
            {
                Object ipActiveObj = this.accessibleIPTable.Rows[rowIndex].Cells[colIdxIp].Value;
                Boolean isActive = false;

                // The is check treats a null or non-bool Active value as inactive instead of
                // throwing.
                if (this.accessibleIPTable.Rows[rowIndex].Cells[colIdxActive].Value is Boolean)
                {
                    isActive = (Boolean)this.accessibleIPTable.Rows[rowIndex].Cells[colIdxActive].Value;
                }

                if ((ipActiveObj != null) && (false == ipActiveObj.Equals("") && isActive))
                {
                    return true;
                }
            }

            return false;
        }

        override public Boolean OnLoadSettings(MXstudioDevice dev)
        {
            // Asks the device for each value in CreateInformationOverviewMetadata order.
            // RetrieveDataValue fills md, and its tag decides how the value is applied. The first
            // failed retrieval returns false at once, leaving the values already applied in place.
            foreach (MXstudioMetadata md in this.CreateInformationOverviewMetadata())
            {
                if (dev.GetCommandHandler().RetrieveDataValue(dev, md) != false)
                {
                    String tag = md.GetTag();
                    switch (tag)
                    {
                        case "IDC.ACCESSIBLEIP.ENABLE_ACCESSIBLEIP_ENABLEPLUS":
                            // The switch is on only for the exact value "Enable"; anything else
                            // turns it off and greys the grid.
                            if (md.GetValue().Equals("Enable"))
                            {
                                this.EnableCheckBox.Checked = true;
                                this.EnableAccessibleIpTable();
                            }
                            else
                            {
                                this.EnableCheckBox.Checked = false;
                                this.DisableAccessibleIpTable();
                            }
                            continue;
                        case "IDC.ACCESSIBLEIP.ENABLE_PLUS.ACCESSIBLEIP_ENABLEPLUS":
                            // Runs after the Enable switch is set. Setting Checked here does not
                            // change whether this box is enabled, which stays under the control of
                            // the Enable box's CheckedChanged handler.
                            if (md.GetValue().Equals("Enable"))
                            {
                                this.EnablePlusCheckBox.Checked = true;
                            }
                            else
                            {
                                this.EnablePlusCheckBox.Checked = false;
                            }
                            continue;
                        case "IDC.ACCESSIBLEIPTABLE.ACTIVE_ENABLEPLUS":
                            {
                                // Table tags carry a MetadataValue whose keys each map to an
                                // array. The array elements are applied to grid rows by position,
                                // with element 0 going to the first row.
                                var value = (MetadataValue)md.GetValue();
                                var keys = value.GetMetaKeys();

                                for (var keyIndex = 0; keyIndex < keys.Length; keyIndex++)
                                {
                                    var key = keys[keyIndex];
                                    var meta = value.GetMetaValue(key.ToString());

                                    for (var metaIndex = 0; metaIndex < meta.Length - 1; metaIndex++)
                                    {
                                        // Active cells become true only for the exact value
                                        // "Enable".
                                        if (meta[metaIndex].Equals("Enable"))
                                        {
                                            this.accessibleIPTable.Rows[metaIndex].Cells[colIdxActive].Value = true;
                                        }
                                        else
                                        {
                                            this.accessibleIPTable.Rows[metaIndex].Cells[colIdxActive].Value = false;
                                        }
                                    }
                                }
                                continue;
                            }
                        case "IDC.ACCESSIBLEIP.NETMASK_ENABLEPLUS":
                            {
                                var value = (MetadataValue)md.GetValue();
                                var keys = value.GetMetaKeys();

                                for (var keyIndex = 0; keyIndex < keys.Length; keyIndex++)
                                {
                                    var key = keys[keyIndex];
                                    var meta = value.GetMetaValue(key.ToString());

                                    for (var metaIndex = 0; metaIndex < meta.Length - 1; metaIndex++)
                                    {
                                        // Netmask and IP strings are copied into cells as
                                        // received, without the pattern check that BeforeExec
                                        // applies later.
                                        this.accessibleIPTable.Rows[metaIndex].Cells[colIdxMask].Value = meta[metaIndex];
                                    }
                                }
                                continue;
                            }
                        case "IDC.ACCESSIBLEIP.IPADDR_ENABLEPLUS":
                            {
                                var value = (MetadataValue)md.GetValue();
                                var keys = value.GetMetaKeys();

                                for (var keyIndex = 0; keyIndex < keys.Length; keyIndex++)
                                {
                                    var key = keys[keyIndex];
                                    var meta = value.GetMetaValue(key.ToString());
                                    for (var metaIndex = 0; metaIndex < meta.Length - 1; metaIndex++)
                                    {
                                        this.accessibleIPTable.Rows[metaIndex].Cells[colIdxIp].Value = meta[metaIndex];
                                    }
                                }
                                continue;
                            }
                        default:
                            continue;
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        public void OnValidationFailed(SecurityProfile profile)
        {
            // Shows the red message under the grid; OnValidationSucceeded hides it again.
            this.validationMessageLabel.Visible = true;
        }

        public void OnValidationSucceeded(SecurityProfile profile)
        {
            this.validationMessageLabel.Visible = false;
        }
    }
}
