/*
 * Drives the main configuration window through a WindowDriver, usually with a DriveStandIn
 * connected to it, and checks each parameter job from end to end. The jobs covered are uploading
 * the drive's parameter block into the controls, downloading the controls back to the drive,
 * saving and opening XML configurations, importing .BLD files, resetting to defaults and printing.
 * Drive values are set with Control commands before a click, and State is read afterwards; its
 * text carries the last downloaded block as hex after "block=". The messages the window shows are
 * gathered in window.Messages and compared in order. Each test instance writes its files into its
 * own temporary folder, which Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ELLATRO.BLDConfigurator.AppMain;
using ELLATRO.BLDConfigurator.Common;
using ELLATRO.BLDConfigurator.Model;
using ELLATRO.ControlHelper;
using ELLATRO.WinControl;
using Xunit;

namespace ELLATRO.BLDConfigurator.Tests
{
    /// <summary>
    /// The parameter jobs: upload, download, save, open, import, new and print.
    /// </summary>
    public class ParameterJobTests : IDisposable
    {
        /// <summary>
        /// Path.GetRandomFileName gives each test class instance a separate folder, so tests that
        /// run in parallel never share the saved or written files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ParameterJobTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The delete is recursive so that every file the test wrote is removed along with the
            // folder.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void UploadShowsTheDrivesBlockAsTheWindowScalesIt()
        {
            using (DriveStandIn drive = new DriveStandIn())
            using (WindowDriver window = new WindowDriver())
            {
                window.Connect(drive);
                // These are raw drive units: the window divides velocities by 240 and peak current
                // by 100, so 4800 shows as 20, 12000 as 50 and 350 as 3.5.
                drive.Control("param JogVelocity 4800");
                drive.Control("param VelocitySetting3 12000");
                drive.Control("param PeakCurrent 350");
                // A tach-out count of 1 must show as PulsesPR12 in the four-pole tach-out enum on
                // outputSettings2.
                drive.Control("param TarchOutCount 1");

                window.Get<Button>("buttonUpload").PerformClick();

                // The message list holds the success key rather than its text, and holding exactly
                // one entry shows that the upload took no error path.
                Assert.Equal(new[] { "ConfiguratorSuccess" }, window.Messages);
                Assert.Equal(20, window.Get<VelocityEditor>("velocityEditorJogSpeed").Value);
                Assert.Equal(50, window.Get<VelocityEditor>("velocityEditorSpeed2").Value);
                Assert.Equal(3.5, window.Get<MyNumericUpDown>("numericPeakCurrentLimit").Value);
                Assert.Equal(AppEnum.TarchOutPulseForPoleCounts4.PulsesPR12, window.Get<OutputSettings>("outputSettings2").TachOutOption);
                // H.105 is the firmware version this test expects from a DriveStandIn started
                // without a --version argument.
                Assert.Equal("H.105", window.Get<TextBox>("textBoxVersion").Text);
            }
        }

        [Fact]
        public void OldFirmwareUploadsAndDownloadsTheOldLayout()
        {
            // With "--version F500" the drive reports F firmware, which the window handles with
            // the older, shorter parameter layout.
            using (DriveStandIn drive = new DriveStandIn("--version F500"))
            using (WindowDriver window = new WindowDriver())
            {
                window.Connect(drive);
                drive.Control("param JogVelocity 3600");

                window.Get<Button>("buttonUpload").PerformClick();

                Assert.Equal(new[] { "ConfiguratorSuccess" }, window.Messages);
                Assert.Equal(15, window.Get<VelocityEditor>("velocityEditorJogSpeed").Value);
                // Old firmware makes input X5 use the InputoptionX5 enum and also disables the X5
                // selector.
                Assert.Equal(typeof(AppEnum.InputoptionX5), window.Get<InputSettings>("inputSettings5").EnumInputOption);
                Assert.False(window.Get<InputSettings>("inputSettings5").Enabled);

                // 12.5 is a value that falls between whole raw steps only if the scaling is wrong;
                // at 240 per unit it packs exactly to 3000.
                window.Get<VelocityEditor>("velocityEditorJogSpeed").Value = 12.5;

                Assert.Equal("The parameters were downloaded to the BLDC-023ZC.", Download(window));
                // The part of the state after "block=" is the downloaded block written as hex, two
                // characters per byte.
                string block = drive.State().Split(new[] { "block=" }, StringSplitOptions.None)[1];
                // 182 bytes, JogVelocity (12.5 * 240) in bytes 16 to 19.
                Assert.Equal(364, block.Length);
                // Hex offset 32 is byte 16. 12.5 * 240 = 3000 = 0x00000bb8, stored with the high
                // byte first.
                Assert.Equal("00000bb8", block.Substring(32, 8));
                // Spoiling the jog speed and then uploading again proves that the drive kept the
                // downloaded 12.5 and returns it unchanged.
                window.Get<VelocityEditor>("velocityEditorJogSpeed").Value = 1;
                window.Get<Button>("buttonUpload").PerformClick();
                Assert.Equal(12.5, window.Get<VelocityEditor>("velocityEditorJogSpeed").Value);
            }
        }

        [Fact]
        public void ShortReplyAndWrongChecksumGiveTheirMessagesAndLeaveTheWindowAsItWas()
        {
            using (DriveStandIn drive = new DriveStandIn())
            using (WindowDriver window = new WindowDriver())
            {
                window.Connect(drive);
                drive.Control("param JogVelocity 4800");

                // "fault short" makes the drive answer with 102 of the 204 bytes of the newer
                // layout. "fault checksum" then gives a reply whose checksum fails. Each fault is
                // followed by its own upload.
                drive.Control("fault short");
                window.Get<Button>("buttonUpload").PerformClick();
                drive.Control("fault checksum");
                window.Get<Button>("buttonUpload").PerformClick();

                Assert.Equal(new[] { "The drive sent 102 of 204 bytes.", "The parameters read from the drive failed their checksum." }, window.Messages);
                // The jog speed is still the window's default of 10, so neither failed upload
                // wrote anything into the controls.
                Assert.Equal(10, window.Get<VelocityEditor>("velocityEditorJogSpeed").Value);
            }
        }

        [Fact]
        public void DownloadedValuesReachTheDriveAndComeBackUnchanged()
        {
            using (DriveStandIn drive = new DriveStandIn())
            using (WindowDriver window = new WindowDriver())
            {
                window.Connect(drive);
                window.Get<Button>("buttonUpload").PerformClick();

                // A download that finds the link held by another exchange gives up and leaves the link to it.
                window.Set("_isCommandProcessing", true);
                window.Get<Button>("buttonDownload").PerformClick();
                Assert.Equal("The drive does not respond.", window.Messages.Last());
                // The refused download leaves the busy flag set for the other exchange and keeps
                // the status timer running.
                Assert.True(window.Get<bool>("_isCommandProcessing"));
                Assert.True(window.Get<Timer>("timerStatus").Enabled);
                // Clearing the flag by hand frees the link for the rest of the test.
                window.Set("_isCommandProcessing", false);

                // One value is changed on each kind of control (custom motor name, current,
                // velocity, acceleration, gain track bar, mode lists, frequency combo and output
                // option), so the round trip covers each conversion.
                window.Get<RadioButton>("radioButtonCustomMotor").Checked = true;
                window.Get<TextBox>("textBoxCustomMotor").Text = "TESTMOTOR";
                window.Get<MyNumericUpDown>("numericRatedCurrent").Value = 4.5;
                window.Get<VelocityEditor>("velocityEditorMaxSpeed").Value = 60;
                window.Get<VelocityEditor>("velocityEditorJogSpeed").Value = 12.5;
                window.Get<AccelerationEditor>("accelerationEditorJogDecel").Value = 250;
                window.Get<NumericTrackBar>("trackBarGain1").Value = 1234;
                window.Get<VelocityEditor>("velocityEditorSpeed4").Value = 77.5;
                window.Get<MyNumericUpDown>("numericSetting3").Value = 40;
                window.Get<MyNumericUpDown>("numericPoles").Value = 4;
                window.Get<RadioButtonList>("radioButtonListControlMode").SelectedValue = "2";
                window.Get<RadioButtonList>("radioButtonListDirection").SelectedValue = "200";
                window.Get<ComboBox>("comboBoxFrequency").SelectedIndex = 3;
                window.Get<OutputSettings>("outputSettings1").OutputOption = AppEnum.OutputOption.TachOut;
                // GetAllData reads the controls into a BldData. This one snapshot is both what the
                // drive must receive and what a later upload must restore.
                BldData sent = (BldData)window.Call("GetAllData");

                Assert.Equal("The parameters were downloaded to the BLDC-023ZC.", Download(window));
                // Packing the same BldData with ConvertBldDataToByteList and writing it as
                // lowercase two-digit hex must reproduce the drive's stored block exactly.
                List<byte> packed = (List<byte>)window.Call("ConvertBldDataToByteList", sent);
                Assert.Contains("block=" + string.Concat(packed.Select(b => b.ToString("x2"))), drive.State());

                window.Get<VelocityEditor>("velocityEditorJogSpeed").Value = 1;
                window.Get<Button>("buttonUpload").PerformClick();
                // After the jog speed is spoiled, the upload must bring back every BldData
                // property as it was sent.
                AssertSameValues(sent, (BldData)window.Call("GetAllData"));
            }
        }

        [Fact]
        public void DownloadToAnotherModelIsRefusedBeforeAnythingIsSent()
        {
            using (DriveStandIn drive = new DriveStandIn())
            using (WindowDriver window = new WindowDriver())
            {
                window.Connect(drive);
                window.Get<Button>("buttonUpload").PerformClick();
                string before = drive.State();
                // Model 139 is chosen in the combo box while the connected drive is the 140 model
                // the upload reported.
                ComboBoxHelper.ShowDefaultValue(window.Get<ComboBox>("comboBoxModel"), "139");

                window.Get<Button>("buttonDownload").PerformClick();

                Assert.Equal("The drive model chosen differs from the connected drive.", window.Messages.Last());
                // An unchanged drive state proves that the check happened before any bytes were
                // written.
                Assert.Equal(before, drive.State());
            }
        }

        [Fact]
        public void SavedConfigurationHoldsEveryParameterAndOpensBackIntoTheWindow()
        {
            string file = Path.Combine(folder, "saved.xml");
            using (DriveStandIn drive = new DriveStandIn())
            using (WindowDriver window = new WindowDriver())
            {
                window.Connect(drive);
                window.Get<ComboBox>("comboBoxMotor").SelectedIndex = 1;
                window.Get<VelocityEditor>("velocityEditorJogSpeed").Value = 12.5;
                window.Get<NumericTrackBar>("trackBarGain3").Value = 2500;
                BldData saved = (BldData)window.Call("GetAllData");
                // OnFileDialog answers the next file dialog with this path, so Save writes to the
                // test folder.
                window.OnFileDialog(file);
                window.Get<ToolStripButton>("toolStripButtonSave").PerformClick();
                // If the file is missing, the collected messages become the failure text.
                Assert.True(File.Exists(file), string.Join("|", window.Messages));

                XmlDocument document = new XmlDocument();
                document.Load(file);
                Assert.Equal("ELLATRO.BLDConfigurator", document.SelectSingleNode("BLDConfiguration/Application/ApplicationName").InnerText);
                // SlaveID 140 is the model key of the connected drive, the same key that the
                // import test maps to BLDC-023ZC.
                Assert.Equal("140", document.SelectSingleNode("BLDConfiguration/Application/SlaveID").InnerText);
                // The Configuration element has one child per public BldData property, no more and
                // no fewer.
                Assert.Equal(typeof(BldData).GetProperties().Length, document.SelectNodes("BLDConfiguration/Configuration/*").Count);
                // The jog speed is saved in raw units: 12.5 * 240 = 3000.
                Assert.Equal("3000", document.SelectSingleNode("BLDConfiguration/Configuration/JogVelocity").InnerText);

                // Both changed values are spoiled before opening, so the comparison can only pass
                // if Open reads them back from the file.
                window.Get<VelocityEditor>("velocityEditorJogSpeed").Value = 1;
                window.Get<NumericTrackBar>("trackBarGain3").Value = 1;
                window.OnFileDialog(file);
                window.Get<ToolStripButton>("toolStripButtonOpen").PerformClick();

                AssertSameValues(saved, (BldData)window.Call("GetAllData"));
            }
        }

        [Fact]
        public void OpeningAFileThatIsGoneGivesItsMessage()
        {
            string file = Path.Combine(folder, "gone.xml");
            File.WriteAllText(file, "<BLDConfiguration />");
            using (DriveStandIn drive = new DriveStandIn())
            using (WindowDriver window = new WindowDriver())
            {
                window.Connect(drive);
                // The callback deletes the file after the dialog has chosen it, so Open reaches a
                // path that no longer exists.
                window.OnFileDialog(file, () => File.Delete(file));
                window.Get<ToolStripButton>("toolStripButtonOpen").PerformClick();

                Assert.Equal(new[] { "The file does not exist." }, window.Messages);
            }
        }

        [Fact]
        public void ImportTakesTheLayoutAndTheX5OptionsFromTheFilesFirmware()
        {
            using (WindowDriver window = new WindowDriver())
            {
                // F.500 firmware and drive type 139 select the old layout and model BLD4-340ZC;
                // the raw value 3600 shows as 3600 / 240 = 15.
                window.OnFileDialog(WriteBld("old.BLD", "F.500", "139", 3600));
                // Import is invoked through its click handler by reflection, with a null sender,
                // and no drive is connected.
                window.Call("btn_Import_Param_Click", null, EventArgs.Empty);
                Assert.Equal(15, window.Get<VelocityEditor>("velocityEditorJogSpeed").Value);
                Assert.Equal("BLD4-340ZC", window.Get<ComboBox>("comboBoxModel").Text);
                Assert.Equal(typeof(AppEnum.InputoptionX5), window.Get<InputSettings>("inputSettings5").EnumInputOption);

                // A second import with H.200 and 140 switches back to the newer X5 enum and
                // BLDC-023ZC; 4800 / 240 = 20.
                window.OnFileDialog(WriteBld("new.BLD", "H.200", "140", 4800));
                window.Call("btn_Import_Param_Click", null, EventArgs.Empty);
                Assert.Equal(20, window.Get<VelocityEditor>("velocityEditorJogSpeed").Value);
                Assert.Equal("BLDC-023ZC", window.Get<ComboBox>("comboBoxModel").Text);
                Assert.Equal(typeof(AppEnum.InputoptionX5_ThanHFirmware), window.Get<InputSettings>("inputSettings5").EnumInputOption);
                // Neither import shows a message even though no drive is connected.
                Assert.Empty(window.Messages);
            }
        }

        [Fact]
        public void NewShowsTheDefaultsAndItsX5ChoiceFollowsTheFilesFirmware()
        {
            using (DriveStandIn drive = new DriveStandIn())
            using (WindowDriver window = new WindowDriver())
            {
                window.Connect(drive);
                window.Get<VelocityEditor>("velocityEditorJogSpeed").Value = 1;
                // New restores the default jog speed of 10. Because the connected drive has H
                // firmware, New also gives the newer X5 enum with its selector enabled.
                window.Call("mnuNew_Click", null, EventArgs.Empty);
                Assert.Equal(10, window.Get<VelocityEditor>("velocityEditorJogSpeed").Value);
                Assert.Equal(typeof(AppEnum.InputoptionX5_ThanHFirmware), window.Get<InputSettings>("inputSettings5").EnumInputOption);
                Assert.True(window.Get<InputSettings>("inputSettings5").Enabled);

                window.OnFileDialog(WriteBld("old.BLD", "F.500", "139", 3600));
                window.Call("btn_Import_Param_Click", null, EventArgs.Empty);
                // After an F.500 file is imported, New takes its X5 choice from that file's
                // firmware: the old enum, disabled.
                window.Call("mnuNew_Click", null, EventArgs.Empty);
                Assert.Equal(typeof(AppEnum.InputoptionX5), window.Get<InputSettings>("inputSettings5").EnumInputOption);
                Assert.False(window.Get<InputSettings>("inputSettings5").Enabled);
            }
        }

        [Fact]
        public void PrintOpensTheDialogAndThePageDrawsTheSummary()
        {
            using (DriveStandIn drive = new DriveStandIn())
            using (WindowDriver window = new WindowDriver())
            {
                window.Connect(drive);
                // CancelDialog makes the print dialog return cancel, so the print job ends without
                // printing and without showing a message.
                window.CancelDialog();
                window.Call("btn_Scope_Print_Click", null, EventArgs.Empty);
                Assert.Empty(window.Messages);

                // A single page is drawn onto a white 400 by 200 bitmap, so that what was drawn
                // can be checked pixel by pixel.
                using (Bitmap page = new Bitmap(400, 200))
                using (Graphics graphics = Graphics.FromImage(page))
                {
                    graphics.Clear(Color.White);
                    Rectangle bounds = new Rectangle(0, 0, 400, 200);
                    window.Call("printDocument_PrintPage", null, new PrintPageEventArgs(graphics, bounds, bounds, new PageSettings()));
                    // Product at the top, then the heading, date, software version, drive version and drive type lines.
                    foreach (int top in new[] { 0, 30, 45, 60, 75, 90 })
                    {
                        // Each band is 14 pixels tall starting at its top, and any pixel with red
                        // below 128 counts as drawn; for example, the band at 30 covers rows 30 to
                        // 43.
                        Assert.True(Enumerable.Range(0, 400).Any(x => Enumerable.Range(top, 14).Any(y => page.GetPixel(x, y).R < 128)), "nothing drawn at " + top);
                    }
                }
            }
        }

        /// <summary>
        /// Writes a minimal .BLD XML with only the firmware, the drive type, JogVelocity in raw
        /// units and PoleCount 3, and returns its full path.
        /// </summary>
        private string WriteBld(string name, string firmware, string driveType, int jogVelocity)
        {
            string file = Path.Combine(folder, name);
            File.WriteAllText(file, "<BLDConfiguration><Product><FirmwareVersion>" + firmware + "</FirmwareVersion><DriveType>" + driveType
                + "</DriveType></Product><Configuration><JogVelocity>" + jogVelocity + "</JogVelocity><PoleCount>3</PoleCount></Configuration></BLDConfiguration>");
            return file;
        }

        /// <summary>Clicks Download and returns the text of the result window it shows.</summary>
        private static string Download(WindowDriver window)
        {
            string result = null;
            // The handler has to be registered before the click because the result form opens
            // while PerformClick runs. Closing the form lets the click return, and Controls[0]
            // carries the result text.
            window.OnDialog<DownloadResultForm>(form =>
            {
                result = form.Controls[0].Text;
                form.Close();
            });
            window.Get<Button>("buttonDownload").PerformClick();
            // This is null if no DownloadResultForm appeared during the click.
            return result;
        }

        /// <summary>
        /// Compares every public BldData property by its trimmed ToString text, so text that the
        /// byte packing padded with spaces, such as a custom motor name, still matches after a
        /// round trip. The failure message names the property together with both values.
        /// </summary>
        private static void AssertSameValues(BldData expected, BldData actual)
        {
            foreach (PropertyInfo property in typeof(BldData).GetProperties())
            {
                Assert.True(Equals(property.GetValue(expected).ToString().Trim(), property.GetValue(actual).ToString().Trim()),
                    property.Name + ": " + property.GetValue(expected) + " became " + property.GetValue(actual));
            }
        }
    }
}
