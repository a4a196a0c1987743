using nportcmd.Global;
using nportcmd.Properties;
using System;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    /// <summary>The unit's server name and location (levels 0 and 3, over SNMP).</summary>
    public class SystemSettingPanel : FieldPanel
    {
        private const int MaxNameLength = 39;
        private const int MaxLocationLength = 39;

        private readonly TextBox sysNameTextBox;

        public SystemSettingPanel() : this(Common.PANEL_ID_IDC_NPORT_SYSTEM, "IDC_NPORT_SYSTEM_SYSNAME", true)
        {
        }

        /// <summary>The location row is left out where the unit has no location setting.</summary>
        protected SystemSettingPanel(string id, string nameTag, bool withLocation)
            : base(id, IDCStrings.ui_Panel_Multiconfig_IDC_DS_System_Title)
        {
            sysNameTextBox = AddText(nameTag, IDCStrings.ui_Panel_Multiconfig_IDC_DS_System_Sysname, MaxNameLength);
            if (withLocation)
            {
                AddText("IDC_NPORT_SYSTEM_SYSLOCATION", IDCStrings.ui_Panel_Multiconfig_IDC_DS_System_Syslocation, MaxLocationLength);
            }
        }

        /// <summary>The server name must not be empty; the location may be.</summary>
        public override bool BeforeExec()
        {
            if (String.IsNullOrWhiteSpace(sysNameTextBox.Text))
            {
                return Refuse(IDCStrings.ui_Panel_Multiconfig_IDC_SystemSetting_DeviceName_Empty, IDCStrings.ui_Panel_Multiconfig_IDC_DS_System_Title);
            }
            return true;
        }
    }

    /// <summary>The server name of level 1 and 2 units (through the native library).</summary>
    public class SystemSettingPanel_NP5000A : SystemSettingPanel
    {
        public SystemSettingPanel_NP5000A() : base(Common.PANEL_ID_IDC_NPORT_SYSTEM_NP5000A, "IDC_NPORT_SYSTEM_SYSNAME_NP5000A", false)
        {
        }
    }
}
