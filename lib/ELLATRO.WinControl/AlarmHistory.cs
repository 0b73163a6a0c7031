/*
 * Lays out 16 rows of three labels (number, code and text) 19 pixels apart. It fills the code and
 * text labels again whenever the codes, the enum or the language change. ShowCodes is the one
 * place that writes them, so a new AlarmItemColor shows only at the next refill.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ELLATRO.Globalization;
using ELLATRO.Utility;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// The drive's 16 stored alarm codes: each row shows its number, the code and the
    /// text of the member of EnumAlarmDescription with that number; a row without an alarm (code 0)
    /// stays empty.
    /// </summary>
    public class AlarmHistory : UserControl, ILanguageTexts
    {
        private const int Rows = 16;
        private readonly Label[] codeLabels = new Label[Rows];
        private readonly Label[] textLabels = new Label[Rows];
        /// <summary>
        /// Starts as 16 zeros, so a refill before any codes are set shows every row empty.
        /// </summary>
        private byte[] alarmCodeHistory = new byte[Rows];
        private Type enumAlarmDescription;

        public AlarmHistory()
        {
            AlarmItemColor = Color.OrangeRed;
            for (int i = 0; i < Rows; i++)
            {
                Label number = new Label();
                number.Text = (i + 1).ToString();
                // Row i sits at y = i * 19 with height 18, so the third row (i = 2) starts at 38,
                // leaving a 1-pixel gap.
                number.Bounds = new Rectangle(0, i * 19, 24, 18);
                codeLabels[i] = new Label();
                codeLabels[i].Bounds = new Rectangle(26, i * 19, 30, 18);
                textLabels[i] = new Label();
                textLabels[i].Bounds = new Rectangle(58, i * 19, 150, 18);
                Controls.Add(number);
                Controls.Add(codeLabels[i]);
                Controls.Add(textLabels[i]);
            }
        }

        public byte[] AlarmCodeHistory
        {
            get { return alarmCodeHistory; }
            set
            {
                // The array is kept, not copied, so changes made to it later show only at the next
                // refill.
                alarmCodeHistory = value;
                ShowCodes();
            }
        }

        public Type EnumAlarmDescription
        {
            get { return enumAlarmDescription; }
            set
            {
                enumAlarmDescription = value;
                ShowCodes();
            }
        }

        public Color AlarmItemColor { get; set; }

        /// <summary>
        /// Reading gives the first row's width; writing sets the width of all 16 text labels.
        /// </summary>
        public int AlarmTextWidth
        {
            get { return textLabels[0].Width; }
            set
            {
                foreach (Label label in textLabels)
                {
                    label.Width = value;
                }
            }
        }

        void ILanguageTexts.RefreshTexts()
        {
            ShowCodes();
        }

        private void ShowCodes()
        {
            for (int i = 0; i < Rows; i++)
            {
                // Positions past the array's end count as 0, so a 10-byte array leaves rows 11 to
                // 16 empty.
                byte code = i < alarmCodeHistory.Length ? alarmCodeHistory[i] : (byte)0;
                codeLabels[i].Text = code == 0 ? string.Empty : code.ToString();
                // Enum.ToObject turns the byte into the enum value with that number, so code 7
                // looks up the text of member 7.
                textLabels[i].Text = code == 0 || enumAlarmDescription == null ? string.Empty : EnumDescription.GetText(Enum.ToObject(enumAlarmDescription, code));
                codeLabels[i].ForeColor = textLabels[i].ForeColor = AlarmItemColor;
            }
        }
    }
}
