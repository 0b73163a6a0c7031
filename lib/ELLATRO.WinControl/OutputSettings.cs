/*
 * Offers two enum-driven combo boxes side by side, one for the output's function and one for its
 * tach-out pulses, and raises each box's selection change as its own event. The tach-out box
 * starts hidden and appears only through TachOutVisible. Selected values go in and out boxed, as
 * members of whichever enum types were assigned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ELLATRO.Globalization;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// The function of one output, chosen from EnumOutputOption, and beside it the tach-out pulses
    /// chosen from EnumTachOutOption (shown while TachOutVisible).
    /// </summary>
    public class OutputSettings : UserControl, ILanguageTexts
    {
        private readonly EnumComboBox comboBoxOption = new EnumComboBox();
        private readonly EnumComboBox comboBoxTachOut = new EnumComboBox();
        private bool tachOutVisible;

        public OutputSettings()
        {
            comboBoxOption.Bounds = new Rectangle(0, 0, 200, 22);
            // Starts 6 pixels to the right of the first 200-pixel box.
            comboBoxTachOut.Bounds = new Rectangle(206, 0, 200, 22);
            comboBoxTachOut.Visible = false;
            // The event field is read when the selection changes, so handlers added after
            // construction are still called.
            comboBoxOption.SelectedIndexChanged += delegate { Raise(OutputSettingChanged); };
            comboBoxTachOut.SelectedIndexChanged += delegate { Raise(TachOutOptionChanged); };
            Controls.Add(comboBoxOption);
            Controls.Add(comboBoxTachOut);
        }

        public event EventHandler OutputSettingChanged;

        public event EventHandler TachOutOptionChanged;

        public Type EnumOutputOption
        {
            get { return comboBoxOption.EnumType; }
            set { comboBoxOption.EnumType = value; }
        }

        public Type EnumTachOutOption
        {
            get { return comboBoxTachOut.EnumType; }
            set { comboBoxTachOut.EnumType = value; }
        }

        /// <summary>The chosen member of EnumOutputOption, boxed.</summary>
        public object OutputOption
        {
            get { return comboBoxOption.Value; }
            set { comboBoxOption.Value = value; }
        }

        /// <summary>The chosen member of EnumTachOutOption, boxed.</summary>
        public object TachOutOption
        {
            get { return comboBoxTachOut.Value; }
            set { comboBoxTachOut.Value = value; }
        }

        public bool TachOutVisible
        {
            get { return tachOutVisible; }
            set
            {
                tachOutVisible = value;
                comboBoxTachOut.Visible = value;
            }
        }

        /// <summary>Whether the option list offers the BrakeOut member.</summary>
        public bool BrakeOutVisible
        {
            // Reports true only while nothing is hidden; any other HiddenMembers list reads as
            // false.
            get { return comboBoxOption.HiddenMembers == null; }
            set
            {
                comboBoxOption.HiddenMembers = value ? null : new[] { "BrakeOut" };
                // Assigns EnumType to itself so its setter runs again with the new HiddenMembers
                // in place.
                comboBoxOption.EnumType = comboBoxOption.EnumType;
            }
        }

        public Color OutputOptionBackColor
        {
            get { return comboBoxOption.BackColor; }
            set { comboBoxOption.BackColor = value; }
        }

        public int BrakeDelay { get; set; }

        public int BrakeEngage { get; set; }

        public int MotionCounts { get; set; }

        /// <summary>
        /// Explicit implementation, reachable only through an ILanguageTexts reference; it passes
        /// the call to both combo boxes.
        /// </summary>
        void ILanguageTexts.RefreshTexts()
        {
            comboBoxOption.RefreshTexts();
            comboBoxTachOut.RefreshTexts();
        }

        private void Raise(EventHandler handler)
        {
            // Null when nothing subscribes to that event.
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
