using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ELLATRO.WinControl;
using Xunit;

namespace ELLATRO.BLDConfigurator.Tests
{
    /// <summary>
    /// The main window as Program.Main starts it: its texts, lists and the first connection.
    /// </summary>
    public class MainFormTests
    {
        [Fact]
        public void WindowStartsWithItsTextsListsAndTheHintToConnectADrive()
        {
            // The window starts with no drive, so it shows a hint window it owns and keeps the
            // tabs disabled until a drive is found.
            using (WindowDriver window = new WindowDriver())
            {
                Assert.StartsWith("BRADETIA BLDC Configurator V", window.Form.Text);
                Assert.NotNull(window.Get<PictureBox>("pictureBoxLogo").Image);
                Assert.Equal("Control", window.Get<TabPage>("tabPageControl").Text);
                Assert.Equal("Configuration", window.Get<TabPage>("tabPageConfiguration").Text);
                List<string> unlabelled = new List<string>();
                FindUnlabelled(window.Form, unlabelled);
                Assert.Empty(unlabelled);

                Form hint = window.Form.OwnedForms[0];
                Assert.Equal("Connect a drive and choose its port.", hint.Controls[0].Text);

                Assert.Equal(2, window.Get<ComboBox>("comboBoxModel").Items.Count);
                Assert.Equal("9600", window.Get<ComboBox>("comboBoxFrequency").Text);
                Assert.Equal("3", window.Get<RadioButtonList>("radioButtonListControlMode").SelectedValue);
                Assert.True(window.Get<OutputSettings>("outputSettings2").TachOutVisible);
                Assert.False(window.Get<TabControl>("tabControlMain").Enabled);
            }
        }

        [Fact]
        public void ChoosingTheDrivesPortFindsTheDrive()
        {
            using (DriveStandIn drive = new DriveStandIn())
            using (WindowDriver window = new WindowDriver())
            {
                window.ChoosePort(drive.PortName);

                // The drive is found only while the window's messages are pumped, so the test
                // waits for the version. Here it reads H105, without the dot an upload adds.
                Assert.True(window.PumpUntil(() => window.Get<TextBox>("textBoxVersion").Text == "H105"));
                Assert.Equal("BLDC-023ZC", window.Get<ComboBox>("comboBoxModel").Text);
                Assert.True(window.Get<TabControl>("tabControlMain").Enabled);
                // Finding the drive closes the hint window.
                Assert.Empty(window.Form.OwnedForms);
            }
        }

        /// <summary>
        /// Walks every level, because labels and buttons sit inside group boxes and tab pages. Each
        /// control of those kinds with empty text adds its name.
        /// </summary>
        private static void FindUnlabelled(Control control, List<string> unlabelled)
        {
            foreach (Control child in control.Controls)
            {
                if ((child is Label || child is ButtonBase || child is GroupBox || child is TabPage) && child.Text.Length == 0)
                {
                    unlabelled.Add(child.Name);
                }
                FindUnlabelled(child, unlabelled);
            }
        }
    }
}
