using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace PLC.Control.Main
{
    /// <summary>
    /// The program's display language and the texts chosen by it.
    /// </summary>
    public static class Language
    {
        public enum LanguageEnum
        {
            Chinese,
            English,
            Japanese,
            TW,
            German
        }

        public delegate void FormLanguageChangeEventHandler(LanguageEnum NowLanguage, LanguageEnum OldLanguage);

        /// <summary>
        /// Raised after SysLanguage changed, with the new and the previous language.
        /// </summary>
        public static event FormLanguageChangeEventHandler FormLanguageChange;

        private static LanguageEnum sysLanguage = LanguageEnum.Chinese;

        public static LanguageEnum SysLanguage
        {
            get { return sysLanguage; }
            set
            {
                LanguageEnum old = sysLanguage;
                sysLanguage = value;
                if (old != value)
                {
                    FormLanguageChange?.Invoke(value, old);
                }
            }
        }

        private static CultureInfo Culture
        {
            get
            {
                switch (SysLanguage)
                {
                    case LanguageEnum.English: return CultureInfo.GetCultureInfo("en");
                    case LanguageEnum.Japanese: return CultureInfo.GetCultureInfo("ja");
                    case LanguageEnum.TW: return CultureInfo.GetCultureInfo("zh-TW");
                    case LanguageEnum.German: return CultureInfo.GetCultureInfo("de");
                    default: return CultureInfo.GetCultureInfo("zh-CN");
                }
            }
        }

        /// <summary>
        /// Applies the resources of SysLanguage to a tool strip and all its items, by their names.
        /// A class without resources is left as it is.
        /// </summary>
        public static void ApplyResouce(ToolStrip toolStrip, ComponentResourceManager resources)
        {
            try
            {
                CultureInfo culture = Culture;
                resources.ApplyResources(toolStrip, toolStrip.Name, culture);
                ApplyResouce(toolStrip.Items, resources, culture);
            }
            catch (MissingManifestResourceException)
            {
            }
        }

        private static void ApplyResouce(ToolStripItemCollection items, ComponentResourceManager resources, CultureInfo culture)
        {
            foreach (ToolStripItem item in items)
            {
                resources.ApplyResources(item, item.Name, culture);
                if (item is ToolStripDropDownItem dropDownItem)
                {
                    ApplyResouce(dropDownItem.DropDownItems, resources, culture);
                }
            }
        }

        // Names and captions of the line step's tree nodes; the node names are matched in switch
        // statements, so they are constants. Their texts are not in the module: each holds its own name.
        public const string Str_RunSet = nameof(Str_RunSet);
        public const string Str_Line = nameof(Str_Line);
        public const string Str_RunPosition = nameof(Str_RunPosition);
        public const string Str_Operational_Point_Set = nameof(Str_Operational_Point_Set);
        public const string Str_RunPoint = nameof(Str_RunPoint);
        public const string Str_X = nameof(Str_X);
        public const string Str_Y = nameof(Str_Y);
        public const string Str_Z = nameof(Str_Z);
        public const string Str_A = nameof(Str_A);
        public const string Str_B = nameof(Str_B);
        public const string Str_C = nameof(Str_C);
        public const string Str_Speed = nameof(Str_Speed);
        public const string Str_Speed_Ratio = nameof(Str_Speed_Ratio);
        public const string Str_Form = nameof(Str_Form);
        public const string Str_Smooth = nameof(Str_Smooth);
        public const string Str_Delay = nameof(Str_Delay);
        public const string Str_Delay_Action_After_Finish = nameof(Str_Delay_Action_After_Finish);
        public const string Str_Click_To_Change_Value = nameof(Str_Click_To_Change_Value);
        public const string Str_Click_To_Change_Value_ms = nameof(Str_Click_To_Change_Value_ms);
        public const string Str_Click_To_Select_Value = nameof(Str_Click_To_Select_Value);
    }
}
