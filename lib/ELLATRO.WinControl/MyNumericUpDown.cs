using System;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// A number box that takes its value, range and step as double. A value outside
    /// Minimum..Maximum is refused with ArgumentOutOfRangeException.
    /// </summary>
    public class MyNumericUpDown : NumericUpDown
    {
        public new double Value
        {
            get { return (double)base.Value; }
            set { base.Value = (decimal)value; }
        }

        public new double Minimum
        {
            get { return (double)base.Minimum; }
            set { base.Minimum = (decimal)value; }
        }

        public new double Maximum
        {
            get { return (double)base.Maximum; }
            set { base.Maximum = (decimal)value; }
        }

        public new double Increment
        {
            get { return (double)base.Increment; }
            set { base.Increment = (decimal)value; }
        }
    }
}
