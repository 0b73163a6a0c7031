using System;
using System.Threading;
using System.Windows.Forms;

namespace ELLATRO.Utility
{
    public static class TimeHelper
    {
        /// <summary>
        /// Waits the given milliseconds; with doEvents the window keeps handling its messages meanwhile.
        /// </summary>
        public static void Delay(int milliseconds, bool doEvents = true)
        {
            int start = Environment.TickCount;
            while (Environment.TickCount - start < milliseconds)
            {
                if (doEvents)
                {
                    Application.DoEvents();
                }
                Thread.Sleep(1);
            }
        }
    }
}
