// Stand-in for the host program's interface assembly (mxstudio_interface). It holds only the
// types and members the plug-in uses, with the few behaviours the plug-in relies on the host for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using mxstudio_interface.cli;
using mxstudio_interface.platform.callback;
using mxstudio_interface.platform.Configure.Panel;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.menu;
using mxstudio_interface.platform.search;
using mxstudio_interface.platform.Security;

namespace mxstudio_interface.cli
{
    public enum CliType { Telnet, TelnetPlus, TelnetLegacy, SSH, SSHPlus, SSHLegacy }
    public enum ConnectivityProtocols { HTTP, HTTPS }
}

namespace mxstudio_interface.platform.callback
{
    public interface FirmwareExecStatusCallback
    {
        void Firmware_Upgrade_Callback(string mac, int status, int progress, string description);
    }
    public interface PanelExecStatusCallback { }
}

namespace mxstudio_interface.platform.search
{
    public interface BroadcastSearchCallbackInterface { void HandlerBCastSearchResult(MXstudioDevice dev); }
    public interface UniCastSearchCallbackInterface { void HandlerUniastSearchResult(MXstudioDevice dev); }
}

namespace mxstudio_interface.platform.menu
{
    public class MXstudioMenuItem { }
    public class MXstudioMenuAction { }
}

namespace mxstudio_interface.platform.cmd
{
    public enum CopyResult { Success, Fail }
    public enum CommandExecStatus { Modify_Success, Modify_Fail }

    /// <summary>The base the host derives every plug-in command handler from; it keeps the listeners.</summary>
    public abstract class MXstudioCommandHandler
    {
        public string Name { get; set; }
        public List<BroadcastSearchCallbackInterface> Bcast_Search_Callback_List = new List<BroadcastSearchCallbackInterface>();
        public List<UniCastSearchCallbackInterface> Ucast_Search_Callback_List = new List<UniCastSearchCallbackInterface>();
        public List<FirmwareExecStatusCallback> Fw_Upgrade_Callback_List = new List<FirmwareExecStatusCallback>();

        public bool RetrieveDataValue(MXstudioDevice dev, MXstudioMetadata metadata)
        {
            return RetrieveDataValue(dev, metadata, false);
        }

        public virtual void LoadPreviousDevTable() { }
        public virtual void SavePreviousHashTable(MXstudioDevice dev) { }
        public virtual void Initialize() { }
        public virtual void Reset() { }
        public virtual int Search(int timeout) { return 0; }
        public virtual int SearchUnicast(string[] IPList, int retry, int timeout) { return 0; }
        public virtual int SearchUnicast(string startIP, string endIP, int retry, int timeout) { return 0; }
        public virtual bool SupportHttps(MXstudioDevice Dev) { return false; }
        public virtual string GetInfo(MXstudioDevice Dev, int Timeout) { return null; }
        public virtual CommandExecStatus ConfigExport(MXstudioDevice Dev, string Path, int Timeout) { return CommandExecStatus.Modify_Fail; }
        public virtual CommandExecStatus ConfigImport(MXstudioDevice Dev, string Path, int Timeout) { return CommandExecStatus.Modify_Fail; }
        public virtual int FirmwareUpgrade(MXstudioDevice Device, string FilePath, int Timeout) { return -1; }
        public virtual int ModifyNetwork(MXstudioDevice Device, MXstudioNetworkSetting Networksetting, int Timeout) { return -1; }
        public virtual bool IsSettingPanelSupported(string panelID, MXstudioDevice dev, IList<MXstudioMetadata> v) { return false; }
        public virtual int ActiveConfiguration(string panelID, MXstudioDevice dev, List<MXstudioMetadata> metadata, PanelExecStatusCallback exec_status_callback) { return -1; }
        public virtual bool RetrieveDataValue(MXstudioDevice dev, MXstudioMetadata metadata, bool isHumanReadableFormat) { return false; }
        public virtual MXstudioNetworkSetting RetrieveNetworkSetting(MXstudioDevice dev) { return null; }
        public virtual bool VerifyPassword(MXstudioDevice dev, string username, string password, int timeout) { return false; }
        public virtual int ChangePassword(MXstudioDevice dev, string username, string password, string new_password, int timeout) { return -1; }
        public virtual void AfterUnlock(MXstudioDevice dev) { }
        public virtual List<MXstudioSettingPanel> GetSettingPanels() { return null; }
        public virtual MXstudioInterfaceTable RetrieveDeviceInterfaceTable(MXstudioDevice dev) { return null; }
        public virtual MXstudioForwardingTable RetrieveDeviceForwardingTable(MXstudioDevice dev) { return null; }
        public virtual IList<MXstudioMenuItem> GetMenuItems() { return null; }
        public virtual Dictionary<string, MXstudioMenuAction> GetActionListenerTable() { return null; }
        public virtual string GetSupportedDeviceTypeName() { return null; }
        public virtual CopyResult BeforeCopy(out string targetFileName, MXstudioDevice dev, string targetIP, string sourceFileName) { targetFileName = null; return CopyResult.Fail; }
        public virtual bool IsDeviceConfigModifiable(MXstudioDevice dev) { return false; }
        public virtual CopyResult AfterCopy(MXstudioDevice dev, string targetIP) { return CopyResult.Fail; }
        public virtual MXstudioSecurityWizardInterface GetSecurityWizardInterface() { return null; }
        public virtual void OnMultipleSettingFinished() { }
        public virtual List<mxstudio_interface.ui.Panel.Common.DevicePanel> GetAllCustomDevicePanels(string horizonTabPageName) { return null; }
        public virtual int Search(List<uint> ipList, int timeout) { return 0; }
        public virtual void ShowCustomDevicePanel(MXstudioDevice device, string name) { }
        public virtual bool SupportSearchByNetworkInterfaces() { return false; }
        public virtual IList<ConnectivityProtocols> GetConnectivityProtocols(MXstudioDevice device) { return null; }
        public virtual string GetCliPortMetadata(MXstudioDevice dev, CliType cliType) { return null; }
        public virtual List<string> GetHorizontalTabPageTitle() { return null; }
    }
}

namespace mxstudio_interface.platform.device
{
    public enum LockStatus { Unlocked, Unlock, AuthError, NotAttempt, Locked, NP6000 }

    public class MXstudioDevice
    {
        private mxstudio_interface.platform.cmd.MXstudioCommandHandler handler;
        private LockStatus lockStatus = LockStatus.Locked;

        public string Ip { get; set; }
        public string Mac { get; set; }
        public string Model { get; set; }
        public string Serial { get; set; }
        public string SysName { get; set; }
        public string SysLocation { get; set; }
        public string FirmwareVersion { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Userdata { get; set; }

        public void SetCommandHandler(mxstudio_interface.platform.cmd.MXstudioCommandHandler h) { handler = h; }
        public mxstudio_interface.platform.cmd.MXstudioCommandHandler GetCommandHandler() { return handler; }
        public void SetLockStatus(LockStatus status) { lockStatus = status; }
        public LockStatus GetLockStatus() { return lockStatus; }

        /// <summary>Keeps the credentials, asks the handler to verify them, and on success lets it refresh the unit.</summary>
        public bool Unlock(string username, string password)
        {
            Username = username;
            Password = password;
            if (handler == null || !handler.VerifyPassword(this, username, password, 0))
                return false;
            handler.AfterUnlock(this);
            return true;
        }
    }

    public class MXstudioNetworkSetting
    {
        public string IPAddress { get; set; }
        public string Netmask { get; set; }
        public string Gateway { get; set; }
        public string DNS1 { get; set; }
        public string DNS2 { get; set; }
        public int AutoIPFlag;
    }
}

namespace mxstudio_interface.platform.data
{
    public class MXstudioMetadata
    {
        private readonly string tag;
        private readonly string name;
        private object value;

        public MXstudioMetadata(string tag, string name) { this.tag = tag; this.name = name; }
        public MXstudioMetadata(string tag, string name, object value) : this(tag, name) { this.value = value; }

        public string GetTag() { return tag; }
        public string GetName() { return name; }
        public object GetValue() { return value; }
        public void SetValue(object v) { value = v; }
    }

    public class MXstudioInterfaceTable { }
    public class MXstudioForwardingTable { }
}

namespace mxstudio_interface.platform.metadata
{
    /// <summary>Named lists of values, one list per key (a table's column).</summary>
    public class MetadataValue
    {
        private readonly Dictionary<string, List<string>> values = new Dictionary<string, List<string>>();

        public void CreateMetaValue(string name, bool isList)
        {
            if (!values.ContainsKey(name))
                values[name] = new List<string>();
        }

        public void InsertMetaValue(string name, string value)
        {
            CreateMetaValue(name, true);
            values[name].Add(value);
        }

        public string[] GetMetaKeys() { return values.Keys.ToArray(); }
        public string[] GetMetaValue(string key) { return values[key].ToArray(); }
    }
}

namespace mxstudio_interface.platform.Configure.Panel
{
    public abstract class MXstudioSettingPanel : UserControl
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public abstract List<MXstudioMetadata> GetMetadataDefinitions();
        public abstract List<MXstudioMetadata> GetConfigurationData();
        public abstract bool BeforeExec();
        public abstract void CleanDataItems();
        public virtual bool EnableMenuItem(string itemID) { return false; }
        public virtual bool OnLoadSettings(MXstudioDevice dev) { return true; }
    }

    public interface DevicePanelInterface { }
}

namespace mxstudio_interface.ui.Panel.Common
{
    public class DevicePanel : UserControl { }
}

namespace mxstudio_interface.platform.utils
{
    public class StringClipper
    {
        public static StringClipper Instance { get; } = new StringClipper();

        /// <summary>The length text is clipped to so that it holds at most limit characters.</summary>
        public int getCharIndex(string text, int limit)
        {
            return Math.Min(text.Length, limit);
        }
    }
}

namespace mxstudio_interface.platform.Security
{
    public class SecurityItem
    {
        private readonly string tag;
        public SecurityItem(string tag, string displayName)
        {
            this.tag = tag;
            DisplayName = displayName;
        }
        public SecurityItem(string tag, string displayName, bool isPassword) : this(tag, displayName) { }
        public string DisplayName { get; private set; }
        public string GetTag() { return tag; }
    }

    public class SecurityProfile
    {
        private static readonly Dictionary<string, string> Tags = new Dictionary<string, string>
        {
            { "Basic", "SECURITY.PROFILE.BASELINE" }, { "Medium", "SECURITY.PROFILE.LEVEL1" }, { "High", "SECURITY.PROFILE.LEVEL2" }
        };
        private readonly string name;

        public SecurityProfile(string name, string displayName, List<SecurityItem> items)
        {
            this.name = name;
            DisplayName = displayName;
            Items = items;
        }
        public string DisplayName { get; private set; }
        public List<SecurityItem> Items { get; private set; }

        public string GetTag()
        {
            string tag;
            return Tags.TryGetValue(name, out tag) ? tag : name;
        }
    }

    public interface MXstudioSecurityWizardSettingPanelInterface
    {
        void SetUiSecurityWizardDefault(SecurityProfile profile);
        bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile);
        void OnValidationFailed(SecurityProfile profile);
        void OnValidationSucceeded(SecurityProfile profile);
    }

    public interface MXstudioSecurityWizardInterface
    {
        IList<SecurityItem> GetAllSecurityItems(IList<MXstudioDevice> devices);
        IList<SecurityProfile> GetAllSecurityProfiles(IList<MXstudioDevice> devices);
        MXstudioSettingPanel GetSecurityPanel(SecurityItem securityItem);
        bool AreDevicesSupportingSecurityWizard(IList<MXstudioDevice> devices);
        void FinishSecurityWizard(IList<MXstudioDevice> devices);
    }
}
