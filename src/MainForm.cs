/*
 * Runs the configurator's main window. It shows a BldDataOld parameter block in the controls and
 * opens the serial-port link, handing received data to ProcessReceivedData on the UI thread
 * through Invoke. It also switches input roles when the control mode changes, limits currents by
 * drive model and runs SCL scripts on a worker thread. The script thread, the status timer and the
 * reset button share the link through the _isMonitoring, _isCommandProcessing and _isRunning
 * flags, and a sender waits while _isMonitoring is set.
 */
using ELLATRO.BLDConfigurator.AppMain.Properties;
using ELLATRO.BLDConfigurator.BLL;
using ELLATRO.BLDConfigurator.Common;
using static ELLATRO.BLDConfigurator.Common.AppEnum;
using ELLATRO.BLDConfigurator.Model;
using ELLATRO.Communication;
using ELLATRO.ControlHelper;
using ELLATRO.Globalization;
using ELLATRO.WinControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;

namespace ELLATRO.BLDConfigurator.AppMain
{
    public partial class MainForm : Form
    {
        #region ShowParameters

        /// <summary>
        /// 显示参数
        /// </summary>
        /// <param name="bldData"></param>
        private void ShowParameters(BldDataOld bldData)
        {
            // Writes an older-layout block into the same controls that showMainData fills, with
            // the same scales, but without OperationMode. Control mode 10 always shows as SCL
            // velocity and 11 to 14 as SCL IO mode. Null is ignored, and any exception stops the
            // filling and is shown to the user.
            try
            {
                if (bldData == null)
                {
                    return;
                }

                // Example: a stored 2400 shows as 10, and an acceleration of 600 shows as 100.
                velocityEditorJogSpeed.Value = (bldData.JogVelocity / 240.0);
                accelerationEditorJogAccel.Value = (bldData.JogAccel / 6.0);
                accelerationEditorJogDecel.Value = (bldData.JogDecel / 6.0);
                accelerationEditorAcceleration.Value = (bldData.MaxAccel / 6.0);

                velocityEditorSetting2.Value = (bldData.VelocityErrorRange / 240.0);

                numericSetting1.Value = bldData.AnalogFilterFrequency;
                // Dividing by 240.0 keeps the fraction: 300 / 240.0 gives 1.25. The integer
                // division used for WaveSpeed later drops it.
                velocityEditorVelocity.Value = bldData.AnalogVelocityScale / 240.0;

                trackBarGain1.Value = bldData.VelocityModeGain;
                trackBarGain2.Value = bldData.VelocityModeIntegGain;
                trackBarGain3.Value = bldData.CurrentGain;
                trackBarGain4.Value = bldData.CurrentIntegGain;
                trackBarGain5.Value = bldData.CurrentFliterFrequency;
                trackBarGain6.Value = bldData.CurrentClipingGain;
                trackBarGain7.Value = bldData.CurrentFilterGain;
                trackBarGain8.Value = bldData.VelocityFeedfwd;

                velocityEditorSpeed0.Value = bldData.VelocitySetting1 / 240.0;
                velocityEditorSpeed1.Value = bldData.VelocitySetting2 / 240.0;
                velocityEditorSpeed2.Value = bldData.VelocitySetting3 / 240.0;
                velocityEditorSpeed3.Value = bldData.VelocitySetting4 / 240.0;
                velocityEditorSpeed4.Value = bldData.VelocitySetting5 / 240.0;
                velocityEditorSpeed5.Value = bldData.VelocitySetting6 / 240.0;
                velocityEditorSpeed6.Value = bldData.VelocitySetting7 / 240.0;
                velocityEditorSpeed7.Value = bldData.VelocitySetting8 / 240.0;
                numericSetting3.Value = bldData.AnalogVelocityOffset;
                numericSetting4.Value = bldData.AnalogVelocityDeadband;

                ComboBoxHelper.ShowDefaultValue(comboBoxAddress, bldData.Group.ToString());
                int ctrlMode = bldData.ControlMode;
                // Unlike showMainData, this also sets input 5, always from the plain InputoptionX5
                // list: not used in velocity mode and StopMoving in IO mode. Any other mode value
                // leaves every input as it was.
                if (ctrlMode == 10)
                {
                    radioButtonListControlMode.SelectedValue = ((int)AppEnum.ControlMode.SCLVelocity).ToString();
                    inputSettings1.InputOption = Common.AppEnum.InputoptionX1.NotUsed;
                    inputSettings2.InputOption = Common.AppEnum.InputoptionX2.NotUsed;
                    inputSettings3.InputOption = Common.AppEnum.InputoptionX3.EnableOrDisable;
                    inputSettings4.InputOption = Common.AppEnum.InputoptionX4.NotUsed;
                    inputSettings5.EnumInputOption = typeof(AppEnum.InputoptionX5);
                    inputSettings5.InputOption = Common.AppEnum.InputoptionX5.NotUsed;
                    inputSettings6.InputOption = Common.AppEnum.InputoptionX6.NotUsed;
                    inputSettings7.InputOption = Common.AppEnum.InputoptionX7.NotUsed;
                    inputSettings8.InputOption = Common.AppEnum.InputoptionX8.NotUsed;
                }
                else if (ctrlMode >= 11 && ctrlMode <= 14)
                {
                    radioButtonListControlMode.SelectedValue = ((int)AppEnum.ControlMode.SCLIOMode).ToString();
                    inputSettings1.InputOption = Common.AppEnum.InputoptionX1.Direction;
                    inputSettings2.InputOption = Common.AppEnum.InputoptionX2.StopMode;
                    inputSettings3.InputOption = Common.AppEnum.InputoptionX3.EnableOrDisable;
                    inputSettings4.InputOption = Common.AppEnum.InputoptionX4.SpeedSet;
                    inputSettings5.EnumInputOption = typeof(AppEnum.InputoptionX5);
                    inputSettings5.InputOption = Common.AppEnum.InputoptionX5.StopMoving;
                    inputSettings6.InputOption = Common.AppEnum.InputoptionX6.M0;
                    inputSettings7.InputOption = Common.AppEnum.InputoptionX7.M1;
                    inputSettings8.InputOption = Common.AppEnum.InputoptionX8.M2;
                }
                inputSettings1.Enabled = false;
                inputSettings2.Enabled = false;
                inputSettings3.Enabled = false;
                inputSettings4.Enabled = false;
                // Input 5 stays editable only with firmware later than H; the other inputs are
                // fixed by the mode.
                inputSettings5.Enabled = AppSettings.FirmwareIsLaterThanH;
                inputSettings6.Enabled = false;
                inputSettings7.Enabled = false;
                inputSettings8.Enabled = false;

                uint protocol = bldData.Protocol;
                // Protocol 0 or above 5 selects the first frequency entry; 1 to 5 select the entry
                // at protocol minus one.
                if (protocol == 0 || protocol > 5)
                {
                    comboBoxFrequency.SelectedIndex = 0;
                }
                else
                {
                    comboBoxFrequency.SelectedIndex = (int)(protocol - 1);
                }


                int outputPolarity = bldData.OutputPolarity;

                // Integer division before the comparison with Points4, so a remainder is dropped:
                // 1000 gives 4.
                int speed = bldData.WaveSpeed / 240;
                int motorFlag = bldData.MotorFlag;
                int currentSetFlag = bldData.CurrentSetFlag;

                // Pole count is shown here and is also passed from the data to ShowTachoutOption
                // below.
                numericPoles.Value = bldData.PoleCount;

                // Only 0 selects the 10-bit current loop.
                if (currentSetFlag == 0)
                {
                    radioButtonListMotorOption.SelectedValue = ((int)AppEnum.CurrentControlLoop.Bit10).ToString();
                }
                else
                {
                    radioButtonListMotorOption.SelectedValue = ((int)AppEnum.CurrentControlLoop.Bit12).ToString();
                }
                outputSettings1.OutputOption = (Common.AppEnum.OutputOption)bldData.OutputOption1;
                outputSettings2.OutputOption = (Common.AppEnum.OutputOption)bldData.OutputOption2;
                if (bldData.OutputOption1 == (int)AppEnum.OutputOption.TachOut)
                {
                    // Only outputs set to TachOut get a tach-out option; for any other option the
                    // control keeps whatever tach-out option it already had.
                    ShowTachoutOption(outputSettings1, bldData.TarchOutCount, bldData.PoleCount);
                }
                if (bldData.OutputOption2 == (int)AppEnum.OutputOption.TachOut)
                {
                    ShowTachoutOption(outputSettings2, bldData.TarchOutCount, bldData.PoleCount);
                }
                if (outputPolarity == 0)
                {
                    radioButtonListInputLogic.SelectedValue = ((int)AppEnum.OutputPolarity.Closed).ToString();
                }
                else
                {
                    radioButtonListInputLogic.SelectedValue = ((int)AppEnum.OutputPolarity.Open).ToString();
                }
                // Flags other than 1 and 0 leave the motor choice unchanged.
                if (motorFlag == 1)
                {
                    radioButtonStandardMotor.Checked = true;
                    ComboBoxHelper.ShowDefaultText(comboBoxMotor, bldData.MotorName.Trim());
                }
                else if (motorFlag == 0)
                {
                    radioButtonCustomMotor.Checked = true;
                    textBoxCustomMotor.Text = bldData.MotorName;
                }
                if (speed == (int)AppEnum.WaveSpeed.Points4)
                {
                    radioButtonListDirection.SelectedValue = ((int)AppEnum.WaveSpeed.Points4).ToString();
                }
                else
                {
                    radioButtonListDirection.SelectedValue = ((int)AppEnum.WaveSpeed.Points200).ToString();
                }

                // Currents are divided by 100 and speeds by 240, as in showMainData.
                numericPeakCurrent.Value = bldData.MotorMaxCurrent / 100.0;
                numericRatedCurrent.Value = bldData.MotorRatedCurrent / 100.0;
                velocityEditorMaxSpeed.Value = bldData.MotorMaxSpeed / 240.0;
                velocityEditorRatedSpeed.Value = bldData.MotorRatedSpeed / 240.0;
                numericAngle.Value = bldData.WindWiring;
                numericResult1.Value = bldData.HallSector1;
                numericResult2.Value = bldData.HallSector2;
                numericResult3.Value = bldData.HallSector3;
                numericResult4.Value = bldData.HallSector4;
                numericResult5.Value = bldData.HallSector5;
                numericResult6.Value = bldData.HallSector6;
                numericA1.Value = bldData.HallAngleCW1;
                numericA2.Value = bldData.HallAngleCW2;
                numericA3.Value = bldData.HallAngleCW3;
                numericA4.Value = bldData.HallAngleCW4;
                numericA5.Value = bldData.HallAngleCW5;
                numericA6.Value = bldData.HallAngleCW6;
                numericB1.Value = bldData.HallAngleCCW1;
                numericB2.Value = bldData.HallAngleCCW2;
                numericB3.Value = bldData.HallAngleCCW3;
                numericB4.Value = bldData.HallAngleCCW4;
                numericB5.Value = bldData.HallAngleCCW5;
                numericB6.Value = bldData.HallAngleCCW6;
                numericMotorParam1.Value = bldData.MotorWeakenCurrent;
                numericMotorParam2.Value = bldData.MotorWeakenGain;
                numericMotorParam3.Value = bldData.MotorWeakenIntegGain;
                numericContinuousCurrent.Value = bldData.MaxCurrent / 100.0;
                numericPeakCurrentLimit.Value = bldData.PeakCurrent / 100.0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("ShowParameters\n" + ex.Message + ex.StackTrace);
            }
        }

        private void ShowTachoutOption(OutputSettings outputSettings, int tachOutCount, int poleCount)
        {
            // Casts the stored pulse count to the enum for the motor's pole count, 1 to 7, so the
            // output control shows the choices for that pole count. Any other pole count,
            // including 0, leaves TachOutOption unchanged. The cast accepts any integer, even one
            // with no named member.
            switch (poleCount)
            {
                case 1:
                    outputSettings.TachOutOption = (AppEnum.TarchOutPulseForPoleCounts1)tachOutCount;
                    break;
                case 2:
                    outputSettings.TachOutOption = (AppEnum.TarchOutPulseForPoleCounts2)tachOutCount;
                    break;
                case 3:
                    outputSettings.TachOutOption = (AppEnum.TarchOutPulseForPoleCounts3)tachOutCount;
                    break;
                case 4:
                    outputSettings.TachOutOption = (AppEnum.TarchOutPulseForPoleCounts4)tachOutCount;
                    break;
                case 5:
                    outputSettings.TachOutOption = (AppEnum.TarchOutPulseForPoleCounts5)tachOutCount;
                    break;
                case 6:
                    outputSettings.TachOutOption = (AppEnum.TarchOutPulseForPoleCounts6)tachOutCount;
                    break;
                case 7:
                    outputSettings.TachOutOption = (AppEnum.TarchOutPulseForPoleCounts7)tachOutCount;
                    break;
            }
        }
        #endregion



        /// <summary>
        /// 主窗体
        /// </summary>
        public MainForm()
        {
            // These fields are set before InitializeComponent, so they already hold their values
            // if a designer-set property raises an event during it. drvTypeNumber -1 marks that no
            // drive model is chosen yet; cbbDriveModel_SelectedIndexChanged replaces it.
            RS485Adr = 0x12;
            drvTypeNumber = -1;
            needLoadFirstTime = true;
            // The link is always created as a serial port here, and its receive event is hooked in
            // MainForm_Load.
            _communication = CommunicationFactory.GetInstance().CreateCommunication(CommunicationFactory.CommunicationType.SerialPort);
            m_SendData = string.Empty;
            _receiveBuffer = new List<byte>();
            // A relative path, resolved against the process's current directory.
            UPLOADFILE_NAME = ".\\UploadedParameters.SCLprm";

            UploadedParas = string.Empty;
            m_strReceivedBuffer = string.Empty;
            ListMotorNoFound = string.Empty;
            InitializeComponent();
        }

        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Picks the logo and the title's product name from AppSettings.CurrentCompanyFlag. It
            // then binds the model and address lists, hooks the receive handler, applies the saved
            // language and enables the parameter controls only when connected. The status timer is
            // stopped while the lists and handler are set up and is started again afterwards.
            string ProductName = string.Empty;
            if (AppSettings.CurrentCompanyFlag == CompanyFlag.ELLATRO)
            {
                pictureBoxLogo.Image = Resources.ELLATRO_new_logo;
                ProductName = Application.ProductName;
            }
            else if (AppSettings.CurrentCompanyFlag == CompanyFlag.Bradetia)
            {
                pictureBoxLogo.Image = Resources.Bradetia_Logo;
                ProductName = "BRADETIA BLDC";
            }
            else
            {
                pictureBoxLogo.Image = Resources.AMP_Logo;
                ProductName = "ISMA Weichu";
            }

            //文件头
            this.Text = string.Format("{0} Configurator V{1}", ProductName, Application.ProductVersion);
            ComboBoxHelper.BindComboBox(comboBoxModel, typeof(DriveModel));
            communicationSettings.EnumRS485Address = typeof(RS485Address);
            // The address is set to 48 here and then to empty after the communication type is
            // chosen; the empty value is the one left in place.
            communicationSettings.RS485Address = "48";
            ComboBoxHelper.BindComboBox(comboBoxAddress, typeof(RS485Group));
            timerStatus.Stop();

            communicationSettings.EthernetOptionVisible = false;
            communicationSettings.CommunicationType = CommunicationSettingsEx.EnumCommunicationTypeEx.RS232;
            communicationSettings.RS485Address = "";
            // From here on every receive on the link runs rs232_OnReceiveData.
            _communication.OnReceiveData += new ReceiveDataEventHandler(rs232_OnReceiveData);
            BindEnumToControl();
            timerStatus.Start();

            //是否已联机
            if (!_isConnected)
            {
                // With no link yet, this call runs before the language and control states are
                // applied.
                OpenNeedMoreHardwareForm();
            }

            // Menu item 1 is checked for English and item 2 for any other language.
            if (AppSettings.CurrentLanguage == Language.English)
            {
                toolStripMenuItemLanguage1.Checked = true;
                toolStripMenuItemLanguage2.Checked = false;
            }
            else
            {
                toolStripMenuItemLanguage1.Checked = false;
                toolStripMenuItemLanguage2.Checked = true;
            }

            Language.SetCurrentLanguage(AppSettings.CurrentLanguage);
            Language.SetLanguage(this);

            // Parameter tabs and transfer buttons stay disabled until a connection exists.
            SetControlsIsEnabled(_isConnected);
        }

        /// <summary>
        /// Runs on the serial port's receive thread. The buffer is copied first so the UI thread
        /// gets its own list, and Invoke blocks until ProcessReceivedData has run, so _isReceiving
        /// stays true for the whole hand-off.
        /// </summary>
        private void rs232_OnReceiveData(object Sender)
        {
            _isReceiving = true;

            List<byte> receivedBuf = new List<byte>(_communication.ReceivedBuf.ToArray());
            // An empty receive never reaches the UI thread.
            if (receivedBuf.Count > 0)
            {
                ReceivedDataHandler updateReceivedBuf = new ReceivedDataHandler(ProcessReceivedData);
                this.Invoke(updateReceivedBuf, new object[] { receivedBuf });
            }

            _isReceiving = false;
        }

        #region GetParametersTreeView

        private void ShowDisconnectedView()
        {
            // Shows the offline state: the drive status image turns red and every light in the
            // four status lists turns silver.
            pictureBoxDriveStatus.Image = Resources.Red;


            for (int i = 0; i < statusListDriveStatus.Count; i++)
            {
                statusListDriveStatus.SetStatus(i, StatusList.StatusColor.Silver);
            }
            for (int i = 0; i < statusListAlarm.Count; i++)
            {
                statusListAlarm.SetStatus(i, StatusList.StatusColor.Silver);
            }
            for (int i = 0; i < statusListIOStatus.Count; i++)
            {
                statusListIOStatus.SetStatus(i, StatusList.StatusColor.Silver);
            }
            for (int i = 0; i < statusListWarning.Count; i++)
            {
                statusListWarning.SetStatus(i, StatusList.StatusColor.Silver);
            }
        }

        private void SetControlsIsEnabled(bool isEnabled)
        {
            //若断开连接，清除通信地址
            if (!isEnabled)
            {
                // Disconnecting clears the address text, so the old address no longer shows.
                comboBoxAddress.Text = "";
            }

            // One flag drives the tabs and the reset, upload, download, save and open buttons
            // together.
            tabControlMain.Enabled = isEnabled;
            toolStripButtonRestore.Enabled = isEnabled;
            buttonAlarmReset.Enabled = isEnabled;
            buttonUpload.Enabled = isEnabled;
            buttonDownload.Enabled = isEnabled;
            toolStripButtonSave.Enabled = isEnabled;
            toolStripButtonOpen.Enabled = isEnabled;
        }
        #endregion

        /// <summary>
        /// 断开窗口时，提示关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Closing(object sender, FormClosingEventArgs e)
        {
            // Asks for confirmation before closing, and answering No sets Cancel so the form stays
            // open. The product name is appended to the translated question, followed by a space
            // and a question mark.
            string ProductName = string.Empty;
            if (AppSettings.CurrentCompanyFlag == CompanyFlag.ELLATRO)
            {
                ProductName = Application.ProductName;
            }
            else if (AppSettings.CurrentCompanyFlag == CompanyFlag.Bradetia)
            {
                ProductName = Application.ProductName;
            }
            else
            {
                ProductName = "ISMA Weichu";
            }

            string msg = Language.GetMessage("Do you want to close the application?");
            string sCaption = Language.GetMessage("Close");

            if (MessageBox.Show(msg + ProductName + " ?", sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        //驱动器类型、模式选择
        #region CtrlMode_Selected
        private void radioButtonListControlMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Input roles change only while a drive model is selected; with none selected the
            // handler does nothing.
            if (comboBoxModel.SelectedItem != null)
            {
                // Once set here, _isParameterChanged stays set; this handler never clears it.
                _isParameterChanged = true;
                ControlMode ctrlMode = (ControlMode)Convert.ToInt32(radioButtonListControlMode.SelectedValue);
                if (ctrlMode == ControlMode.SCLIOMode || ctrlMode == ControlMode.ModbusIOMode)
                {
                    inputSettings1.InputOption = Common.AppEnum.InputoptionX1.Direction;
                    inputSettings2.InputOption = Common.AppEnum.InputoptionX2.StopMode;
                    inputSettings3.InputOption = Common.AppEnum.InputoptionX3.EnableOrDisable;
                    inputSettings4.InputOption = Common.AppEnum.InputoptionX4.SpeedSet;

                    // Input 5 gets the later-firmware list when firmware is later than H or no
                    // drive is connected, with stop when open as the default. Otherwise it gets
                    // the plain list fixed on StopMoving. The list type is reassigned only when it
                    // differs from the current one.
                    if (AppSettings.FirmwareIsLaterThanH || !_isConnected)
                    {
                        if (this.inputSettings5.EnumInputOption != typeof(AppEnum.InputoptionX5_ThanHFirmware))
                        {
                            this.inputSettings5.EnumInputOption = typeof(AppEnum.InputoptionX5_ThanHFirmware);
                        }
                        this.inputSettings5.InputOption = AppEnum.InputoptionX5_ThanHFirmware.StopMovingWhenOpen;
                    }
                    else
                    {
                        if (this.inputSettings5.EnumInputOption != typeof(AppEnum.InputoptionX5))
                        {
                            this.inputSettings5.EnumInputOption = typeof(AppEnum.InputoptionX5);
                        }
                        this.inputSettings5.InputOption = AppEnum.InputoptionX5.StopMoving;
                    }

                    inputSettings6.InputOption = Common.AppEnum.InputoptionX6.M0;
                    inputSettings7.InputOption = Common.AppEnum.InputoptionX7.M1;
                    inputSettings8.InputOption = Common.AppEnum.InputoptionX8.M2;
                }
                else if (ctrlMode == ControlMode.SCLVelocity || ctrlMode == ControlMode.ModbusVelocity)
                {
                    // Velocity modes leave input 5 as it was.
                    inputSettings1.InputOption = Common.AppEnum.InputoptionX1.NotUsed;
                    inputSettings2.InputOption = Common.AppEnum.InputoptionX2.NotUsed;
                    inputSettings3.InputOption = Common.AppEnum.InputoptionX3.EnableOrDisable;
                    inputSettings4.InputOption = Common.AppEnum.InputoptionX4.NotUsed;
                    inputSettings6.InputOption = Common.AppEnum.InputoptionX6.NotUsed;
                    inputSettings7.InputOption = Common.AppEnum.InputoptionX7.NotUsed;
                    inputSettings8.InputOption = Common.AppEnum.InputoptionX8.NotUsed;
                }
            }
        }
        #endregion

        private void cbbDriveModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen model number and sets current maximums for two models: 10 and 20
            // for one, 5 and 10 for the other. Other models keep whatever maximums were set
            // before. setDriveParems is then called with the model number.
            ComboBoxItem cbi = (ComboBoxItem)comboBoxModel.SelectedItem;
            if (cbi != null)
            {
                drvTypeNumber = Convert.ToInt32(cbi.Value);

                if (drvTypeNumber == (int)DriveModel.BLDC_023ZC)
                {
                    numericContinuousCurrent.Maximum = 10;
                    numericPeakCurrentLimit.Maximum = 20;
                }
                else if (drvTypeNumber == (int)DriveModel.BLD4_340ZC)
                {
                    numericContinuousCurrent.Maximum = 5;
                    numericPeakCurrentLimit.Maximum = 10;
                }

                setDriveParems(drvTypeNumber);
            }
        }
        #region DisplayMsg
        private void SetHistory(string str)
        {
            sclTerminal.AppendHistory(str);
        }

        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="str"></param>
        private void DisplayMsg(string str)
        {
            // Called from the script thread. Invoke runs SetHistory on the UI thread and waits for
            // it, so messages appear in the order they were sent.
            UpdateHistoryEventHandler updateHistory = new UpdateHistoryEventHandler(SetHistory);
            this.Invoke(updateHistory, new object[] { str });
        }

        #endregion

        #region Do script threads

        /// <summary>
        /// 处理脚本
        /// </summary>
        private void Do_Script()
        {
            // Runs on the worker thread. Each pass walks ScriptLines and skips empty lines, and
            // the loop repeats while EndlessLoop is set, checked after each full pass. When the
            // loop ends, StopScriptCloseThread resets the controls on the UI thread.
            do
            {
                for (int nIndex = 0; nIndex < sclScript.ScriptLines.Length; ++nIndex)
                {

                    string Line = sclScript.ScriptLines[nIndex];
                    if (Line.Length > 0)
                    {
                        // A line starting with % is a pause: %500 sleeps 500 milliseconds. Text
                        // that does not parse leaves Value at 0, so the pause is skipped.
                        if (Line[0] == '%')
                        {
                            //Delay command
                            string szValue = new string(Line.ToCharArray(), 1, Line.Length - 1);
                            int Value = 0;
                            int.TryParse(szValue, out Value);
                            Thread.Sleep(Value);
                        }
                        else
                        {
                            // Each command is echoed with >> in front and ] after it before it is
                            // sent.
                            DisplayMsg(">>" + Line + "]");

                            // Waits for the timer handler to finish before sending, so timer
                            // traffic and script commands never overlap on the serial link.
                            // _isCommandProcessing is then raised so the timer can hold off while this
                            // command is in flight.
                            while (_isMonitoring)
                            {
                                Thread.Sleep(0);
                            }
                            _isCommandProcessing = true;
                            // Sends the line, passing 50 to the helper, and waits for the reply
                            // text, which is then shown in the history.
                            string recvData = CommunicationHelper.ExecuteSCLCommandWithResponse(_communication, Line, 50);
                            _isCommandProcessing = false;
                            DisplayMsg(recvData + Environment.NewLine);
                        }


                    }
                    // Yields the thread between lines.
                    Thread.Sleep(0);
                    Application.DoEvents(); //处理在队列中的所有Windows消息
                }
            }
            while (sclScript.EndlessLoop);

            StopScript SetControlsAfterScriptEnded = new StopScript(StopScriptCloseThread);
            this.Invoke(SetControlsAfterScriptEnded);
        }


        private void StopScriptCloseThread()
        {
            // Stops the worker if it is still alive, then restores the script controls and clears
            // _isRunning and _isCommandProcessing. _isCommandProcessing is cleared here because
            // the worker may have stopped between raising and lowering it. The stop button and the
            // end of Do_Script both call this method.
            if (_workerThread != null)
            {
                if (_workerThread.IsAlive)
                {
                    _workerThread.Abort();
                }
            }
            sclScript.LoadScriptEnabled = true;
            sclScript.SaveScriptEnabled = true;
            sclScript.ScriptEnabled = true;
            sclScript.ClearScriptEnabled = true;
            sclScript.IsRunning = false;
            Language.SetLanguage(sclScript);
            _isRunning = false;
            _isCommandProcessing = false;
            SetControlsIsEnabled(true);
        }

        #endregion


        /// <summary>
        /// 运行脚本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRunScript_Click(object sender, EventArgs e)
        {
            // Needs an open link and a non-empty script. The same button starts and stops: a click
            // while running stops the script.
            if (_communication == null || !_communication.IsOpen || sclScript.Script.Length == 0)
                return;

            if (_isRunning)
            {
                StopScriptCloseThread();
                return;
            }

            else
            {
                // Transfer and file buttons are disabled while the script uses the link, and
                // StopScriptCloseThread enables them again.
                buttonUpload.Enabled = false;
                buttonDownload.Enabled = false;
                toolStripButtonOpen.Enabled = false;
                toolStripButtonSave.Enabled = false;

                // _isRunning is set on the UI thread before the thread starts, so a quick second
                // click already sees it.
                _isRunning = true;
                sclScript.LoadScriptEnabled = false;
                sclScript.SaveScriptEnabled = false;
                sclScript.ScriptEnabled = false;
                sclScript.ClearScriptEnabled = false;
                sclScript.IsRunning = true;
                Language.SetLanguage(sclScript);

                _workerThread = new Thread(Do_Script);
                _workerThread.Start();
            }
            return;
        }

        #region About

        /// <summary>
        /// 关于
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemAbout_Click(object sender, EventArgs e)
        {
            Form aboutForm;
            // One company flag gets its own about form; every other flag shares the other one. The
            // form is shown modally, centred on this window.
            if (AppSettings.CurrentCompanyFlag == CompanyFlag.AMP)
            {
                aboutForm = new AboutFormAMP();
            }
            else
            {
                aboutForm = new AboutFormELLATRO();
            }
            aboutForm.StartPosition = FormStartPosition.CenterParent;
            aboutForm.ShowDialog(this);
        }
        #endregion

        #region Reset


        /// <summary>
        /// 复位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(Language.GetMessage("Are you sure to reset BLD parameters? Press OK to continue."), "BLD CONFIGURATOR", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // The button and the status timer are stopped so no new poll starts. The loop
                    // then pumps messages until a running status handler clears _isMonitoring.
                    buttonAlarmReset.Enabled = false;
                    timerStatus.Stop();
                    while (_isMonitoring)
                    {
                        System.Threading.Thread.Sleep(0);
                        Application.DoEvents();
                    }
                    // Sends the two SCL commands, with a 200 millisecond pause after each.
                    _communication.ExecuteSCLCommand("ALMRES");
                    System.Threading.Thread.Sleep(200);
                    _communication.ExecuteSCLCommand("ST");
                    System.Threading.Thread.Sleep(200);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs even when the user cancels or a command throws, so the shown parameters are
                // re-read and the timer is restarted in every case. An exception from the
                // commands themselves is shown first.
                btn_Read_Parameter_Click(sender, e);
                buttonAlarmReset.Enabled = true;
                timerStatus.Start();
            }

        }
        #endregion

    }
}
