/*
 * Drives the main window through WindowDriver to check how its controls limit one another. The
 * motor choice fills in and locks the motor values; rated and peak current, and rated and maximum
 * speed, clamp each other. The model sets the current maximums and the motor list, the control
 * mode sets the input functions, firmware without Modbus refuses the Modbus modes, and the two
 * tach-out selectors follow the pole count and each other. Other tests cover language switching
 * across open windows, the About box opened from the logo, and the question asked before closing.
 * Protected event methods are raised by reflection through Raise, and Closes records whether an
 * action started a close.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ELLATRO.BLDConfigurator.AppMain;
using ELLATRO.BLDConfigurator.Common;
using ELLATRO.ControlHelper;
using ELLATRO.WinControl;
using Xunit;

namespace ELLATRO.BLDConfigurator.Tests
{
    /// <summary>
    /// The settings rules of the window, and its language, About and closing jobs.
    /// </summary>
    public class SettingsJobTests
    {
        [Fact]
        public void ChoosingAStandardMotorFillsItsValuesAndCustomOpensThemForEditing()
        {
            using (DriveStandIn drive = new DriveStandIn())
            using (WindowDriver window = new WindowDriver())
            {
                window.Connect(drive);
                ComboBox motors = window.Get<ComboBox>("comboBoxMotor");
                // These are the three standard motors listed for model 140, which is the model of
                // the connected drive.
                Assert.Equal(new[] { "BL86-125-4", "BL86-185-4", "BL110-250-5" }, motors.Items.Cast<ComboBoxItem>().Select(i => i.Text));

                // Selecting index 1 copies the second motor's values into every motor control,
                // with speeds shown rounded to two places.
                motors.SelectedIndex = 1;

                Assert.Equal(4, window.Get<MyNumericUpDown>("numericPoles").Value);
                Assert.Equal(8, window.Get<MyNumericUpDown>("numericRatedCurrent").Value);
                Assert.Equal(16, window.Get<MyNumericUpDown>("numericPeakCurrent").Value);
                Assert.Equal(33.33, window.Get<VelocityEditor>("velocityEditorRatedSpeed").Value);
                Assert.Equal(41.67, window.Get<VelocityEditor>("velocityEditorMaxSpeed").Value);
                Assert.Equal(150, window.Get<MyNumericUpDown>("numericMotorParam1").Value);
                Assert.Equal(8, window.Get<MyNumericUpDown>("numericContinuousCurrent").Value);
                // Both current limits take the motor's values: continuous takes its rated current
                // of 8 and peak limit takes its peak current of 16.
                Assert.Equal(16, window.Get<MyNumericUpDown>("numericPeakCurrentLimit").Value);
                // While a standard motor is chosen, its parameter group stays read-only.
                Assert.False(window.Get<GroupBox>("groupBoxMotorParameters").Enabled);

                // Choosing Custom unlocks the parameter group and the name box, and locks the list
                // of standard motors.
                window.Get<RadioButton>("radioButtonCustomMotor").Checked = true;
                Assert.True(window.Get<GroupBox>("groupBoxMotorParameters").Enabled);
                Assert.True(window.Get<TextBox>("textBoxCustomMotor").Enabled);
                Assert.False(motors.Enabled);
            }
        }

        [Fact]
        public void MotorCrossRulesKeepRatedUnderPeakAndTheLimitsFollowTheRatedCurrent()
        {
            using (DriveStandIn drive = new DriveStandIn())
            using (WindowDriver window = new WindowDriver())
            {
                window.Connect(drive);
                window.Get<ComboBox>("comboBoxMotor").SelectedIndex = 0;
                window.Get<RadioButton>("radioButtonCustomMotor").Checked = true;
                MyNumericUpDown rated = window.Get<MyNumericUpDown>("numericRatedCurrent");
                MyNumericUpDown peak = window.Get<MyNumericUpDown>("numericPeakCurrent");

                // Rated 15 is clamped down to the peak current, 12. Peak 3 is then clamped up to
                // the rated current, 12, so rated never ends above peak.
                rated.Value = 15;
                Assert.Equal(12, rated.Value);
                peak.Value = 3;
                Assert.Equal(12, peak.Value);
                // Rated 5 sets the continuous-current maximum to 5 and the peak-limit maximum to
                // twice that, 10.
                rated.Value = 5;
                Assert.Equal(5, window.Get<MyNumericUpDown>("numericContinuousCurrent").Maximum);
                Assert.Equal(10, window.Get<MyNumericUpDown>("numericPeakCurrentLimit").Maximum);

                // A maximum speed of 30 below a rated speed of 45 is raised to 45, which keeps the
                // maximum at or above the rated speed.
                window.Get<VelocityEditor>("velocityEditorMaxSpeed").Value = 30;
                window.Get<VelocityEditor>("velocityEditorRatedSpeed").Value = 45;
                Assert.Equal(45, window.Get<VelocityEditor>("velocityEditorMaxSpeed").Value);
            }
        }

        [Fact]
        public void ModelSetsItsCurrentMaximumsAndItsMotorList()
        {
            using (WindowDriver window = new WindowDriver())
            {
                // Model 139 gives maximums of 5 and 10 and three smaller motors. Model 140 doubles
                // both maximums and also lists three motors.
                ComboBoxHelper.ShowDefaultValue(window.Get<ComboBox>("comboBoxModel"), "139");
                Assert.Equal(5, window.Get<MyNumericUpDown>("numericContinuousCurrent").Maximum);
                Assert.Equal(10, window.Get<MyNumericUpDown>("numericPeakCurrentLimit").Maximum);
                Assert.Equal(new[] { "BL42-030-2", "BL57-060-2", "BL57-090-4" }, window.Get<ComboBox>("comboBoxMotor").Items.Cast<ComboBoxItem>().Select(i => i.Text));

                ComboBoxHelper.ShowDefaultValue(window.Get<ComboBox>("comboBoxModel"), "140");
                Assert.Equal(10, window.Get<MyNumericUpDown>("numericContinuousCurrent").Maximum);
                Assert.Equal(20, window.Get<MyNumericUpDown>("numericPeakCurrentLimit").Maximum);
                Assert.Equal(3, window.Get<ComboBox>("comboBoxMotor").Items.Count);
            }
        }

        [Fact]
        public void ControlModeSetsTheInputFunctions()
        {
            using (WindowDriver window = new WindowDriver())
            {
                ComboBoxHelper.ShowDefaultValue(window.Get<ComboBox>("comboBoxModel"), "140");
                RadioButtonList mode = window.Get<RadioButtonList>("radioButtonListControlMode");

                // Mode 1 leaves X1 and X6 unused and makes X3 the enable input.
                mode.SelectedValue = "1";
                Assert.Equal(AppEnum.InputoptionX1.NotUsed, Input(window, 1));
                Assert.Equal(AppEnum.InputoptionX3.EnableOrDisable, Input(window, 3));
                Assert.Equal(AppEnum.InputoptionX6.NotUsed, Input(window, 6));

                // Mode 4 makes X1 direction, X4 speed set, X5 stop-when-open and X8 M2. X5 uses
                // the newer enum because no old firmware has been loaded.
                mode.SelectedValue = "4";
                Assert.Equal(AppEnum.InputoptionX1.Direction, Input(window, 1));
                Assert.Equal(AppEnum.InputoptionX4.SpeedSet, Input(window, 4));
                Assert.Equal(AppEnum.InputoptionX5_ThanHFirmware.StopMovingWhenOpen, Input(window, 5));
                Assert.Equal(AppEnum.InputoptionX8.M2, Input(window, 8));
            }
        }

        [Fact]
        public void ModbusModesCannotBeChosenAfterAnUploadFromFirmwareWithoutModbus()
        {
            using (DriveStandIn drive = new DriveStandIn("--version F500"))
            using (WindowDriver window = new WindowDriver())
            {
                window.Connect(drive);
                window.Get<Button>("buttonUpload").PerformClick();
                RadioButtonList mode = window.Get<RadioButtonList>("radioButtonListControlMode");

                // After an F500 upload neither 2 nor 4 is accepted, and the list ends on 3. Mode
                // 1, which is not a Modbus mode, is still accepted.
                mode.SelectedValue = "2";
                mode.SelectedValue = "4";
                Assert.Equal("3", mode.SelectedValue);
                mode.SelectedValue = "1";
                Assert.Equal("1", mode.SelectedValue);
            }
        }

        [Fact]
        public void TachOutFollowsThePolesShowsOnlyForATachOutputAndBothSelectorsStayInStep()
        {
            using (WindowDriver window = new WindowDriver())
            {
                OutputSettings output1 = window.Get<OutputSettings>("outputSettings1");
                OutputSettings output2 = window.Get<OutputSettings>("outputSettings2");

                // Five poles switch both selectors to the five-pole tach-out enum.
                window.Get<MyNumericUpDown>("numericPoles").Value = 5;
                Assert.Equal(typeof(AppEnum.TarchOutPulseForPoleCounts5), output2.EnumTachOutOption);
                Assert.Equal(typeof(AppEnum.TarchOutPulseForPoleCounts5), output1.EnumTachOutOption);

                // The tach-out choice is visible only while the output option is TachOut.
                Assert.False(output1.TachOutVisible);
                output1.OutputOption = AppEnum.OutputOption.TachOut;
                Assert.True(output1.TachOutVisible);
                output2.OutputOption = AppEnum.OutputOption.Fault;
                Assert.False(output2.TachOutVisible);

                // Setting either selector copies the choice to the other. PulsesPR5 is stored in
                // the form as tach-out count 2.
                output2.TachOutOption = AppEnum.TarchOutPulseForPoleCounts5.PulsesPR5;
                Assert.Equal(AppEnum.TarchOutPulseForPoleCounts5.PulsesPR5, output1.TachOutOption);
                Assert.Equal(2, WindowDriver.Field(window.Form, "m_TarchOutCount"));
                output1.TachOutOption = AppEnum.TarchOutPulseForPoleCounts5.PulsesPR15;
                Assert.Equal(AppEnum.TarchOutPulseForPoleCounts5.PulsesPR15, output2.TachOutOption);
            }
        }

        [Fact]
        public void ContinuousCurrentCannotExceedThePeakCurrentLimit()
        {
            using (DriveStandIn drive = new DriveStandIn())
            using (WindowDriver window = new WindowDriver())
            {
                window.Connect(drive);
                window.Get<Button>("buttonUpload").PerformClick();
                MyNumericUpDown continuous = window.Get<MyNumericUpDown>("numericContinuousCurrent");
                MyNumericUpDown peakLimit = window.Get<MyNumericUpDown>("numericPeakCurrentLimit");

                // Continuous 5 above a peak limit of 3 is clamped to 3, and lowering the limit to
                // 1.5 pulls continuous down with it.
                peakLimit.Value = 3;
                continuous.Value = 5;
                Assert.Equal(3, continuous.Value);
                peakLimit.Value = 1.5;
                Assert.Equal(1.5, continuous.Value);
            }
        }

        [Fact]
        public void LanguageRelabelsEveryOpenWindow()
        {
            using (DriveStandIn drive = new DriveStandIn())
            using (WindowDriver window = new WindowDriver())
            {
                window.Connect(drive);
                // The script window is opened so that the language change has to reach a second
                // open form and the controls nested inside it.
                window.Call("btn_Script_Click", null, EventArgs.Empty);
                ScriptForm script = Application.OpenForms.OfType<ScriptForm>().Single();
                try
                {
                    window.Call("mnuChinaese_Click", null, EventArgs.Empty);
                    // The Chinese texts are checked on a button, on a status line, on a
                    // control-mode item and inside the script window.
                    Assert.Equal("上传", window.Get<Button>("buttonUpload").Text);
                    Assert.Equal("逻辑电源", window.Get<Control>("statusListDriveStatus").Controls[1].Text);
                    Assert.Equal("SCL 速度", window.Get<Control>("radioButtonListControlMode").Controls[0].Text);
                    Assert.Equal("运行", script.Controls.OfType<SCLScript>().Single().Controls["buttonRun"].Text);

                    window.Call("mnuEnglish_Click", null, EventArgs.Empty);
                    Assert.Equal("Upload", window.Get<Button>("buttonUpload").Text);
                    Assert.Equal("Logic power", window.Get<Control>("statusListDriveStatus").Controls[1].Text);
                    Assert.Equal("Run", script.Controls.OfType<SCLScript>().Single().Controls["buttonRun"].Text);
                }
                finally
                {
                    // The language is process-wide state held both in Language and in AppSettings,
                    // so both are reset to English whatever the asserts did; otherwise later tests
                    // would see Chinese text.
                    script.Close();
                    ELLATRO.Globalization.Language.SetCurrentLanguage(ELLATRO.Globalization.Language.English);
                    AppSettings.CurrentLanguage = ELLATRO.Globalization.Language.English;
                }
            }
        }

        [Fact]
        public void AboutOpensFromTheLogoShowsTheVersionAndClosesOnAClickOrEscape()
        {
            using (WindowDriver window = new WindowDriver())
            {
                string version = null;
                bool clickCloses = false, escapeCloses = false;
                // OnDialog runs the callback while the About form is open, so its label can be
                // read and the click can be tried before the logo handler returns.
                window.OnDialog<AboutFormELLATRO>(about =>
                {
                    version = ((Label)WindowDriver.Field(about, "lbVersion")).Text;
                    clickCloses = Closes(about, () => Raise(about, "OnClick", EventArgs.Empty));
                });
                Raise(window.Get<PictureBox>("pictureBoxLogo"), "OnClick", EventArgs.Empty);
                Assert.Equal("V 1.0.0", version);

                window.OnDialog<AboutFormELLATRO>(about =>
                {
                    // (char)27 is the Escape key.
                    escapeCloses = Closes(about, () => Raise(about, "OnKeyPress", new KeyPressEventArgs((char)27)));
                });
                Raise(window.Get<PictureBox>("pictureBoxLogo"), "OnClick", EventArgs.Empty);
                Assert.True(clickCloses);
                Assert.True(escapeCloses);
                // No About form is left open after both checks.
                Assert.Empty(Application.OpenForms.OfType<AboutFormELLATRO>());
            }
        }

        [Fact]
        public void ClosingAsksFirstAndNoKeepsTheWindowOpen()
        {
            using (WindowDriver window = new WindowDriver())
            {
                // Answer sets the reply to the close question. No cancels the close and keeps the
                // form visible; Yes lets it close.
                window.Answer(DialogResult.No);
                window.Form.Close();
                Assert.True(window.Form.Visible);

                window.Answer(DialogResult.Yes);
                window.Form.Close();
                Assert.False(window.Form.Visible);
                // The question was asked on both attempts, so a No does not stop it from being
                // asked again.
                Assert.Equal(2, window.Messages.Count(m => m.StartsWith("Do you want to close ")));
            }
        }

        /// <summary>Whether the action closes the window; if it does not, the window is closed anyway so that the test goes on.</summary>
        private static bool Closes(Form form, Action action)
        {
            bool closed = false;
            // FormClosing fires before the form closes, so subscribing before the action catches a
            // close that the action starts.
            form.FormClosing += delegate { closed = true; };
            action();
            // Closing by hand ensures that a form the action failed to close does not stay open
            // and hold the test.
            if (!closed)
            {
                form.Close();
            }
            return closed;
        }

        /// <summary>
        /// Reads the current option of the selector named inputSettings plus the number, boxed as
        /// object so that it compares with values of any of the per-input enums.
        /// </summary>
        private static object Input(WindowDriver window, int number)
        {
            return window.Get<InputSettings>("inputSettings" + number).InputOption;
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // Finds the non-public instance method that takes exactly the runtime type of e and
            // calls it, which raises the event the way a user action would. If no such overload
            // exists, GetMethod returns null and the call throws.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }
    }
}
