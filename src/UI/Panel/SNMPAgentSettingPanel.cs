/*
 * Edits SNMP agent settings and hands them to the host as MXstudioMetadata items under fixed
 * IDC_SNMP_* keys: the enabled versions V1/V2/V3, the read and write community strings, contact,
 * location, and two v3 users (read-only and read/write), each with an auth mode, password, privacy
 * mode and privacy key. The constructors build the controls, set localized label text and run
 * DoSNMPVer, so the v3 fields start enabled or disabled to match the V3 box. While the user edits,
 * key-up and selection-change handlers run through DoUser, DoAuth and DoPriv. At each stage a
 * field is enabled only when V3 is checked, its user name is non-empty and its mode is not
 * Disable. BeforeExec turns Chkfun's negative codes into message boxes, while the security wizard
 * applies a stricter rule set and toggles the red warning label. The auth and privacy getters hop
 * to the UI thread and hand back their result through one field per getter.
 */
using mxstudio_interface;
using mxstudio_interface.platform.Configure.Panel;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.utils;
using mxstudio_interface.platform.Security;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using nportcmd.Properties;

namespace nportcmd.UI.Panel
{
	/// <summary>
	/// Both constructors give the panel the Id "PANEL_ID_IDC_NPORT_SNMP"; it serves both the
	/// ordinary settings flow and the security wizard flow.
	/// </summary>
	public class SNMPAgentSettingPanel : MXstudioSettingPanel, MXstudioSecurityWizardSettingPanelInterface
	{
		
		/// <summary>
		/// The auth indices match the item order Disable, MD5, SHA that InitializeComponent and
		/// CleanDataItems both add, so reordering those items changes what each index means.
		/// </summary>
		private const int AUTH_IDX_DISABLE = 0;

		
		private const int AUTH_IDX_MD5 = 1;

		
		private const int AUTH_IDX_SHA = 2;

		
		/// <summary>
		/// The privacy indices match the item order Disable, DES, AES added in InitializeComponent
		/// and CleanDataItems.
		/// </summary>
		private const int PRIVACY_MODE_IDX_DISABLE = 0;

		
		private const int PRIVACY_MODE_IDX_DES = 1;

		
		private const int PRIVACY_MODE_IDX_AES = 2;

		
		/// <summary>
		/// LimitTxtLen clips community strings, v3 passwords and privacy keys to this length.
		/// </summary>
		private const int COMMUNITY_ACCOUNT_PASS_MAX_LEN = 32;

		/// <summary>
		/// Chkfun requires this minimum length for a v3 password or privacy key whose mode is
		/// active; a shorter value yields code -1 or -3.
		/// </summary>
		private const int V3_PASS_MIN_LEN = 8;

		private const string DEFAULT_TRAP_IP = "0.0.0.0";

		private const string IP_REGEX = "^([01]?\\d\\d?|2[0-4]\\d|25[0-5])\\.([01]?\\d\\d?|2[0-4]\\d|25[0-5])\\.([01]?\\d\\d?|2[0-4]\\d|25[0-5])\\.([01]?\\d\\d?|2[0-4]\\d|25[0-5])$";

		private const string IpRegex = "^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$";

		/// <summary>
		/// Carries GetROAuth's result across the thread hop: the invoked call on the UI thread
		/// writes this field, and the calling thread reads it after Invoke returns.
		/// </summary>
		private int GetROAuthCallBackReturnValue = 0;

		/// <summary>
		/// Carries GetROPrivacyMode's result across the thread hop, in the same way as the field
		/// above.
		/// </summary>
		private int GetROPrivacyModeCallBackReturnValue = 0;

		/// <summary>
		/// Carries GetRWAuth's result across the thread hop.
		/// </summary>
		private int GetRWAuthCallBackReturnValue = 0;

		/// <summary>
		/// Carries GetRWPrivacyMode's result across the thread hop.
		/// </summary>
		private int GetRWPrivacyModeCallBackReturnValue = 0;

		
		/// <summary>
		/// Designer container, released in Dispose when it is not null.
		/// </summary>
		private IContainer components = null;

		private TableLayoutPanel tableLayoutPanel1;

		private Label locationLabel;

		private Label contactLabel;

		private Label readCommunityLabel;

		private Label writeCommunityLabel;

		private Label versionLabel;

		private Label roUserLabel;

		private Label roAuthLabel;

		private Label roPasswordLabel;

		private Label roPrivacyModeLabel;

		private Label roPrivacyLabel;

		private Label rwUserLabel;

		private Label rwAuthLabel;

		private Label rwPasswordLabel;

		private Label warningLabel;

		private TextBox contactTextBox;

		private TextBox readCommunityTextBox;

		private TextBox writeCommunityTextBox;

		private TextBox roUserTextBox;

		private TextBox roPasswordTextBox;

		private TextBox roPrivacyTextBox;

		private TextBox rwUserTextBox;

		private TextBox rwPasswordTextBox;

		private TextBox rwPrivacyTextBox;

		private ComboBox roAuthComboBox;

		private ComboBox roPrivacyModeComboBox;

		private ComboBox rwAuthComboBox;

		private ComboBox rwPrivacyModeComboBox;

		private Label rwPrivacyModeLabel;

		private Label rwPrivacyLabel;

		private TextBox locationTextBox;

		private CheckBox CkbSnmpV1;

		private CheckBox CkbSnmpV2;

		private CheckBox CkbSnmpV3;

		/// <summary>
		/// InitializeComponent must create the controls before InitSNMPSettingPanel sets their text
		/// and DoSNMPVer sets their Enabled state. V3 starts unchecked, so after construction every
		/// v3 field is disabled.
		/// </summary>
		public SNMPAgentSettingPanel(string title)
		{
			Id = "PANEL_ID_IDC_NPORT_SNMP";
			Title = title;
			InitializeComponent();
			InitSNMPSettingPanel();
			DoSNMPVer();
		}

		/// <summary>
		/// Same sequence as the titled constructor, but the title comes from the localized string
		/// table.
		/// </summary>
		public SNMPAgentSettingPanel()
		{
			Id = "PANEL_ID_IDC_NPORT_SNMP";
			Title = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Title;
			InitializeComponent();
			InitSNMPSettingPanel();
			DoSNMPVer();
		}

		/// <summary>
		/// Replaces the designer's placeholder label text with localized strings; chkSNMPVersion
		/// sets the warning text again later.
		/// </summary>
		private void InitSNMPSettingPanel()
		{
			versionLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_SNMPVersion;
			readCommunityLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_ReadCommunity;
			writeCommunityLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_WriteCommunity;
			contactLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_ContactName;
			locationLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_LocationName;
			roAuthLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RO_Auth;
			roPasswordLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RO_Pass;
			roPrivacyLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RO_Privacy;
			roPrivacyModeLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RO_PrivacyMode;
			roUserLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RO_User;
			rwAuthLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RW_Auth;
			rwPasswordLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RW_Pass;
			rwPrivacyLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RW_Privacy;
			rwPrivacyModeLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RW_PrivacyMode;
			rwUserLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RW_User;
			warningLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Validation_Message;
		}

		public override List<MXstudioMetadata> GetMetadataDefinitions()
		{
			return CreateInformationOverviewMetadata();
		}

		/// <summary>
		/// Builds 17 items in a fixed order: the three version flags, then the communities, contact
		/// and location, then the read-only block and the read/write block. Auth and privacy modes
		/// are sent as combo indices, not item text (SHA gives 2, AES gives 2, Disable gives 0).
		/// Text fields are read even while disabled, so leftover values are still sent.
		/// </summary>
		public override List<MXstudioMetadata> GetConfigurationData()
		{
			List<MXstudioMetadata> list = new List<MXstudioMetadata>();
			// Each flag stays 0 unless its box is checked, which makes it 1.
			int version1 = 0;
			int version2 = 0;
			int version3 = 0;
			if (CkbSnmpV1.Checked)
			{
				version1 = 1;
			}
			if (CkbSnmpV2.Checked)
			{
				version2 = 1;
			}
			if (CkbSnmpV3.Checked)
			{
				version3 = 1;
			}
			list.Add(new MXstudioMetadata("IDC_SNMP_VERSION1", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_SNMPVersion1, version1));
			list.Add(new MXstudioMetadata("IDC_SNMP_VERSION2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_SNMPVersion2, version2));
			list.Add(new MXstudioMetadata("IDC_SNMP_VERSION3", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_SNMPVersion3, version3));
			list.Add(new MXstudioMetadata("IDC_SNMP_RCOMMUNITY", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_ReadCommunity, readCommunityTextBox.Text));
			list.Add(new MXstudioMetadata("IDC_SNMP_WCOMMUNITY", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_WriteCommunity, writeCommunityTextBox.Text));
			list.Add(new MXstudioMetadata("IDC_SNMP_CONTACT", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_ContactName, contactTextBox.Text));
			list.Add(new MXstudioMetadata("IDC_SNMP_LOCATION", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_LocationName, locationTextBox.Text));
			list.Add(new MXstudioMetadata("IDC_SNMP_RO_USERNAME", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RO_User, roUserTextBox.Text));
			list.Add(new MXstudioMetadata("IDC_SNMP_RO_PASSWORD", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RO_Pass, roPasswordTextBox.Text));
			list.Add(new MXstudioMetadata("IDC_SNMP_RO_AUTHMODE", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RO_Auth, GetROAuth(this)));
			list.Add(new MXstudioMetadata("IDC_SNMP_RO_PRIVMODE", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RO_PrivacyMode, GetROPrivacyMode(this)));
			list.Add(new MXstudioMetadata("IDC_SNMP_RO_PRIVACY", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RO_Privacy, roPrivacyTextBox.Text));
			list.Add(new MXstudioMetadata("IDC_SNMP_RW_USERNAME", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RW_User, rwUserTextBox.Text));
			list.Add(new MXstudioMetadata("IDC_SNMP_RW_PASSWORD", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RW_Pass, rwPasswordTextBox.Text));
			list.Add(new MXstudioMetadata("IDC_SNMP_RW_AUTHMODE", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RW_Auth, GetRWAuth(this)));
			list.Add(new MXstudioMetadata("IDC_SNMP_RW_PRIVMODE", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RW_PrivacyMode, GetRWPrivacyMode(this)));
			list.Add(new MXstudioMetadata("IDC_SNMP_RW_PRIVACY", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RW_Privacy, rwPrivacyTextBox.Text));
			return list;
		}

		/// <summary>
		/// When called off the UI thread, Invoke runs this same method on the UI thread. That call
		/// takes the else branch and stores SelectedIndex in the field, and Invoke blocks until it
		/// finishes, so the field is current when it is returned here. The ctl argument is only
		/// passed along. The result is -1 if nothing is selected.
		/// </summary>
		public int GetROAuth(Control ctl)
		{
			if (base.InvokeRequired)
			{
				GetROAuthCallBack method = GetROAuth;
				Invoke(method, ctl);
			}
			else
			{
				GetROAuthCallBackReturnValue = roAuthComboBox.SelectedIndex;
			}
			return GetROAuthCallBackReturnValue;
		}

		/// <summary>
		/// Same UI-thread hop as GetROAuth, for the read-only privacy mode index.
		/// </summary>
		public int GetROPrivacyMode(Control ctl)
		{
			if (base.InvokeRequired)
			{
				GetROPrivacyModeCallBack method = GetROPrivacyMode;
				Invoke(method, ctl);
			}
			else
			{
				GetROPrivacyModeCallBackReturnValue = roPrivacyModeComboBox.SelectedIndex;
			}
			return GetROPrivacyModeCallBackReturnValue;
		}

		/// <summary>
		/// Same UI-thread hop as GetROAuth, for the read/write auth index.
		/// </summary>
		public int GetRWAuth(Control ctl)
		{
			if (base.InvokeRequired)
			{
				GetRWAuthCallBack method = GetRWAuth;
				Invoke(method, ctl);
			}
			else
			{
				GetRWAuthCallBackReturnValue = rwAuthComboBox.SelectedIndex;
			}
			return GetRWAuthCallBackReturnValue;
		}

		/// <summary>
		/// Same UI-thread hop as GetROAuth, for the read/write privacy mode index.
		/// </summary>
		public int GetRWPrivacyMode(Control ctl)
		{
			if (base.InvokeRequired)
			{
				GetRWPrivacyModeCallBack method = GetRWPrivacyMode;
				Invoke(method, ctl);
			}
			else
			{
				GetRWPrivacyModeCallBackReturnValue = rwPrivacyModeComboBox.SelectedIndex;
			}
			return GetRWPrivacyModeCallBackReturnValue;
		}

		/// <summary>
		/// Returns true only for a positive code; Chkfun's only success value is 1. Each failure
		/// code shows a message box and returns false: -4 means no version is checked, -1 means an
		/// auth password is too short, -3 means a privacy key is too short (these two share one
		/// message), and -2 means privacy was chosen without auth.
		/// </summary>
		public override bool BeforeExec()
		{
			int result = ValidateInput();
			if (result > 0)
			{
				return true;
			}
			switch (result)
			{
			case -4:
				MessageBox.Show(IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Warning_One_Version, IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Warning_One_Version_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				break;
			case -1:
			case -3:
				MessageBox.Show(IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Invaild_MinString, IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Invaild_MinString_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				break;
			case -2:
				MessageBox.Show(IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Invaild_Priv, IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Invaild_Priv_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				break;
			}
			return false;
		}

		/// <summary>
		/// Unchecks V3 before refilling the combos. The SelectedIndexChanged events raised by the
		/// refill therefore find V3 off, and DoAuth and DoPriv leave every field as set here:
		/// empty, disabled and on Disable.
		/// </summary>
		public override void CleanDataItems()
		{
			CkbSnmpV1.Checked = false;
			CkbSnmpV2.Checked = false;
			CkbSnmpV3.Checked = false;

			roPrivacyModeComboBox.Enabled = false;
			roPrivacyModeComboBox.Items.Clear();
			roPrivacyModeComboBox.Items.Add("Disable");
			roPrivacyModeComboBox.Items.Add("DES");
			roPrivacyModeComboBox.Items.Add("AES");
			roPrivacyModeComboBox.SelectedItem = 0;
			roPrivacyModeComboBox.SelectedIndex = PRIVACY_MODE_IDX_DISABLE;
			roAuthComboBox.Enabled = false;
			roAuthComboBox.Items.Clear();
			roAuthComboBox.Items.Add("Disable");
			roAuthComboBox.Items.Add("MD5");
			roAuthComboBox.Items.Add("SHA");
			roAuthComboBox.SelectedItem = 0;
			roAuthComboBox.SelectedIndex = AUTH_IDX_DISABLE;
			roUserTextBox.Enabled = false;
			roUserTextBox.Text = "";
			roPasswordTextBox.Enabled = false;
			roPasswordTextBox.Text = "";
			roPrivacyTextBox.Enabled = false;
			roPrivacyTextBox.Text = "";
			rwPrivacyModeComboBox.Enabled = false;
			rwPrivacyModeComboBox.Items.Clear();
			rwPrivacyModeComboBox.Items.Add("Disable");
			rwPrivacyModeComboBox.Items.Add("DES");
			rwPrivacyModeComboBox.Items.Add("AES");
			rwPrivacyModeComboBox.SelectedItem = 0;
			rwPrivacyModeComboBox.SelectedIndex = PRIVACY_MODE_IDX_DISABLE;
			rwAuthComboBox.Enabled = false;
			rwAuthComboBox.Items.Clear();
			rwAuthComboBox.Items.Add("Disable");
			rwAuthComboBox.Items.Add("MD5");
			rwAuthComboBox.Items.Add("SHA");
			rwAuthComboBox.SelectedItem = 0;
			rwAuthComboBox.SelectedIndex = AUTH_IDX_DISABLE;
			rwUserTextBox.Enabled = false;
			rwUserTextBox.Text = "";
			rwPasswordTextBox.Enabled = false;
			rwPasswordTextBox.Text = "";
			rwPrivacyTextBox.Enabled = false;
			rwPrivacyTextBox.Text = "";
			// These defaults are exactly the values ValidatePanelSettingForSecurityWizard rejects,
			// so a reset panel fails the wizard until both are changed.
			readCommunityTextBox.Text = "public";
			writeCommunityTextBox.Text = "private";
			contactTextBox.Text = "";
			locationTextBox.Text = "";
			warningLabel.Visible = false;
		}

		/// <summary>
		/// For any profile whose tag is not the baseline tag, forces V3 only and locks all three
		/// version boxes. Checking V3 raises CheckedChanged, which already calls chkSNMPVersion.
		/// The explicit call below also covers the baseline path, where the boxes keep their state
		/// and stay editable.
		/// </summary>
		public void SetUiSecurityWizardDefault(SecurityProfile profile)
		{
			if (!profile.GetTag().Equals("SECURITY.PROFILE.BASELINE"))
			{
				CkbSnmpV1.Checked = false;
				CkbSnmpV2.Checked = false;
				CkbSnmpV3.Checked = true;
				CkbSnmpV1.Enabled = false;
				CkbSnmpV2.Enabled = false;
				CkbSnmpV3.Enabled = false;
			}
			chkSNMPVersion();
		}

		/// <summary>
		/// Hides the overview menu entry for this panel; every other item id is allowed.
		/// </summary>
		public override bool EnableMenuItem(string itemID)
		{
			if (itemID.Equals("MENUITEM.OVERVIEW"))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reports success without reading anything from the device; the controls keep whatever
		/// they show.
		/// </summary>
		public override bool OnLoadSettings(MXstudioDevice dev)
		{
			return true;
		}

		/// <summary>
		/// Uses the same keys, labels and order as GetConfigurationData, with empty values, so
		/// definitions and data line up item by item.
		/// </summary>
		private List<MXstudioMetadata> CreateInformationOverviewMetadata()
		{
			return new List<MXstudioMetadata>
			{
				new MXstudioMetadata("IDC_SNMP_VERSION1", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_SNMPVersion1, ""),
				new MXstudioMetadata("IDC_SNMP_VERSION2", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_SNMPVersion2, ""),
				new MXstudioMetadata("IDC_SNMP_VERSION3", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_SNMPVersion3, ""),
				new MXstudioMetadata("IDC_SNMP_RCOMMUNITY", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_ReadCommunity, ""),
				new MXstudioMetadata("IDC_SNMP_WCOMMUNITY", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_WriteCommunity, ""),
				new MXstudioMetadata("IDC_SNMP_CONTACT", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_ContactName, ""),
				new MXstudioMetadata("IDC_SNMP_LOCATION", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_LocationName, ""),
				new MXstudioMetadata("IDC_SNMP_RO_USERNAME", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RO_User, ""),
				new MXstudioMetadata("IDC_SNMP_RO_PASSWORD", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RO_Pass, ""),
				new MXstudioMetadata("IDC_SNMP_RO_AUTHMODE", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RO_Auth, ""),
				new MXstudioMetadata("IDC_SNMP_RO_PRIVMODE", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RO_PrivacyMode, ""),
				new MXstudioMetadata("IDC_SNMP_RO_PRIVACY", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RO_Privacy, ""),
				new MXstudioMetadata("IDC_SNMP_RW_USERNAME", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RW_User, ""),
				new MXstudioMetadata("IDC_SNMP_RW_PASSWORD", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RW_Pass, ""),
				new MXstudioMetadata("IDC_SNMP_RW_AUTHMODE", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RW_Auth, ""),
				new MXstudioMetadata("IDC_SNMP_RW_PRIVMODE", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RW_PrivacyMode, ""),
				new MXstudioMetadata("IDC_SNMP_RW_PRIVACY", IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_RW_Privacy, "")
			};
		}

		/// <summary>
		/// Shows the warning only; its text is set in InitSNMPSettingPanel and chkSNMPVersion.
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
		/// Passes only when the basic validation succeeds, v3 is on, both users have auth and
		/// privacy enabled, all six v3 text fields are filled, and neither community keeps its
		/// default value. If v3 is off, this always fails.
		/// </summary>
		public bool ValidatePanelSettingForSecurityWizard(SecurityProfile profile)
		{
			// Chkfun must pass before the stricter wizard checks run; any non-positive code fails
			// at once.
			if (ValidateInput() > 0)
			{
				if (CkbSnmpV3.Checked)
				{
					int roAuth = GetROAuth(this);
					int rwAuth = GetRWAuth(this);
					// Both users need an auth mode and a privacy mode other than Disable.
					if (roAuth == AUTH_IDX_DISABLE || GetROPrivacyMode(this) == PRIVACY_MODE_IDX_DISABLE || rwAuth == AUTH_IDX_DISABLE || GetRWPrivacyMode(this) == PRIVACY_MODE_IDX_DISABLE)
					{
						return false;
					}
					// Only exact emptiness fails here, so a field holding only spaces still
					// passes.
					if (roUserTextBox.Text.Equals("") || roPasswordTextBox.Text.Equals("") || roPrivacyTextBox.Text.Equals("") || rwUserTextBox.Text.Equals("") || rwPasswordTextBox.Text.Equals("") || rwPrivacyTextBox.Text.Equals(""))
					{
						return false;
					}
				}
				else
				{
					return false;
				}
				// Either default fails the check, e.g. read community "public" with write
				// community "secret" still returns false.
				if (readCommunityTextBox.Text.Equals("public") || writeCommunityTextBox.Text.Equals("private"))
				{
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Positive means valid; negative values are the failure codes that BeforeExec maps to
		/// messages.
		/// </summary>
		private int ValidateInput()
		{
			return Chkfun();
		}

		/// <summary>
		/// Returns the first failure found, checking the read-only user before the read/write user.
		/// A user with an empty name is skipped entirely, so its modes and passwords are not
		/// checked. With V3 unchecked, no user is checked and the result is 1 whenever any version
		/// box is ticked. Example: read-only user "op" with MD5 and password "abc" (3 &lt; 8)
		/// returns -1.
		/// </summary>
		private int Chkfun()
		{
			if (!CkbSnmpV1.Checked && !CkbSnmpV2.Checked && !CkbSnmpV3.Checked)
			{
				return -4;
			}
			if (GetSNMPV3())
			{
				if (ChkUser(roUserTextBox.Text))
				{
					int selectedIndex = roAuthComboBox.SelectedIndex;
					// The password length only matters once an auth mode other than Disable is
					// chosen.
					if (selectedIndex != AUTH_IDX_DISABLE && roPasswordTextBox.Text.Length < V3_PASS_MIN_LEN)
					{
						return -1;
					}
					// Privacy requires auth first: with auth on Disable and privacy on DES this
					// returns -2 before the key length is looked at.
					if (roPrivacyModeComboBox.SelectedIndex != PRIVACY_MODE_IDX_DISABLE)
					{
						if (selectedIndex == AUTH_IDX_DISABLE)
						{
							return -2;
						}
						if (roPrivacyTextBox.Text.Length < V3_PASS_MIN_LEN)
						{
							return -3;
						}
					}
				}
				if (ChkUser(rwUserTextBox.Text))
				{
					int selectedIndex = rwAuthComboBox.SelectedIndex;
					if (selectedIndex != AUTH_IDX_DISABLE && rwPasswordTextBox.Text.Length < V3_PASS_MIN_LEN)
					{
						return -1;
					}
					if (rwPrivacyModeComboBox.SelectedIndex != PRIVACY_MODE_IDX_DISABLE)
					{
						if (selectedIndex == AUTH_IDX_DISABLE)
						{
							return -2;
						}
						if (rwPrivacyTextBox.Text.Length < V3_PASS_MIN_LEN)
						{
							return -3;
						}
					}
				}
			}
			return 1;
		}

		/// <summary>
		/// Computes in one pass the same enable states that DoSNMPVer, DoUser, DoAuth and DoPriv
		/// produce, using the V3 box, the user names and the combo indices. It runs on V3
		/// CheckedChanged and from SetUiSecurityWizardDefault.
		/// </summary>
		public void chkSNMPVersion()
		{
			// Puts back the warning text, which CleanDataItems and the validation callbacks then
			// show or hide through Visible only.
			warningLabel.Text = IDCStrings.ui_Panel_Multiconfig_IDC_SNMP_Validation_Message;
			if (CkbSnmpV3.Checked)
			{
				roUserTextBox.Enabled = true;
				if (!roUserTextBox.Text.Equals(""))
				{
					roAuthComboBox.Enabled = true;
					if (roAuthComboBox.SelectedIndex != AUTH_IDX_DISABLE)
					{
						roPasswordTextBox.Enabled = true;
					}
					else
					{
						roPasswordTextBox.Enabled = false;
					}
					roPrivacyModeComboBox.Enabled = true;
					if (roPrivacyModeComboBox.SelectedIndex != PRIVACY_MODE_IDX_DISABLE)
					{
						roPrivacyTextBox.Enabled = true;
					}
					else
					{
						roPrivacyTextBox.Enabled = false;
					}
				}
				else
				{
					roPrivacyModeComboBox.Enabled = false;
					roAuthComboBox.Enabled = false;
					roPasswordTextBox.Enabled = false;
					roPrivacyTextBox.Enabled = false;
				}
				rwUserTextBox.Enabled = true;
				if (!rwUserTextBox.Text.Equals(""))
				{
					rwAuthComboBox.Enabled = true;
					if (rwAuthComboBox.SelectedIndex != AUTH_IDX_DISABLE)
					{
						rwPasswordTextBox.Enabled = true;
					}
					else
					{
						rwPasswordTextBox.Enabled = false;
					}
					rwPrivacyModeComboBox.Enabled = true;
					if (rwPrivacyModeComboBox.SelectedIndex != PRIVACY_MODE_IDX_DISABLE)
					{
						rwPrivacyTextBox.Enabled = true;
					}
					else
					{
						rwPrivacyTextBox.Enabled = false;
					}
				}
				else
				{
					rwPrivacyModeComboBox.Enabled = false;
					rwAuthComboBox.Enabled = false;
					rwPasswordTextBox.Enabled = false;
					rwPrivacyTextBox.Enabled = false;
				}
			}
			else
			{
				// With V3 off, all ten v3 controls are disabled but keep their contents, which
				// GetConfigurationData still reports.
				roPrivacyModeComboBox.Enabled = false;
				roAuthComboBox.Enabled = false;
				roUserTextBox.Enabled = false;
				roPasswordTextBox.Enabled = false;
				roPrivacyTextBox.Enabled = false;
				rwPrivacyModeComboBox.Enabled = false;
				rwAuthComboBox.Enabled = false;
				rwUserTextBox.Enabled = false;
				rwPasswordTextBox.Enabled = false;
				rwPrivacyTextBox.Enabled = false;
			}
		}

		/// <summary>
		/// Clips only when max is positive and the text is longer than max. The cut point comes
		/// from StringClipper.Instance.getCharIndex for that text and max, not from max itself.
		/// </summary>
		private void SetTextBoxLimit(TextBox tb, int max)
		{
			if (max > 0 && tb.Text.Length > max)
			{
				tb.Text = tb.Text.Substring(0, StringClipper.Instance.getCharIndex(tb.Text, max));
			}
		}

		/// <summary>
		/// Either auth combo re-runs DoAuth, which always updates both users' password boxes.
		/// </summary>
		private void roAuthComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			DoAuth();
		}

		private void rwAuthComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			DoAuth();
		}

		/// <summary>
		/// Either privacy combo re-runs DoPriv, which always updates both users' privacy key boxes.
		/// </summary>
		private void roPrivacyModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			DoPriv();
		}

		private void rwPrivacyModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			DoPriv();
		}

		/// <summary>
		/// Every key-up re-clips all the limited boxes, not just the one that raised the event.
		/// </summary>
		private void contactTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			LimitTxtLen();
		}

		private void readCommunityTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			LimitTxtLen();
		}

		private void writeCommunityTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			LimitTxtLen();
		}

		/// <summary>
		/// After clipping, DoUser re-evaluates enablement because the name may have turned empty or
		/// non-empty. For example, deleting the last character disables this user's combos and,
		/// through DoAuth and DoPriv, its password and key boxes.
		/// </summary>
		private void roUserTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			LimitTxtLen();
			DoUser();
		}

		private void roPasswordTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			LimitTxtLen();
		}

		private void roPrivacyTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			LimitTxtLen();
		}

		private void rwUserTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			LimitTxtLen();
			DoUser();
		}

		private void rwPasswordTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			LimitTxtLen();
		}

		private void rwPrivacyTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			LimitTxtLen();
		}

		/// <summary>
		/// The limits are 40 for contact and location, 31 for user names and 32 for communities,
		/// passwords and keys. locationTextBox has no KeyUp handler, so its limit applies only when
		/// another box's key-up runs this method.
		/// </summary>
		private void LimitTxtLen()
		{
			SetTextBoxLimit(contactTextBox, 40);
			SetTextBoxLimit(locationTextBox, 40);
			SetTextBoxLimit(readCommunityTextBox, COMMUNITY_ACCOUNT_PASS_MAX_LEN);
			SetTextBoxLimit(writeCommunityTextBox, COMMUNITY_ACCOUNT_PASS_MAX_LEN);
			SetTextBoxLimit(roUserTextBox, 31);
			SetTextBoxLimit(roPasswordTextBox, COMMUNITY_ACCOUNT_PASS_MAX_LEN);
			SetTextBoxLimit(roPrivacyTextBox, COMMUNITY_ACCOUNT_PASS_MAX_LEN);
			SetTextBoxLimit(rwUserTextBox, 31);
			SetTextBoxLimit(rwPasswordTextBox, COMMUNITY_ACCOUNT_PASS_MAX_LEN);
			SetTextBoxLimit(rwPrivacyTextBox, COMMUNITY_ACCOUNT_PASS_MAX_LEN);
		}

		private bool GetSNMPV3()
		{
			if (CkbSnmpV3.Checked)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sets all ten v3 controls from the V3 box, then lets DoUser narrow them. When V3 is off,
		/// DoUser returns at once and everything stays disabled. Only the constructors call this.
		/// </summary>
		private void DoSNMPVer()
		{
			bool v3Enabled = GetSNMPV3();
			roUserTextBox.Enabled = v3Enabled;
			roAuthComboBox.Enabled = v3Enabled;
			roPasswordTextBox.Enabled = v3Enabled;
			roPrivacyModeComboBox.Enabled = v3Enabled;
			roPrivacyTextBox.Enabled = v3Enabled;
			rwUserTextBox.Enabled = v3Enabled;
			rwAuthComboBox.Enabled = v3Enabled;
			rwPasswordTextBox.Enabled = v3Enabled;
			rwPrivacyModeComboBox.Enabled = v3Enabled;
			rwPrivacyTextBox.Enabled = v3Enabled;
			DoUser();
		}

		/// <summary>
		/// Does nothing when V3 is off. Otherwise it enables each user's two combos only if that
		/// user's name is non-empty, then refreshes the password and key boxes through DoAuth and
		/// DoPriv. The user name boxes themselves are not touched here.
		/// </summary>
		private void DoUser()
		{
			if (!GetSNMPV3())
			{
				return;
			}
			bool enabled = false;
			if (ChkUser(roUserTextBox.Text))
			{
				enabled = true;
			}
			else
			{
				enabled = false;
			}
			roAuthComboBox.Enabled = enabled;
			roPrivacyModeComboBox.Enabled = enabled;
			if (ChkUser(rwUserTextBox.Text))
			{
				enabled = true;
			}
			else
			{
				enabled = false;
			}
			rwAuthComboBox.Enabled = enabled;
			rwPrivacyModeComboBox.Enabled = enabled;
			DoAuth();
			DoPriv();
		}

		/// <summary>
		/// A password box is enabled only when V3 is on, its user name is non-empty and its auth
		/// mode is not Disable. For example, user "op" with SHA enables the box; switching to
		/// Disable disables it but keeps its text.
		/// </summary>
		private void DoAuth()
		{
			if (GetSNMPV3())
			{
				bool enabled = false;
				if (roAuthComboBox.SelectedIndex == AUTH_IDX_DISABLE || !ChkUser(roUserTextBox.Text))
				{
					enabled = false;
				}
				else
				{
					enabled = true;
				}
				roPasswordTextBox.Enabled = enabled;
				if (rwAuthComboBox.SelectedIndex == AUTH_IDX_DISABLE || !ChkUser(rwUserTextBox.Text))
				{
					enabled = false;
				}
				else
				{
					enabled = true;
				}
				rwPasswordTextBox.Enabled = enabled;
			}
		}

		/// <summary>
		/// A privacy key box follows the same rule as the password box, using the privacy mode
		/// index instead of the auth index.
		/// </summary>
		private void DoPriv()
		{
			if (GetSNMPV3())
			{
				bool enabled = false;
				if (roPrivacyModeComboBox.SelectedIndex == PRIVACY_MODE_IDX_DISABLE || !ChkUser(roUserTextBox.Text))
				{
					enabled = false;
				}
				else
				{
					enabled = true;
				}
				roPrivacyTextBox.Enabled = enabled;
				if (rwPrivacyModeComboBox.SelectedIndex == PRIVACY_MODE_IDX_DISABLE || !ChkUser(rwUserTextBox.Text))
				{
					enabled = false;
				}
				else
				{
					enabled = true;
				}
				rwPrivacyTextBox.Enabled = enabled;
			}
		}

		/// <summary>
		/// Any non-empty string counts as a user name, including one made only of spaces.
		/// </summary>
		private bool ChkUser(string txt)
		{
			if (txt.Length > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only the V3 box is wired to an event; changing V1 or V2 leaves the v3 field states
		/// alone.
		/// </summary>
		private void CkbSnmpV3_CheckedChanged(object sender, EventArgs e)
		{
			chkSNMPVersion();
		}

		
		/// <summary>
		/// Releases the designer components first, then lets the base class dispose the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		
		/// <summary>
		/// Lays out a 6-column, 32-row table with labels in column 1 and inputs in column 2
		/// spanning three columns, separated by thin spacer rows. It also wires the KeyUp,
		/// SelectedIndexChanged and CheckedChanged handlers. The combos get their items here but no
		/// selected index.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.roUserLabel = new System.Windows.Forms.Label();
			this.roAuthLabel = new System.Windows.Forms.Label();
			this.roPasswordLabel = new System.Windows.Forms.Label();
			this.roPrivacyModeLabel = new System.Windows.Forms.Label();
			this.roPrivacyLabel = new System.Windows.Forms.Label();
			this.rwUserLabel = new System.Windows.Forms.Label();
			this.rwAuthLabel = new System.Windows.Forms.Label();
			this.rwPasswordLabel = new System.Windows.Forms.Label();
			this.warningLabel = new System.Windows.Forms.Label();
			this.roUserTextBox = new System.Windows.Forms.TextBox();
			this.roPasswordTextBox = new System.Windows.Forms.TextBox();
			this.roPrivacyTextBox = new System.Windows.Forms.TextBox();
			this.rwUserTextBox = new System.Windows.Forms.TextBox();
			this.rwPasswordTextBox = new System.Windows.Forms.TextBox();
			this.rwPrivacyTextBox = new System.Windows.Forms.TextBox();
			this.roAuthComboBox = new System.Windows.Forms.ComboBox();
			this.roPrivacyModeComboBox = new System.Windows.Forms.ComboBox();
			this.rwAuthComboBox = new System.Windows.Forms.ComboBox();
			this.rwPrivacyModeComboBox = new System.Windows.Forms.ComboBox();
			this.rwPrivacyModeLabel = new System.Windows.Forms.Label();
			this.rwPrivacyLabel = new System.Windows.Forms.Label();
			this.readCommunityLabel = new System.Windows.Forms.Label();
			this.contactLabel = new System.Windows.Forms.Label();
			this.writeCommunityLabel = new System.Windows.Forms.Label();
			this.readCommunityTextBox = new System.Windows.Forms.TextBox();
			this.contactTextBox = new System.Windows.Forms.TextBox();
			this.writeCommunityTextBox = new System.Windows.Forms.TextBox();
			this.locationLabel = new System.Windows.Forms.Label();
			this.versionLabel = new System.Windows.Forms.Label();
			this.locationTextBox = new System.Windows.Forms.TextBox();
			this.CkbSnmpV1 = new System.Windows.Forms.CheckBox();
			this.CkbSnmpV2 = new System.Windows.Forms.CheckBox();
			this.CkbSnmpV3 = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 6;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.Controls.Add(this.roUserLabel, 1, 11);
			this.tableLayoutPanel1.Controls.Add(this.roAuthLabel, 1, 13);
			this.tableLayoutPanel1.Controls.Add(this.roPasswordLabel, 1, 15);
			this.tableLayoutPanel1.Controls.Add(this.roPrivacyModeLabel, 1, 17);
			this.tableLayoutPanel1.Controls.Add(this.roPrivacyLabel, 1, 19);
			this.tableLayoutPanel1.Controls.Add(this.rwUserLabel, 1, 21);
			this.tableLayoutPanel1.Controls.Add(this.rwAuthLabel, 1, 23);
			this.tableLayoutPanel1.Controls.Add(this.rwPasswordLabel, 1, 25);
			this.tableLayoutPanel1.Controls.Add(this.warningLabel, 1, 31);
			this.tableLayoutPanel1.Controls.Add(this.roUserTextBox, 2, 11);
			this.tableLayoutPanel1.Controls.Add(this.roPasswordTextBox, 2, 15);
			this.tableLayoutPanel1.Controls.Add(this.roPrivacyTextBox, 2, 19);
			this.tableLayoutPanel1.Controls.Add(this.rwUserTextBox, 2, 21);
			this.tableLayoutPanel1.Controls.Add(this.rwPasswordTextBox, 2, 25);
			this.tableLayoutPanel1.Controls.Add(this.rwPrivacyTextBox, 2, 29);
			this.tableLayoutPanel1.Controls.Add(this.roAuthComboBox, 2, 13);
			this.tableLayoutPanel1.Controls.Add(this.roPrivacyModeComboBox, 2, 17);
			this.tableLayoutPanel1.Controls.Add(this.rwAuthComboBox, 2, 23);
			this.tableLayoutPanel1.Controls.Add(this.rwPrivacyModeComboBox, 2, 27);
			this.tableLayoutPanel1.Controls.Add(this.rwPrivacyModeLabel, 1, 27);
			this.tableLayoutPanel1.Controls.Add(this.rwPrivacyLabel, 1, 29);
			this.tableLayoutPanel1.Controls.Add(this.readCommunityLabel, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.contactLabel, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.writeCommunityLabel, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.readCommunityTextBox, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.contactTextBox, 2, 7);
			this.tableLayoutPanel1.Controls.Add(this.writeCommunityTextBox, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.locationLabel, 1, 9);
			this.tableLayoutPanel1.Controls.Add(this.versionLabel, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.locationTextBox, 2, 9);
			this.tableLayoutPanel1.Controls.Add(this.CkbSnmpV1, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.CkbSnmpV2, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.CkbSnmpV3, 4, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 32;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.82815F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.82815F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.9656301F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.82815F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.9656301F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.82815F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.9656301F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.82815F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.9656301F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.82815F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.9656301F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.82815F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.9656301F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.82815F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.9656301F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.82815F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.9656301F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.82815F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.9656301F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.82815F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.9656301F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.82815F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.9656301F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.82815F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.9656301F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.82815F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.9656301F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.82815F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.9656301F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.582652F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.9656301F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510638F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(523, 590);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// roUserLabel
			// 
			this.roUserLabel.AutoSize = true;
			this.roUserLabel.Location = new System.Drawing.Point(29, 193);
			this.roUserLabel.Name = "roUserLabel";
			this.roUserLabel.Size = new System.Drawing.Size(103, 12);
			this.roUserLabel.TabIndex = 5;
			this.roUserLabel.Text = "Read only user name";
			// 
			// roAuthLabel
			// 
			this.roAuthLabel.AutoSize = true;
			this.roAuthLabel.Location = new System.Drawing.Point(29, 226);
			this.roAuthLabel.Name = "roAuthLabel";
			this.roAuthLabel.Size = new System.Drawing.Size(150, 12);
			this.roAuthLabel.TabIndex = 6;
			this.roAuthLabel.Text = "Read only authentication mode";
			// 
			// roPasswordLabel
			// 
			this.roPasswordLabel.AutoSize = true;
			this.roPasswordLabel.Location = new System.Drawing.Point(29, 259);
			this.roPasswordLabel.Name = "roPasswordLabel";
			this.roPasswordLabel.Size = new System.Drawing.Size(99, 12);
			this.roPasswordLabel.TabIndex = 7;
			this.roPasswordLabel.Text = "Read only password";
			// 
			// roPrivacyModeLabel
			// 
			this.roPrivacyModeLabel.AutoSize = true;
			this.roPrivacyModeLabel.Location = new System.Drawing.Point(29, 292);
			this.roPrivacyModeLabel.Name = "roPrivacyModeLabel";
			this.roPrivacyModeLabel.Size = new System.Drawing.Size(120, 12);
			this.roPrivacyModeLabel.TabIndex = 8;
			this.roPrivacyModeLabel.Text = "Read only privacy mode";
			// 
			// roPrivacyLabel
			// 
			this.roPrivacyLabel.AutoSize = true;
			this.roPrivacyLabel.Location = new System.Drawing.Point(29, 325);
			this.roPrivacyLabel.Name = "roPrivacyLabel";
			this.roPrivacyLabel.Size = new System.Drawing.Size(91, 12);
			this.roPrivacyLabel.TabIndex = 9;
			this.roPrivacyLabel.Text = "Read only privacy";
			// 
			// rwUserLabel
			// 
			this.rwUserLabel.AutoSize = true;
			this.rwUserLabel.Location = new System.Drawing.Point(29, 358);
			this.rwUserLabel.Name = "rwUserLabel";
			this.rwUserLabel.Size = new System.Drawing.Size(108, 12);
			this.rwUserLabel.TabIndex = 10;
			this.rwUserLabel.Text = "Read/Write user name";
			// 
			// rwAuthLabel
			// 
			this.rwAuthLabel.AutoSize = true;
			this.rwAuthLabel.Location = new System.Drawing.Point(29, 391);
			this.rwAuthLabel.Name = "rwAuthLabel";
			this.rwAuthLabel.Size = new System.Drawing.Size(155, 12);
			this.rwAuthLabel.TabIndex = 11;
			this.rwAuthLabel.Text = "Read/Write authentication mode";
			// 
			// rwPasswordLabel
			// 
			this.rwPasswordLabel.AutoSize = true;
			this.rwPasswordLabel.Location = new System.Drawing.Point(29, 424);
			this.rwPasswordLabel.Name = "rwPasswordLabel";
			this.rwPasswordLabel.Size = new System.Drawing.Size(104, 12);
			this.rwPasswordLabel.TabIndex = 12;
			this.rwPasswordLabel.Text = "Read/Write password";
			// 
			// warningLabel
			// 
			this.warningLabel.AutoSize = true;
			this.warningLabel.ForeColor = System.Drawing.Color.Red;
			this.warningLabel.Location = new System.Drawing.Point(29, 522);
			this.warningLabel.Name = "warningLabel";
			this.warningLabel.Size = new System.Drawing.Size(212, 12);
			this.warningLabel.TabIndex = 15;
			this.warningLabel.Text = "Unless one SNMP version should be selected";
			// 
			// roUserTextBox
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.roUserTextBox, 3);
			this.roUserTextBox.Location = new System.Drawing.Point(264, 196);
			this.roUserTextBox.Name = "roUserTextBox";
			this.roUserTextBox.Size = new System.Drawing.Size(150, 22);
			this.roUserTextBox.TabIndex = 19;
			this.roUserTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.roUserTextBox_KeyUp);
			// 
			// roPasswordTextBox
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.roPasswordTextBox, 3);
			this.roPasswordTextBox.Location = new System.Drawing.Point(264, 262);
			this.roPasswordTextBox.Name = "roPasswordTextBox";
			this.roPasswordTextBox.PasswordChar = '*';
			this.roPasswordTextBox.Size = new System.Drawing.Size(150, 22);
			this.roPasswordTextBox.TabIndex = 20;
			this.roPasswordTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.roPasswordTextBox_KeyUp);
			// 
			// roPrivacyTextBox
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.roPrivacyTextBox, 3);
			this.roPrivacyTextBox.Location = new System.Drawing.Point(264, 328);
			this.roPrivacyTextBox.Name = "roPrivacyTextBox";
			this.roPrivacyTextBox.PasswordChar = '*';
			this.roPrivacyTextBox.Size = new System.Drawing.Size(150, 22);
			this.roPrivacyTextBox.TabIndex = 21;
			this.roPrivacyTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.roPrivacyTextBox_KeyUp);
			// 
			// rwUserTextBox
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.rwUserTextBox, 3);
			this.rwUserTextBox.Location = new System.Drawing.Point(264, 361);
			this.rwUserTextBox.Name = "rwUserTextBox";
			this.rwUserTextBox.Size = new System.Drawing.Size(150, 22);
			this.rwUserTextBox.TabIndex = 22;
			this.rwUserTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rwUserTextBox_KeyUp);
			// 
			// rwPasswordTextBox
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.rwPasswordTextBox, 3);
			this.rwPasswordTextBox.Location = new System.Drawing.Point(264, 427);
			this.rwPasswordTextBox.Name = "rwPasswordTextBox";
			this.rwPasswordTextBox.PasswordChar = '*';
			this.rwPasswordTextBox.Size = new System.Drawing.Size(150, 22);
			this.rwPasswordTextBox.TabIndex = 23;
			this.rwPasswordTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rwPasswordTextBox_KeyUp);
			// 
			// rwPrivacyTextBox
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.rwPrivacyTextBox, 3);
			this.rwPrivacyTextBox.Location = new System.Drawing.Point(264, 493);
			this.rwPrivacyTextBox.Name = "rwPrivacyTextBox";
			this.rwPrivacyTextBox.PasswordChar = '*';
			this.rwPrivacyTextBox.Size = new System.Drawing.Size(150, 22);
			this.rwPrivacyTextBox.TabIndex = 24;
			this.rwPrivacyTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rwPrivacyTextBox_KeyUp);
			// 
			// roAuthComboBox
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.roAuthComboBox, 3);
			this.roAuthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.roAuthComboBox.FormattingEnabled = true;
			this.roAuthComboBox.Items.AddRange(new object[] {
            "Disable",
            "MD5",
            "SHA"});
			this.roAuthComboBox.Location = new System.Drawing.Point(264, 229);
			this.roAuthComboBox.Name = "roAuthComboBox";
			this.roAuthComboBox.Size = new System.Drawing.Size(150, 20);
			this.roAuthComboBox.TabIndex = 27;
			this.roAuthComboBox.SelectedIndexChanged += new System.EventHandler(this.roAuthComboBox_SelectedIndexChanged);
			// 
			// roPrivacyModeComboBox
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.roPrivacyModeComboBox, 3);
			this.roPrivacyModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.roPrivacyModeComboBox.FormattingEnabled = true;
			this.roPrivacyModeComboBox.Items.AddRange(new object[] {
            "Disable",
            "DES",
            "AES"});
			this.roPrivacyModeComboBox.Location = new System.Drawing.Point(264, 295);
			this.roPrivacyModeComboBox.Name = "roPrivacyModeComboBox";
			this.roPrivacyModeComboBox.Size = new System.Drawing.Size(150, 20);
			this.roPrivacyModeComboBox.TabIndex = 28;
			this.roPrivacyModeComboBox.SelectedIndexChanged += new System.EventHandler(this.roPrivacyModeComboBox_SelectedIndexChanged);
			// 
			// rwAuthComboBox
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.rwAuthComboBox, 3);
			this.rwAuthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.rwAuthComboBox.FormattingEnabled = true;
			this.rwAuthComboBox.Items.AddRange(new object[] {
            "Disable",
            "MD5",
            "SHA"});
			this.rwAuthComboBox.Location = new System.Drawing.Point(264, 394);
			this.rwAuthComboBox.Name = "rwAuthComboBox";
			this.rwAuthComboBox.Size = new System.Drawing.Size(150, 20);
			this.rwAuthComboBox.TabIndex = 29;
			this.rwAuthComboBox.SelectedIndexChanged += new System.EventHandler(this.rwAuthComboBox_SelectedIndexChanged);
			// 
			// rwPrivacyModeComboBox
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.rwPrivacyModeComboBox, 3);
			this.rwPrivacyModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.rwPrivacyModeComboBox.FormattingEnabled = true;
			this.rwPrivacyModeComboBox.Items.AddRange(new object[] {
            "Disable",
            "DES",
            "AES"});
			this.rwPrivacyModeComboBox.Location = new System.Drawing.Point(264, 460);
			this.rwPrivacyModeComboBox.Name = "rwPrivacyModeComboBox";
			this.rwPrivacyModeComboBox.Size = new System.Drawing.Size(150, 20);
			this.rwPrivacyModeComboBox.TabIndex = 30;
			this.rwPrivacyModeComboBox.SelectedIndexChanged += new System.EventHandler(this.rwPrivacyModeComboBox_SelectedIndexChanged);
			// 
			// rwPrivacyModeLabel
			// 
			this.rwPrivacyModeLabel.AutoSize = true;
			this.rwPrivacyModeLabel.Location = new System.Drawing.Point(29, 457);
			this.rwPrivacyModeLabel.Name = "rwPrivacyModeLabel";
			this.rwPrivacyModeLabel.Size = new System.Drawing.Size(125, 12);
			this.rwPrivacyModeLabel.TabIndex = 14;
			this.rwPrivacyModeLabel.Text = "Read/Write privacy mode";
			// 
			// rwPrivacyLabel
			// 
			this.rwPrivacyLabel.AutoSize = true;
			this.rwPrivacyLabel.Location = new System.Drawing.Point(29, 490);
			this.rwPrivacyLabel.Name = "rwPrivacyLabel";
			this.rwPrivacyLabel.Size = new System.Drawing.Size(96, 12);
			this.rwPrivacyLabel.TabIndex = 13;
			this.rwPrivacyLabel.Text = "Read/Write privacy";
			// 
			// readCommunityLabel
			// 
			this.readCommunityLabel.AutoSize = true;
			this.readCommunityLabel.Location = new System.Drawing.Point(29, 61);
			this.readCommunityLabel.Name = "readCommunityLabel";
			this.readCommunityLabel.Size = new System.Drawing.Size(88, 12);
			this.readCommunityLabel.TabIndex = 2;
			this.readCommunityLabel.Text = "Read Community";
			// 
			// contactLabel
			// 
			this.contactLabel.AutoSize = true;
			this.contactLabel.Location = new System.Drawing.Point(29, 127);
			this.contactLabel.Name = "contactLabel";
			this.contactLabel.Size = new System.Drawing.Size(71, 12);
			this.contactLabel.TabIndex = 1;
			this.contactLabel.Text = "Contact Name";
			// 
			// writeCommunityLabel
			// 
			this.writeCommunityLabel.AutoSize = true;
			this.writeCommunityLabel.Location = new System.Drawing.Point(29, 94);
			this.writeCommunityLabel.Name = "writeCommunityLabel";
			this.writeCommunityLabel.Size = new System.Drawing.Size(90, 12);
			this.writeCommunityLabel.TabIndex = 3;
			this.writeCommunityLabel.Text = "Write Community";
			// 
			// readCommunityTextBox
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.readCommunityTextBox, 3);
			this.readCommunityTextBox.Location = new System.Drawing.Point(264, 64);
			this.readCommunityTextBox.Name = "readCommunityTextBox";
			this.readCommunityTextBox.Size = new System.Drawing.Size(150, 22);
			this.readCommunityTextBox.TabIndex = 17;
			this.readCommunityTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.readCommunityTextBox_KeyUp);
			// 
			// contactTextBox
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.contactTextBox, 3);
			this.contactTextBox.Location = new System.Drawing.Point(264, 130);
			this.contactTextBox.Name = "contactTextBox";
			this.contactTextBox.Size = new System.Drawing.Size(150, 22);
			this.contactTextBox.TabIndex = 16;
			this.contactTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.contactTextBox_KeyUp);
			// 
			// writeCommunityTextBox
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.writeCommunityTextBox, 3);
			this.writeCommunityTextBox.Location = new System.Drawing.Point(264, 97);
			this.writeCommunityTextBox.Name = "writeCommunityTextBox";
			this.writeCommunityTextBox.Size = new System.Drawing.Size(150, 22);
			this.writeCommunityTextBox.TabIndex = 18;
			this.writeCommunityTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.writeCommunityTextBox_KeyUp);
			// 
			// locationLabel
			// 
			this.locationLabel.AutoSize = true;
			this.locationLabel.Location = new System.Drawing.Point(29, 160);
			this.locationLabel.Name = "locationLabel";
			this.locationLabel.Size = new System.Drawing.Size(46, 12);
			this.locationLabel.TabIndex = 0;
			this.locationLabel.Text = "Location";
			// 
			// versionLabel
			// 
			this.versionLabel.AutoSize = true;
			this.versionLabel.Location = new System.Drawing.Point(29, 28);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new System.Drawing.Size(74, 12);
			this.versionLabel.TabIndex = 4;
			this.versionLabel.Text = "SNMP Version";
			// 
			// locationTextBox
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.locationTextBox, 3);
			this.locationTextBox.Location = new System.Drawing.Point(264, 163);
			this.locationTextBox.Name = "locationTextBox";
			this.locationTextBox.Size = new System.Drawing.Size(150, 22);
			this.locationTextBox.TabIndex = 31;
			// 
			// CkbSnmpV1
			// 
			this.CkbSnmpV1.AutoSize = true;
			this.CkbSnmpV1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CkbSnmpV1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CkbSnmpV1.Location = new System.Drawing.Point(262, 29);
			this.CkbSnmpV1.Margin = new System.Windows.Forms.Padding(1);
			this.CkbSnmpV1.Name = "CkbSnmpV1";
			this.CkbSnmpV1.Size = new System.Drawing.Size(50, 26);
			this.CkbSnmpV1.TabIndex = 32;
			this.CkbSnmpV1.Text = "V1";
			this.CkbSnmpV1.UseVisualStyleBackColor = true;
			// 
			// CkbSnmpV2
			// 
			this.CkbSnmpV2.AutoSize = true;
			this.CkbSnmpV2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CkbSnmpV2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CkbSnmpV2.Location = new System.Drawing.Point(314, 29);
			this.CkbSnmpV2.Margin = new System.Windows.Forms.Padding(1);
			this.CkbSnmpV2.Name = "CkbSnmpV2";
			this.CkbSnmpV2.Size = new System.Drawing.Size(50, 26);
			this.CkbSnmpV2.TabIndex = 33;
			this.CkbSnmpV2.Text = "V2";
			this.CkbSnmpV2.UseVisualStyleBackColor = true;
			// 
			// CkbSnmpV3
			// 
			this.CkbSnmpV3.AutoSize = true;
			this.CkbSnmpV3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CkbSnmpV3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CkbSnmpV3.Location = new System.Drawing.Point(366, 29);
			this.CkbSnmpV3.Margin = new System.Windows.Forms.Padding(1);
			this.CkbSnmpV3.Name = "CkbSnmpV3";
			this.CkbSnmpV3.Size = new System.Drawing.Size(50, 26);
			this.CkbSnmpV3.TabIndex = 34;
			this.CkbSnmpV3.Text = "V3";
			this.CkbSnmpV3.UseVisualStyleBackColor = true;
			this.CkbSnmpV3.CheckedChanged += new System.EventHandler(this.CkbSnmpV3_CheckedChanged);
			// 
			// SNMPAgentSettingPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "SNMPAgentSettingPanel";
			this.Size = new System.Drawing.Size(523, 590);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// These delegate types let each getter pass itself to Control.Invoke; each signature
		/// matches its getter, so Invoke can call back into the same method on the UI thread.
		/// </summary>
		private delegate int GetROAuthCallBack(Control ctl);

		private delegate int GetROPrivacyModeCallBack(Control ctl);

		private delegate int GetRWAuthCallBack(Control ctl);

		private delegate int GetRWPrivacyModeCallBack(Control ctl);
	}
}
