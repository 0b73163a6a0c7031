/*
 * Fills the main form's option lists and defaults, reads the connected drive's version and type,
 * and parses incoming serial bytes. BindEnumToControl binds AppEnum types to the combo box, radio
 * lists, input and output settings and status lists, then picks defaults. Its choice for input X5
 * depends on AppSettings.FirmwareIsLaterThanH and _isDriveVersionObtained, which GetDriveVersion
 * sets after parsing a drive reply. GetDriveVersion also enables or disables the Modbus-dependent
 * control modes and ends by calling DriveVersionAndBaudRate. ReceiveData passes the communication
 * object's received bytes to ProcessReceivedData on the form's thread through Invoke.
 * ProcessReceivedData keeps the bytes in _receiveBuffer, consumes them in three-byte frames and
 * re-reads the firmware version when a frame starts with 255.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using ELLATRO.BLDConfigurator.Common;
using ELLATRO.BLDConfigurator.Model;
using ELLATRO.BLDConfigurator.BLL;
using ELLATRO.Communication;
using ELLATRO.ControlHelper;
using ELLATRO.Globalization;
using ELLATRO.Utility;
using ELLATRO.WinControl;

namespace ELLATRO.BLDConfigurator.AppMain
{
    /// <summary>
    /// MainForm
    /// </summary>
    public partial class MainForm : Form
    {
        #region 字段

        private int _nodeId;
        /// <summary>
        /// Three-digit drive type parsed from the version reply; GetDriveVersion resets it to 0
        /// when the exchange fails.
        /// </summary>
        private int _connectedDriveType;
        private int _retryCount;
        /// <summary>
        /// Taken from the letter after the drive type in the version reply: 'A' gives 1, 'B' gives
        /// 2, and so on.
        /// </summary>
        private int _moduleSize;
        private bool _isConnected;
        private ICommunication _communication;
        private bool _isUploading;
        private bool _isDownloading;
        /// <summary>
        /// Set by GetDriveVersion and read by BindEnumToControl. While false, input X5 is offered
        /// the newer option list.
        /// </summary>
        private bool _isDriveVersionObtained;
        private bool _isMonitoring;
        private bool _isParameterChanged;
        private bool _isClosing;
        /// <summary>
        /// Formatted into the version query sent by GetDriveVersion and ProcessReceivedData.
        /// </summary>
        private string _driveAddressCode;
        /// <summary>
        /// Holds bytes across calls to ProcessReceivedData, so a frame split between two receptions
        /// is completed by the next one.
        /// </summary>
        private List<byte> _receiveBuffer;
        private DateTime _lastReceiveTime;
        private bool _isReceiving;
        private Thread _workerThread;
        private bool _isRunning;
        private bool _isLoading;
        private bool _isSaved;
        private string _fileName;
        private string _filePath;
        private string _modelName;
        private string _titleText;
        private bool _isCommandProcessing;
        private bool _loaded;
        private bool _isImported;
        private bool _isFileLaterThanG;
        private bool _isFileLaterThanH;
        private bool m_isOpenNewFile;
        private int m_TarchOutCount;
        private int drvTypeNumber;
        private int RS485Adr;
        private bool needLoadFirstTime;
        private string m_SendData;
        private string UPLOADFILE_NAME;
        private string UploadedParas;
        private string m_strReceivedBuffer;
        private string ListMotorNoFound;
        private string sclCommand;
        private string sclDataHeader;
        private string receivedData;

        #endregion

        #region 控件

        private IContainer components;
        private Panel pnl_Top;
        private PictureBox pic_Logo;
        private Button btn_Connect;
        private PictureBox pic_Step1;
        private PictureBox pic_Step2;
        private Button btn_Drive;
        private Button btn_Motion;
        private Button btn_IO;
        private PictureBox pic_Step3;
        private PictureBox pic_Step4;
        private PictureBox pic_Step5;
        private PictureBox pic_Step6;
        private Label lbl_Step1;
        private Label lbl_Step2;
        private Label lbl_Step3;
        private TabControl tabControlMain;
        private TabPage tp_Drive;
        private TabPage tp_Motion;
        private GroupBox gpb_Drive;
        private GroupBox gpb_Velocity;
        private VelocityEditor vel_MaxVelocity;
        private GroupBox gpb_PoleCount;
        private MyNumericUpDown nud_PoleCount;
        private GroupBox gpb_Current;
        private Label lbl_RunCurrent;
        private Label lbl_RunCurrentUnit;
        private MyNumericUpDown nud_RunCurrent;
        private Label lbl_PeakCurrent;
        private Label lbl_PeakCurrentUnit;
        private MyNumericUpDown nud_PeakCurrent;
        private Label lbl_PeakCurrentTime;
        private MyNumericUpDown nud_PeakCurrentTime;
        private RadioButtonList radioButtonListDirection;
        private TextBox textBoxVersion;
        private ComboBox comboBoxModel;
        private Label lbl_DriveVersion;
        private Label lbl_DriveAddress;
        private RadioButtonList radioButtonListControlMode;
        private GroupBox gpb_Information;
        private Label lbl_Info1;
        private Label lbl_Info2;
        private Label lbl_Info3;
        private Label lbl_Info4;
        private Label lbl_Info5;
        private GroupBox gpb_Note;
        private Label lbl_Note1;
        private Label lbl_Note2;
        private Label lbl_Note3;
        private Label lbl_Note4;
        private Label lbl_Note5;
        private Button btn_Refresh;
        private ToolStrip toolStripMain;
        private ToolStripButton tsb_New;
        private ToolStripButton tsb_Open;
        private ToolStripButton tsb_Save;
        private ToolStripSeparator tss_Separator1;
        private ToolStripButton tsb_Upload;
        private ToolStripButton tsb_Download;
        private ToolStripSeparator tss_Separator2;
        private ToolStripSplitButton tssb_Language;
        private ToolStripMenuItem tsmi_English;
        private ToolStripMenuItem tsmi_Chinese;
        private ToolStripSeparator tss_Separator3;
        private ToolStripSeparator tss_Separator4;
        private GroupBox gpb_Acceleration;
        private ImageList img_Steps;
        private ImageList img_Buttons;
        private Label lbl_Accel;
        private Label lbl_Decel;
        private PrintDocument printDocument;
        private Label lbl_Speed1;
        private Label lbl_Speed2;
        private Label lbl_Speed3;
        private Label lbl_Speed4;
        private GroupBox groupBoxWarning;
        private Label lbl_Speed5;
        private Label lbl_Speed6;
        private Label lbl_Speed7;
        private Label lbl_Speed8;
        private Label lbl_SpeedUnit1;
        private Label lbl_SpeedUnit2;
        private Label lbl_SpeedUnit3;
        private VelocityEditor vel_Speed1;
        private VelocityEditor vel_Speed2;
        private VelocityEditor vel_Speed3;
        private VelocityEditor vel_Speed4;
        private VelocityEditor vel_Speed5;
        private VelocityEditor vel_Speed6;
        private VelocityEditor vel_Speed7;
        private Label lbl_SpeedUnit4;
        private VelocityEditor vel_Speed8;
        private GroupBox gpb_AccelDecel;
        private AccelerationEditor acc_Acceleration;
        private GroupBox gpb_AnalogInput;
        private Label lbl_AnalogMaxSpeed;
        private VelocityEditor vel_AnalogMaxSpeed;
        private Label lbl_AnalogOffset;
        private Label lbl_AnalogDeadband;
        private Label lbl_AnalogOffsetUnit;
        private MyNumericUpDown nud_AnalogOffset;
        private VelocityEditor vel_AnalogMinSpeed;
        private Label lbl_AnalogMinSpeed;
        private GroupBox gpb_Inputs;
        private Label lbl_X1;
        private Label lbl_X2;
        private Label lbl_X3;
        private Label lbl_X4;
        private Label lbl_X5;
        private Label lbl_X6;
        private RadioButtonList radioButtonListInputLogic;
        private Label lbl_X7;
        private Label lbl_X8;
        private Label lbl_O1;
        private Label lbl_O2;
        private Label lbl_InputFunction;
        private Label lbl_OutputFunction;
        private Label lbl_OutputPolarity;
        private Label lbl_InputNote;
        private InputSettings inputSettings4;
        private InputSettings inputSettings3;
        private InputSettings inputSettings2;
        private InputSettings inputSettings8;
        private InputSettings inputSettings7;
        private InputSettings inputSettings6;
        private InputSettings inputSettings5;
        private InputSettings inputSettings1;
        private OutputSettings outputSettings2;
        private OutputSettings outputSettings1;
        private Label lbl_FilterTime;
        private Label lbl_FilterTimeUnit;
        private Label lbl_Filter;
        private MyNumericUpDown nud_FilterTime;
        private System.Windows.Forms.Timer timerStatus;
        private VelocityEditor vel_JogSpeed;
        private Label lbl_JogSpeed;
        private Label lbl_JogUnit;
        private MyNumericUpDown nud_JogTime;
        private Label lbl_JogTime;
        private GroupBox gpb_Jog;
        private Button btn_Jog;
        private GroupBox gpb_Tuning;
        private Label lbl_Tuning1;
        private NumericTrackBar ntb_Tuning1;
        private Label lbl_Tuning2;
        private Label lbl_Tuning3;
        private Label lbl_Tuning4;
        private NumericTrackBar ntb_Tuning2;
        private NumericTrackBar ntb_Tuning3;
        private NumericTrackBar ntb_Tuning4;
        private Label lbl_Tuning5;
        private NumericTrackBar ntb_Tuning5;
        private Label lbl_Tuning6;
        private Label lbl_Tuning7;
        private NumericTrackBar ntb_Tuning6;
        private NumericTrackBar ntb_Tuning7;
        private VelocityEditor vel_TuningSpeed;
        private Label lbl_TuningSpeed;
        private AccelerationEditor acc_TuningAccel;
        private AccelerationEditor acc_TuningDecel;
        private MyNumericUpDown nud_Param1;
        private MyNumericUpDown nud_Param2;
        private MyNumericUpDown nud_Param3;
        private MyNumericUpDown nud_Param4;
        private MyNumericUpDown nud_Param5;
        private MyNumericUpDown nud_Param6;
        private MyNumericUpDown nud_Param7;
        private MyNumericUpDown nud_Param8;
        private MyNumericUpDown nud_Param9;
        private MyNumericUpDown nud_Param10;
        private MyNumericUpDown nud_Param11;
        private MyNumericUpDown nud_Param12;
        private GroupBox gpb_Description;
        private TextBox txt_Description;
        private GroupBox gpb_Port;
        private ComboBox cmb_Port;
        private RadioButton rdo_RS232;
        private RadioButton rdo_RS485;
        private GroupBox gpb_Script;
        private GroupBox gpb_ScriptEditor;
        private SCLScript sclScript;
        private GroupBox gpb_Monitor;
        private GroupBox gpb_OutStatus;
        private PictureBox pic_OutStatus;
        private StatusList statusListWarning;
        private Label lbl_OutStatus;
        private GroupBox gpb_InputStatus;
        private PictureBox pic_InputStatus;
        private Label lbl_InputStatus;
        private StatusList statusListIOStatus;
        private GroupBox gpb_DriveStatus;
        private GroupBox gpb_AlarmCode;
        private StatusList statusListDriveStatus;
        private SCLTerminal sclTerminal;
        private StatusList statusListAlarm;
        private CommunicationSettingsEx communicationSettings;
        private Label lbl_BaudRate;
        private ComboBox cmb_Model;
        private Label lbl_Model;
        private Label lbl_Gain1;
        private Label lbl_Gain2;
        private Label lbl_Gain3;
        private MyNumericUpDown nud_Gain1;
        private MyNumericUpDown nud_Gain2;
        private MyNumericUpDown nud_Gain3;
        private MyNumericUpDown nud_Gain4;
        private MyNumericUpDown nud_Gain5;
        private MyNumericUpDown nud_Gain6;
        private MyNumericUpDown nud_Gain7;
        private MyNumericUpDown nud_Gain8;
        private Label lbl_Gain4;
        private NumericTrackBar ntb_Gain;
        private GroupBox gpb_PositionFeedBack;
        private RadioButtonList radioButtonListMotorOption;
        private MyNumericUpDown nud_Position1;
        private MyNumericUpDown nud_Position2;
        private MyNumericUpDown nud_Position3;
        private Label lbl_Position1;
        private Label lbl_Position2;
        private Label lbl_Position3;
        private PictureBox pic_Wiring;
        private GroupBox gpb_BaudRate;
        private ComboBox comboBoxFrequency;
        private Label lbl_BaudRateTitle;
        private ToolStripButton tsb_Print;
        private ToolStripButton tsb_Compare;
        private ToolStripButton tsb_Help;
        private PictureBox pic_Product;
        public XpProgressBar pb_ProgressBar;

        #endregion

        #region 绑定枚举到控件

        /// <summary>
        /// 绑定枚举到控件
        /// </summary>
        public void BindEnumToControl()
        {
            //波特率
            ComboBoxHelper.BindComboBox(comboBoxFrequency, typeof(AppEnum.BaudRate));
            // Selects the first bound entry as the default baud rate.
            comboBoxFrequency.SelectedIndex = 0;

            //运行模式
            radioButtonListControlMode.DataSource = EnumDescription.Enum2Datatable(typeof(AppEnum.ControlMode));
            // DataBind runs right after each DataSource assignment, so the lists are filled before
            // the defaults below are selected.
            radioButtonListControlMode.DataBind();

            //波形速度
            radioButtonListDirection.DataSource = EnumDescription.Enum2Datatable(typeof(AppEnum.WaveSpeed));
            radioButtonListDirection.DataBind();

            //输出极性
            radioButtonListInputLogic.DataSource = EnumDescription.Enum2Datatable(typeof(AppEnum.OutputPolarity));
            radioButtonListInputLogic.DataBind();

            //位置电流环
            radioButtonListMotorOption.DataSource = EnumDescription.Enum2Datatable(typeof(AppEnum.CurrentControlLoop));
            // The defaults below select items by the enum's integer value written as text, so each
            // one depends on the list bound above it.
            radioButtonListMotorOption.DataBind();

            //运行模式
            radioButtonListControlMode.SelectedValue = ((int)AppEnum.ControlMode.SCLIOMode).ToString();

            //波形速度
            radioButtonListDirection.SelectedValue = ((int)AppEnum.WaveSpeed.Points4).ToString();

            //输出极性
            radioButtonListInputLogic.SelectedValue = ((int)AppEnum.OutputPolarity.Open).ToString();

            #region Input Settings

            // X1 to X4 each get their own enum type, so each input offers its own set of choices.
            inputSettings1.EnumInputOption = typeof(AppEnum.InputoptionX1);
            inputSettings2.EnumInputOption = typeof(AppEnum.InputoptionX2);
            inputSettings3.EnumInputOption = typeof(AppEnum.InputoptionX3);
            inputSettings4.EnumInputOption = typeof(AppEnum.InputoptionX4);
            
            //版本大于H的固件选项
            if (AppSettings.FirmwareIsLaterThanH || _isDriveVersionObtained == false)
            {
                // Also taken before any version has been read, because _isDriveVersionObtained is
                // then false. A form that has not connected yet therefore shows the newer X5 list.
                inputSettings5.EnumInputOption = typeof(AppEnum.InputoptionX5_ThanHFirmware);
                inputSettings5.InputOption = AppEnum.InputoptionX5_ThanHFirmware.StopMovingWhenOpen;
            }
            //版本小于等于H的固件选项
            else
            {
                // Reached only after a version was read and that firmware is not later than H.
                inputSettings5.EnumInputOption = typeof(AppEnum.InputoptionX5);
                inputSettings5.InputOption = AppEnum.InputoptionX5.StopMoving;
            }
            // X6 to X8 also get their own enum types, the same as X1 to X4.
            inputSettings6.EnumInputOption = typeof(AppEnum.InputoptionX6);
            inputSettings7.EnumInputOption = typeof(AppEnum.InputoptionX7);
            inputSettings8.EnumInputOption = typeof(AppEnum.InputoptionX8);

            // These defaults cover every input except X5, whose default was set in the branch
            // above because its enum type varies.
            inputSettings1.InputOption = AppEnum.InputoptionX1.Direction;
            inputSettings2.InputOption = AppEnum.InputoptionX2.StopMode;
            inputSettings3.InputOption = AppEnum.InputoptionX3.EnableOrDisable;
            inputSettings4.InputOption = AppEnum.InputoptionX4.SpeedSet;
            inputSettings6.InputOption = AppEnum.InputoptionX6.M0;
            inputSettings7.InputOption = AppEnum.InputoptionX7.M1;
            inputSettings8.InputOption = AppEnum.InputoptionX8.M2;

            #endregion

            #region Output Settings

            //输出和硬限位
            outputSettings1.EnumOutputOption = typeof(AppEnum.OutputOption);
            // Both outputs share one option enum.
            outputSettings2.EnumOutputOption = typeof(AppEnum.OutputOption);

            //Tach Out
            outputSettings1.EnumTachOutOption = typeof(AppEnum.TarchOutPulseForPoleCounts3);
            // Both tach-out selectors use the PoleCounts3 pulse enum.
            outputSettings2.EnumTachOutOption = typeof(AppEnum.TarchOutPulseForPoleCounts3);

            //默认选型
            outputSettings1.OutputOption = AppEnum.OutputOption.Fault;
            // Output 1 defaults to Fault and output 2 to TachOut.
            outputSettings2.OutputOption = AppEnum.OutputOption.TachOut;
            // The tach-out selector is shown only on output 2, the output whose default is
            // TachOut.
            outputSettings2.TachOutVisible = true;

            //默认选型
            outputSettings1.TachOutOption = AppEnum.TarchOutPulseForPoleCounts3.PulsesPR18;
            // Both outputs start at PulsesPR18, even though only output 2 shows the tach-out
            // selector.
            outputSettings2.TachOutOption = AppEnum.TarchOutPulseForPoleCounts3.PulsesPR18;

            //隐藏Brake Out选项
            outputSettings1.BrakeOutVisible = false;
            // The brake-out choice is hidden on both outputs.
            outputSettings2.BrakeOutVisible = false;

            #endregion

            #region State Monitor

            // Each status list draws its entries from the enum type assigned here.
            statusListDriveStatus.EnumStatusList = typeof(AppEnum.DriveStatus);
            statusListIOStatus.EnumStatusList = typeof(AppEnum.InputStatus);
            statusListWarning.EnumStatusList = typeof(AppEnum.OutStatus);

            #region  立即更新语言到控件

            // The current language is applied to the drive-status list only, and Refresh redraws
            // it right away.
            Language.SetLanguage(statusListDriveStatus);
            statusListDriveStatus.Refresh();

            #endregion

            // The alarm list gets its enum after the language update, so that update does not
            // cover it.
            statusListAlarm.EnumStatusList = typeof(AppEnum.AlarmCode);

            #endregion
        }

        #endregion

        #region 获取驱动器版本

        /// <summary>
        /// 获取驱动器版本
        /// </summary>
        private void GetDriveVersion()
        {
            // Exceptions from the exchange or the parsing go to the catch block. The finally block
            // then calls DriveVersionAndBaudRate with the resulting flag in every case.
            try
            {
                //刷新驱动器地址列表
                _communication.ExecuteSCLCommand(xHpfdpHCC2VQdvf4G5.s0XTeZeAJj7skq5ykn.hJxNA2byHu(1132));

                // Waits one second after the first command before the version query is sent.
                TimeHelper.Delay(1000, false);

                // The query is built by formatting a command string with _driveAddressCode.
                string cmd = string.Format(xHpfdpHCC2VQdvf4G5.s0XTeZeAJj7skq5ykn.hJxNA2byHu(1140), _driveAddressCode);

                // Sends the query and waits for a reply. A null reply would throw at the length
                // check below and end up in the catch block.
                string response = CommunicationHelper.ExecuteSCLCommandWithResponse(_communication, cmd);

                // A usable reply carries four version characters followed by a three-digit
                // drive type, so anything shorter is ignored and the previous version and drive type
                // are kept.
                if (response.Length >= 7)
                {
                    // Keeps the first four reply characters and inserts a separator string after
                    // the first one. For a reply of "1234105B", the version is "1" plus the
                    // separator plus "234", the type is 105 and 'B' gives a module size of 2. A
                    // type field that is not numeric makes Convert.ToInt32 throw, which leads to
                    // the catch block.
                    string version = response.Substring(0, 4).Insert(1, xHpfdpHCC2VQdvf4G5.s0XTeZeAJj7skq5ykn.hJxNA2byHu(1154));

                    //驱动器地址
                    _connectedDriveType = Convert.ToInt32(response.Substring(4, 3));

                    //驱动器版本
                    textBoxVersion.Text = version;
                    // The version is also stored in AppSettings, where other code can read it.
                    AppSettings.ConnectedDriveVersion = version;

                    //显示驱动器地址
                    ComboBoxHelper.ShowDefaultValue(comboBoxModel, _connectedDriveType.ToString());

                    //成功获取驱动器版本
                    _isDriveVersionObtained = true;

                    //解析模块表示
                    if (response.Length >= 8)
                    {
                        //解析大小
                        _moduleSize = response[7] - 'A' + 1;
                    }

                    //是否大于G固件版本
                    AppSettings.FirmwareIsLaterThanG = version.ToUpper().CompareTo(xHpfdpHCC2VQdvf4G5.s0XTeZeAJj7skq5ykn.hJxNA2byHu(1160)) > 0;

                    //是否大于H固件版本
                    AppSettings.FirmwareIsLaterThanH = version.ToUpper().CompareTo(xHpfdpHCC2VQdvf4G5.s0XTeZeAJj7skq5ykn.hJxNA2byHu(1174)) > 0;

                    //是否支持Modbus
                    AppSettings.FirmwareIsSupportModbus = version.ToUpper().CompareTo(xHpfdpHCC2VQdvf4G5.s0XTeZeAJj7skq5ykn.hJxNA2byHu(1188)) >= 0;

                    // The three flags come from string comparisons of the upper-cased version
                    // against fixed strings: "later than" needs a strictly greater result, and
                    // Modbus support accepts an equal one. Without Modbus support, items 1 and 3
                    // of the control-mode list are disabled.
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

                    //版本大于H的固件选项
                    if (AppSettings.FirmwareIsLaterThanH || _isDriveVersionObtained == false)
                    {
                        // _isDriveVersionObtained is already true on this path, so only
                        // FirmwareIsLaterThanH decides the branch. X5 gets the newer list and is
                        // enabled.
                        inputSettings5.EnumInputOption = typeof(AppEnum.InputoptionX5_ThanHFirmware);
                        inputSettings5.InputOption = AppEnum.InputoptionX5_ThanHFirmware.StopMovingWhenOpen;

                        inputSettings5.Enabled = true;
                    }
                    //版本小于等于H的固件选项
                    else
                    {
                        inputSettings5.EnumInputOption = typeof(AppEnum.InputoptionX5);
                        inputSettings5.InputOption = AppEnum.InputoptionX5.StopMoving;

                        // Older firmware gets the StopMoving default for X5 but leaves the input
                        // disabled.
                        inputSettings5.Enabled = false;
                    }
                }
            }
            catch
            {
                // Any failure, including a short or malformed reply that throws, resets the
                // version, drive type and selection, so stale values from an earlier drive are not
                // shown.
                textBoxVersion.Clear();
                // 0 marks that no drive type is known.
                _connectedDriveType = 0;

                // -1 clears the shown model.
                comboBoxModel.SelectedIndex = -1;

                //不成功获取驱动器版本
                _isDriveVersionObtained = false;
            }
            finally
            {
                // Runs after the catch block, so a failure passes false. A reply that is too short
                // throws nothing and passes the flag's earlier value unchanged.
                DriveVersionAndBaudRate(_isDriveVersionObtained);
            }
        }

        #endregion

        #region 返回上一级TabPage页

        /// <summary>
        /// 返回上一级TabPage页
        /// </summary>
        /// <param name="currentTabPageIndex"></param>
        private void GobackTabPage(int currentTabPageIndex)
        {
            // Index 1 shows the warning group and index 2 hides it. Any other index leaves it as
            // it was.
            if (currentTabPageIndex == 1)
            {
                this.groupBoxWarning.Visible = true;
            }
            else if (currentTabPageIndex == 2)
            {
                this.groupBoxWarning.Visible = false;
            }

        }

        #endregion

        #region RemoveInvalidHeadBytes(buf)

        /// <summary>
        /// RemoveInvalidHeadBytes(buf)
        /// </summary>
        /// <param name="buf"></param>
        private void RemoveInvalidHeadBytes(List<byte> buf)
        {
            // Discards leading bytes until the first byte is at least 200 and the second is at
            // most 127, or until fewer than three bytes remain. For [10, 255, 5, 7], only 10 is
            // dropped. For [210, 150, 3, 4], 210 is dropped because 150 exceeds 127, then 150 is
            // dropped because it is below 200, which leaves [3, 4]. Buffers under three bytes are
            // left as they are, so a partial frame waits for more data.
            while (buf.Count >= 3 && (buf[0] < 200 || buf[1] > 127))
            {
                buf.RemoveAt(0);
            }
        }

        #endregion

        #region ReceiveData(o)

        /// <summary>
        /// ReceiveData(o)
        /// </summary>
        /// <param name="o"></param>
        private void ReceiveData(object o)
        {
            List<byte> buf = _communication.ReceivedBuf;

            // A null or empty buffer causes no call.
            if (buf != null && buf.Count > 0)
            {
                try
                {
                    ReceivedDataHandler handler = new ReceivedDataHandler(ProcessReceivedData);

                    // Invoke runs ProcessReceivedData on the thread that owns the form and waits
                    // for it to finish. Any exception from it, or from Invoke itself, is swallowed
                    // here.
                    this.Invoke(handler, new object[] { buf });
                }
                catch
                { }
            }
        }

        #endregion

        #region ProcessReceivedData(buf)

        /// <summary>
        /// ProcessReceivedData(buf)
        /// </summary>
        /// <param name="buf"></param>
        private void ProcessReceivedData(List<byte> buf)
        {
            // Bytes left over from earlier calls stay in front of the new ones.
            _receiveBuffer.AddRange(buf);

            // Realigns the buffer first so that the loop starts on a frame head.
            RemoveInvalidHeadBytes(_receiveBuffer);

            // Each pass consumes one three-byte frame. The loop stops when fewer than three bytes
            // remain, and those bytes wait for the next call.
            while (_receiveBuffer.Count >= 3)
            {
                // Only frames that start with 255 cause any action. Other frames that pass the
                // head check are dropped without effect.
                if (_receiveBuffer[0] == 255)
                {
                    // Sends a command and then repeats the version query from GetDriveVersion.
                    // Unlike that method, only the AppSettings flags and the control-mode items
                    // are updated; textBoxVersion, the drive type, _isDriveVersionObtained and X5
                    // are left unchanged.
                    string cmd = xHpfdpHCC2VQdvf4G5.s0XTeZeAJj7skq5ykn.hJxNA2byHu(1202);

                    _communication.ExecuteSCLCommand(cmd);

                    string cmd2 = string.Format(xHpfdpHCC2VQdvf4G5.s0XTeZeAJj7skq5ykn.hJxNA2byHu(1140), _driveAddressCode);

                    // This call runs outside the try block below. An exception from it ends the
                    // loop with the frame still buffered and reaches the catch block in
                    // ReceiveData.
                    string response = CommunicationHelper.ExecuteSCLCommandWithResponse(_communication, cmd2);

                    // A reply shorter than seven characters changes nothing.
                    if (response.Length >= 7)
                    {
                        try
                        {
                            // Uses the same four-character version layout as GetDriveVersion.
                            string version = response.Substring(0, 4).Insert(1, xHpfdpHCC2VQdvf4G5.s0XTeZeAJj7skq5ykn.hJxNA2byHu(1154));

                            AppSettings.ConnectedDriveVersion = version;

                            //是否大于G固件版本
                            AppSettings.FirmwareIsLaterThanG = version.ToUpper().CompareTo(xHpfdpHCC2VQdvf4G5.s0XTeZeAJj7skq5ykn.hJxNA2byHu(1160)) > 0;

                            //是否大于H固件版本
                            AppSettings.FirmwareIsLaterThanH = version.ToUpper().CompareTo(xHpfdpHCC2VQdvf4G5.s0XTeZeAJj7skq5ykn.hJxNA2byHu(1174)) > 0;

                            //是否支持Modbus
                            AppSettings.FirmwareIsSupportModbus = version.ToUpper().CompareTo(xHpfdpHCC2VQdvf4G5.s0XTeZeAJj7skq5ykn.hJxNA2byHu(1188)) >= 0;

                            // Applies the same Modbus rule to items 1 and 3 of the control-mode
                            // list as GetDriveVersion.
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
                        catch
                        { }
                   }
                }

                // The three bytes are removed whether or not the version refresh succeeded, so a
                // failed query never stalls the loop on the same frame; the rest is aligned again.
                _receiveBuffer.RemoveRange(0, 3);
                // Realigns the buffer after the removal, so the next pass again starts on a valid
                // head.
                RemoveInvalidHeadBytes(_receiveBuffer);
            }
        }

        #endregion
    }
}
