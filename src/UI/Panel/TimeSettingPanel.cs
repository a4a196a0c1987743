/*
 * Shows the date and the time in two boxes added with a null tag, and sends them under one tag.
 * ValueOf builds that tag's value by joining the two boxes, and Show splits it back apart. Both
 * boxes start at the current time, and CleanDataItems sets them to it again. BeforeExec parses the
 * joined text in that exact format and keeps the year within bounds. The G2 subclass changes only
 * the panel id and appends _G2 to every tag.
 */
using nportcmd.Cmd.Process;
using nportcmd.Global;
using nportcmd.Properties;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    /// <summary>
    /// The unit's date and time, time zone and time server. The zone is chosen by name from
    /// DllProcessor.cf_time_zone and sent as its index; date and time are sent together as
    /// "yyyy/MM/dd HH:mm:ss".
    /// </summary>
    public class TimeSettingPanel : FieldPanel
    {
        private const string DateFormat = "yyyy/MM/dd";
        private const string TimeFormat = "HH:mm:ss";
        /// <summary>
        /// This is the accepted year range: a year of 1999 or 2038 parses but is refused.
        /// </summary>
        private const int MinYear = 2000;
        private const int MaxYear = 2037;

        private readonly string dateTimeTag;
        private readonly TextBox dateTextBox;
        private readonly TextBox timeTextBox;

        public TimeSettingPanel() : this(Common.PANEL_ID_IDC_NPORT_TIME, "")
        {
        }

        protected TimeSettingPanel(string id, string tagSuffix) : base(id, IDCStrings.ui_Panel_Multiconfig_Time_Title)
        {
            // The tag is kept in a field because ValueOf and Show compare incoming tags with it.
            dateTimeTag = "IDC_NPORT_TIME_SYSDATETIME" + tagSuffix;
            dateTextBox = AddText(null, IDCStrings.ui_Panel_Multiconfig_Time_Current_Date, 10);
            timeTextBox = AddText(null, IDCStrings.ui_Panel_Multiconfig_Time_Current_Time, 8);
            AddTag(dateTimeTag, IDCStrings.ui_Panel_Multiconfig_Time_Current_Date);
            AddCombo("IDC_NPORT_TIME_TIMEZONE" + tagSuffix, IDCStrings.ui_Panel_Multiconfig_Time_Time_Zone, DllProcessor.cf_time_zone);
            AddText("IDC_NPORT_TIME_TIMESERVER" + tagSuffix, IDCStrings.ui_Panel_Multiconfig_Time_Time_Server, 39);
            DateTime now = DateTime.Now;
            // The invariant culture keeps "/" and ":" as separators whatever the user's culture,
            // which matches the exact parse in BeforeExec.
            dateTextBox.Text = now.ToString(DateFormat, CultureInfo.InvariantCulture);
            timeTextBox.Text = now.ToString(TimeFormat, CultureInfo.InvariantCulture);
        }

        protected override object ValueOf(string tag, Control control)
        {
            // Each box is trimmed, then the two are joined with one space. Every other tag goes to
            // the base class.
            return tag == dateTimeTag ? dateTextBox.Text.Trim() + " " + timeTextBox.Text.Trim() : base.ValueOf(tag, control);
        }

        protected override void Show(string tag, Control control, object value)
        {
            if (tag != dateTimeTag)
            {
                base.Show(tag, control, value);
                return;
            }
            // Null becomes an empty string, which gives one empty piece and so clears both boxes.
            // Text with no space fills only the date box, and a doubled space leaves the time box
            // empty.
            string[] parts = (value == null ? "" : value.ToString()).Split(' ');
            dateTextBox.Text = parts[0];
            timeTextBox.Text = parts.Length > 1 ? parts[1] : "";
        }

        public override void CleanDataItems()
        {
            base.CleanDataItems();
            // The control is passed as null because the date-time branch of Show never uses it.
            Show(dateTimeTag, null, DateTime.Now.ToString(DateFormat + " " + TimeFormat, CultureInfo.InvariantCulture));
        }

        /// <summary>The date and time must be real ones, in a year the unit's clock can hold.</summary>
        public override bool BeforeExec()
        {
            DateTime value;
            if (!DateTime.TryParseExact(dateTextBox.Text.Trim() + " " + timeTextBox.Text.Trim(), DateFormat + " " + TimeFormat,
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out value) || value.Year < MinYear || value.Year > MaxYear)
            {
                return Refuse(IDCStrings.ui_Panel_Multiconfig_Time_Setting_Year_Invalid, IDCStrings.ui_Panel_Multiconfig_Time_Title);
            }
            return true;
        }
    }

    /// <summary>The same settings for level 4 units.</summary>
    public class TimeSettingPanel_G2 : TimeSettingPanel
    {
        public TimeSettingPanel_G2() : base(Common.PANEL_ID_IDC_NPORT_TIME_G2, "_G2")
        {
        }
    }
}
