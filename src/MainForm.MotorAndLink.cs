/*
 * Handles the motor choice, the rules that tie the motor's current and speed editors together, an
 * SCL command terminal, language switching and the communication link settings for the main form.
 * Choosing a motor runs BLLMotorData.GetMotorInfo and UpdatePageData, which fill the editors from
 * the motor record. The shared _loaded flag stays false while UpdatePageData runs, and the rated
 * speed and rated current handlers skip their cross-field rules during that time. The terminal and
 * the link-type change both wait up to 500 ms for _isMonitoring and _isCommandProcessing to clear.
 * Link handlers stop timerStatus while they reconfigure _communication and restart it when they
 * finish.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Concurrent;
using System.IO.Ports;
using System.Windows.Forms;
using ELLATRO.BLDConfigurator.Common;
using ELLATRO.BLDConfigurator.Model;
using ELLATRO.BLDConfigurator.BLL;
using ELLATRO.WinControl;
using ELLATRO.ControlHelper;
using ELLATRO.Communication;
using ELLATRO.Globalization;
using ELLATRO.Utility;

namespace ELLATRO.BLDConfigurator.AppMain
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Picking the standard motor enables the motor list and disables the parameter group and
        /// the firmware path box. Picking the custom motor does the opposite.
        /// </summary>
        private void radioButtonMotor_CheckedChanged(object sender, EventArgs e)
        {
            _isParameterChanged = true;
            comboBoxMotor.Enabled = radioButtonStandardMotor.Checked;
            groupBoxMotorParameters.Enabled = !radioButtonStandardMotor.Checked;
            textBoxCustomMotor.Enabled = !radioButtonStandardMotor.Checked;
            if (radioButtonCustomMotor.Checked && textBoxCustomMotor.Text.Length == 0)
            {
                // A firmware path is filled in only when the custom motor is chosen and the box is
                // empty, so a path the user typed is never overwritten.
                textBoxCustomMotor.Text = "C:\\ellatro\\BLD\\Flash\\LIN_BLDC Firmware.hex";
            }
            if (radioButtonStandardMotor.Checked)
            {
                // This reloads the selected motor's data whenever the standard motor is chosen, so
                // every change of this choice brings the motor defaults back.
                cbxMotor_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Motor data is read whenever an item is selected, but it is written to the page only
        /// while the standard motor is chosen. With no selection nothing is loaded, and _loaded
        /// still ends as true.
        /// </summary>
        private void cbxMotor_SelectedIndexChanged(object sender, EventArgs e)
        {
            _isParameterChanged = true;
            // Clearing _loaded makes the rated speed and rated current handlers skip their checks
            // while UpdatePageData writes each box one at a time.
            _loaded = false;
            string errorMessage = string.Empty;
            var motorBLL = new BLLMotorData();
            var selectedItem = (ComboBoxItem)comboBoxMotor.SelectedItem;
            if (selectedItem != null)
            {
                var motorInfo = motorBLL.GetMotorInfo(string.Empty, selectedItem.Text, _nodeId, ref errorMessage);
                if (radioButtonStandardMotor.Checked)
                {
                    UpdatePageData(motorInfo);
                }
            }

            _loaded = true;
        }

        /// <summary>
        /// A null record leaves every editor unchanged.
        /// </summary>
        private void UpdatePageData(MotorData motorInfo)
        {
            if (motorInfo != null)
            {
                numericPoles.Value = motorInfo.PoleCounts_NR;
                numericRatedCurrent.Value = motorInfo.RatedCurrent_NR;
                numericPeakCurrent.Value = motorInfo.MaxCurrent_NR;
                velocityEditorRatedSpeed.Value = motorInfo.SpeedAtMaxCurrent_NR;
                velocityEditorMaxSpeed.Value = motorInfo.SpeedAtRatedCurrent_NR;
                numericMotorParam1.Value = motorInfo.WeakenCurrent_NR;
                numericMotorParam2.Value = motorInfo.WeakenGain_NR;
                numericMotorParam3.Value = motorInfo.WeakenIntegGain_NR;
                // Each Maximum is set before its Value, so a value that is larger than the old
                // maximum is not rejected as out of range. The continuous current limit equals the
                // rated current, and the peak current limit is twice that; for example, a rated
                // current of 3 gives 3 and 6.
                numericContinuousCurrent.Maximum = motorInfo.RatedCurrent_NR;
                numericPeakCurrentLimit.Maximum = motorInfo.RatedCurrent_NR * 2;
                numericContinuousCurrent.Value = motorInfo.RatedCurrent_NR;
                numericPeakCurrentLimit.Value = motorInfo.RatedCurrent_NR * 2;
            }
        }

        /// <summary>
        /// This handler has no body, so this event changes nothing here.
        /// </summary>
        private void nudRatedCurrent_ValueChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// On Return, the handler sends the typed text as an SCL command and shows both the command
        /// and the reply in the history. On Escape, it clears the command and the history. After
        /// any key except a Return that timed out, it resets _isCommandProcessing at the end.
        /// </summary>
        private void txtCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Subtracting two tick counts gives the elapsed milliseconds. Application.DoEvents
                // keeps processing UI messages so the other work can finish and clear its flags
                // during the wait.
                var watch = Environment.TickCount;
                var isTimeout = false;
                while (_isMonitoring || _isCommandProcessing)
                {
                    if (Environment.TickCount - watch > 500)
                    {
                        isTimeout = true;
                        break;
                    }
                    Application.DoEvents();
                }

                if (isTimeout)
                {
                    // If the link is still busy after 500 ms, the key press is dropped and the
                    // command stays in the box, so the user can press Return again.
                    return;
                }

                // The link-type handler waits on this flag, so it holds off until the command's
                // reply has arrived.
                _isCommandProcessing = true;
                sclTerminal.AppendHistory("Command: " + sclTerminal.Command + "\r\n");
                // The prefix is empty on a COM link and is the RS485 address on an RS485 link. For
                // example, address "1" and command "RV" give "1RV".
                var command = _driveAddressCode + sclTerminal.Command.Trim();
                // A match toggles the mode, and the text is still sent to the drive afterwards
                // like any other command.
                if (sclTerminal.Command.Trim() == AppConst.SupperPassword)
                {
                    AppSettings.SupperMode = !AppSettings.SupperMode;
                    SetSupperMode();
                }

                // The call returns the reply before the box is cleared, so the UI thread waits
                // here for the drive.
                var response = CommunicationHelper.ExecuteSCLCommandWithResponse(_communication, command);
                sclTerminal.Command = string.Empty;
                sclTerminal.AppendHistory(response + "\r\n");
            }

            if (e.KeyCode == Keys.Escape)
            {
                sclTerminal.Command = string.Empty;
                sclTerminal.ClearHistory();
            }

            _isCommandProcessing = false;
        }

        /// <summary>
        /// The mode controls only whether the learning group is visible.
        /// </summary>
        private void SetSupperMode()
        {
            groupBoxLearning.Visible = AppSettings.SupperMode;
        }



        /// <summary>
        /// The handler acts only when English is not already checked, so clicking it again does not
        /// relocalize anything. When it does act, it relocalizes every open form, not only this
        /// one.
        /// </summary>
        private void mnuEnglish_Click(object sender, EventArgs e)
        {
            if (!toolStripMenuItemLanguage1.Checked)
            {
                toolStripMenuItemLanguage2.Checked = false;
                toolStripMenuItemLanguage1.Checked = true;
                AppSettings.CurrentLanguage = Language.Languages.en;
                Language.SetCurrentLanguage(AppSettings.CurrentLanguage);
                foreach (Form form in Application.OpenForms)
                {
                    Language.SetLanguage(form);
                }
            }
        }

        /// <summary>
        /// This mirrors the English handler for the second language. The two menu checks are kept
        /// mutually exclusive.
        /// </summary>
        private void mnuChinaese_Click(object sender, EventArgs e)
        {
            if (!toolStripMenuItemLanguage2.Checked)
            {
                toolStripMenuItemLanguage2.Checked = true;
                toolStripMenuItemLanguage1.Checked = false;
                AppSettings.CurrentLanguage = Language.Languages.zhcn;
                Language.SetCurrentLanguage(AppSettings.CurrentLanguage);
                foreach (Form form in Application.OpenForms)
                {
                    Language.SetLanguage(form);
                }
            }
        }

        /// <summary>
        /// The status timer stops first so its polling does not use the link while the address
        /// settings change. A link type other than COM or RS485 leaves the address settings as they
        /// are.
        /// </summary>
        private void communicationSettings_CommunicationTypeChanged(object sender, EventArgs e)
        {
            timerStatus.Stop();
            var isTimeout = false;
            var watch = Environment.TickCount;
            while (_isMonitoring || _isCommandProcessing)
            {
                if (Environment.TickCount - watch > 500)
                {
                    isTimeout = true;
                    break;
                }
                Application.DoEvents();
            }

            if (isTimeout)
            {
                // If the link stays busy, the timer restarts and the address settings are left
                // untouched.
                timerStatus.Start();
                return;
            }

            try
            {
                if (communicationSettings.CommunicationType == CommunicationSettingsEx.EnumCommunicationTypeEx.COM)
                {
                    labelAddress.Visible = false;
                    comboBoxAddress.Visible = false;
                    _communication.RS485Address = "";
                    // Clearing the prefix means terminal commands go out without an address.
                    _driveAddressCode = "";
                }
                else if (communicationSettings.CommunicationType == CommunicationSettingsEx.EnumCommunicationTypeEx.RS485)
                {
                    labelAddress.Visible = true;
                    comboBoxAddress.Visible = true;
                    _communication.RS485Address = communicationSettings.RS485Address;
                    _driveAddressCode = communicationSettings.RS485Address;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                timerStatus.Start();
            }
        }

        /// <summary>
        /// The serial communication object is created on first use. After that it is closed,
        /// readdressed and reopened on each port change, with the baud rate fixed at 9600.
        /// </summary>
        private void communicationSettings_SerialPortChanged(object sender, EventArgs e)
        {
            timerStatus.Stop();
            if (_communication == null)
            {
                _communication = CommunicationFactory.GetInstance().CreateCommunication(CommunicationFactory.CommunicationType.SerialPort);
            }
            var caption = string.Empty;
            try
            {
                if (_communication.IsOpen)
                {
                    _communication.Close();
                }
                _communication.Address = communicationSettings.PortName;
                _communication.RS485Address = communicationSettings.RS485Address;
                _communication.BaudRate = 9600;
                _communication.Open();
                if (_communication.ErrorMessage.Length > 0)
                {
                    caption = Language.GetMessage("MB_CommunicaitonFailed");
                    // An error text from Open is shown even when the port reports as open
                    // afterwards.
                    MessageBox.Show(_communication.ErrorMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (!_communication.IsOpen)
                {
                    MessageBox.Show(Language.GetMessage("MB_OpenComFailed"), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A port that fails to open is marked with PortNumber -1.
                    communicationSettings.PortNumber = -1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Every port change, successful or not, marks the drive as not connected and
                // disables the dependent controls, so the user must connect again.
                _isConnected = false;
                SetControlsIsEnabled(_isConnected);
                timerStatus.Start();
            }
        }

        /// <summary>
        /// A new RS485 address updates both the command prefix and the link's address. As after a
        /// port change, the drive counts as disconnected afterwards.
        /// </summary>
        void communicationSettings_RS485AddressChanged(object sender, EventArgs e)
        {
            timerStatus.Stop();
            var caption = string.Empty;
            try
            {
                _driveAddressCode = communicationSettings.RS485Address;
                _communication.RS485Address = _driveAddressCode;
            }
            catch (Exception ex)
            {
                caption = Language.GetMessage("MB_CommunicaitonFailed");
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _isConnected = false;
                SetControlsIsEnabled(_isConnected);
                timerStatus.Start();
            }
        }

        /// <summary>
        /// Before loading ends, a rated speed above the max speed is left as it is.
        /// </summary>
        private void velocityEditorRatedSpeed_ValueChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                _isParameterChanged = true;
                // This rule keeps Max RPM at or above Rated RPM whenever the rated speed changes
                // after loading.
                if (velocityEditorMaxSpeed.Value < velocityEditorRatedSpeed.Value)
                {
                    velocityEditorMaxSpeed.Value = velocityEditorRatedSpeed.Value;
                }
            }
        }

        /// <summary>
        /// If the handler lowers the rated current, this event fires again, and on that second pass
        /// the two values are equal.
        /// </summary>
        private void numericRatedCurrent_ValueChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                _isParameterChanged = true;
                // Rated current must be less than or equal to the peak current. The continuous and
                // peak current limit maximums then follow the rated current: the first equals
                // it and the second is twice it.
                if (numericRatedCurrent.Value > numericPeakCurrent.Value) //RatedCurrent必须小等于PeakCurrent
                {
                    numericRatedCurrent.Value = numericPeakCurrent.Value;
                }

                numericContinuousCurrent.Maximum = numericRatedCurrent.Value;
                numericPeakCurrentLimit.Maximum = numericRatedCurrent.Value * 2;
            }
        }

        /// <summary>
        /// If the peak current is raised to the rated current, this event fires again, and that
        /// second pass also copies the new peak into the continuous current box.
        /// </summary>
        private void numericPeakCurrent_ValueChanged(object sender, EventArgs e)
        {
            // This copy runs even while _loaded is false. It stops at the continuous current box's
            // Maximum, which the box would otherwise refuse.
            numericContinuousCurrent.Value = Math.Min(numericPeakCurrent.Value, numericContinuousCurrent.Maximum);
            if (_loaded)
            {
                _isParameterChanged = true;
                if (numericPeakCurrent.Value < numericRatedCurrent.Value) //peakCurrent必须大等于RatedCurrent
                {
                    numericPeakCurrent.Value = numericRatedCurrent.Value;
                }
            }
        }

        /// <summary>
        /// This handler is for editors that only need to mark the parameters as changed and have no
        /// cross-field rule.
        /// </summary>
        private void param_ValueChanged(object sender, EventArgs e)
        {
            _isParameterChanged = true;
        }

        private void lblOpenFile_Click(object sender, EventArgs e)
        {
            btnOpenFile_Click(null, null);
        }

        private void mnuNew_Click(object sender, EventArgs e)
        {
            btnNew_Click(null, null);
        }

        /// <summary>
        /// This menu item reruns the link-type handler with null arguments, which reapplies the
        /// current type's address settings.
        /// </summary>
        private void mnuChangePortAddress_Click(object sender, EventArgs e)
        {
            communicationSettings_CommunicationTypeChanged(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from a
            // finalizer. The base form is disposed afterwards in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// This handler has no body, so path text changes do nothing here.
        /// </summary>
        void tbHexFilePath_TextChanged(object sender, EventArgs e)
        { }
    }
}
