/*
 * Maps a security item tag string to a newly constructed settings panel for that item, so callers
 * get a new panel object on every lookup rather than a shared one. All the mapping lives in the
 * switch in getPanelByTag, and the empty constructor holds no state.
 */
using mxstudio_interface.platform.Configure.Panel;
using nportcmd.UI.Panel;

/// <summary>
/// This is the class which hold the table which shows the precedence of Tag Panels corresponding to a Tag 
/// This class only holds the table. For changing the table the developer should
/// modify this class only.
/// </summary>
class SecurityItemTagPanelTable
{
    public SecurityItemTagPanelTable()
    {

    }

    /// <summary>
    /// Matching is exact and case-sensitive on the whole tag, so "SECURITY.ITEM.IDC.ACCESSIBLEIP"
    /// and "SECURITY.ITEM.IDC.ACCESSIBLEIP_ENABLEPLUS" yield different panels even though one is a
    /// prefix of the other. A null tag matches no case and falls through to default.
    /// </summary>
    public MXstudioSettingPanel getPanelByTag(string tag)
    {
        switch (tag)
        {

            // Stacked case labels share one panel class, so both the plain tag and its .G2 form
            // produce an AccessibleIPSettingPanel16.
            case "SECURITY.ITEM.IDC.ACCESSIBLEIP":
            case "SECURITY.ITEM.IDC.ACCESSIBLEIP.G2":
                return new AccessibleIPSettingPanel16();

            case "SECURITY.ITEM.IDC.ACCESSIBLEIP_ENABLEPLUS":
                return new AccessibleIPSettingPanel16EnablePlus();

            case "SECURITY.ITEM.IDC.PASSWORDPOLICY":
                return new PasswordPolicyPanel();

            case "SECURITY.ITEM.IDC.SYSTEMNOTIFICATION":
            case "SECURITY.ITEM.IDC.SYSTEMNOTIFICATION.G2":
                return new SystemNotificationPanel();

            case "SECURITY.ITEM.IDC.AUTO.LOGOUT":
                return new WebAutoLogoutSettingPanel();

            case "SECURITY.ITEM.IDC.ACCOUNTLOCKOUT":
                return new AccountLockoutPanel();

            case "SECURITY.ITEM.IDC.LOGMANAGEMENT":
                return new LogManagementPanel();

            case "SECURITY.ITEM.IDC.LOGMANAGEMENT_NP5000A":
                return new LogManagementPanel_NP5000A();

            case "SECURITY.ITEM.IDC.CONFIG.PASSWORD":
            case "SECURITY.ITEM.IDC.CONFIG.PASSWORD.G2":
                return new PasswordSettingPanel();

            case "SECURITY.ITEM.IDC.HIGH.SECURE":
                return new HighSecureModePanel();

            case "SECURITY.ITEM.IDC.SECURE.CONSOLE":
                return new ConsoleSettingPanel();

            case "SECURITY.ITEM.IDC.SECURE.CONSOLE5000":
                return new ConsoleSettingPanel_NP5000();

            case "SECURITY.ITEM.IDC.SECURE.CONSOLE5000A":
                return new ConsoleSettingPanel_NP5000A();

            case "SECURITY.ITEM.IDC.SNMP.AGENT":
                return new SNMPAgentSettingPanel();

            case "SECURITY.ITEM.IDC.SNMP.AGENT.NP5000":
                return new SNMPAgentSettingPanel_NP5000();

            case "SECURITY.ITEM.IDC.SNMP.AGENT.NP5000A":
                return new SNMPAgentSettingPanel_NP5000A();

            case "SECURITY.ITEM.IDC.AUTO.LOGOUT.G2":
                return new WebAutoLogoutSettingPanel_G2();

            case "SECURITY.ITEM.IDC.LOGMANAGEMENT.G2":
                return new LogManagementPanel_G2();

            case "SECURITY.ITEM.IDC.ACCOUNTLOCKOUT_G2":
                return new AccountLockoutPanel_G2();
            case "SECURITY.ITEM.IDC.SECURE.CONSOLE.G2":
                return new ConsoleSettingPanel_G2();

            case "SECURITY.ITEM.IDC.PASSWORDPOLICY.G2":
                return new PasswordPolicyPanel_G2();

            case "SECURITY.ITEM.IDC.SNMP.AGENT.G2":
                return new SNMPAgentSettingPanel_G2();

            // Unknown tags return null rather than throwing, so callers must check the result
            // before using it.
            default:
                return null;
        }
    }


}
