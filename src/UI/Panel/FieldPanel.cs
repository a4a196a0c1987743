using mxstudio_interface.platform.Configure.Panel;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using mxstudio_interface.platform.Security;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    /// <summary>
    /// A settings panel made of one labelled field per tag, laid out in rows. Check boxes are
    /// sent as 1/0, text boxes as their text and combo boxes as the selected index; loaded values
    /// are shown the same way back ("Enable", true or 1 checks a box; a number or an item's text
    /// selects a combo item). A panel adds its fields, its checks and, for the security wizard,
    /// its defaults and rule.
    /// </summary>
    public abstract class FieldPanel : MXstudioSettingPanel
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel();
        private readonly List<KeyValuePair<string, Control>> fields = new List<KeyValuePair<string, Control>>();
        private readonly Dictionary<string, string> names = new Dictionary<string, string>();

        /// <summary>The security wizard's message, shown while the panel breaks the wizard's rule.</summary>
        protected readonly Label validationMessageLabel = new Label();

        protected FieldPanel(string id, string title)
        {
            Id = id;
            Title = title;
            SuspendLayout();
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            table.Location = new Point(20, 20);
            table.Size = new Size(520, 0);
            AutoScroll = true;
            table.Name = "fieldTable";
            validationMessageLabel.AutoSize = true;
            validationMessageLabel.ForeColor = Color.Red;
            validationMessageLabel.Location = new Point(20, 0);
            validationMessageLabel.Visible = false;
            validationMessageLabel.Name = "validationMessageLabel";
            Controls.Add(validationMessageLabel);
            Controls.Add(table);
            Name = GetType().Name;
            Size = new Size(560, 420);
            ResumeLayout(false);
        }

        private T AddRow<T>(string tag, string label, T control) where T : Control
        {
            int row = table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            if (label != null)
            {
                table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
                table.Controls.Add(control, 1, row);
            }
            else
            {
                table.Controls.Add(control, 0, row);
                table.SetColumnSpan(control, 2);
            }
            control.Anchor = AnchorStyles.Left;
            if (tag != null)
            {
                control.Name = tag;
                fields.Add(new KeyValuePair<string, Control>(tag, control));
                names[tag] = label ?? control.Text;
            }
            table.Height = table.RowCount * 30;
            validationMessageLabel.Top = table.Bottom + 10;
            return control;
        }

        protected TextBox AddText(string tag, string label, int maxLength)
        {
            return AddRow(tag, label, new TextBox { MaxLength = maxLength, Width = 260 });
        }

        protected CheckBox AddCheck(string tag, string text)
        {
            return AddRow(tag, null, new CheckBox { Text = text, AutoSize = true });
        }

        protected ComboBox AddCombo(string tag, string label, params string[] items)
        {
            ComboBox combo = AddRow(tag, label, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 });
            combo.Items.AddRange(items);
            combo.SelectedIndex = 0;
            return combo;
        }

        /// <summary>A tag without a control of its own; the panel gives its value in ValueOf and shows it in Show.</summary>
        protected void AddTag(string tag, string name)
        {
            fields.Add(new KeyValuePair<string, Control>(tag, null));
            names[tag] = name;
        }

        protected virtual object ValueOf(string tag, Control control)
        {
            if (control is CheckBox)
            {
                return ((CheckBox)control).Checked ? 1 : 0;
            }
            if (control is ComboBox)
            {
                return ((ComboBox)control).SelectedIndex;
            }
            return control.Text;
        }

        protected virtual void Show(string tag, Control control, object value)
        {
            string text = value == null ? "" : value.ToString();
            if (control is CheckBox)
            {
                ((CheckBox)control).Checked = text == "Enable" || text == "True" || text == "1";
            }
            else if (control is ComboBox)
            {
                ComboBox combo = (ComboBox)control;
                int index;
                combo.SelectedIndex = int.TryParse(text, out index) && index >= 0 && index < combo.Items.Count ? index : combo.Items.IndexOf(text);
            }
            else
            {
                control.Text = text;
            }
        }

        public override List<MXstudioMetadata> GetMetadataDefinitions()
        {
            return fields.Select(f => new MXstudioMetadata(f.Key, names[f.Key])).ToList();
        }

        public override List<MXstudioMetadata> GetConfigurationData()
        {
            return fields.Select(f => new MXstudioMetadata(f.Key, names[f.Key], ValueOf(f.Key, f.Value))).ToList();
        }

        /// <summary>Reads every tag from the unit; the first one it cannot read stops the load.</summary>
        public override bool OnLoadSettings(MXstudioDevice dev)
        {
            foreach (MXstudioMetadata metadata in GetMetadataDefinitions())
            {
                if (!dev.GetCommandHandler().RetrieveDataValue(dev, metadata))
                {
                    return false;
                }
                Show(metadata.GetTag(), fields.First(f => f.Key == metadata.GetTag()).Value, metadata.GetValue());
            }
            return true;
        }

        public override void CleanDataItems()
        {
            foreach (KeyValuePair<string, Control> field in fields.Where(f => f.Value != null))
            {
                Show(field.Key, field.Value, field.Value is ComboBox ? "0" : "");
            }
            validationMessageLabel.Visible = false;
        }

        public override bool EnableMenuItem(string itemID)
        {
            return true;
        }

        /// <summary>Shows a refused input's message and returns false, for BeforeExec.</summary>
        protected static bool Refuse(string message, string title)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>Whether the text is a whole number from min to max.</summary>
        protected static bool InRange(TextBox box, int min, int max)
        {
            int value;
            return int.TryParse(box.Text, out value) && value >= min && value <= max;
        }

        /// <summary>Clears the boxes and keeps them cleared: the security wizard's default for a service it closes.</summary>
        protected static void TurnOffAndLock(params CheckBox[] boxes)
        {
            foreach (CheckBox box in boxes)
            {
                box.Checked = false;
                box.Enabled = false;
            }
        }

        public void OnValidationFailed(SecurityProfile profile)
        {
            validationMessageLabel.Visible = true;
        }

        public void OnValidationSucceeded(SecurityProfile profile)
        {
            validationMessageLabel.Visible = false;
        }
    }
}
