/*
 * Pairs a number box with a fixed-width label naming its unit. The value, range, decimal places
 * and look pass straight to the number box, and its value changes are raised again as this
 * control's ValueChanged. The two subclasses differ only in the unit text they pass to the
 * protected constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// A number box with its unit beside it; VelocityEditor and AccelerationEditor are the two kinds.
    /// </summary>
    public class NumericUnitEditor : UserControl
    {
        private readonly MyNumericUpDown numericValue = new MyNumericUpDown();
        private readonly Label labelUnit = new Label();

        protected NumericUnitEditor(string unit)
        {
            labelUnit.Text = unit;
            // Added after the Fill number box, the label docks first and keeps its 40 pixels on
            // the right while the number box takes the rest.
            labelUnit.Dock = DockStyle.Right;
            labelUnit.Width = 40;
            labelUnit.TextAlign = ContentAlignment.MiddleLeft;
            numericValue.Dock = DockStyle.Fill;
            numericValue.ValueChanged += delegate (object sender, EventArgs e) { OnValueChanged(e); };
            Controls.Add(numericValue);
            Controls.Add(labelUnit);
            // Makes the whole control one text line high.
            Height = numericValue.PreferredHeight;
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// Value must lie within Minimum..Maximum, so set the range before the value.
        /// </summary>
        public double Value
        {
            get { return numericValue.Value; }
            set { numericValue.Value = value; }
        }

        public double Minimum
        {
            get { return numericValue.Minimum; }
            set { numericValue.Minimum = value; }
        }

        public double Maximum
        {
            get { return numericValue.Maximum; }
            set { numericValue.Maximum = value; }
        }

        public int DecimalPlaces
        {
            get { return numericValue.DecimalPlaces; }
            set { numericValue.DecimalPlaces = value; }
        }

        public HorizontalAlignment TextAlign
        {
            get { return numericValue.TextAlign; }
            set { numericValue.TextAlign = value; }
        }

        /// <summary>The back color of the number box.</summary>
        public Color ControlBackColor
        {
            get { return numericValue.BackColor; }
            set { numericValue.BackColor = value; }
        }

        /// <summary>
        /// Passes the number box's event args on with this control as sender; a subclass may
        /// override it to act on the change before notifying, or instead of notifying.
        /// </summary>
        protected virtual void OnValueChanged(EventArgs e)
        {
            EventHandler handler = ValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }

    /// <summary>A speed in revolutions per second.</summary>
    public class VelocityEditor : NumericUnitEditor
    {
        public VelocityEditor() : base("rps")
        {
        }
    }

    /// <summary>An acceleration in revolutions per second squared.</summary>
    public class AccelerationEditor : NumericUnitEditor
    {
        public AccelerationEditor() : base("rps/s")
        {
        }
    }
}
