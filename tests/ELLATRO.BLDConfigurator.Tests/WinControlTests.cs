/*
 * Checks the support-library rules that the window relies on: combo boxes bound to an enum and
 * chosen by value or by text, numeric editors bounded by Maximum, radio lists whose disabled items
 * refuse selection, byte packing with the high byte first and space padding, and language lookup
 * by form, control and message key. The Sample enum mixes members with and without a Description,
 * so both the attribute text and the member-name fallback are exercised.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ELLATRO.ControlHelper;
using ELLATRO.Globalization;
using ELLATRO.Utility;
using ELLATRO.WinControl;
using Xunit;

namespace ELLATRO.BLDConfigurator.Tests
{
    /// <summary>
    /// The rules of the window's support library that the jobs rest on.
    /// </summary>
    public class WinControlTests
    {
        public enum Sample
        {
            [Description("First")]
            One = 1,
            [Description("Second")]
            Two = 2,
            Five = 5
        }

        [Fact]
        public void ComboBoxBoundToAnEnumIsChosenByValueAndByTextAndChoosesNothingForWhatItLacks()
        {
            ComboBox comboBox = new ComboBox();
            ComboBoxHelper.BindComboBox(comboBox, typeof(Sample));

            // Value "2" picks Two, shown by its Description "Second". "3" is not a member, so the
            // selection is cleared to -1 and the earlier choice is not kept.
            ComboBoxHelper.ShowDefaultValue(comboBox, "2");
            Assert.Equal("Second", ((ComboBoxItem)comboBox.SelectedItem).Text);
            ComboBoxHelper.ShowDefaultValue(comboBox, "3");
            Assert.Equal(-1, comboBox.SelectedIndex);

            // Five has no Description, so its member name is its text. An unknown text clears the
            // selection in the same way.
            ComboBoxHelper.ShowDefaultText(comboBox, "Five");
            Assert.Equal(5, ((ComboBoxItem)comboBox.SelectedItem).Value);
            ComboBoxHelper.ShowDefaultText(comboBox, "Six");
            Assert.Equal(-1, comboBox.SelectedIndex);
        }

        [Fact]
        public void NumberOutsideItsRangeIsRefusedUntilTheMaximumAllowsIt()
        {
            MyNumericUpDown number = new MyNumericUpDown();
            number.Maximum = 3;
            // A value above Maximum throws instead of being clamped. Raising Maximum first lets 6
            // be set.
            Assert.Throws<ArgumentOutOfRangeException>(() => number.Value = 6);
            number.Maximum = 6;
            number.Value = 6;
            Assert.Equal(6, number.Value);

            VelocityEditor velocity = new VelocityEditor();
            velocity.Maximum = 135;
            Assert.Throws<ArgumentOutOfRangeException>(() => velocity.Value = 136);
        }

        [Fact]
        public void DisabledRadioButtonCannotBeChosen()
        {
            RadioButtonList list = new RadioButtonList();
            list.DataSource = EnumDescription.Enum2Datatable(typeof(Sample));
            list.DataBind();
            int changes = 0;
            list.SelectedIndexChanged += delegate { changes++; };

            list.SelectedValue = "1";
            // Item index 1 is Two. Once it is disabled, the change to "2" is ignored, leaving only
            // the one change event from choosing "1".
            list.SetItemEnable(1, false);
            list.SelectedValue = "2";

            Assert.Equal("1", list.SelectedValue);
            Assert.Equal("First", list.SelectedText);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void BytesGoHighFirstAndTextIsPaddedWithSpacesOrCut()
        {
            // 300 = 0x012C packs as 1 and 44. -1 fills both bytes with 0xFF.
            Assert.Equal(new byte[] { 1, 44 }, ByteHelper.Value2ByteList(300, 2));
            Assert.Equal(new byte[] { 0xFF, 0xFF }, ByteHelper.Value2ByteList(-1, 2));
            Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78 }, ByteHelper.Value2ByteList(0x12345678, 4));
            // Text shorter than the length is padded with spaces (32), and longer text is cut to
            // the length.
            Assert.Equal(new byte[] { (byte)'A', (byte)'B', 32, 32 }, ByteHelper.String2ByteList("AB", 4));
            Assert.Equal(new byte[] { (byte)'A', (byte)'B' }, ByteHelper.String2ByteList("ABC", 2));
        }

        [Fact]
        public void EachLanguageGivesItsOwnTextForTheSameKey()
        {
            Form form = new Form();
            form.Name = "AlarmHistory";
            Button refresh = new Button();
            refresh.Name = "btnRefresh";
            SCLTerminal terminal = new SCLTerminal();
            form.Controls.Add(refresh);
            form.Controls.Add(terminal);
            Control clear = terminal.Controls["buttonClear"];
            try
            {
                // SetLanguage relabels controls by form name and control name, including
                // buttonClear nested inside the SCLTerminal.
                Language.SetCurrentLanguage(Language.Languages.zhcn);
                Language.SetLanguage(form);
                Assert.Equal("刷新", refresh.Text);
                Assert.Equal("清除", clear.Text);
                Assert.Equal("错误", Language.GetMessage("Error"));

                Language.SetCurrentLanguage(Language.English);
                Language.SetLanguage(form);
                Assert.Equal("Refresh", refresh.Text);
                Assert.Equal("Clear", clear.Text);
                Assert.Equal("Error", Language.GetMessage("Error"));
                // A key with no entry comes back unchanged.
                Assert.Equal("NoSuchKey", Language.GetMessage("NoSuchKey"));
            }
            finally
            {
                // The current language is global, so English is restored even if an assert failed.
                Language.SetCurrentLanguage(Language.English);
            }
        }
    }
}
