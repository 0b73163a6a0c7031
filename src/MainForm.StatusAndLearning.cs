/*
 * Handles the form's output, tach-out, hall-table and current edits, runs the timed learning
 * sequence, polls drive status on a timer, exports settings to XML and fills the motor list. The
 * poll timer and command sequences take turns on the serial link through the _isMonitoring and
 * _isCommandProcessing flags. Each side waits until both flags are clear, and each clears its own
 * flag in a finally block. The learning sequence stops the timer, sends reset commands, waits a
 * fixed time, then rereads parameters and checks the learned hall tables with two circular checks.
 * The XML export builds on a template resource and writes one element per BldData property.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Globalization;

using System.Reflection;
using System.Xml;
using System.Security.Cryptography;


using ELLATRO.WinControl;
using ELLATRO.BLDConfigurator.Common;
using ELLATRO.BLDConfigurator.Model;
using ELLATRO.BLDConfigurator.AppMain.Properties;
using ELLATRO.BLDConfigurator.BLL;
using ELLATRO.ControlHelper;
using ELLATRO.Communication;
using ELLATRO.Utility;
using ELLATRO.Globalization;

namespace ELLATRO.BLDConfigurator.AppMain
{
    /// <summary>
    /// 主窗口。
    /// </summary>
    public partial class MainForm : Form
    {

       
        #region 控件事件处理
        
        /// <summary>
        /// 在Output option改变时，控制输入框的显示可用属性
        /// </summary>
        private void output_settings_OutputOptionChanged(object sender, EventArgs e)
        {
            // The handler works from sender, so one method can serve either OutputSettings
            // control. Other senders are ignored and do not mark parameters as changed.
            if (sender is OutputSettings)
            {

                _isParameterChanged = true;
                OutputSettings outputSettings = sender as OutputSettings;
                // The control's integer option is cast to AppEnum.OutputOption. Only TachOut shows
                // the tach-out fields; any other option hides them.
                if ((AppEnum.OutputOption)outputSettings.OutputOption == AppEnum.OutputOption.TachOut)
                {
                    outputSettings.TachOutVisible = true;
                    return;
                }
                outputSettings.TachOutVisible = false;
            }
        }


        /// <summary>
        /// 驱动器TachOut脉冲改变事件响应
        /// </summary>
        private void outputSettings1_TachOutOptionChanged(object sender, EventArgs e)
        {
            _isParameterChanged = true;
            // The two output panels mirror one tach-out option. The inequality test means that if
            // this assignment raises outputSettings2's change event, that handler finds the values
            // equal and does not assign back, so the echo stops after one round.
            if (outputSettings1.TachOutOption != outputSettings2.TachOutOption)
            {
                outputSettings2.TachOutOption = outputSettings1.TachOutOption;
            }
            // The pole count control's decimal value is truncated to int before the pulse count is
            // recomputed.
            UpdateTachOutPulse((int)numericPoles.Value);
        }


        /// <summary>
        /// TPPR改变事件响应
        /// </summary>
        private void UpdateTachOutPulse(int poleCounts)
        {
            // The pulse count depends on both the pole count and the selected option. Pole counts
            // outside 1..7 leave m_TarchOutCount unchanged.
            switch (poleCounts)
            {
                case 1:
                    m_TarchOutCount = (int)(AppEnum.TarchOutPulseForPoleCounts1)outputSettings1.TachOutOption;
                    break;
                case 2:
                    m_TarchOutCount = (int)(AppEnum.TarchOutPulseForPoleCounts2)outputSettings1.TachOutOption;
                    break;
                case 3:
                    m_TarchOutCount = (int)(AppEnum.TarchOutPulseForPoleCounts3)outputSettings1.TachOutOption;
                    break;
                case 4:
                    m_TarchOutCount = (int)(AppEnum.TarchOutPulseForPoleCounts4)outputSettings1.TachOutOption;
                    break;
                case 5:
                    m_TarchOutCount = (int)(AppEnum.TarchOutPulseForPoleCounts5)outputSettings1.TachOutOption;
                    break;
                case 6:
                    m_TarchOutCount = (int)(AppEnum.TarchOutPulseForPoleCounts6)outputSettings1.TachOutOption;
                    break;
                case 7:
                    m_TarchOutCount = (int)(AppEnum.TarchOutPulseForPoleCounts7)outputSettings1.TachOutOption;
                    break;
            }
        }


        /// <summary>
        /// 驱动器Prot改变的事件响应
        /// </summary>
        private void outputSettings2_TachOutOptionChanged(object sender, EventArgs e)
        {
            // Mirrors outputSettings1's handler in the other direction. Unlike that handler, this
            // one does not set _isParameterChanged.
            if (outputSettings2.TachOutOption != outputSettings1.TachOutOption)
            {
                outputSettings1.TachOutOption = outputSettings2.TachOutOption;
            }
            UpdateTachOutPulse((int)numericPoles.Value);
        }

        /// <summary>
        /// 升级流程响应
        /// </summary>
        private void buttonStartLearning_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a connection the button does nothing and shows no message. The finally
                // block still clears _isCommandProcessing and ends the progress bar.
                if (!_isConnected)
                {
                    return;
                }

                // If the user cancels the confirmation, nothing is sent and no controls change.
                // Only the finally block runs.
                string msg = Language.GetMessage("M056");
                string caption = Language.GetMessage("M003");
                if (MessageBox.Show(msg, caption, MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                {
                    // The poll timer is stopped before waiting, so timer_Tick cannot start new
                    // traffic during the learning sequence.
                    timerStatus.Stop();

                    //停止所有的通讯
                    while (_isMonitoring || _isCommandProcessing)
                    {
                        // DoEvents lets any running poll or command finish and clear
                        // _isMonitoring/_isCommandProcessing. There is no timeout, so the wait lasts as long as a
                        // flag stays set.
                        Application.DoEvents();
                    }


                    //常规
                    pb_ProgressBar.PositionMax = 210;
                    // The bar is reset after its maximum is set to 210, which matches the 210
                    // steps of the wait loop below.
                    ProgressBarHelper.Zero(this);
                    // _isCommandProcessing is set before any command, so a timer tick that fires during the
                    // sequence backs off.
                    _isCommandProcessing = true;

                    //call ACLALARMRESET
                    _communication.ExecuteSCLCommand(string.Format("ACLAR~{0}", _driveAddressCode));
                    // 100 ms gap between the alarm-reset and overload-reset commands.
                    TimeHelper.Delay(100);

                    //call ACLOVERLOADRESET
                    _communication.ExecuteSCLCommand(string.Format("ACLOR~{0}", _driveAddressCode));

                    // The user is locked out of connection, control and communication panels while
                    // the drive learns. The communication settings panel and the read button are
                    // not re-enabled here.
                    panelHeader.Enabled = false;
                    tabPageControl.Enabled = false;
                    tabPageConfiguration.Enabled = false;
                    radioButtonListControlMode.Enabled = false;
                    communicationSettings.Enabled = false;
                    buttonUpload.Enabled = false;

                    //还原所有的视图
                    UpdateAllViewForDefaultDriver();

                    // The learning wait is purely time-based: 210 steps of 100 ms, about 21
                    // seconds. The drive is not queried during the wait, so the sequence ends
                    // after this time whatever the drive's state.
                    for (int i = 0; i < 210; i++)
                    {
                        ProgressBarHelper.Increase(this);
                        TimeHelper.Delay(100, true);
                    }

                    //还原控制权限
                    _isCommandProcessing = false;
                    // Restores the panels locked before the wait. The flag is cleared first so the
                    // parameter read below can use the link.
                    tabPageConfiguration.Enabled = true;
                    radioButtonListControlMode.Enabled = true;
                    panelHeader.Enabled = true;
                    tabPageControl.Enabled = true;

                    //call ACLALARMRESET
                    _communication.ExecuteSCLCommand(string.Format("ACLAR~{0}", _driveAddressCode));
                    // 100 ms pause after the second alarm reset, before the parameters are read
                    // back.
                    TimeHelper.Delay(100);

                    //重新读取参数
                    btn_Read_Parameter_Click(null, null);
                    // Runs after the read so the numeric hall controls hold the values just read
                    // from the drive. It only warns and changes no values.
                    CheckHallSensorMap();
                    radioButtonListControlMode.Enabled = true;
                }
                return;
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, so it reaches the caller after the finally
                // block has run.
                throw;
            }
            finally
            {
                // Runs on every path (cancel, disconnected, success or exception), so the busy
                // flag is never left set by this method.
                _isCommandProcessing = false;
                ProgressBarHelper.End(this);
            }
        }

        /// <summary>
        /// 对霍尔表格数值进行正误判断
        /// </summary>
        private void CheckHallSensorMap()
        {
            // The A table must have six entries whose circular gaps, taken modulo 1024, all lie
            // between 85.5 and 256.5. The checks run A, then B, then the result table. The first
            // failure shows M206 and skips the rest. When all three pass, no message is shown.
            List<int> HallSelector1 = new List<int>();
            HallSelector1.Add(Convert.ToInt32(numericA1.Value));
            HallSelector1.Add(Convert.ToInt32(numericA2.Value));
            HallSelector1.Add(Convert.ToInt32(numericA3.Value));
            HallSelector1.Add(Convert.ToInt32(numericA4.Value));
            HallSelector1.Add(Convert.ToInt32(numericA5.Value));
            HallSelector1.Add(Convert.ToInt32(numericA6.Value));

            // Because the values are whole numbers, the range in effect allows gaps of 86 through
            // 256. For example, 0,170,340,512,682,852 passes with gaps 170,170,172,170,170 and a
            // wrap gap of 172.
            if (!CheckIfInRequiredRange(HallSelector1, 85.5, 256.5))
            {
                string msg = Language.GetMessage("M206");
                string caption = Language.GetMessage("M029");
                MessageBox.Show(msg, caption);
                return;
            }

            List<int> HallSelector2 = new List<int>();
            HallSelector2.Add(Convert.ToInt32(numericB1.Value));
            HallSelector2.Add(Convert.ToInt32(numericB2.Value));
            HallSelector2.Add(Convert.ToInt32(numericB3.Value));
            HallSelector2.Add(Convert.ToInt32(numericB4.Value));
            HallSelector2.Add(Convert.ToInt32(numericB5.Value));
            HallSelector2.Add(Convert.ToInt32(numericB6.Value));

            // The B table is checked by the same gap rule as the A table.
            if (!CheckIfInRequiredRange(HallSelector2, 85.5, 256.5))
            {
                string msg = Language.GetMessage("M206");
                string caption = Language.GetMessage("M029");
                MessageBox.Show(msg, caption);
                return;

            }

            // The result table is checked differently. Its circular neighbour sums, after sorting,
            // must equal AppConst.HallSelectorConst entry by entry.
            List<int> HallSelector3 = new List<int>();
            HallSelector3.Add(Convert.ToInt32(numericResult1.Value));
            HallSelector3.Add(Convert.ToInt32(numericResult2.Value));
            HallSelector3.Add(Convert.ToInt32(numericResult3.Value));
            HallSelector3.Add(Convert.ToInt32(numericResult4.Value));
            HallSelector3.Add(Convert.ToInt32(numericResult5.Value));
            HallSelector3.Add(Convert.ToInt32(numericResult6.Value));

            if (!CheckIfInCorrectRange(HallSelector3, AppConst.HallSelectorConst))
            {
                string msg = Language.GetMessage("M206");
                string caption = Language.GetMessage("M029");
                MessageBox.Show(msg, caption);
                return;
            }
        }

        /// <summary>
        /// 判断list和目数值是否在两者区间范围内。
        /// </summary>
        private bool CheckIfInRequiredRange(List<int> source, double min, double max)
        {
            // Walks the list once. Each entry is compared with the next, and the last entry is
            // compared with the first. The result is true only if every gap is within [min, max].
            // An empty list returns false because the loop never runs.
            bool result = false;
            int distance = 0;

            //霍尔表格数值间的区间在85.5~256.5范围内
            for (int i = 0; i < source.Count; i++)
            {
                if (i < source.Count - 1)
                {

                    // When the next value is smaller, the gap wraps through 1024. For example,
                    // from 900 to 50 the gap is 50 + 1024 - 900 = 174.
                    if (source[i + 1] < source[i])
                    {
                        distance = source[i + 1] + 1024 - source[i];
                    }
                    else
                    {
                        distance = source[i + 1] - source[i];
                    }

                    // The first gap outside the range stops the loop with false, so later gaps are
                    // not examined.
                    if (distance >= min && distance <= max)
                    {
                        result = true;
                        continue;
                    }
                    else
                    {
                        result = false;
                        break;
                    }
                }
                else
                {
                    // This closes the ring from the last entry back to the first, using the same
                    // wrap rule. Equal first and last values give a gap of 0, which fails any
                    // positive min. A one-element list therefore returns false.
                    if (source[0] < source[source.Count - 1])
                    {
                        distance = (source[0] + 1024) - source[source.Count - 1];
                    }
                    else
                    {
                        distance = source[0] - source[source.Count - 1];
                    }
                    if (distance >= min && distance <= max)
                    {
                        result = true;
                        continue;
                    }
                    else
                    {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 判断list和目数值是否在两者区间范围内。
        /// </summary>
        private bool CheckIfInCorrectRange(List<int> source, List<int> desc)
        {
            // Each entry is added to its circular neighbour; the last entry pairs with the first.
            // The sums are sorted ascending and compared position by position with desc. The
            // result is true only if every position matches. desc needs at least as many entries
            // as source, or indexing throws. An empty source returns false.
            bool result = false;
            List<int> temp = new List<int>();
            for (int i = 0; i < source.Count; i++)
            {
                if (i < source.Count - 1)
                {
                    temp.Add(source[i] + source[i + 1]);
                }
                else
                {
                    // Example: source 1,3,2,6,4,5 gives sums 4,5,8,10,9,6, which sort to
                    // 4,5,6,8,9,10. Only a desc beginning with exactly those values returns true.
                    temp.Add(source[source.Count - 1] + source[0]);
                }
            }
            temp.Sort();

            for (int i = 0; i < temp.Count; i++)
            {
                if (temp[i] == desc[i])
                {
                    result = true;
                    continue;
                }
                else
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Hall Selector1 改变的相应事件
        /// </summary>
        private void HallSelector1_ValueChanged(object sender, EventArgs e)
        {
            // Hall table edits only mark the parameters as changed. Validation happens only in
            // CheckHallSensorMap after a learning sequence.
            _isParameterChanged = true;
        }

        /// <summary>
        /// Hall Selector2 改变的相应事件
        /// </summary>
        private void HallSelector2_ValueChanged(object sender, EventArgs e)
        {
            _isParameterChanged = true;
        }

        /// <summary>
        /// Hall Selector3 改变的相应事件
        /// </summary>
        private void HallSelector3_ValueChanged(object sender, EventArgs e)
        {
            _isParameterChanged = true;
        }




        /// <summary>
        /// 控制过电流阈值
        /// </summary>
        private void HardStopCurrent_ValueChanged(object sender, EventArgs e)
        {
            // _loaded keeps value changes made while the form is still loading from marking
            // parameters as changed or clamping values.
            if (_loaded)
            {
                _isParameterChanged = true;
                // The continuous current is kept at or below the peak limit. For example, lowering
                // the peak limit to 5 while continuous is 6 sets continuous to 5. The peak limit
                // itself is never raised.
                if (numericContinuousCurrent.Value > numericPeakCurrentLimit.Value)
                {
                    numericContinuousCurrent.Value = numericPeakCurrentLimit.Value;
                }
            }
        }

        #endregion

        #region 右下角状态栏
        /// <summary>
        /// 定时读取驱动器的连接、状态、报警和IO，并刷新显示
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            bool isTimeout = false;
            // The timer is stopped for the length of the tick and restarted when it ends, so
            // ticks never overlap.
            timerStatus.Stop();
            // Stale bytes are discarded before waiting, so an earlier exchange's leftovers are not
            // read as this tick's replies.
            _communication.DiscardInBuffer();

            //等待其他通讯结束
            int startTick = Environment.TickCount;
            // Wait up to 500 ms for another exchange to release the port. On timeout the tick
            // restarts the timer and returns, so the poll is simply retried.
            while (_isMonitoring || _isCommandProcessing)
            {
                if (Environment.TickCount - startTick > 500)
                {
                    isTimeout = true;
                    break;
                }
                Application.DoEvents();
            }

            if (isTimeout)
            {
                timerStatus.Start();
                return;
            }

            try
            {
                // When AppSettings.IsACLMode is on, this runs on every tick before any query.
                if (AppSettings.IsACLMode)
                {
                    EnterCLMode();
                }

                //读取驱动器版本
                if (!_isConnected)
                {
                    try
                    {
                        string versionCmd = string.Format("", _driveAddressCode);
                        _communication.DiscardInBuffer();
                        string versionRespond = CommunicationHelper.ExecuteSCLCommandWithResponse(_communication, versionCmd);
                        // A reply needs at least 7 characters: the first 4 form the version, and
                        // characters 4..6 are the drive type. A shorter reply counts as
                        // disconnected.
                        if (versionRespond.Length >= 7)
                        {
                            string version = versionRespond.Substring(0, 4).Insert(1, "");
                            // Characters 4 to 6 are parsed as the drive type; for example "123"
                            // gives 123, which selects the matching model entry. Non-digit
                            // characters make Convert throw. The inner catch turns that into a
                            // disconnected state.
                            _connectedDriveType = Convert.ToInt32(versionRespond.Substring(4, 3));
                            textBoxVersion.Text = version;
                            AppSettings.ConnectedDriveVersion = version;
                            ComboBoxHelper.ShowDefaultValue(comboBoxModel, _connectedDriveType.ToString());
                            _isConnected = true;
                            AppSettings.FirmwareIsLaterThanG = version.ToUpper().CompareTo("") > 0;
                            AppSettings.FirmwareIsLaterThanH = version.ToUpper().CompareTo("") > 0;
                            AppSettings.FirmwareIsSupportModbus = version.ToUpper().CompareTo("") >= 0;
                            // Items 1 and 3 of the control-mode list are enabled or disabled from
                            // this flag on each successful version read.
                            if (!AppSettings.FirmwareIsSupportModbus)
                            {
                                radioButtonListControlMode.SetItemEnable(1, false);
                                radioButtonListControlMode.SetItemEnable(3, false);
                            }
                            else
                            {
                                radioButtonListControlMode.SetItemEnable(1, true);
                                radioButtonListControlMode.SetItemEnable(3, true);
                            }
                        }
                        else
                        {
                            _isConnected = false;
                        }
                    }
                    catch (Exception)
                    {
                        _isConnected = false;
                    }

                    // The connection indicator is refreshed on every disconnected tick, and the
                    // disconnected view is shown again while the drive stays unreachable.
                    UpdateConnectionStatus(_isConnected);
                    if (!_isConnected)
                    {
                        ShowDisconnectedView();
                    }
                }

                // The value just set by the version read is used here. A successful read therefore
                // moves straight into status polling in the same tick.
                if (_isConnected)
                {
                    bool isDriveReady = true;       //逻辑电源正常且无硬件过流
                    bool isAlertKip = false;        //警告指示
                    bool isHardFaultKip = false;    //溢出指示

                    // _isMonitoring marks the port as busy for the status, alarm and I/O reads. finally
                    // always clears it.
                    _isMonitoring = true;

                    // sclCommand, sclDataHeader and receivedData are form fields. Each query
                    // overwrites them, so after a tick they hold the last query's values.
                    sclCommand = string.Format("SSF~{0}", _driveAddressCode);
                    sclDataHeader = "#W";
                    string respond = CommunicationHelper.ExecuteSCLCommandWithData(_communication, sclCommand, sclDataHeader);
                    receivedData = respond;

                    // A short status reply marks the link as lost, so the next tick retries the
                    // version query. The alarm and I/O queries later in this tick are still sent.
                    if (respond.Length < 4)
                    {
                        _isConnected = false;
                        ShowDisconnectedView();
                    }
                    else if (respond.Length >= 4 && !respond.Contains("EC"))
                    {
                        int statusWord = 0;
                        // The reply is parsed as hex. If parsing fails, statusWord is 0, so every
                        // row stays silver and the drive counts as not ready. Example: 0x0205 sets
                        // rows 0, 1 and 4 green, marks the drive not ready, and selects the fault
                        // picture.
                        int.TryParse(respond, NumberStyles.HexNumber, null, out statusWord);
                        //将所有的状态都清除
                        for (int i = 0; i < statusListDriveStatus.Count; i++)
                        {
                            statusListDriveStatus.SetStatus(i, StatusList.StatusColor.Silver);
                        }

                        //Bit 0: Servo Drive logic power supply and MCU supply
                        if ((statusWord & 0x0001) == 0x0001)
                        {
                            statusListDriveStatus.SetStatus(0, StatusList.StatusColor.Green);
                            isDriveReady = true;
                        }
                        else if ((statusWord & 0x0001) != 0x0001)
                        {
                            isDriveReady = false;
                        }

                        //Bit 2: Hardware over-current
                        if ((statusWord & 0x0004) == 0x0004)
                        {
                            statusListDriveStatus.SetStatus(1, StatusList.StatusColor.Green);
                            isDriveReady = false;
                            isHardFaultKip = true;
                        }

                        //Bit 5: Motor is out of position
                        if ((statusWord & 0x0020) == 0x0020)
                        {
                            statusListDriveStatus.SetStatus(2, StatusList.StatusColor.Green);
                        }

                        //Bit 6: Electronic overload alarm
                        if ((statusWord & 0x0040) == 0x0040)
                        {
                            statusListDriveStatus.SetStatus(3, StatusList.StatusColor.Green);
                        }

                        //Bit 9: Ovevoltage limiting warning
                        if ((statusWord & 0x0200) == 0x0200)
                        {
                            statusListDriveStatus.SetStatus(4, StatusList.StatusColor.Green);
                            isAlertKip = true;
                        }

                        // The drive counts as ready only when bit 0 is set and bit 2 is clear.
                        if (isDriveReady)
                        {
                            //RUN
                            UpdateAllViewForConnectedDriver();
                        }
                        else
                        {
                            //STOP
                            UpdateAllViewForDefaultDriver();
                        }


                        //载入指示的图片图片
                        if (isHardFaultKip)
                        {
                            pictureBoxDriveStatus.Image = ELLATRO.BLDConfigurator.AppMain.Properties.Resources.StatusFault;
                        }
                        else if (isAlertKip)
                        {

                            pictureBoxDriveStatus.Image = ELLATRO.BLDConfigurator.AppMain.Properties.Resources.StatusWarning;
                        }
                        else
                        {
                            pictureBoxDriveStatus.Image = ELLATRO.BLDConfigurator.AppMain.Properties.Resources.StatusNormal;

                            //将所有的报警状态都清除
                            for (int i = 0; i < statusListAlarm.Count; i++)
                            {
                                statusListAlarm.SetStatus(i, StatusList.StatusColor.Silver);
                            }
                        }
                    }

                    //device报警位(Bit3~Bit14)
                    if (radioButtonListControlMode.SelectedIndex == 0)
                    {
                        int deviceAlarmWord2 = 0;
                        sclCommand = string.Format("SSA~{0}", _driveAddressCode);
                        sclDataHeader = "#W";
                        string alarmRespond = CommunicationHelper.ExecuteSCLCommandWithData(_communication, sclCommand, sclDataHeader);
                        if (alarmRespond.Length >= 4 && !alarmRespond.Contains("EC"))
                        {
                            // Bits 3 to 14 map to alarm rows 0 to 11, row = bit − 3. For example,
                            // 0x0018 turns rows 0 and 1 yellow. This block only sets rows to
                            // yellow and never clears them.
                            int.TryParse(alarmRespond, NumberStyles.HexNumber, null, out deviceAlarmWord2);

                            //Bit 3:Control signal S-ON error
                            if ((deviceAlarmWord2 & 0x0008) == 0x0008)
                            {
                                statusListAlarm.SetStatus(0, StatusList.StatusColor.Yellow);
                            }

                            //Bit 4:Hall signal error
                            if ((deviceAlarmWord2 & 0x0010) == 0x0010)
                            {
                                statusListAlarm.SetStatus(1, StatusList.StatusColor.Yellow);
                            }

                            //Bit 5:Over-speed error
                            if ((deviceAlarmWord2 & 0x0020) == 0x0020)
                            {
                                statusListAlarm.SetStatus(2, StatusList.StatusColor.Yellow);
                            }

                            //Bit 6:Abnormal system PG phase
                            if ((deviceAlarmWord2 & 0x0040) == 0x0040)
                            {
                                statusListAlarm.SetStatus(3, StatusList.StatusColor.Yellow);
                            }

                            //Bit 7:Under-voltage error
                            if ((deviceAlarmWord2 & 0x0080) == 0x0080)
                            {
                                statusListAlarm.SetStatus(4, StatusList.StatusColor.Yellow);
                            }

                            //Bit 8：编码器 UVW相序报警
                            if ((deviceAlarmWord2 & 0x0100) == 0x0100)
                            {
                                statusListAlarm.SetStatus(5, StatusList.StatusColor.Yellow);
                            }

                            //Bit 9：温度报警
                            if ((deviceAlarmWord2 & 0x0200) == 0x0200)
                            {
                                statusListAlarm.SetStatus(6, StatusList.StatusColor.Yellow);
                            }

                            //Bit 10：过流两相
                            if ((deviceAlarmWord2 & 0x0400) == 0x0400)
                            {
                                statusListAlarm.SetStatus(7, StatusList.StatusColor.Yellow);
                            }

                            if ((deviceAlarmWord2 & 0x0800) == 0x0800)
                            {
                                statusListAlarm.SetStatus(8, StatusList.StatusColor.Yellow);
                            }

                            if ((deviceAlarmWord2 & 0x1000) == 0x1000)
                            {
                                statusListAlarm.SetStatus(9, StatusList.StatusColor.Yellow);
                            }

                            if ((deviceAlarmWord2 & 0x2000) == 0x2000)
                            {
                                statusListAlarm.SetStatus(10, StatusList.StatusColor.Yellow);
                            }

                            if ((deviceAlarmWord2 & 0x4000) == 0x4000)
                            {
                                statusListAlarm.SetStatus(11, StatusList.StatusColor.Yellow);
                            }

                        }
                    }

                    int inIOStatusWord = 0;


                    sclCommand = string.Format("SSR~{0}", _driveAddressCode);
                    sclDataHeader = "#W";
                    string inRespond = CommunicationHelper.ExecuteSCLCommandWithData(_communication, sclCommand, sclDataHeader, 100);
                    receivedData = inRespond;
                    // The input reply is parsed as a binary string. A character other than 0 or 1,
                    // or more than 32 digits, makes Convert throw. The outer catch then ends the
                    // tick.
                    if (inRespond.Length >= 8 && !inRespond.Contains("EC"))
                    {
                        inIOStatusWord = Convert.ToInt32(inRespond, 2);
                        for (int n = statusListIOStatus.Count, i = 0; i < n; i++)
                        {
                            // 2^i is the mask for bit i, the same as 1 << i. For example, i = 3
                            // gives 8.
                            int j = Convert.ToInt32(Math.Pow(2, i));
                            if ((inIOStatusWord & j) == j)
                            {
                                // Input rows are inverted: a set bit shows silver and a clear bit
                                // shows green. For example, "11111110" turns only row 0 green.
                                statusListIOStatus.SetStatus(i, StatusList.StatusColor.Silver);
                            }
                            else
                            {
                                statusListIOStatus.SetStatus(i, StatusList.StatusColor.Green);
                            }
                        }
                    }

                    int outIOStatusWord = 0;

                    sclCommand = string.Format("RTOD~{0}", _driveAddressCode);
                    sclDataHeader = "#W";
                    string outRespond = CommunicationHelper.ExecuteSCLCommandWithData(_communication, sclCommand, sclDataHeader);
                    receivedData = outRespond;
                    if (outRespond.Length >= 8 && !outRespond.Contains("EC"))
                    {
                        // The output reply is parsed the same way as the input reply, but a set
                        // bit shows green here.
                        outIOStatusWord = Convert.ToInt32(outRespond, 2);
                        for (int n = statusListWarning.Count, i = 0; i < n; i++)
                        {
                            int j = Convert.ToInt32(Math.Pow(2, i));
                            if ((outIOStatusWord & j) == j)
                            {
                                statusListWarning.SetStatus(i, StatusList.StatusColor.Green);
                            }
                            else
                            {
                                statusListWarning.SetStatus(i, StatusList.StatusColor.Silver);
                            }
                        }
                    }
                }
                return;
            }
            catch
            {
                // Any exception from the status, alarm or I/O reads ends the tick silently. The
                // finally block still releases the link and restarts polling.
                return;
            }
            finally
            {
                // Runs on every exit path except the 500 ms timeout, which restarts the timer
                // itself. This releases the busy flag, clears leftover input and schedules the
                // next tick.
                _isMonitoring = false;
                _communication.DiscardInBuffer();
                timerStatus.Start();
            }
        }

        #endregion

        #region 控件事件处理

        /// <summary>
        /// 生成XML文件
        /// </summary>
        private void Menu_PC_FR_WriteFile_Click(object sender, EventArgs e)
        {
            try
            {


                //创建对话框
                SaveFileDialog dlg = new SaveFileDialog();

                dlg.FileName = "";
                dlg.Filter = "xml(*.xml)|*xml";
                dlg.FilterIndex = 1;

                // The suggested name is the last saved file name; the initial directory is set to
                // an empty string.
                dlg.FileName = _fileName;

                //初始化位置
                dlg.InitialDirectory = string.Empty;

                //取消
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string filename = dlg.FileName;
                // The extension is added only when missing. For example, "setup" becomes
                // "setup.xml", while "setup.XML" is kept because the comparison ignores case.
                if (!dlg.FileName.EndsWith(".xml", StringComparison.CurrentCultureIgnoreCase))
                {
                    filename += ".xml";
                }
                // Only the file name is kept, not its folder, and it becomes the suggested name
                // the next time the dialog opens.
                _fileName = Path.GetFileName(filename);

                BldData bdi = GetAllData();

                // When GetAllData returns null, error M203 is shown and no file is written.
                if (bdi == null)
                {
                    string title = Language.GetMessage("M029");
                    MessageBox.Show(Language.GetMessage("M203"), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                XmlDocument doc = BuildConfigurationXmlDocument(bdi);
                // Save writes to the chosen path, replacing any existing file.
                doc.Save(filename);
            }
            catch (Exception ex)
            {
                string title = Language.GetMessage("M029");
                MessageBox.Show(ex.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 生成配置的XML文档
        /// </summary>
        public XmlDocument BuildConfigurationXmlDocument(BldData savedDataInfo)
        {
            // The document starts from the DefaultBldXml resource. An Application element is
            // appended with program and device identity, then a Configuration element with the
            // settings.
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(Resources.DefaultBldXml);
            XmlElement root = xmlDocument.DocumentElement;

            XmlNode nodeApplication = xmlDocument.CreateElement("Application");

            XmlNode node = xmlDocument.CreateNode(XmlNodeType.Element, "ApplicationName", string.Empty);
            node.InnerText = Application.ProductName;
            nodeApplication.AppendChild(node);

            node = xmlDocument.CreateNode(XmlNodeType.Element, "ApplicationVersion", string.Empty);
            node.InnerText = Application.ProductVersion;
            nodeApplication.AppendChild(node);

            node = xmlDocument.CreateNode(XmlNodeType.Element, "DeviceVersion", string.Empty);
            node.InnerText = textBoxVersion.Text.Trim();
            nodeApplication.AppendChild(node);

            // The selected item must be a ComboBoxItem or null; any other item type makes this
            // cast throw. With nothing selected, SlaveID is written empty.
            ComboBoxItem item = (ComboBoxItem)comboBoxModel.SelectedItem;
            node = xmlDocument.CreateNode(XmlNodeType.Element, "SlaveID", string.Empty);
            if (item != null)
            {
                node.InnerText = item.Value.ToString();
            }
            else
            {
                node.InnerText = string.Empty;
            }
            nodeApplication.AppendChild(node);

            root.AppendChild(nodeApplication);


            XmlNode nodeConfiguration = xmlDocument.CreateElement("Configuration");
            // One child element is written per public property of the BldData instance, named
            // after the property and holding its ToString text. Every property value must be
            // non-null, since ToString is called on each one.
            foreach (PropertyInfo p in savedDataInfo.GetType().GetProperties())
            {
                XmlNode n = xmlDocument.CreateNode(XmlNodeType.Element, p.Name, string.Empty);
                object propertyValue = p.GetValue(savedDataInfo, null);
                n.InnerText = propertyValue.ToString();
                nodeConfiguration.AppendChild(n);
            }

            root.AppendChild(nodeConfiguration);
            return xmlDocument;
        }



        /// <summary>
        /// 参数序列加速响应
        /// </summary>
        private void profileMotionControl_AccelerationChanged(object o, EventArgs t)
        {
            _isParameterChanged = true;
            // Jog acceleration is first limited to the jog deceleration. The next check then uses
            // the possibly lowered jog acceleration. For example, jog accel 50, jog decel 30 and
            // acceleration 20 end as 30, 30 and 30.
            if (accelerationEditorJogAccel.Value > accelerationEditorJogDecel.Value)
            {
                accelerationEditorJogAccel.Value = accelerationEditorJogDecel.Value;
            }


            if (accelerationEditorAcceleration.Value < accelerationEditorJogAccel.Value)
                accelerationEditorAcceleration.Value = accelerationEditorJogAccel.Value;
        }


        /// <summary>
        /// 参数序列减速响应
        /// </summary>
        private void profileMotionControl_DecelerationChanged(object o, EventArgs t)
        {
            _isParameterChanged = true;
            // Only the second rule is applied here: acceleration is raised to at least the jog
            // acceleration.
            if (accelerationEditorAcceleration.Value < accelerationEditorJogAccel.Value)
                accelerationEditorAcceleration.Value = accelerationEditorJogAccel.Value;
        }

        /// <summary>
        /// 参数序列加加速响应
        /// </summary>
        private void profileMotionControl_JerkAccelerationChanged(object o, EventArgs t)
        {
            // Jerk edits only mark the parameters as changed and apply no limits.
            _isParameterChanged = true;
        }

        #endregion


        #region 响应菜单的事件

        /// <summary>
        /// 按参数组合号载入电机型号列表
        /// </summary>
        private void BindMotorList(int parameterSetIndex)
        {
            string strSql = string.Empty;
            string msg = string.Empty;
            DataTable dataTable = null;
            var bllparameter = new BLLMotorData();
            // The parameter set index is put into a quoted filter expression, which is passed to
            // BLLMotorData.GetMotorList. msg is passed by reference and is not read afterwards.
            strSql = string.Format("Parametersets_order_by='{0}'", parameterSetIndex);

            dataTable = bllparameter.GetMotorList(strSql, ref msg);

            // The previous index is saved before rebinding so the same position can be selected
            // again in the new list.
            int index = comboBoxMotor.SelectedIndex;
            //将所有的电机型号缀入
            ComboBoxHelper.BindComboBox(comboBoxMotor, dataTable, "name", "name");
            if (comboBoxMotor.Items.Count > 0)
            {
                // An index past the end of the new list resets to the first motor. For example,
                // index 5 with 3 motors selects 0. An index of −1 is written back unchanged. An
                // empty list leaves the selection untouched.
                if (index >= comboBoxMotor.Items.Count)
                {
                    comboBoxMotor.SelectedIndex = 0;
                    return;
                }
                else
                {
                    comboBoxMotor.SelectedIndex = index;
                }
            }
        }

        #endregion
    }
}
