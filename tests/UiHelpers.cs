using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace nportcmd.Tests
{
    /// <summary>Reaches a panel's controls and dismisses the message boxes the plug-in shows.</summary>
    internal static class Ui
    {
        /// <summary>A field of the panel, declared by its class or a base class.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new ArgumentException(name);
        }

        /// <summary>The control a panel shows for a tag or under that name, else the panel's field of that name.</summary>
        public static T Control<T>(Control panel, string name) where T : Control
        {
            return panel.Controls.Find(name, true).OfType<T>().FirstOrDefault() ?? Field<T>(panel, name);
        }

        public static void Text(Control panel, string name, string text) { Control<Control>(panel, name).Text = text; }
        public static void Tick(Control panel, string name, bool on) { Control<CheckBox>(panel, name).Checked = on; }

        /// <summary>Runs BeforeExec, dismissing its message box; returns the result and the message shown, if any.</summary>
        public static Tuple<bool, string> Check(mxstudio_interface.platform.Configure.Panel.MXstudioSettingPanel panel)
        {
            bool ok = false;
            List<string> boxes = Dismissing(() => ok = panel.BeforeExec());
            return Tuple.Create(ok, string.Join("\n", boxes));
        }

        /// <summary>Runs the action, closing every message box it opens; returns the texts each box held.</summary>
        public static List<string> Dismissing(Action action)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal) continue;
                    var texts = f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f));
                    seen.Add(f.Text + "\n" + string.Join("\n", texts));
                    f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }
    }
}
