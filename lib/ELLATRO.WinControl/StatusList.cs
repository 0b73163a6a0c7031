/*
 * Builds a column of rows from an enum type, each row a small colored panel used as a lamp and a
 * label with the member's text, and lets callers color a lamp by row index. Rows follow the order
 * of Enum.GetValues, which is also the order SetStatus and RefreshTexts rely on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ELLATRO.Globalization;
using ELLATRO.Utility;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// One lamp and text for each member of EnumStatusList, top to bottom; the list is as high as its rows.
    /// </summary>
    public class StatusList : UserControl, ILanguageTexts
    {
        public enum StatusColor
        {
            Silver,
            Green,
            Yellow
        }

        private const int RowHeight = 17;
        private readonly List<Panel> lamps = new List<Panel>();
        private readonly List<Label> labels = new List<Label>();
        private Type enumStatusList;

        public Type EnumStatusList
        {
            get { return enumStatusList; }
            set
            {
                enumStatusList = value;
                // Every assignment rebuilds all rows from scratch; null leaves the list empty.
                Controls.Clear();
                lamps.Clear();
                labels.Clear();
                if (value == null)
                {
                    return;
                }
                foreach (object member in Enum.GetValues(value))
                {
                    int top = lamps.Count * RowHeight;
                    Panel lamp = new Panel();
                    // The lamp sits 3 pixels down inside its 17-pixel row, so the third row starts
                    // at 34 and its lamp at 37.
                    lamp.Bounds = new Rectangle(2, top + 3, 10, 10);
                    lamp.BorderStyle = BorderStyle.FixedSingle;
                    lamp.BackColor = Color.Silver;
                    Label label = new Label();
                    label.Bounds = new Rectangle(16, top, Width - 16, RowHeight);
                    label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    label.TextAlign = ContentAlignment.MiddleLeft;
                    label.Text = EnumDescription.GetText(member);
                    lamps.Add(lamp);
                    labels.Add(label);
                    Controls.Add(lamp);
                    Controls.Add(label);
                }
                // Five members make the control 85 pixels high.
                Height = lamps.Count * RowHeight;
            }
        }

        public int Count
        {
            get { return lamps.Count; }
        }

        public void SetStatus(int index, StatusColor color)
        {
            // The member's name is looked up as a named color, so Silver, Green and Yellow give
            // the colors of those names.
            lamps[index].BackColor = Color.FromName(color.ToString());
        }

        void ILanguageTexts.RefreshTexts()
        {
            if (enumStatusList != null)
            {
                Array members = Enum.GetValues(enumStatusList);
                for (int i = 0; i < labels.Count; i++)
                {
                    // Relies on the labels being in the enum's member order, since both follow the
                    // order of Enum.GetValues.
                    labels[i].Text = EnumDescription.GetText(members.GetValue(i));
                }
            }
        }
    }
}
