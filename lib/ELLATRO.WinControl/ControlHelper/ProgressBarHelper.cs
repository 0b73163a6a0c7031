/*
 * Each method searches the form's controls, depth first, for an XpProgressBar and, if it finds
 * one, sets its position and repaints it at once with Refresh. A form without a bar is ignored,
 * and Increase stops at PositionMax.
 */
using System.Windows.Forms;
using ELLATRO.WinControl;

namespace ELLATRO.ControlHelper
{
    /// <summary>
    /// Moves the progress bar of a form.
    /// </summary>
    public static class ProgressBarHelper
    {
        public static void Zero(Form form)
        {
            XpProgressBar bar = Find(form);
            if (bar != null)
            {
                bar.Position = bar.PositionMin;
                bar.Refresh();
            }
        }

        public static void Increase(Form form)
        {
            XpProgressBar bar = Find(form);
            // At PositionMax, say 100 of 100, the position stays put.
            if (bar != null && bar.Position < bar.PositionMax)
            {
                bar.Position++;
                bar.Refresh();
            }
        }

        public static void Refresh(Form form)
        {
            XpProgressBar bar = Find(form);
            if (bar != null)
            {
                bar.Refresh();
            }
        }

        public static void End(Form form)
        {
            XpProgressBar bar = Find(form);
            if (bar != null)
            {
                bar.Position = bar.PositionMax;
                bar.Refresh();
            }
        }

        /// <summary>
        /// Each child is searched through before its next sibling, so the first bar met in Controls
        /// order wins.
        /// </summary>
        private static XpProgressBar Find(Control control)
        {
            foreach (Control child in control.Controls)
            {
                XpProgressBar bar = child as XpProgressBar ?? Find(child);
                if (bar != null)
                {
                    return bar;
                }
            }
            return null;
        }
    }
}
