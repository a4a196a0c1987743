using mxstudio_interface.platform.cmd;
using mxstudio_interface.platform.data;
using mxstudio_interface.platform.device;
using nportcmd.Global;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    /// <summary>
    /// The accessible-IP list without the additional-restriction checkbox: the EnablePlus panel
    /// with the plain IDC.ACCESSIBLEIP tags. The enable flag goes out as 1/0 like the rows' flags.
    /// </summary>
    public class AccessibleIPSettingPanel16 : AccessibleIPSettingPanel16EnablePlus
    {
        private const string PlusSuffix = "_ENABLEPLUS";
        private const string PlusTag = "IDC.ACCESSIBLEIP.ENABLE_PLUS.ACCESSIBLEIP_ENABLEPLUS";

        public AccessibleIPSettingPanel16()
        {
            Id = Common.PANEL_ID_IDC_NPORT_ACCESSIBLE_IP;
            Controls.Find("EnablePlusCheckBox", true)[0].Visible = false;
        }

        /// <summary>The EnablePlus panel's entries under the plain tags, without the plus flag.</summary>
        private static List<MXstudioMetadata> Plain(List<MXstudioMetadata> entries)
        {
            return entries.Where(e => e.GetTag() != PlusTag)
                .Select(e => new MXstudioMetadata(e.GetTag().Replace(PlusSuffix, ""), e.GetName(), e.GetValue()))
                .ToList();
        }

        public override List<MXstudioMetadata> GetMetadataDefinitions()
        {
            return Plain(base.GetMetadataDefinitions());
        }

        public override List<MXstudioMetadata> GetConfigurationData()
        {
            return Plain(base.GetConfigurationData());
        }

        /// <summary>Reads the plain tags from the unit, then shows them as the EnablePlus panel does.</summary>
        public override bool OnLoadSettings(MXstudioDevice dev)
        {
            Dictionary<string, object> values = new Dictionary<string, object> { { PlusTag, "Disable" } };
            foreach (MXstudioMetadata entry in GetMetadataDefinitions())
            {
                if (!dev.GetCommandHandler().RetrieveDataValue(dev, entry))
                {
                    return false;
                }
                values[entry.GetTag() + PlusSuffix] = entry.GetValue();
            }
            MXstudioDevice loaded = new MXstudioDevice();
            loaded.SetCommandHandler(new LoadedValues(values));
            return base.OnLoadSettings(loaded);
        }

        /// <summary>Answers the EnablePlus panel's reads with the values already read from the unit.</summary>
        private sealed class LoadedValues : MXstudioCommandHandler
        {
            private readonly Dictionary<string, object> values;

            public LoadedValues(Dictionary<string, object> values)
            {
                this.values = values;
            }

            public override bool RetrieveDataValue(MXstudioDevice dev, MXstudioMetadata metadata, bool isHumanReadableFormat)
            {
                object value;
                if (!values.TryGetValue(metadata.GetTag(), out value))
                {
                    return false;
                }
                metadata.SetValue(value);
                return true;
            }
        }
    }
}
