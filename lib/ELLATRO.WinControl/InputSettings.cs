/*
 * Wraps one EnumComboBox that fills the control, passing the enum, the chosen member and the back
 * colour straight through, and relabels the list when the language changes. The height matches the
 * combo box's preferred height, so the control is one line tall. The three ChangeSpeed properties
 * only hold values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ELLATRO.Globalization;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// The function of one input, chosen from the members of EnumInputOption.
    /// </summary>
    public class InputSettings : UserControl, ILanguageTexts
    {
        private readonly EnumComboBox comboBoxOption = new EnumComboBox();

        public InputSettings()
        {
            comboBoxOption.Dock = DockStyle.Fill;
            Controls.Add(comboBoxOption);
            Height = comboBoxOption.PreferredHeight;
        }

        public Type EnumInputOption
        {
            get { return comboBoxOption.EnumType; }
            set { comboBoxOption.EnumType = value; }
        }

        /// <summary>The chosen member of EnumInputOption, boxed.</summary>
        public object InputOption
        {
            get { return comboBoxOption.Value; }
            // A number the list lacks leaves nothing chosen, and InputOption then reads null.
            set { comboBoxOption.Value = value; }
        }

        public Color InputOptionBackColor
        {
            get { return comboBoxOption.BackColor; }
            set { comboBoxOption.BackColor = value; }
        }

        public double ChangeSpeed { get; set; }

        public double ChangeSpeedMaximum { get; set; }

        public HorizontalAlignment ChangeSpeedTextAlign { get; set; }

        /// <summary>
        /// Reached through the interface when Language relabels the control and its children.
        /// </summary>
        void ILanguageTexts.RefreshTexts()
        {
            comboBoxOption.RefreshTexts();
        }
    }
}
