using System.Drawing;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// A progress bar filled in proportion to Position between PositionMin and PositionMax.
    /// </summary>
    public class XpProgressBar : Control
    {
        private int position;

        public XpProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            PositionMax = 100;
            ColorBackGround = Color.White;
            ColorBarBorder = Color.SkyBlue;
            ColorBarCenter = Color.RoyalBlue;
            ColorText = Color.Black;
        }

        public int Position
        {
            get { return position; }
            set
            {
                position = value;
                Invalidate();
            }
        }

        public int PositionMin { get; set; }

        public int PositionMax { get; set; }

        public int SteepDistance { get; set; }

        public Color ColorBackGround { get; set; }

        public Color ColorBarBorder { get; set; }

        public Color ColorBarCenter { get; set; }

        public Color ColorText { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            using (Brush background = new SolidBrush(ColorBackGround))
            using (Brush bar = new SolidBrush(ColorBarCenter))
            using (Pen border = new Pen(ColorBarBorder))
            {
                e.Graphics.FillRectangle(background, bounds);
                int range = PositionMax - PositionMin;
                int width = range > 0 ? (Width - 2) * (position - PositionMin) / range : 0;
                e.Graphics.FillRectangle(bar, 1, 1, width, Height - 2);
                e.Graphics.DrawRectangle(border, bounds);
            }
        }
    }
}
