/*
 * Edits a device's name and description and exchanges them with the configuration framework as two
 * tagged metadata entries. Both constructors set the panel identity, build the controls, then set
 * localized label text, in that order because the labels exist only after InitializeComponent.
 * GetMetadataDefinitions and GetConfigurationData use the same two tags, the latter attaching each
 * text box's current text as the value. BeforeExec refuses a blank device name, the KeyUp handlers
 * clip each field to a UTF-16 byte budget, and CleanDataItems empties both fields on the UI
 * thread.
 */
using mxstudio_interface.platform.Configure.Panel;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.utils;
using nportcmd.Properties;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    public partial class SystemSettingPanel_G2 : MXstudioSettingPanel
    {
        //Constraint
        private const int MaxNameLength = 35;

        /// <summary>
        /// Both limits are counted in Encoding.Unicode bytes, not characters, so 40 basic
        /// characters (80 bytes) pass here while a 41st triggers clipping.
        /// </summary>
        private const int MaxDescriptionLength = 80;

        private const int MaxContactLength = 30;
        /// <summary>
        /// Created by InitializeComponent in the designer part and given text afterwards by
        /// initSystem.
        /// </summary>
        Label deviceNameLabel;
        Label descriptionLabel;
        // delegate
        public delegate void CleanPanel();

        public SystemSettingPanel_G2( string title)
        {
            Id = "PANEL_ID_IDC_NPORT_SYSTEM_G2";
            Title = title;
            // Must run before initSystem, whose labels are null until created here.
            InitializeComponent();
            initSystem();

        }
        public SystemSettingPanel_G2()
        {
            Id = "PANEL_ID_IDC_NPORT_SYSTEM_G2";
            Title = Properties.IDCStrings.ui_Panel_Multiconfig_IDC_DS_System_Title;
            InitializeComponent();
            initSystem();


        }

        private void initSystem()
        {
            deviceNameLabel.Text = Properties.IDCStrings.ui_Panel_Multiconfig_IDC_Device_Name;
            descriptionLabel.Text = Properties.IDCStrings.ui_Panel_Multiconfig_IDC_System_Description;
        }

        #region override_functionality
        public override List<MXstudioMetadata> GetMetadataDefinitions()
        {
            // Same two tags as GetConfigurationData, but without values.
            return new List<MXstudioMetadata>()
            {
                new MXstudioMetadata("IDC_NPORT_SYSTEM_DEVICE_NAME", "DeviceName"),
                new MXstudioMetadata("IDC_NPORT_SYSTEM_DESCRIPTION", "Description"),

            };
        }

        public override List<MXstudioMetadata> GetConfigurationData()
        {
            List<MXstudioMetadata> response = new List<MXstudioMetadata>();
            // Display names come from localized resources here, while the definitions use fixed
            // English names; the value is the untrimmed text box text.
            var deviceName = new MXstudioMetadata("IDC_NPORT_SYSTEM_DEVICE_NAME", Properties.IDCStrings.ui_Panel_Multiconfig_IDC_Device_Name, TbxDeviceName.Text);
            response.Add(deviceName);
            var description = new MXstudioMetadata("IDC_NPORT_SYSTEM_DESCRIPTION", Properties.IDCStrings.ui_Panel_Multiconfig_IDC_System_Description, TbxDescription.Text);
            response.Add(description);

            return response;
        }

        public override bool BeforeExec()
        {
            // The Device Name should not be empty
            if (String.IsNullOrWhiteSpace(TbxDeviceName.Text))
            {
                // Whitespace-only names count as empty; the description may be empty.
                MessageBox.Show(Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SystemSetting_DeviceName_Empty,
                    Properties.IDCStrings.ui_Panel_Multiconfig_IDC_SystemSetting_Title,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        public override bool EnableMenuItem(string ID)
        {
            return true;
        }

        public override void CleanDataItems()
        {
            CrossThread();
        }

        /// <summary>
        /// This function execute UI update on the right thread.
        /// </summary>
        public void CrossThread()
        {
            // Without a window handle there is no owning thread to marshal to, so the fields are
            // cleared directly on the calling thread.
            if (IsHandleCreated)
            {
                if (InvokeRequired)
                {
                    CleanPanel del = new CleanPanel(this.CleanPanelItems);
                    // BeginInvoke only queues the clear, so CleanDataItems can return before the
                    // fields are empty.
                    this.BeginInvoke(del);
                }
                else
                {

                    this.CleanPanelItems();
                }
            }
            else
            {

                this.CleanPanelItems();
            }
        }

        /// <summary>
        /// This function clean the items of this panel on the panel loading.
        /// </summary>
        public void CleanPanelItems()
        {
            TbxDescription.Text = string.Empty;
            TbxDeviceName.Text = string.Empty;

        }
        #endregion


        #region UI_Controls_callback
        /// <summary>
        ///  This function  limit length of the text on the control.
        /// </summary>
        /// <param name="sender"> event sender </param>
        /// <param name="e">KeyEventArgs</param>
        private void TbxDeviceName_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // A basic character takes two bytes and a surrogate pair four, so an 18-character
                // name (36 bytes) exceeds 35 and is cut to the first getCharIndex(text, 35)
                // characters.
                if (Encoding.Unicode.GetByteCount(TbxDeviceName.Text) > MaxNameLength)
                {
                    TbxDeviceName.Text = TbxDeviceName.Text.Substring(0, StringClipper.Instance.getCharIndex(TbxDeviceName.Text, MaxNameLength));
                }
            }
            catch (Exception er)
            {
                // Any exception is only written to the console, leaving the text as typed.
                System.Console.WriteLine(er.ToString());
            }
        }

        /// <summary>
        ///  This function  limit length of the text on the control.
        /// </summary>
        /// <param name="sender"> event sender </param>
        /// <param name="e">KeyEventArgs</param>
        private void TbxDescription_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Same byte rule with an 80-byte budget.
                if (Encoding.Unicode.GetByteCount(TbxDescription.Text) > MaxDescriptionLength)
                {
                    TbxDescription.Text = TbxDescription.Text.Substring(0, StringClipper.Instance.getCharIndex(TbxDescription.Text, MaxDescriptionLength));
                }
            }
            catch (Exception er)
            {
                System.Console.WriteLine(er.ToString());
            }
        }

        #endregion
    }

}
