using System;
using System.Data;
using System.Windows.Forms;
using ELLATRO.Utility;

namespace ELLATRO.ControlHelper
{
    public static class ComboBoxHelper
    {
        /// <summary>Fills a combo box with the members of an enum; each item's value is the member's number.</summary>
        public static void BindComboBox(ComboBox comboBox, Type enumType)
        {
            comboBox.Items.Clear();
            foreach (object value in Enum.GetValues(enumType))
            {
                comboBox.Items.Add(new ComboBoxItem(EnumDescription.GetText(value), Convert.ToInt32(value)));
            }
        }

        /// <summary>Fills a combo box with the rows of a table.</summary>
        public static void BindComboBox(ComboBox comboBox, DataTable table, string textField, string valueField)
        {
            comboBox.Items.Clear();
            foreach (DataRow row in table.Rows)
            {
                comboBox.Items.Add(new ComboBoxItem(Convert.ToString(row[textField]), row[valueField]));
            }
        }

        /// <summary>Selects the item whose value, as text, is the given one; none when the list lacks it.</summary>
        public static void ShowDefaultValue(ComboBox comboBox, string value)
        {
            comboBox.SelectedIndex = IndexOf(comboBox, item => Convert.ToString(item.Value) == value);
        }

        /// <summary>Selects the item with the given text; none when the list lacks it.</summary>
        public static void ShowDefaultText(ComboBox comboBox, string text)
        {
            comboBox.SelectedIndex = IndexOf(comboBox, item => item.Text == text);
        }

        private static int IndexOf(ComboBox comboBox, Predicate<ComboBoxItem> match)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                ComboBoxItem item = comboBox.Items[i] as ComboBoxItem;
                if (item != null && match(item))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
