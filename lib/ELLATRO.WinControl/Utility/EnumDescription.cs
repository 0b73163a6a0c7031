using System;
using System.ComponentModel;
using System.Data;
using ELLATRO.Globalization;

namespace ELLATRO.Utility
{
    public static class EnumDescription
    {
        /// <summary>
        /// The members of an enum as rows of Text and Value (the number as text). The table is named
        /// after the enum so that a list bound to it can be relabelled in another language.
        /// </summary>
        public static DataTable Enum2Datatable(Type enumType)
        {
            DataTable table = new DataTable(enumType.AssemblyQualifiedName);
            table.Columns.Add("Text", typeof(string));
            table.Columns.Add("Value", typeof(string));
            foreach (object value in Enum.GetValues(enumType))
            {
                table.Rows.Add(GetText(value), Convert.ToInt32(value).ToString());
            }
            return table;
        }

        /// <summary>
        /// The text of an enum member: the current language's text for "Type.Member", else its
        /// Description, else its name.
        /// </summary>
        public static string GetText(object value)
        {
            Type type = value.GetType();
            string name = Enum.GetName(type, value);
            if (name == null)
            {
                return Convert.ToInt32(value).ToString();
            }
            string text = Language.GetText(type.Name + "." + name);
            if (text != null)
            {
                return text;
            }
            DescriptionAttribute description = (DescriptionAttribute)Attribute.GetCustomAttribute(type.GetField(name), typeof(DescriptionAttribute));
            return description != null ? description.Description : name;
        }
    }
}
