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

        /// <summary>
        /// One text in every language; String gives the one of SysLanguage.
        /// </summary>
        public class Message
        {
            public string English;
            public string Chinese;
            public string Japanese;
            public string TW;
            public string German;

            public Message(string English, string Chinese, string Japanese, string TW, string German)
            {
                this.English = English;
                this.Chinese = Chinese;
                this.Japanese = Japanese;
                this.TW = TW;
                this.German = German;
            }

            public string String
            {
                get
                {
                    switch (SysLanguage)
                    {
                        case LanguageEnum.English: return English;
                        case LanguageEnum.Japanese: return Japanese;
                        case LanguageEnum.TW: return TW;
                        case LanguageEnum.German: return German;
                        default: return Chinese;
                    }
                }
            }
        }

        // Names and captions of the line step's tree nodes; the node names are matched in switch
        // statements, so they are constants.
        public const string Str_RunSet = "Line";
        public const string Str_Line = "Line";
        public const string Str_RunPosition = "Position";
        public const string Str_Operational_Point_Set = "Operational point set";
        public const string Str_RunPoint = "Point";
        public const string Str_X = "X";
        public const string Str_Y = "Y";
        public const string Str_Z = "Z";
        public const string Str_A = "A";
        public const string Str_B = "B";
        public const string Str_C = "C";
        public const string Str_Speed = "Speed";
        public const string Str_Speed_Ratio = "Speed ratio";
        public const string Str_Form = "Smooth";
        public const string Str_Smooth = "Smooth";
        public const string Str_Delay = "Delay";
        public const string Str_Delay_Action_After_Finish = "Delay after finish";
        public const string Str_Click_To_Change_Value = "Click to change the value";
        public const string Str_Click_To_Change_Value_ms = "Click to change the value (ms)";
        public const string Str_Click_To_Select_Value = "Click to select the value";
    }
}
