/*
 * Keeps a number box and a track bar on one value: a change in either is copied to the other, and
 * each change is reported once through ValueChanged. The track bar works in whole numbers, so it
 * shows the number truncated and clamped to its own range while the number box keeps the exact
 * double. The isSyncing flag marks a copy in progress so that the copy's own change event does not
 * write back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// A number box and a track bar that show one double value within Minimum..Maximum; the number
    /// box takes TextWidthPercent of the width.
    /// </summary>
    public class NumericTrackBar : UserControl
    {
        private readonly MyNumericUpDown numericValue = new MyNumericUpDown();
        private readonly TrackBar trackBar = new TrackBar();
        private int textWidthPercent = 35;
        /// <summary>
        /// True only while one control is being set from the other.
        /// </summary>
        private bool isSyncing;

        public NumericTrackBar()
        {
            numericValue.Dock = DockStyle.Left;
            trackBar.Dock = DockStyle.Fill;
            // Turned off so the docked track bar takes the control's height rather than its own
            // preferred height.
            trackBar.AutoSize = false;
            trackBar.TickStyle = TickStyle.None;
            numericValue.ValueChanged += delegate { NumberChanged(); };
            trackBar.ValueChanged += delegate { TrackBarChanged(); };
            // The Fill control is added first, so the Left-docked number box added after it claims
            // its strip before the track bar fills what remains.
            Controls.Add(trackBar);
            Controls.Add(numericValue);
        }

        public event EventHandler ValueChanged;

        public double Value
        {
            get { return numericValue.Value; }
            set { numericValue.Value = value; }
        }

        public double Minimum
        {
            get { return numericValue.Minimum; }
            set
            {
                numericValue.Minimum = value;
                // The cast truncates toward zero, so a Minimum of 2.9 gives the track bar 2.
                trackBar.Minimum = (int)value;
            }
        }

        public double Maximum
        {
            get { return numericValue.Maximum; }
            set
            {
                numericValue.Maximum = value;
                trackBar.Maximum = (int)value;
            }
        }

        public double Increment
        {
            get { return numericValue.Increment; }
            set { numericValue.Increment = value; }
        }

        public double SmallChange
        {
            get { return trackBar.SmallChange; }
            set { trackBar.SmallChange = (int)value; }
        }

        public double LargeChange
        {
            get { return trackBar.LargeChange; }
            set { trackBar.LargeChange = (int)value; }
        }

        public double TickFrequency
        {
            get { return trackBar.TickFrequency; }
            set { trackBar.TickFrequency = (int)value; }
        }

        public HorizontalAlignment TextAlign
        {
            get { return numericValue.TextAlign; }
            set { numericValue.TextAlign = value; }
        }

        public int TextWidthPercent
        {
            get { return textWidthPercent; }
            set
            {
                textWidthPercent = value;
                // Applies the new width at once instead of waiting for the next resize.
                OnResize(EventArgs.Empty);
            }
        }

        /// <summary>The back color of the number box.</summary>
        public Color ControlBackColor
        {
            get { return numericValue.BackColor; }
            set { numericValue.BackColor = value; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Multiplies before dividing in integers: Width 199 at 35 percent gives 6965 / 100 =
            // 69 pixels.
            numericValue.Width = Width * textWidthPercent / 100;
        }

        private void NumberChanged()
        {
            if (!isSyncing)
            {
                isSyncing = true;
                // Example: 3.7 in the number box moves the track bar to 3, and the flag stops that
                // move from setting the number box back to 3.
                trackBar.Value = Math.Max(trackBar.Minimum, Math.Min(trackBar.Maximum, (int)numericValue.Value));
                isSyncing = false;
            }
            // Raised even when the change started at the track bar, because TrackBarChanged
            // reaches here through the number box.
            EventHandler handler = ValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void TrackBarChanged()
        {
            if (!isSyncing)
            {
                isSyncing = true;
                numericValue.Value = trackBar.Value;
                isSyncing = false;
            }
        }
    }
}
