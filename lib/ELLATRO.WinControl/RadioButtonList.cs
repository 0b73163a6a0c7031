using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ELLATRO.Globalization;
using ELLATRO.Utility;
using ELLATRO.WinControl.Enums;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// One radio button for each row of DataSource (DisplayMember, else "Text", is shown;
    /// ValueMember, else "Value", is the value), in a row or a column. It sizes itself to its buttons.
    /// </summary>
    public class RadioButtonList : UserControl, ILanguageTexts
    {
        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private readonly List<string> values = new List<string>();
        private readonly List<bool> itemEnabled = new List<bool>();
        private int selectedIndex = -1;

        public RadioButtonList()
        {
            Direction = RadioButtonDirection.Horizontal;
            DisplayMember = string.Empty;
            ValueMember = string.Empty;
        }

        public event EventHandler SelectedIndexChanged;

        public object DataSource { get; set; }

        public string DisplayMember { get; set; }

        public string ValueMember { get; set; }

        public RadioButtonDirection Direction { get; set; }

        /// <summary>The text color of the chosen button; Color.Empty leaves it as the others.</summary>
        public Color SelectedItemColor { get; set; }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                // A disabled button cannot be chosen, by the user or by code.
                if (value >= buttons.Count || (value >= 0 && !itemEnabled[value]) || value == selectedIndex)
                {
                    return;
                }
                selectedIndex = value;
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].Checked = i == value;
                    buttons[i].ForeColor = i == value && !SelectedItemColor.IsEmpty ? SelectedItemColor : ForeColor;
                }
                EventHandler handler = SelectedIndexChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>The chosen row's value; null when none is chosen.</summary>
        public string SelectedValue
        {
            get { return selectedIndex >= 0 ? values[selectedIndex] : null; }
            set { SelectedIndex = values.IndexOf(value); }
        }

        public string SelectedText
        {
            get { return selectedIndex >= 0 ? buttons[selectedIndex].Text : string.Empty; }
            set { SelectedIndex = buttons.FindIndex(b => b.Text == value); }
        }

        /// <summary>Builds the buttons from DataSource; nothing is chosen afterwards.</summary>
        public void DataBind()
        {
            Controls.Clear();
            buttons.Clear();
            values.Clear();
            itemEnabled.Clear();
            selectedIndex = -1;
            DataTable table = DataSource as DataTable;
            if (table == null)
            {
                return;
            }

            foreach (DataRow row in table.Rows)
            {
                RadioButton button = new RadioButton();
                button.Text = Convert.ToString(row[DisplayMember.Length > 0 ? DisplayMember : "Text"]);
                int index = buttons.Count;
                button.Click += delegate { SelectedIndex = index; };
                button.AutoCheck = false;
                buttons.Add(button);
                values.Add(Convert.ToString(row[ValueMember.Length > 0 ? ValueMember : "Value"]));
                itemEnabled.Add(true);
                Controls.Add(button);
            }
            ArrangeButtons();
        }

        public void SetItemEnable(int index, bool enabled)
        {
            itemEnabled[index] = enabled;
            buttons[index].Enabled = enabled;
        }

        void ILanguageTexts.RefreshTexts()
        {
            // Enum2Datatable names its table after the enum, so the texts can be made again.
            DataTable table = DataSource as DataTable;
            Type enumType = table == null ? null : Type.GetType(table.TableName);
            if (enumType != null && enumType.IsEnum)
            {
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].Text = EnumDescription.GetText(Enum.ToObject(enumType, Convert.ToInt32(values[i])));
                }
                ArrangeButtons();
            }
        }

        /// <summary>Places each button after the one before, sized to its text, and the list around them.</summary>
        private void ArrangeButtons()
        {
            int x = 0, y = 0, width = 1, height = 1;
            foreach (RadioButton button in buttons)
            {
                button.Bounds = new Rectangle(x, y, TextRenderer.MeasureText(button.Text, Font).Width + 24, 22);
                width = Math.Max(width, button.Right);
                height = Math.Max(height, button.Bottom);
                if (Direction == RadioButtonDirection.Horizontal)
                {
                    x = button.Right + 10;
                }
                else
                {
                    y = button.Bottom + 2;
                }
            }
            Size = new Size(width, height);
        }
    }
}
