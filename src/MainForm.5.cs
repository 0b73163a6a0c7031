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
        private void nudCurrentAtCS_ValueChanged(object sender, EventArgs e)
        {
            _isParameterChanged = true;
            cbxMotor.Enabled = rbtCS.Checked;
            grpCommandFlash.Enabled = !rbtCS.Checked;
            txtFilePath.Enabled = !rbtCS.Checked;
            if (rbtFlash.Checked && txtFilePath.Text.Length == 0)
            {
                // A firmware path is filled in only when Flash mode is on and the box is empty, so
                // a path the user typed is never overwritten.
                txtFilePath.Text = "C:\\ellatro\\BLD\\Flash\\LIN_BLDC Firmware.hex";
            }
            if (rbtCS.Checked)
            {
                // This reloads the selected motor's data whenever CS mode is active, so every
                // change in this box brings the motor defaults back.
                cbxMotor_SelectedIndexChanged(null, null);
            }
        }

        private void cbxMotor_SelectedIndexChanged(object sender, EventArgs e)
        {
            _isParameterChanged = true;
            // _loaded stays false while the motor data is written into the boxes, so the
            // cross-checking ValueChanged handlers do not clamp values that are still half loaded.
            // It is set to true again at the end, even when no item is selected.
            _loaded = false;
            string errorMessage = string.Empty;
            var motorBLL = new BLLMotorData();
            var selectedItem = (ComboBoxItem)cbxMotor.SelectedItem;
            if (selectedItem != null)
            {
                var motorInfo = motorBLL.GetMotorInfo(string.Empty, selectedItem.Text, _axisNumber, ref errorMessage);
                if (rbtCS.Checked)
                {
                    UpdatePageData(motorInfo);
                }
            }

            _loaded = true;
        }

        private void UpdatePageData(MotorData motorInfo)
        {
            if (motorInfo != null)
            {
                nudNumberOfPoles.Value = motorInfo.PoleCounts_NR;
                nudRatedCurrent.Value = motorInfo.RatedCurrent_NR;
                nudCurrentAtCS.Value = motorInfo.MaxCurrent_NR;
                nudRatedRPM.Value = motorInfo.SpeedAtMaxCurrent_NR;
                // The "Max" RPM box takes SpeedAtRatedCurrent_NR and the "Rated" RPM box takes
                // SpeedAtMaxCurrent_NR, so the two speed fields are filled crosswise from the
                // motor record.
                nudMaxRPM.Value = motorInfo.SpeedAtRatedCurrent_NR;
                nudFWCurrent.Value = motorInfo.WeakenCurrent_NR;
                nudFWGain.Value = motorInfo.WeakenGain_NR;
                nudFWIntegGain.Value = motorInfo.WeakenIntegGain_NR;
                // Each Maximum is set before its Value, so a value that is larger than the old
                // maximum is not rejected as out of range. The CS-only limit equals the rated
                // current, and the general limit is twice that; for example, a rated current of 3
                // gives 3 and 6.
                nudCurrentAtCSOnly.Maximum = motorInfo.RatedCurrent_NR;
                nudCurrentLimit.Maximum = motorInfo.RatedCurrent_NR * 2;
                nudCurrentAtCSOnly.Value = motorInfo.RatedCurrent_NR;
                nudCurrentLimit.Value = motorInfo.RatedCurrent_NR * 2;
            }
        }

        private void nudRatedCurrent_ValueChanged(object sender, EventArgs e)
        {
        }


        private void txtCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var watch = Environment.TickCount;
                var isTimeout = false;
                // This waits up to about 500 ms for a timer tick or an earlier command to finish,
                // and pumps messages with DoEvents so they can finish. On timeout the command is
                // dropped and stays in the box.
                while (_isTimerProcessing || _isCommandProcessing)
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
                    return;
                }

                _isCommandProcessing = true;
                rxtSCLTerminal.AppendHistory("Command: " + rxtSCLTerminal.Command + "\r\n");
                // On a plain COM link the RS-485 address prefix is empty, so the command is sent
                // as typed.
                var command = _rs485Address + rxtSCLTerminal.Command.Trim();
                // The special password only toggles the extra command panel. It is still sent on
                // to the drive like any other command.
                if (rxtSCLTerminal.Command.Trim() == AppConst.SupperPassword)
                {
                    AppSettings.SupperMode = !AppSettings.SupperMode;
                    SetSupperMode();
                }

                var response = CommunicationHelper.ExecuteSCLCommandWithResponse(_communication, command);
                rxtSCLTerminal.Command = string.Empty;
                rxtSCLTerminal.AppendHistory(response + "\r\n");
            }

            if (e.KeyCode == Keys.Escape)
            {
                rxtSCLTerminal.Command = string.Empty;
                rxtSCLTerminal.ClearHistory();
            }

            // This flag is cleared for every key press, including keys that sent nothing.
            _isCommandProcessing = false;
        }

        private void SetSupperMode()
        {
            gbxCommands.Visible = AppSettings.SupperMode;
        }



        private void mnuEnglish_Click(object sender, EventArgs e)
        {
            if (!mnuEnglish.Checked)
            {
                mnuChinaese.Checked = false;
                mnuEnglish.Checked = true;
                AppSettings.CurrentLanguage = Language.Languages.en;
                Language.SetCurrentLanguage(AppSettings.CurrentLanguage);
                // Every open form is relabelled, not just this one, so that secondary windows
                // switch language at once.
                foreach (Form form in Application.OpenForms)
                {
                    Language.SetLanguage(form);
                }
            }
        }

        private void mnuChinaese_Click(object sender, EventArgs e)
        {
            if (!mnuChinaese.Checked)
            {
                mnuChinaese.Checked = true;
                mnuEnglish.Checked = false;
                AppSettings.CurrentLanguage = Language.Languages.zhcn;
                Language.SetCurrentLanguage(AppSettings.CurrentLanguage);
                foreach (Form form in Application.OpenForms)
                {
                    Language.SetLanguage(form);
                }
            }
        }

        private void tieBtnLoading_Click(object sender, EventArgs e)
        {
            // The timer is stopped so that it cannot poll the link while the address settings
            // change. Every exit path from this method starts it again.
            timer1.Stop();
            var isTimeout = false;
            var watch = Environment.TickCount;
            while (_isTimerProcessing || _isCommandProcessing)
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
                timer1.Start();
                return;
            }

            try
            {
                // In COM mode the LIN ID controls are hidden and the address prefix is cleared. In
                // RS-485 mode they are shown and the prefix is taken from the settings control.
                if (rs485CommunicationSettingsEx1.CommunicationType == CommunicationSettingsEx.EnumCommunicationTypeEx.COM)
                {
                    labELMOID.Visible = false;
                    LinID_Cmb.Visible = false;
                    _communication.RS485Address = "";
                    _rs485Address = "";
                }
                else if (rs485CommunicationSettingsEx1.CommunicationType == CommunicationSettingsEx.EnumCommunicationTypeEx.RS485)
                {
                    labELMOID.Visible = true;
                    LinID_Cmb.Visible = true;
                    _communication.RS485Address = rs485CommunicationSettingsEx1.RS485Address;
                    _rs485Address = rs485CommunicationSettingsEx1.RS485Address;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                timer1.Start();
            }
        }

        private void rs485CommunicationSettingsEx1_PortCompleted(object sender, EventArgs e)
        {
            timer1.Stop();
            if (_communication == null)
            {
                // The serial link is created the first time a port is chosen and is reused after
                // that. An open port is closed before its address is changed.
                _communication = CommunicationFactory.GetInstance().CreateCommunication(CommunicationFactory.CommunicationType.SerialPort);
            }
            var caption = string.Empty;
            try
            {
                if (_communication.IsOpen)
                {
                    _communication.Close();
                }
                var portName = rs485CommunicationSettingsEx1.PortName;
                _communication.Address = portName;
                _communication.RS485Address = rs485CommunicationSettingsEx1.RS485Address;
                // The baud rate is always 9600 here, whatever the port settings are.
                _communication.BaudRate = 9600;
                _communication.Open();
                if (_communication.ErrorMessage.Length > 0)
                {
                    caption = Language.GetMessage("MB_CommunicaitonFailed");
                    MessageBox.Show(_communication.ErrorMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // If the port did not open, the settings control is reset with PortNumber -1 so
                // that no port shows as selected. The caption is empty unless an error message was
                // shown just before.
                if (!_communication.IsOpen)
                {
                    MessageBox.Show(Language.GetMessage("MB_OpenComFailed"), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    rs485CommunicationSettingsEx1.PortNumber = -1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _isCommunicating = false;
                ControlAvailable(_isCommunicating);
                timer1.Start();
            }
        }

        void rs485CommunicationSettingsEx1_OptionChanged(object sender, EventArgs e)
        {
            timer1.Stop();
            var caption = string.Empty;
            try
            {
                _rs485Address = rs485CommunicationSettingsEx1.RS485Address;
                // This throws if no port has been chosen yet, because _communication is only
                // created in PortCompleted. The catch shows that exception as a communication
                // failure.
                _communication.RS485Address = _rs485Address;
            }
            catch (Exception ex)
            {
                caption = Language.GetMessage("MB_CommunicaitonFailed");
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _isCommunicating = false;
                ControlAvailable(_isCommunicating);
                timer1.Start();
            }
        }

        private void nudPeakCurrent_ValueChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                _isParameterChanged = true;
                // This rule keeps Max RPM at or above Rated RPM whenever the peak current changes
                // after loading.
                if (nudMaxRPM.Value < nudRatedRPM.Value)
                {
                    nudMaxRPM.Value = nudRatedRPM.Value;
                }
            }
        }

        private void nudRatedRPM_ValueChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                _isParameterChanged = true;
                // Rated current must be less than or equal to the peak current. The CS-only limit
                // and the current limit maximums then follow the rated current: the first equals
                // it and the second is twice it.
                if (nudRatedCurrent.Value > nudCurrentAtCS.Value) //RatedCurrent必须小等于PeakCurrent
                {
                    nudRatedCurrent.Value = nudCurrentAtCS.Value;
                }

                nudCurrentAtCSOnly.Maximum = nudRatedCurrent.Value;
                nudCurrentLimit.Maximum = nudRatedCurrent.Value * 2;
            }
        }

        private void nudCurrentAtCS_ValueChanged_1(object sender, EventArgs e)
        {
            // This copy runs even while _loaded is false. The CS-only box can throw if the peak
            // current is above its Maximum.
            nudCurrentAtCSOnly.Value = nudCurrentAtCS.Value;
            if (_loaded)
            {
                _isParameterChanged = true;
                // The peak current must be greater than or equal to the rated current. Setting the
                // value here raises this handler again, but the second pass finds the condition
                // already met and does nothing more.
                if (nudCurrentAtCS.Value < nudRatedCurrent.Value) //peakCurrent必须大等于RatedCurrent
                {
                    nudCurrentAtCS.Value = nudRatedCurrent.Value;
                }
            }
        }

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

        private void mnuChangePortAddress_Click(object sender, EventArgs e)
        {
            btnChangePortAddress_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        void tbHexFilePath_TextChanged(object sender, EventArgs e)
        { }
    }
}
