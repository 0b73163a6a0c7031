using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ELLATRO.Globalization
{
    /// <summary>
    /// The texts of the windows and messages in the current language, read from the language data
    /// that ships with the program (Languages/&lt;name&gt;.xml beside it): one Text element per key.
    /// A control's key is "Section.ControlName", where the section is the name of its form or the
    /// type of the control library's control that holds it; an enum member's key is "Type.Member".
    /// </summary>
    public static class Language
    {
        public static class Languages
        {
            public const string en = "en";
            public const string zhcn = "zh-CN";
        }

        public const string English = Languages.en;

        private static Dictionary<string, string> texts;

        public static void SetCurrentLanguage(string name)
        {
            Dictionary<string, string> loaded = new Dictionary<string, string>();
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", name + ".xml"));
            foreach (XmlElement text in document.DocumentElement.SelectNodes("Text"))
            {
                loaded[text.GetAttribute("key")] = text.InnerText;
            }
            texts = loaded;
        }

        /// <summary>The message for a key in the current language; the key itself when it has none.</summary>
        public static string GetMessage(string key)
        {
            return GetText(key) ?? key;
        }

        internal static string GetText(string key)
        {
            if (texts == null)
            {
                SetCurrentLanguage(English);
            }
            string text;
            return texts.TryGetValue(key, out text) ? text : null;
        }

        /// <summary>
        /// Relabels a control, a form or one of this library's controls and everything in it.
        /// </summary>
        public static void SetLanguage(Control control)
        {
            Control parent = control.Parent;
            while (parent != null && !IsSection(parent))
            {
                parent = parent.Parent;
            }
            Apply(control, parent == null ? string.Empty : SectionName(parent));
        }

        private static bool IsSection(Control control)
        {
            return control is Form || (control is UserControl && control.GetType().Assembly == typeof(Language).Assembly);
        }

        private static string SectionName(Control control)
        {
            return control is Form ? control.Name : control.GetType().Name;
        }

        private static void Apply(Control control, string section)
        {
            string text = GetText(control is Form ? control.Name : section + "." + control.Name);
            if (text != null)
            {
                control.Text = text;
            }

            string inner = IsSection(control) ? SectionName(control) : section;
            ToolStrip toolStrip = control as ToolStrip;
            if (toolStrip != null)
            {
                foreach (ToolStripItem item in toolStrip.Items)
                {
                    Apply(item, inner);
                }
            }
            foreach (Control child in control.Controls)
            {
                Apply(child, inner);
            }

            ILanguageTexts lists = control as ILanguageTexts;
            if (lists != null)
            {
                lists.RefreshTexts();
            }
        }

        private static void Apply(ToolStripItem item, string section)
        {
            string text = GetText(section + "." + item.Name);
            if (text != null)
            {
                item.Text = text;
            }
            ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
            if (dropDown != null)
            {
                foreach (ToolStripItem child in dropDown.DropDownItems)
                {
                    Apply(child, section);
                }
            }
        }
    }

    /// <summary>
    /// A control whose list texts come from an enum and follow the language.
    /// </summary>
    internal interface ILanguageTexts
    {
        void RefreshTexts();
    }
}
