using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using ELLATRO.BLDConfigurator.Common;
using ELLATRO.Communication;
using ELLATRO.ControlHelper;
using ELLATRO.Globalization;
using ELLATRO.Utility;
using ELLATRO.WinControl;

namespace ELLATRO.BLDConfigurator.AppMain
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Builds the form's control tree; layout stays suspended until the end so child sizes and
        /// anchors settle once, and numeric controls finish BeginInit/EndInit before their ranges
        /// apply.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            panelHeader = new Panel();
            comboBoxAddress = new ComboBox();
            labelAddress = new Label();
            communicationSettings = new CommunicationSettingsEx();
            pb_ProgressBar = new XpProgressBar();
            textBoxVersion = new TextBox();
            pictureBoxDriveStatus = new PictureBox();
            buttonDownload = new Button();
            comboBoxModel = new ComboBox();
            pictureBoxSeparator6 = new PictureBox();
            buttonEnable = new Button();
            pictureBoxSeparator4 = new PictureBox();
            pictureBoxSeparator5 = new PictureBox();
            labelVersion = new Label();
            buttonUpload = new Button();
            buttonDisable = new Button();
            labelModel = new Label();
            buttonAlarmReset = new Button();
            pictureBoxSeparator3 = new PictureBox();
            pictureBoxSeparator2 = new PictureBox();
            pictureBoxLogo = new PictureBox();
            pictureBoxSeparator1 = new PictureBox();
            labelUploadDownload = new Label();
            labelDriveStatus = new Label();
            labelDrive = new Label();
            tabControlMain = new TabControl();
            tabPageControl = new TabPage();
            groupBoxScript = new GroupBox();
            sclScript = new SCLScript();
            groupBoxTerminal = new GroupBox();
            sclTerminal = new SCLTerminal();
            groupBoxWarning = new GroupBox();
            pictureBoxWarning = new PictureBox();
            statusListWarning = new StatusList();
            labelWarning = new Label();
            groupBoxAlarm = new GroupBox();
            pictureBoxAlarm = new PictureBox();
            labelAlarm = new Label();
            statusListAlarm = new StatusList();
            groupBoxDriveStatus = new GroupBox();
            statusListDriveStatus = new StatusList();
            groupBoxIOStatus = new GroupBox();
            statusListIOStatus = new StatusList();
            groupBoxMotor = new GroupBox();
            groupBoxMotorOption = new GroupBox();
            radioButtonListMotorOption = new RadioButtonList();
            textBoxCustomMotor = new TextBox();
            groupBoxMotorParameters = new GroupBox();
            numericMotorParam3 = new MyNumericUpDown();
            numericMotorParam2 = new MyNumericUpDown();
            numericMotorParam1 = new MyNumericUpDown();
            numericPoles = new MyNumericUpDown();
            labelMotorParam3 = new Label();
            labelMotorParam2 = new Label();
            labelMotorParam1 = new Label();
            labelPoles = new Label();
            labelRatedCurrentUnit = new Label();
            labelPeakCurrentUnit = new Label();
            numericRatedCurrent = new MyNumericUpDown();
            labelRatedSpeed = new Label();
            labelPeakCurrent = new Label();
            numericPeakCurrent = new MyNumericUpDown();
            labelMaxSpeed = new Label();
            velocityEditorMaxSpeed = new VelocityEditor();
            labelRatedCurrent = new Label();
            velocityEditorRatedSpeed = new VelocityEditor();
            labelAngle = new Label();
            comboBoxMotor = new ComboBox();
            numericAngle = new MyNumericUpDown();
            radioButtonCustomMotor = new RadioButton();
            radioButtonStandardMotor = new RadioButton();
            groupBoxLearning = new GroupBox();
            buttonStartLearning = new Button();
            groupBoxLearningResult = new GroupBox();
            labelResult6 = new Label();
            labelResult5 = new Label();
            labelResult4 = new Label();
            labelResult3 = new Label();
            labelResult1 = new Label();
            labelResult2 = new Label();
            numericResult6 = new MyNumericUpDown();
            numericResult1 = new MyNumericUpDown();
            numericResult3 = new MyNumericUpDown();
            numericResult5 = new MyNumericUpDown();
            numericResult4 = new MyNumericUpDown();
            numericResult2 = new MyNumericUpDown();
            groupBoxLearningA = new GroupBox();
            labelA6 = new Label();
            labelA5 = new Label();
            labelA4 = new Label();
            labelA3 = new Label();
            labelA1 = new Label();
            labelA2 = new Label();
            numericA6 = new MyNumericUpDown();
            numericA5 = new MyNumericUpDown();
            numericA4 = new MyNumericUpDown();
            numericA3 = new MyNumericUpDown();
            numericA2 = new MyNumericUpDown();
            numericA1 = new MyNumericUpDown();
            groupBoxLearningB = new GroupBox();
            labelB6 = new Label();
            labelB5 = new Label();
            labelB4 = new Label();
            labelB3 = new Label();
            labelB1 = new Label();
            labelB2 = new Label();
            numericB6 = new MyNumericUpDown();
            numericB1 = new MyNumericUpDown();
            numericB5 = new MyNumericUpDown();
            numericB2 = new MyNumericUpDown();
            numericB4 = new MyNumericUpDown();
            numericB3 = new MyNumericUpDown();
            tabPageConfiguration = new TabPage();
            groupBoxDirection = new GroupBox();
            radioButtonListDirection = new RadioButtonList();
            groupBoxGains = new GroupBox();
            labelGain5 = new Label();
            trackBarGain5 = new NumericTrackBar();
            labelGain6 = new Label();
            labelGain2 = new Label();
            labelGain1 = new Label();
            trackBarGain6 = new NumericTrackBar();
            trackBarGain2 = new NumericTrackBar();
            trackBarGain1 = new NumericTrackBar();
            labelGain8 = new Label();
            labelGain7 = new Label();
            trackBarGain8 = new NumericTrackBar();
            trackBarGain7 = new NumericTrackBar();
            labelGain4 = new Label();
            labelGain3 = new Label();
            trackBarGain4 = new NumericTrackBar();
            trackBarGain3 = new NumericTrackBar();
            groupBoxFrequency = new GroupBox();
            labelFrequencyUnit = new Label();
            comboBoxFrequency = new ComboBox();
            groupBoxAcceleration = new GroupBox();
            accelerationEditorAcceleration = new AccelerationEditor();
            groupBoxVelocity = new GroupBox();
            velocityEditorVelocity = new VelocityEditor();
            groupBoxSpeedTable = new GroupBox();
            pictureBoxSpeedTable = new PictureBox();
            labelSpeed7 = new Label();
            labelSpeed5 = new Label();
            labelSpeed6 = new Label();
            labelSpeed4 = new Label();
            labelSpeed3 = new Label();
            labelSpeed2 = new Label();
            labelSpeed1 = new Label();
            velocityEditorSpeed7 = new VelocityEditor();
            velocityEditorSpeed5 = new VelocityEditor();
            velocityEditorSpeed6 = new VelocityEditor();
            velocityEditorSpeed4 = new VelocityEditor();
            velocityEditorSpeed3 = new VelocityEditor();
            velocityEditorSpeed2 = new VelocityEditor();
            velocityEditorSpeed1 = new VelocityEditor();
            labelSpeed0 = new Label();
            velocityEditorSpeed0 = new VelocityEditor();
            groupBoxIO = new GroupBox();
            outputSettings2 = new OutputSettings();
            outputSettings1 = new OutputSettings();
            inputSettings4 = new InputSettings();
            inputSettings3 = new InputSettings();
            inputSettings2 = new InputSettings();
            inputSettings8 = new InputSettings();
            inputSettings7 = new InputSettings();
            inputSettings6 = new InputSettings();
            inputSettings5 = new InputSettings();
            inputSettings1 = new InputSettings();
            radioButtonListInputLogic = new RadioButtonList();
            labelInput8 = new Label();
            labelInput7 = new Label();
            labelInput6 = new Label();
            labelInput5 = new Label();
            labelOutput2 = new Label();
            labelOutput1 = new Label();
            labelInput4 = new Label();
            labelInput3 = new Label();
            labelInput2 = new Label();
            labelInput1 = new Label();
            labelInputLogic = new Label();
            groupBoxCurrent = new GroupBox();
            labelPeakCurrentLimitUnit = new Label();
            labelPeakCurrentLimit = new Label();
            numericPeakCurrentLimit = new MyNumericUpDown();
            labelContinuousCurrentUnit = new Label();
            labelContinuousCurrent = new Label();
            numericContinuousCurrent = new MyNumericUpDown();
            groupBoxJog = new GroupBox();
            accelerationEditorJogDecel = new AccelerationEditor();
            accelerationEditorJogAccel = new AccelerationEditor();
            labelJogDecel = new Label();
            labelJogAccel = new Label();
            labelJogSpeed = new Label();
            velocityEditorJogSpeed = new VelocityEditor();
            groupBoxSettings = new GroupBox();
            labelSetting4 = new Label();
            labelSetting3 = new Label();
            labelSetting2 = new Label();
            velocityEditorSetting2 = new VelocityEditor();
            labelSetting2Note = new Label();
            labelSetting4Unit = new Label();
            labelSetting3Unit = new Label();
            numericSetting4 = new MyNumericUpDown();
            numericSetting3 = new MyNumericUpDown();
            numericSetting1 = new MyNumericUpDown();
            labelSetting1 = new Label();
            groupBoxControlMode = new GroupBox();
            radioButtonListControlMode = new RadioButtonList();
            toolStripMain = new ToolStrip();
            toolStripButtonNew = new ToolStripButton();
            toolStripButtonImport = new ToolStripButton();
            toolStripButtonOpen = new ToolStripButton();
            toolStripButtonSave = new ToolStripButton();
            toolStripButtonPrint = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripButtonRestore = new ToolStripButton();
            toolStripButtonScript = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripSplitButtonLanguage = new ToolStripSplitButton();
            toolStripMenuItemLanguage1 = new ToolStripMenuItem();
            toolStripMenuItemLanguage2 = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripSeparator4 = new ToolStripSeparator();
            toolStripButtonAlarmReset = new ToolStripButton();
            imageListStatus = new ImageList(components);
            imageListConnection = new ImageList(components);
            printDocument = new PrintDocument();
            timerStatus = new System.Windows.Forms.Timer(components);
            panelHeader.SuspendLayout();
            ((ISupportInitialize)pictureBoxDriveStatus).BeginInit();
            ((ISupportInitialize)pictureBoxSeparator6).BeginInit();
            ((ISupportInitialize)pictureBoxSeparator4).BeginInit();
            ((ISupportInitialize)pictureBoxSeparator5).BeginInit();
            ((ISupportInitialize)pictureBoxSeparator3).BeginInit();
            ((ISupportInitialize)pictureBoxSeparator2).BeginInit();
            ((ISupportInitialize)pictureBoxLogo).BeginInit();
            ((ISupportInitialize)pictureBoxSeparator1).BeginInit();
            tabControlMain.SuspendLayout();
            tabPageControl.SuspendLayout();
            groupBoxScript.SuspendLayout();
            groupBoxTerminal.SuspendLayout();
            groupBoxWarning.SuspendLayout();
            ((ISupportInitialize)pictureBoxWarning).BeginInit();
            groupBoxAlarm.SuspendLayout();
            ((ISupportInitialize)pictureBoxAlarm).BeginInit();
            groupBoxDriveStatus.SuspendLayout();
            groupBoxIOStatus.SuspendLayout();
            groupBoxMotor.SuspendLayout();
            groupBoxMotorOption.SuspendLayout();
            groupBoxMotorParameters.SuspendLayout();
            ((ISupportInitialize)numericMotorParam3).BeginInit();
            ((ISupportInitialize)numericMotorParam2).BeginInit();
            ((ISupportInitialize)numericMotorParam1).BeginInit();
            ((ISupportInitialize)numericPoles).BeginInit();
            ((ISupportInitialize)numericRatedCurrent).BeginInit();
            ((ISupportInitialize)numericPeakCurrent).BeginInit();
            ((ISupportInitialize)numericAngle).BeginInit();
            groupBoxLearning.SuspendLayout();
            groupBoxLearningResult.SuspendLayout();
            ((ISupportInitialize)numericResult6).BeginInit();
            ((ISupportInitialize)numericResult1).BeginInit();
            ((ISupportInitialize)numericResult3).BeginInit();
            ((ISupportInitialize)numericResult5).BeginInit();
            ((ISupportInitialize)numericResult4).BeginInit();
            ((ISupportInitialize)numericResult2).BeginInit();
            groupBoxLearningA.SuspendLayout();
            ((ISupportInitialize)numericA6).BeginInit();
            ((ISupportInitialize)numericA5).BeginInit();
            ((ISupportInitialize)numericA4).BeginInit();
            ((ISupportInitialize)numericA3).BeginInit();
            ((ISupportInitialize)numericA2).BeginInit();
            ((ISupportInitialize)numericA1).BeginInit();
            groupBoxLearningB.SuspendLayout();
            ((ISupportInitialize)numericB6).BeginInit();
            ((ISupportInitialize)numericB1).BeginInit();
            ((ISupportInitialize)numericB5).BeginInit();
            ((ISupportInitialize)numericB2).BeginInit();
            ((ISupportInitialize)numericB4).BeginInit();
            ((ISupportInitialize)numericB3).BeginInit();
            tabPageConfiguration.SuspendLayout();
            groupBoxDirection.SuspendLayout();
            groupBoxGains.SuspendLayout();
            groupBoxFrequency.SuspendLayout();
            groupBoxAcceleration.SuspendLayout();
            groupBoxVelocity.SuspendLayout();
            groupBoxSpeedTable.SuspendLayout();
            ((ISupportInitialize)pictureBoxSpeedTable).BeginInit();
            groupBoxIO.SuspendLayout();
            groupBoxCurrent.SuspendLayout();
            ((ISupportInitialize)numericPeakCurrentLimit).BeginInit();
            ((ISupportInitialize)numericContinuousCurrent).BeginInit();
            groupBoxJog.SuspendLayout();
            groupBoxSettings.SuspendLayout();
            ((ISupportInitialize)numericSetting4).BeginInit();
            ((ISupportInitialize)numericSetting3).BeginInit();
            ((ISupportInitialize)numericSetting1).BeginInit();
            groupBoxControlMode.SuspendLayout();
            toolStripMain.SuspendLayout();
            SuspendLayout();
            // 
            // panelHeader
            // 
            panelHeader.BackgroundImage = Properties.Resources.HeaderBackground;
            panelHeader.Controls.Add(comboBoxAddress);
            panelHeader.Controls.Add(labelAddress);
            panelHeader.Controls.Add(communicationSettings);
            panelHeader.Controls.Add(pb_ProgressBar);
            panelHeader.Controls.Add(textBoxVersion);
            panelHeader.Controls.Add(pictureBoxDriveStatus);
            panelHeader.Controls.Add(buttonDownload);
            panelHeader.Controls.Add(comboBoxModel);
            panelHeader.Controls.Add(pictureBoxSeparator6);
            panelHeader.Controls.Add(buttonEnable);
            panelHeader.Controls.Add(pictureBoxSeparator4);
            panelHeader.Controls.Add(pictureBoxSeparator5);
            panelHeader.Controls.Add(labelVersion);
            panelHeader.Controls.Add(buttonUpload);
            panelHeader.Controls.Add(buttonDisable);
            panelHeader.Controls.Add(labelModel);
            panelHeader.Controls.Add(buttonAlarmReset);
            panelHeader.Controls.Add(pictureBoxSeparator3);
            panelHeader.Controls.Add(pictureBoxSeparator2);
            panelHeader.Controls.Add(pictureBoxLogo);
            panelHeader.Controls.Add(pictureBoxSeparator1);
            panelHeader.Controls.Add(labelUploadDownload);
            panelHeader.Controls.Add(labelDriveStatus);
            panelHeader.Controls.Add(labelDrive);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Location = new Point(0, 31);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new Size(992, 81);
            panelHeader.TabIndex = 23;
            // 
            // comboBoxAddress
            // 
            comboBoxAddress.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxAddress.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxAddress.Location = new Point(474, 50);
            comboBoxAddress.Name = "comboBoxAddress";
            comboBoxAddress.Size = new Size(40, 22);
            comboBoxAddress.TabIndex = 37;
            comboBoxAddress.Visible = false;
            // 
            // labelAddress
            // 
            labelAddress.AutoSize = true;
            labelAddress.BackColor = Color.Transparent;
            labelAddress.Location = new Point(417, 52);
            labelAddress.Name = "labelAddress";
            labelAddress.Size = new Size(40, 14);
            labelAddress.TabIndex = 36;
            labelAddress.Text = "";
            labelAddress.Visible = false;
            // 
            // communicationSettings
            // 
            communicationSettings.BackColor = Color.Transparent;
            communicationSettings.CommunicationType = CommunicationSettingsEx.EnumCommunicationTypeEx.RS485;
            communicationSettings.EnumRS485Address = null;
            communicationSettings.EthernetOptionVisible = true;
            communicationSettings.IPAddress = "";
            communicationSettings.Location = new Point(315, 4);
            communicationSettings.Name = "communicationSettings";
            communicationSettings.RS485AddressEnable = true;
            communicationSettings.Size = new Size(212, 69);
            communicationSettings.TabIndex = 1;
            communicationSettings.UseCheckSum = false;
            communicationSettings.UseCheckSumEnable = true;
            communicationSettings.UseCheckSumVisible = false;
            communicationSettings.CommunicatinoTypeChanged += new EventHandler(communicationSettings_CommunicationTypeChanged);
            communicationSettings.SerialPortChanged += new EventHandler(communicationSettings_SerialPortChanged);
            communicationSettings.RS485AddressChanged += new EventHandler(communicationSettings_RS485AddressChanged);
            // 
            // pb_ProgressBar
            // 
            pb_ProgressBar.ColorBackGround = Color.White;
            pb_ProgressBar.ColorBarBorder = Color.SkyBlue;
            pb_ProgressBar.ColorBarCenter = Color.RoyalBlue;
            pb_ProgressBar.ColorText = Color.Black;
            pb_ProgressBar.Location = new Point(788, 60);
            pb_ProgressBar.Name = "pb_ProgressBar";
            pb_ProgressBar.Position = 0;
            pb_ProgressBar.PositionMax = 200;
            pb_ProgressBar.PositionMin = 0;
            pb_ProgressBar.Size = new Size(198, 14);
            pb_ProgressBar.SteepDistance = 0;
            pb_ProgressBar.TabIndex = 35;
            // 
            // textBoxVersion
            // 
            textBoxVersion.BackColor = SystemColors.Window;
            textBoxVersion.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxVersion.Location = new Point(203, 42);
            textBoxVersion.Name = "textBoxVersion";
            textBoxVersion.ReadOnly = true;
            textBoxVersion.Size = new Size(100, 22);
            textBoxVersion.TabIndex = 34;
            textBoxVersion.TextAlign = HorizontalAlignment.Center;
            // 
            // pictureBoxDriveStatus
            // 
            pictureBoxDriveStatus.BackColor = Color.Transparent;
            pictureBoxDriveStatus.Image = Properties.Resources.DriveStatus;
            pictureBoxDriveStatus.Location = new Point(678, 31);
            pictureBoxDriveStatus.Name = "pictureBoxDriveStatus";
            pictureBoxDriveStatus.Size = new Size(24, 24);
            pictureBoxDriveStatus.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxDriveStatus.TabIndex = 28;
            pictureBoxDriveStatus.TabStop = false;
            // 
            // buttonDownload
            // 
            buttonDownload.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonDownload.BackColor = Color.Transparent;
            buttonDownload.Cursor = Cursors.Hand;
            buttonDownload.FlatAppearance.BorderColor = Color.Gray;
            buttonDownload.FlatStyle = FlatStyle.Flat;
            buttonDownload.Image = Properties.Resources.Download;
            buttonDownload.Location = new Point(882, 20);
            buttonDownload.Name = "buttonDownload";
            buttonDownload.Size = new Size(105, 38);
            buttonDownload.TabIndex = 2;
            buttonDownload.Text = "";
            buttonDownload.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonDownload.UseVisualStyleBackColor = false;
            buttonDownload.Click += new EventHandler(btn_Save_Param_Click);
            // 
            // comboBoxModel
            // 
            comboBoxModel.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxModel.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxModel.Location = new Point(203, 15);
            comboBoxModel.Name = "comboBoxModel";
            comboBoxModel.Size = new Size(100, 22);
            comboBoxModel.TabIndex = 30;
            comboBoxModel.SelectedIndexChanged += new EventHandler(cbbDriveModel_SelectedIndexChanged);
            // 
            // pictureBoxSeparator6
            // 
            pictureBoxSeparator6.Image = (Image)resources.GetObject("pictureBoxSeparator6.Image");
            pictureBoxSeparator6.Location = new Point(777, 5);
            pictureBoxSeparator6.Name = "pictureBoxSeparator6";
            pictureBoxSeparator6.Size = new Size(5, 70);
            pictureBoxSeparator6.TabIndex = 25;
            pictureBoxSeparator6.TabStop = false;
            // 
            // buttonEnable
            // 
            buttonEnable.BackColor = Color.Transparent;
            buttonEnable.Cursor = Cursors.Hand;
            buttonEnable.FlatAppearance.BorderColor = Color.Gray;
            buttonEnable.FlatStyle = FlatStyle.Flat;
            buttonEnable.Image = (Image)resources.GetObject("buttonEnable.Image");
            buttonEnable.ImageAlign = ContentAlignment.TopCenter;
            buttonEnable.Location = new Point(538, 22);
            buttonEnable.Name = "buttonEnable";
            buttonEnable.Size = new Size(58, 47);
            buttonEnable.TabIndex = 3;
            buttonEnable.Text = "";
            buttonEnable.TextAlign = ContentAlignment.BottomCenter;
            buttonEnable.UseVisualStyleBackColor = false;
            buttonEnable.Click += new EventHandler(buttonEnable_Click);
            // 
            // pictureBoxSeparator4
            // 
            pictureBoxSeparator4.Image = (Image)resources.GetObject("pictureBoxSeparator4.Image");
            pictureBoxSeparator4.Location = new Point(528, 4);
            pictureBoxSeparator4.Name = "pictureBoxSeparator4";
            pictureBoxSeparator4.Size = new Size(5, 70);
            pictureBoxSeparator4.TabIndex = 25;
            pictureBoxSeparator4.TabStop = false;
            // 
            // pictureBoxSeparator5
            // 
            pictureBoxSeparator5.Image = (Image)resources.GetObject("pictureBoxSeparator5.Image");
            pictureBoxSeparator5.Location = new Point(668, 5);
            pictureBoxSeparator5.Name = "pictureBoxSeparator5";
            pictureBoxSeparator5.Size = new Size(5, 70);
            pictureBoxSeparator5.TabIndex = 25;
            pictureBoxSeparator5.TabStop = false;
            // 
            // labelVersion
            // 
            labelVersion.AutoSize = true;
            labelVersion.BackColor = Color.Transparent;
            labelVersion.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelVersion.Location = new Point(150, 43);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new Size(50, 14);
            labelVersion.TabIndex = 33;
            labelVersion.Text = "";
            // 
            // buttonUpload
            // 
            buttonUpload.BackColor = Color.Transparent;
            buttonUpload.Cursor = Cursors.Hand;
            buttonUpload.FlatAppearance.BorderColor = Color.Gray;
            buttonUpload.FlatStyle = FlatStyle.Flat;
            buttonUpload.Image = Properties.Resources.Upload;
            buttonUpload.ImageAlign = ContentAlignment.MiddleLeft;
            buttonUpload.Location = new Point(786, 20);
            buttonUpload.Name = "buttonUpload";
            buttonUpload.Size = new Size(90, 38);
            buttonUpload.TabIndex = 1;
            buttonUpload.TabStop = false;
            buttonUpload.Text = "";
            buttonUpload.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonUpload.UseVisualStyleBackColor = false;
            buttonUpload.Click += new EventHandler(btn_Read_Parameter_Click);
            // 
            // buttonDisable
            // 
            buttonDisable.BackColor = Color.Transparent;
            buttonDisable.Cursor = Cursors.Hand;
            buttonDisable.FlatAppearance.BorderColor = Color.Gray;
            buttonDisable.FlatStyle = FlatStyle.Flat;
            buttonDisable.Image = Properties.Resources.Disable;
            buttonDisable.ImageAlign = ContentAlignment.TopCenter;
            buttonDisable.Location = new Point(606, 22);
            buttonDisable.Name = "buttonDisable";
            buttonDisable.Size = new Size(58, 47);
            buttonDisable.TabIndex = 4;
            buttonDisable.Text = "";
            buttonDisable.TextAlign = ContentAlignment.BottomCenter;
            buttonDisable.UseVisualStyleBackColor = false;
            buttonDisable.Click += new EventHandler(buttonDisable_Click);
            // 
            // labelModel
            // 
            labelModel.AutoSize = true;
            labelModel.BackColor = Color.Transparent;
            labelModel.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelModel.Location = new Point(151, 18);
            labelModel.Name = "labelModel";
            labelModel.Size = new Size(34, 14);
            labelModel.TabIndex = 29;
            labelModel.Text = "";
            // 
            // buttonAlarmReset
            // 
            buttonAlarmReset.BackColor = Color.Transparent;
            buttonAlarmReset.Cursor = Cursors.Hand;
            buttonAlarmReset.FlatAppearance.BorderColor = Color.Gray;
            buttonAlarmReset.FlatStyle = FlatStyle.Flat;
            buttonAlarmReset.ImageAlign = ContentAlignment.MiddleLeft;
            buttonAlarmReset.Location = new Point(707, 22);
            buttonAlarmReset.Name = "buttonAlarmReset";
            buttonAlarmReset.Size = new Size(64, 45);
            buttonAlarmReset.TabIndex = 3;
            buttonAlarmReset.Text = "";
            buttonAlarmReset.UseVisualStyleBackColor = false;
            buttonAlarmReset.Click += new EventHandler(btnReset_Click);
            // 
            // pictureBoxSeparator3
            // 
            pictureBoxSeparator3.Image = (Image)resources.GetObject("pictureBoxSeparator3.Image");
            pictureBoxSeparator3.Location = new Point(522, 7);
            pictureBoxSeparator3.Name = "pictureBoxSeparator3";
            pictureBoxSeparator3.Size = new Size(5, 70);
            pictureBoxSeparator3.TabIndex = 23;
            pictureBoxSeparator3.TabStop = false;
            // 
            // pictureBoxSeparator2
            // 
            pictureBoxSeparator2.Image = (Image)resources.GetObject("pictureBoxSeparator2.Image");
            pictureBoxSeparator2.Location = new Point(306, 6);
            pictureBoxSeparator2.Name = "pictureBoxSeparator2";
            pictureBoxSeparator2.Size = new Size(5, 70);
            pictureBoxSeparator2.TabIndex = 21;
            pictureBoxSeparator2.TabStop = false;
            // 
            // pictureBoxLogo
            // 
            pictureBoxLogo.BackColor = Color.Transparent;
            pictureBoxLogo.Cursor = Cursors.Default;
            pictureBoxLogo.Image = Properties.Resources.Logo;
            pictureBoxLogo.Location = new Point(4, 9);
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.Size = new Size(140, 60);
            pictureBoxLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxLogo.Click += new EventHandler(mnuItemAbout_Click);
            pictureBoxLogo.TabIndex = 19;
            pictureBoxLogo.TabStop = false;
            // 
            // pictureBoxSeparator1
            // 
            pictureBoxSeparator1.Image = (Image)resources.GetObject("pictureBoxSeparator1.Image");
            pictureBoxSeparator1.Location = new Point(147, 7);
            pictureBoxSeparator1.Name = "pictureBoxSeparator1";
            pictureBoxSeparator1.Size = new Size(4, 70);
            pictureBoxSeparator1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBoxSeparator1.TabIndex = 20;
            pictureBoxSeparator1.TabStop = false;
            // 
            // labelUploadDownload
            // 
            labelUploadDownload.AutoSize = true;
            labelUploadDownload.BackColor = Color.Transparent;
            labelUploadDownload.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelUploadDownload.Location = new Point(789, 4);
            labelUploadDownload.Name = "labelUploadDownload";
            labelUploadDownload.Size = new Size(114, 14);
            labelUploadDownload.TabIndex = 26;
            labelUploadDownload.Text = "";
            labelUploadDownload.UseMnemonic = false;
            // 
            // labelDriveStatus
            // 
            labelDriveStatus.AutoSize = true;
            labelDriveStatus.BackColor = Color.Transparent;
            labelDriveStatus.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelDriveStatus.Location = new Point(678, 4);
            labelDriveStatus.Name = "labelDriveStatus";
            labelDriveStatus.Size = new Size(42, 14);
            labelDriveStatus.TabIndex = 24;
            labelDriveStatus.Text = "";
            // 
            // labelDrive
            // 
            labelDrive.AutoSize = true;
            labelDrive.BackColor = Color.Transparent;
            labelDrive.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelDrive.Location = new Point(539, 4);
            labelDrive.Name = "labelDrive";
            labelDrive.Size = new Size(38, 14);
            labelDrive.TabIndex = 24;
            labelDrive.Text = "";
            // 
            // tabControlMain
            // 
            tabControlMain.Controls.Add(tabPageControl);
            tabControlMain.Controls.Add(tabPageConfiguration);
            tabControlMain.Dock = DockStyle.Fill;
            tabControlMain.Location = new Point(0, 112);
            tabControlMain.Name = "tabControlMain";
            tabControlMain.SelectedIndex = 0;
            tabControlMain.Size = new Size(992, 584);
            tabControlMain.TabIndex = 24;
            // 
            // tabPageControl
            // 
            tabPageControl.BackColor = Color.WhiteSmoke;
            tabPageControl.Controls.Add(groupBoxScript);
            tabPageControl.Controls.Add(groupBoxTerminal);
            tabPageControl.Controls.Add(groupBoxWarning);
            tabPageControl.Controls.Add(groupBoxAlarm);
            tabPageControl.Controls.Add(groupBoxDriveStatus);
            tabPageControl.Controls.Add(groupBoxIOStatus);
            tabPageControl.Controls.Add(groupBoxMotor);
            tabPageControl.Controls.Add(groupBoxLearning);
            tabPageControl.Location = new Point(4, 23);
            tabPageControl.Name = "tabPageControl";
            tabPageControl.Padding = new Padding(3);
            tabPageControl.Size = new Size(984, 557);
            tabPageControl.TabIndex = 1;
            tabPageControl.Text = "";
            // 
            // groupBoxScript
            // 
            groupBoxScript.Controls.Add(sclScript);
            groupBoxScript.Location = new Point(767, 6);
            groupBoxScript.Name = "groupBoxScript";
            groupBoxScript.Size = new Size(211, 314);
            groupBoxScript.TabIndex = 120;
            groupBoxScript.TabStop = false;
            groupBoxScript.Text = "";
            // 
            // sclScript
            // 
            sclScript.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            sclScript.BackColor = Color.Transparent;
            sclScript.ClearScriptEnabled = true;
            sclScript.EndlessLoop = false;
            sclScript.EndlessLoopEnabled = true;
            sclScript.IsRunning = false;
            sclScript.LoadScriptEnabled = true;
            sclScript.Location = new Point(6, 20);
            sclScript.Name = "sclScript";
            sclScript.RunScriptEnabled = true;
            sclScript.SaveScriptEnabled = true;
            sclScript.Script = "";
            sclScript.ScriptEnabled = true;
            sclScript.ScriptLines = new string[0];
            sclScript.Size = new Size(199, 288);
            sclScript.TabIndex = 5;
            sclScript.RunScriptClick += new EventHandler(btnRunScript_Click);
            // 
            // groupBoxTerminal
            // 
            groupBoxTerminal.Controls.Add(sclTerminal);
            groupBoxTerminal.Location = new Point(767, 324);
            groupBoxTerminal.Name = "groupBoxTerminal";
            groupBoxTerminal.Size = new Size(209, 218);
            groupBoxTerminal.TabIndex = 119;
            groupBoxTerminal.TabStop = false;
            groupBoxTerminal.Text = "";
            // 
            // sclTerminal
            // 
            sclTerminal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            sclTerminal.BackColor = Color.Transparent;
            sclTerminal.ClearEnabled = true;
            sclTerminal.Command = "";
            sclTerminal.CommandEnabled = true;
            sclTerminal.Location = new Point(8, 19);
            sclTerminal.Name = "sclTerminal";
            sclTerminal.ShowHelpButton = false;
            sclTerminal.Size = new Size(195, 193);
            sclTerminal.TabIndex = 0;
            sclTerminal.CommandKepUp += new KeyEventHandler(txtCommand_KeyDown);
            // 
            // groupBoxWarning
            // 
            groupBoxWarning.Controls.Add(pictureBoxWarning);
            groupBoxWarning.Controls.Add(statusListWarning);
            groupBoxWarning.Controls.Add(labelWarning);
            groupBoxWarning.Location = new Point(622, 279);
            groupBoxWarning.Name = "groupBoxWarning";
            groupBoxWarning.Size = new Size(140, 263);
            groupBoxWarning.TabIndex = 117;
            groupBoxWarning.TabStop = false;
            groupBoxWarning.Text = "";
            // 
            // pictureBoxWarning
            // 
            pictureBoxWarning.BackColor = Color.Transparent;
            pictureBoxWarning.Image = Properties.Resources.StatusNormal;
            pictureBoxWarning.Location = new Point(6, 21);
            pictureBoxWarning.Name = "pictureBoxWarning";
            pictureBoxWarning.Size = new Size(16, 16);
            pictureBoxWarning.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBoxWarning.TabIndex = 29;
            pictureBoxWarning.TabStop = false;
            // 
            // statusListWarning
            // 
            statusListWarning.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            statusListWarning.BackColor = Color.Transparent;
            statusListWarning.EnumStatusList = null;
            statusListWarning.Location = new Point(6, 50);
            statusListWarning.Name = "statusListWarning";
            statusListWarning.Size = new Size(128, 40);
            statusListWarning.TabIndex = 0;
            // 
            // labelWarning
            // 
            labelWarning.AutoSize = true;
            labelWarning.ForeColor = SystemColors.ControlText;
            labelWarning.Location = new Point(25, 23);
            labelWarning.Name = "labelWarning";
            labelWarning.Size = new Size(54, 14);
            labelWarning.TabIndex = 30;
            labelWarning.Text = "";
            // 
            // groupBoxAlarm
            // 
            groupBoxAlarm.Controls.Add(pictureBoxAlarm);
            groupBoxAlarm.Controls.Add(labelAlarm);
            groupBoxAlarm.Controls.Add(statusListAlarm);
            groupBoxAlarm.Location = new Point(476, 279);
            groupBoxAlarm.Name = "groupBoxAlarm";
            groupBoxAlarm.Size = new Size(140, 263);
            groupBoxAlarm.TabIndex = 118;
            groupBoxAlarm.TabStop = false;
            groupBoxAlarm.Text = "";
            // 
            // pictureBoxAlarm
            // 
            pictureBoxAlarm.BackColor = Color.Transparent;
            pictureBoxAlarm.Image = Properties.Resources.StatusNormal;
            pictureBoxAlarm.Location = new Point(6, 21);
            pictureBoxAlarm.Name = "pictureBoxAlarm";
            pictureBoxAlarm.Size = new Size(16, 16);
            pictureBoxAlarm.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBoxAlarm.Click += new EventHandler(pictureBoxAlarm_Click);
            pictureBoxAlarm.TabIndex = 29;
            pictureBoxAlarm.TabStop = false;
            // 
            // labelAlarm
            // 
            labelAlarm.AutoSize = true;
            labelAlarm.ForeColor = SystemColors.ControlText;
            labelAlarm.Location = new Point(25, 23);
            labelAlarm.Name = "labelAlarm";
            labelAlarm.Size = new Size(54, 14);
            labelAlarm.TabIndex = 30;
            labelAlarm.Text = "";
            // 
            // statusListAlarm
            // 
            statusListAlarm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            statusListAlarm.EnumStatusList = null;
            statusListAlarm.Location = new Point(6, 50);
            statusListAlarm.Name = "statusListAlarm";
            statusListAlarm.Size = new Size(128, 160);
            statusListAlarm.TabIndex = 0;
            // 
            // groupBoxDriveStatus
            // 
            groupBoxDriveStatus.Controls.Add(statusListDriveStatus);
            groupBoxDriveStatus.Location = new Point(621, 6);
            groupBoxDriveStatus.Name = "groupBoxDriveStatus";
            groupBoxDriveStatus.Size = new Size(140, 267);
            groupBoxDriveStatus.TabIndex = 115;
            groupBoxDriveStatus.TabStop = false;
            groupBoxDriveStatus.Text = "";
            // 
            // statusListDriveStatus
            // 
            statusListDriveStatus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            statusListDriveStatus.EnumStatusList = null;
            statusListDriveStatus.Location = new Point(6, 21);
            statusListDriveStatus.Name = "statusListDriveStatus";
            statusListDriveStatus.Size = new Size(128, 240);
            statusListDriveStatus.TabIndex = 1;
            // 
            // groupBoxIOStatus
            // 
            groupBoxIOStatus.Controls.Add(statusListIOStatus);
            groupBoxIOStatus.Location = new Point(475, 6);
            groupBoxIOStatus.Name = "groupBoxIOStatus";
            groupBoxIOStatus.Size = new Size(140, 267);
            groupBoxIOStatus.TabIndex = 116;
            groupBoxIOStatus.TabStop = false;
            groupBoxIOStatus.Text = "";
            // 
            // statusListIOStatus
            // 
            statusListIOStatus.EnumStatusList = null;
            statusListIOStatus.Location = new Point(6, 21);
            statusListIOStatus.Name = "statusListIOStatus";
            statusListIOStatus.Size = new Size(128, 100);
            statusListIOStatus.TabIndex = 0;
            // 
            // groupBoxMotor
            // 
            groupBoxMotor.BackColor = Color.Transparent;
            groupBoxMotor.Controls.Add(groupBoxMotorOption);
            groupBoxMotor.Controls.Add(textBoxCustomMotor);
            groupBoxMotor.Controls.Add(groupBoxMotorParameters);
            groupBoxMotor.Controls.Add(labelAngle);
            groupBoxMotor.Controls.Add(comboBoxMotor);
            groupBoxMotor.Controls.Add(numericAngle);
            groupBoxMotor.Controls.Add(radioButtonCustomMotor);
            groupBoxMotor.Controls.Add(radioButtonStandardMotor);
            groupBoxMotor.Location = new Point(6, 6);
            groupBoxMotor.Name = "groupBoxMotor";
            groupBoxMotor.Size = new Size(464, 267);
            groupBoxMotor.TabIndex = 114;
            groupBoxMotor.TabStop = false;
            groupBoxMotor.Text = "";
            // 
            // groupBoxMotorOption
            // 
            groupBoxMotorOption.Controls.Add(radioButtonListMotorOption);
            groupBoxMotorOption.Location = new Point(310, 15);
            groupBoxMotorOption.Name = "groupBoxMotorOption";
            groupBoxMotorOption.Size = new Size(144, 89);
            groupBoxMotorOption.TabIndex = 25;
            groupBoxMotorOption.TabStop = false;
            groupBoxMotorOption.Text = "";
            groupBoxMotorOption.Visible = false;
            // 
            // radioButtonListMotorOption
            // 
            radioButtonListMotorOption.BackColor = Color.Transparent;
            radioButtonListMotorOption.Direction = ELLATRO.WinControl.Enums.RadioButtonDirection.Vertical;
            radioButtonListMotorOption.DisplayMember = "";
            radioButtonListMotorOption.Location = new Point(17, 21);
            radioButtonListMotorOption.Name = "radioButtonListMotorOption";
            radioButtonListMotorOption.SelectedIndex = -1;
            radioButtonListMotorOption.SelectedItemColor = Color.Empty;
            radioButtonListMotorOption.SelectedText = "";
            radioButtonListMotorOption.SelectedValue = "";
            radioButtonListMotorOption.Size = new Size(75, 21);
            radioButtonListMotorOption.TabIndex = 1;
            radioButtonListMotorOption.ValueMember = "";
            radioButtonListMotorOption.SelectedIndexChanged += new EventHandler(param_ValueChanged);
            // 
            // textBoxCustomMotor
            // 
            textBoxCustomMotor.BackColor = SystemColors.Window;
            textBoxCustomMotor.Enabled = false;
            textBoxCustomMotor.Location = new Point(119, 46);
            textBoxCustomMotor.MaxLength = 14;
            textBoxCustomMotor.Name = "textBoxCustomMotor";
            textBoxCustomMotor.Size = new Size(150, 22);
            textBoxCustomMotor.TabIndex = 20;
            textBoxCustomMotor.TextAlign = HorizontalAlignment.Center;
            // 
            // groupBoxMotorParameters
            // 
            groupBoxMotorParameters.Controls.Add(numericMotorParam3);
            groupBoxMotorParameters.Controls.Add(numericMotorParam2);
            groupBoxMotorParameters.Controls.Add(numericMotorParam1);
            groupBoxMotorParameters.Controls.Add(numericPoles);
            groupBoxMotorParameters.Controls.Add(labelMotorParam3);
            groupBoxMotorParameters.Controls.Add(labelMotorParam2);
            groupBoxMotorParameters.Controls.Add(labelMotorParam1);
            groupBoxMotorParameters.Controls.Add(labelPoles);
            groupBoxMotorParameters.Controls.Add(labelRatedCurrentUnit);
            groupBoxMotorParameters.Controls.Add(labelPeakCurrentUnit);
            groupBoxMotorParameters.Controls.Add(numericRatedCurrent);
            groupBoxMotorParameters.Controls.Add(labelRatedSpeed);
            groupBoxMotorParameters.Controls.Add(labelPeakCurrent);
            groupBoxMotorParameters.Controls.Add(numericPeakCurrent);
            groupBoxMotorParameters.Controls.Add(labelMaxSpeed);
            groupBoxMotorParameters.Controls.Add(velocityEditorMaxSpeed);
            groupBoxMotorParameters.Controls.Add(labelRatedCurrent);
            groupBoxMotorParameters.Controls.Add(velocityEditorRatedSpeed);
            groupBoxMotorParameters.Enabled = false;
            groupBoxMotorParameters.Location = new Point(6, 106);
            groupBoxMotorParameters.Name = "groupBoxMotorParameters";
            groupBoxMotorParameters.Size = new Size(453, 156);
            groupBoxMotorParameters.TabIndex = 108;
            groupBoxMotorParameters.TabStop = false;
            groupBoxMotorParameters.Text = "";
            // 
            // numericMotorParam3
            // 
            numericMotorParam3.Increment = 1D;
            numericMotorParam3.Location = new Point(391, 69);
            numericMotorParam3.Maximum = 32767D;
            numericMotorParam3.Minimum = 0D;
            numericMotorParam3.Name = "numericMotorParam3";
            numericMotorParam3.Size = new Size(57, 22);
            numericMotorParam3.TabIndex = 2;
            numericMotorParam3.Value = 0D;
            numericMotorParam3.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // numericMotorParam2
            // 
            numericMotorParam2.Increment = 1D;
            numericMotorParam2.Location = new Point(391, 41);
            numericMotorParam2.Maximum = 32767D;
            numericMotorParam2.Minimum = 0D;
            numericMotorParam2.Name = "numericMotorParam2";
            numericMotorParam2.Size = new Size(57, 22);
            numericMotorParam2.TabIndex = 2;
            numericMotorParam2.Value = 0D;
            numericMotorParam2.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // numericMotorParam1
            // 
            numericMotorParam1.Increment = 1D;
            numericMotorParam1.Location = new Point(391, 13);
            numericMotorParam1.Maximum = 32767D;
            numericMotorParam1.Minimum = 0D;
            numericMotorParam1.Name = "numericMotorParam1";
            numericMotorParam1.Size = new Size(57, 22);
            numericMotorParam1.TabIndex = 2;
            numericMotorParam1.Value = 0D;
            numericMotorParam1.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // numericPoles
            // 
            numericPoles.Increment = 1D;
            numericPoles.Location = new Point(144, 13);
            numericPoles.Maximum = 10D;
            numericPoles.Minimum = 1D;
            numericPoles.Name = "numericPoles";
            numericPoles.Size = new Size(73, 22);
            numericPoles.TabIndex = 2;
            numericPoles.Value = 3D;
            numericPoles.ValueChanged += new EventHandler(nud_TachOutForPoleCounts_ValueChanged);
            // 
            // labelMotorParam3
            // 
            labelMotorParam3.AutoSize = true;
            labelMotorParam3.Location = new Point(273, 73);
            labelMotorParam3.Name = "labelMotorParam3";
            labelMotorParam3.Size = new Size(117, 14);
            labelMotorParam3.TabIndex = 3;
            labelMotorParam3.Text = "";
            // 
            // labelMotorParam2
            // 
            labelMotorParam2.AutoSize = true;
            labelMotorParam2.Location = new Point(273, 46);
            labelMotorParam2.Name = "labelMotorParam2";
            labelMotorParam2.Size = new Size(83, 14);
            labelMotorParam2.TabIndex = 3;
            labelMotorParam2.Text = "";
            // 
            // labelMotorParam1
            // 
            labelMotorParam1.AutoSize = true;
            labelMotorParam1.Location = new Point(273, 21);
            labelMotorParam1.Name = "labelMotorParam1";
            labelMotorParam1.Size = new Size(101, 14);
            labelMotorParam1.TabIndex = 3;
            labelMotorParam1.Text = "";
            // 
            // labelPoles
            // 
            labelPoles.AutoSize = true;
            labelPoles.Location = new Point(7, 21);
            labelPoles.Name = "labelPoles";
            labelPoles.Size = new Size(71, 14);
            labelPoles.TabIndex = 3;
            labelPoles.Text = "";
            // 
            // labelRatedCurrentUnit
            // 
            labelRatedCurrentUnit.AutoSize = true;
            labelRatedCurrentUnit.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelRatedCurrentUnit.Location = new Point(223, 105);
            labelRatedCurrentUnit.Name = "labelRatedCurrentUnit";
            labelRatedCurrentUnit.Size = new Size(37, 14);
            labelRatedCurrentUnit.TabIndex = 22;
            labelRatedCurrentUnit.Text = "";
            // 
            // labelPeakCurrentUnit
            // 
            labelPeakCurrentUnit.AutoSize = true;
            labelPeakCurrentUnit.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelPeakCurrentUnit.Location = new Point(223, 131);
            labelPeakCurrentUnit.Name = "labelPeakCurrentUnit";
            labelPeakCurrentUnit.Size = new Size(37, 14);
            labelPeakCurrentUnit.TabIndex = 22;
            labelPeakCurrentUnit.Text = "";
            // 
            // numericRatedCurrent
            // 
            numericRatedCurrent.DecimalPlaces = 2;
            numericRatedCurrent.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            numericRatedCurrent.Increment = 1D;
            numericRatedCurrent.Location = new Point(144, 100);
            numericRatedCurrent.Maximum = 20D;
            numericRatedCurrent.Minimum = 0D;
            numericRatedCurrent.Name = "numericRatedCurrent";
            numericRatedCurrent.Size = new Size(73, 22);
            numericRatedCurrent.TabIndex = 21;
            numericRatedCurrent.TextAlign = HorizontalAlignment.Center;
            numericRatedCurrent.Value = 6.25D;
            numericRatedCurrent.ValueChanged += new EventHandler(numericRatedCurrent_ValueChanged);
            // 
            // labelRatedSpeed
            // 
            labelRatedSpeed.AutoSize = true;
            labelRatedSpeed.Location = new Point(4, 46);
            labelRatedSpeed.Name = "labelRatedSpeed";
            labelRatedSpeed.Size = new Size(134, 14);
            labelRatedSpeed.TabIndex = 3;
            labelRatedSpeed.Text = "";
            // 
            // labelPeakCurrent
            // 
            labelPeakCurrent.AutoSize = true;
            labelPeakCurrent.Location = new Point(5, 131);
            labelPeakCurrent.Name = "labelPeakCurrent";
            labelPeakCurrent.Size = new Size(77, 14);
            labelPeakCurrent.TabIndex = 3;
            labelPeakCurrent.Text = "";
            // 
            // numericPeakCurrent
            // 
            numericPeakCurrent.DecimalPlaces = 2;
            numericPeakCurrent.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            numericPeakCurrent.Increment = 1D;
            numericPeakCurrent.Location = new Point(144, 128);
            numericPeakCurrent.Maximum = 20D;
            numericPeakCurrent.Minimum = 0D;
            numericPeakCurrent.Name = "numericPeakCurrent";
            numericPeakCurrent.Size = new Size(74, 22);
            numericPeakCurrent.TabIndex = 21;
            numericPeakCurrent.TextAlign = HorizontalAlignment.Center;
            numericPeakCurrent.Value = 6.25D;
            numericPeakCurrent.ValueChanged += new EventHandler(numericPeakCurrent_ValueChanged);
            // 
            // labelMaxSpeed
            // 
            labelMaxSpeed.AutoSize = true;
            labelMaxSpeed.Location = new Point(5, 73);
            labelMaxSpeed.Name = "labelMaxSpeed";
            labelMaxSpeed.Size = new Size(123, 14);
            labelMaxSpeed.TabIndex = 3;
            labelMaxSpeed.Text = "";
            // 
            // velocityEditorMaxSpeed
            // 
            velocityEditorMaxSpeed.AutoSize = true;
            velocityEditorMaxSpeed.BackColor = Color.Transparent;
            velocityEditorMaxSpeed.ControlBackColor = SystemColors.Window;
            velocityEditorMaxSpeed.DecimalPlaces = 2;
            velocityEditorMaxSpeed.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            velocityEditorMaxSpeed.Location = new Point(144, 69);
            velocityEditorMaxSpeed.Maximum = 200D;
            velocityEditorMaxSpeed.Minimum = 0D;
            velocityEditorMaxSpeed.Name = "velocityEditorMaxSpeed";
            velocityEditorMaxSpeed.Size = new Size(122, 26);
            velocityEditorMaxSpeed.TabIndex = 4;
            velocityEditorMaxSpeed.TextAlign = HorizontalAlignment.Center;
            velocityEditorMaxSpeed.Value = 75D;
            velocityEditorMaxSpeed.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // labelRatedCurrent
            // 
            labelRatedCurrent.AutoSize = true;
            labelRatedCurrent.Location = new Point(5, 104);
            labelRatedCurrent.Name = "labelRatedCurrent";
            labelRatedCurrent.Size = new Size(88, 14);
            labelRatedCurrent.TabIndex = 3;
            labelRatedCurrent.Text = "";
            // 
            // velocityEditorRatedSpeed
            // 
            velocityEditorRatedSpeed.AutoSize = true;
            velocityEditorRatedSpeed.BackColor = Color.Transparent;
            velocityEditorRatedSpeed.ControlBackColor = SystemColors.Window;
            velocityEditorRatedSpeed.DecimalPlaces = 2;
            velocityEditorRatedSpeed.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            velocityEditorRatedSpeed.Location = new Point(144, 41);
            velocityEditorRatedSpeed.Maximum = 200D;
            velocityEditorRatedSpeed.Minimum = 0D;
            velocityEditorRatedSpeed.Name = "velocityEditorRatedSpeed";
            velocityEditorRatedSpeed.Size = new Size(122, 25);
            velocityEditorRatedSpeed.TabIndex = 4;
            velocityEditorRatedSpeed.TextAlign = HorizontalAlignment.Center;
            velocityEditorRatedSpeed.Value = 75D;
            velocityEditorRatedSpeed.ValueChanged += new EventHandler(velocityEditorRatedSpeed_ValueChanged);
            // 
            // labelAngle
            // 
            labelAngle.AutoSize = true;
            labelAngle.Location = new Point(14, 78);
            labelAngle.Name = "labelAngle";
            labelAngle.Size = new Size(94, 14);
            labelAngle.TabIndex = 3;
            labelAngle.Text = "";
            // 
            // comboBoxMotor
            // 
            comboBoxMotor.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxMotor.Location = new Point(119, 20);
            comboBoxMotor.Name = "comboBoxMotor";
            comboBoxMotor.Size = new Size(150, 22);
            comboBoxMotor.TabIndex = 43;
            comboBoxMotor.SelectedIndexChanged += new EventHandler(cbxMotor_SelectedIndexChanged);
            // 
            // numericAngle
            // 
            numericAngle.Increment = 1D;
            numericAngle.Location = new Point(119, 75);
            numericAngle.Maximum = 359D;
            numericAngle.Minimum = 0D;
            numericAngle.Name = "numericAngle";
            numericAngle.Size = new Size(150, 22);
            numericAngle.TabIndex = 2;
            numericAngle.Value = 0D;
            numericAngle.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // radioButtonCustomMotor
            // 
            radioButtonCustomMotor.AutoSize = true;
            radioButtonCustomMotor.Location = new Point(6, 47);
            radioButtonCustomMotor.Name = "radioButtonCustomMotor";
            radioButtonCustomMotor.Size = new Size(102, 18);
            radioButtonCustomMotor.TabIndex = 19;
            radioButtonCustomMotor.Text = "";
            radioButtonCustomMotor.UseVisualStyleBackColor = true;
            radioButtonCustomMotor.CheckedChanged += new EventHandler(radioButtonMotor_CheckedChanged);
            // 
            // radioButtonStandardMotor
            // 
            radioButtonStandardMotor.AutoSize = true;
            radioButtonStandardMotor.Checked = true;
            radioButtonStandardMotor.Location = new Point(6, 22);
            radioButtonStandardMotor.Name = "radioButtonStandardMotor";
            radioButtonStandardMotor.Size = new Size(110, 18);
            radioButtonStandardMotor.TabIndex = 17;
            radioButtonStandardMotor.TabStop = true;
            radioButtonStandardMotor.Text = "";
            radioButtonStandardMotor.UseVisualStyleBackColor = true;
            radioButtonStandardMotor.CheckedChanged += new EventHandler(radioButtonMotor_CheckedChanged);
            // 
            // groupBoxLearning
            // 
            groupBoxLearning.Controls.Add(buttonStartLearning);
            groupBoxLearning.Controls.Add(groupBoxLearningResult);
            groupBoxLearning.Controls.Add(groupBoxLearningA);
            groupBoxLearning.Controls.Add(groupBoxLearningB);
            groupBoxLearning.Location = new Point(6, 279);
            groupBoxLearning.Name = "groupBoxLearning";
            groupBoxLearning.Size = new Size(464, 263);
            groupBoxLearning.TabIndex = 31;
            groupBoxLearning.TabStop = false;
            groupBoxLearning.Text = "";
            groupBoxLearning.Visible = false;
            // 
            // buttonStartLearning
            // 
            buttonStartLearning.BackColor = Color.Transparent;
            buttonStartLearning.Cursor = Cursors.Hand;
            buttonStartLearning.FlatAppearance.BorderColor = Color.Gray;
            buttonStartLearning.FlatStyle = FlatStyle.Flat;
            buttonStartLearning.Image = Properties.Resources.Learning;
            buttonStartLearning.ImageAlign = ContentAlignment.TopCenter;
            buttonStartLearning.Location = new Point(6, 20);
            buttonStartLearning.Name = "buttonStartLearning";
            buttonStartLearning.Size = new Size(117, 196);
            buttonStartLearning.TabIndex = 25;
            buttonStartLearning.Text = "";
            buttonStartLearning.TextAlign = ContentAlignment.BottomCenter;
            buttonStartLearning.UseVisualStyleBackColor = false;
            buttonStartLearning.Click += new EventHandler(buttonStartLearning_Click);
            // 
            // groupBoxLearningResult
            // 
            groupBoxLearningResult.Controls.Add(labelResult6);
            groupBoxLearningResult.Controls.Add(labelResult5);
            groupBoxLearningResult.Controls.Add(labelResult4);
            groupBoxLearningResult.Controls.Add(labelResult3);
            groupBoxLearningResult.Controls.Add(labelResult1);
            groupBoxLearningResult.Controls.Add(labelResult2);
            groupBoxLearningResult.Controls.Add(numericResult6);
            groupBoxLearningResult.Controls.Add(numericResult1);
            groupBoxLearningResult.Controls.Add(numericResult3);
            groupBoxLearningResult.Controls.Add(numericResult5);
            groupBoxLearningResult.Controls.Add(numericResult4);
            groupBoxLearningResult.Controls.Add(numericResult2);
            groupBoxLearningResult.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBoxLearningResult.Location = new Point(351, 20);
            groupBoxLearningResult.Name = "groupBoxLearningResult";
            groupBoxLearningResult.Size = new Size(108, 196);
            groupBoxLearningResult.TabIndex = 22;
            groupBoxLearningResult.TabStop = false;
            groupBoxLearningResult.Text = "";
            // 
            // labelResult6
            // 
            labelResult6.AutoSize = true;
            labelResult6.Location = new Point(6, 165);
            labelResult6.Name = "labelResult6";
            labelResult6.Size = new Size(28, 14);
            labelResult6.TabIndex = 14;
            labelResult6.Text = "";
            // 
            // labelResult5
            // 
            labelResult5.AutoSize = true;
            labelResult5.Location = new Point(6, 137);
            labelResult5.Name = "labelResult5";
            labelResult5.Size = new Size(28, 14);
            labelResult5.TabIndex = 12;
            labelResult5.Text = "";
            // 
            // labelResult4
            // 
            labelResult4.AutoSize = true;
            labelResult4.Location = new Point(6, 111);
            labelResult4.Name = "labelResult4";
            labelResult4.Size = new Size(28, 14);
            labelResult4.TabIndex = 10;
            labelResult4.Text = "";
            // 
            // labelResult3
            // 
            labelResult3.AutoSize = true;
            labelResult3.Location = new Point(6, 79);
            labelResult3.Name = "labelResult3";
            labelResult3.Size = new Size(28, 14);
            labelResult3.TabIndex = 8;
            labelResult3.Text = "";
            // 
            // labelResult1
            // 
            labelResult1.AutoSize = true;
            labelResult1.Location = new Point(6, 23);
            labelResult1.Name = "labelResult1";
            labelResult1.Size = new Size(28, 14);
            labelResult1.TabIndex = 6;
            labelResult1.Text = "";
            // 
            // labelResult2
            // 
            labelResult2.AutoSize = true;
            labelResult2.Location = new Point(6, 51);
            labelResult2.Name = "labelResult2";
            labelResult2.Size = new Size(28, 14);
            labelResult2.TabIndex = 6;
            labelResult2.Text = "";
            // 
            // numericResult6
            // 
            numericResult6.Enabled = false;
            numericResult6.Increment = 1D;
            numericResult6.Location = new Point(36, 161);
            numericResult6.Maximum = 6D;
            numericResult6.Minimum = 1D;
            numericResult6.Name = "numericResult6";
            numericResult6.ReadOnly = true;
            numericResult6.Size = new Size(66, 22);
            numericResult6.TabIndex = 2;
            numericResult6.Value = 1D;
            numericResult6.ValueChanged += new EventHandler(HallSelector3_ValueChanged);
            // 
            // numericResult1
            // 
            numericResult1.Enabled = false;
            numericResult1.Increment = 1D;
            numericResult1.Location = new Point(36, 21);
            numericResult1.Maximum = 6D;
            numericResult1.Minimum = 1D;
            numericResult1.Name = "numericResult1";
            numericResult1.ReadOnly = true;
            numericResult1.Size = new Size(66, 22);
            numericResult1.TabIndex = 2;
            numericResult1.Value = 1D;
            numericResult1.ValueChanged += new EventHandler(HallSelector3_ValueChanged);
            // 
            // numericResult3
            // 
            numericResult3.Enabled = false;
            numericResult3.Increment = 1D;
            numericResult3.Location = new Point(36, 77);
            numericResult3.Maximum = 6D;
            numericResult3.Minimum = 1D;
            numericResult3.Name = "numericResult3";
            numericResult3.ReadOnly = true;
            numericResult3.Size = new Size(66, 22);
            numericResult3.TabIndex = 2;
            numericResult3.Value = 1D;
            numericResult3.ValueChanged += new EventHandler(HallSelector3_ValueChanged);
            // 
            // numericResult5
            // 
            numericResult5.Enabled = false;
            numericResult5.Increment = 1D;
            numericResult5.Location = new Point(36, 133);
            numericResult5.Maximum = 6D;
            numericResult5.Minimum = 1D;
            numericResult5.Name = "numericResult5";
            numericResult5.ReadOnly = true;
            numericResult5.Size = new Size(66, 22);
            numericResult5.TabIndex = 2;
            numericResult5.Value = 1D;
            numericResult5.ValueChanged += new EventHandler(HallSelector3_ValueChanged);
            // 
            // numericResult4
            // 
            numericResult4.Enabled = false;
            numericResult4.Increment = 1D;
            numericResult4.Location = new Point(36, 105);
            numericResult4.Maximum = 6D;
            numericResult4.Minimum = 1D;
            numericResult4.Name = "numericResult4";
            numericResult4.ReadOnly = true;
            numericResult4.Size = new Size(66, 22);
            numericResult4.TabIndex = 2;
            numericResult4.Value = 1D;
            numericResult4.ValueChanged += new EventHandler(HallSelector3_ValueChanged);
            // 
            // numericResult2
            // 
            numericResult2.Enabled = false;
            numericResult2.Increment = 1D;
            numericResult2.Location = new Point(36, 49);
            numericResult2.Maximum = 6D;
            numericResult2.Minimum = 1D;
            numericResult2.Name = "numericResult2";
            numericResult2.ReadOnly = true;
            numericResult2.Size = new Size(66, 22);
            numericResult2.TabIndex = 2;
            numericResult2.Value = 1D;
            numericResult2.ValueChanged += new EventHandler(HallSelector3_ValueChanged);
            // 
            // groupBoxLearningA
            // 
            groupBoxLearningA.Controls.Add(labelA6);
            groupBoxLearningA.Controls.Add(labelA5);
            groupBoxLearningA.Controls.Add(labelA4);
            groupBoxLearningA.Controls.Add(labelA3);
            groupBoxLearningA.Controls.Add(labelA1);
            groupBoxLearningA.Controls.Add(labelA2);
            groupBoxLearningA.Controls.Add(numericA6);
            groupBoxLearningA.Controls.Add(numericA5);
            groupBoxLearningA.Controls.Add(numericA4);
            groupBoxLearningA.Controls.Add(numericA3);
            groupBoxLearningA.Controls.Add(numericA2);
            groupBoxLearningA.Controls.Add(numericA1);
            groupBoxLearningA.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBoxLearningA.Location = new Point(129, 20);
            groupBoxLearningA.Name = "groupBoxLearningA";
            groupBoxLearningA.Size = new Size(102, 196);
            groupBoxLearningA.TabIndex = 21;
            groupBoxLearningA.TabStop = false;
            groupBoxLearningA.Text = "";
            // 
            // labelA6
            // 
            labelA6.AutoSize = true;
            labelA6.Location = new Point(3, 165);
            labelA6.Name = "labelA6";
            labelA6.Size = new Size(14, 14);
            labelA6.TabIndex = 14;
            labelA6.Text = "";
            // 
            // labelA5
            // 
            labelA5.AutoSize = true;
            labelA5.Location = new Point(3, 137);
            labelA5.Name = "labelA5";
            labelA5.Size = new Size(14, 14);
            labelA5.TabIndex = 12;
            labelA5.Text = "";
            // 
            // labelA4
            // 
            labelA4.AutoSize = true;
            labelA4.Location = new Point(3, 111);
            labelA4.Name = "labelA4";
            labelA4.Size = new Size(14, 14);
            labelA4.TabIndex = 10;
            labelA4.Text = "";
            // 
            // labelA3
            // 
            labelA3.AutoSize = true;
            labelA3.Location = new Point(4, 79);
            labelA3.Name = "labelA3";
            labelA3.Size = new Size(14, 14);
            labelA3.TabIndex = 8;
            labelA3.Text = "";
            // 
            // labelA1
            // 
            labelA1.AutoSize = true;
            labelA1.Location = new Point(3, 23);
            labelA1.Name = "labelA1";
            labelA1.Size = new Size(14, 14);
            labelA1.TabIndex = 6;
            labelA1.Text = "";
            // 
            // labelA2
            // 
            labelA2.AutoSize = true;
            labelA2.Location = new Point(3, 51);
            labelA2.Name = "labelA2";
            labelA2.Size = new Size(14, 14);
            labelA2.TabIndex = 6;
            labelA2.Text = "";
            // 
            // numericA6
            // 
            numericA6.Increment = 1D;
            numericA6.Location = new Point(23, 161);
            numericA6.Maximum = 1024D;
            numericA6.Minimum = 0D;
            numericA6.Name = "numericA6";
            numericA6.Size = new Size(66, 22);
            numericA6.TabIndex = 2;
            numericA6.Value = 0D;
            numericA6.ValueChanged += new EventHandler(HallSelector1_ValueChanged);
            // 
            // numericA5
            // 
            numericA5.Increment = 1D;
            numericA5.Location = new Point(23, 133);
            numericA5.Maximum = 1024D;
            numericA5.Minimum = 0D;
            numericA5.Name = "numericA5";
            numericA5.Size = new Size(66, 22);
            numericA5.TabIndex = 2;
            numericA5.Value = 0D;
            numericA5.ValueChanged += new EventHandler(HallSelector1_ValueChanged);
            // 
            // numericA4
            // 
            numericA4.Increment = 1D;
            numericA4.Location = new Point(23, 105);
            numericA4.Maximum = 1024D;
            numericA4.Minimum = 0D;
            numericA4.Name = "numericA4";
            numericA4.Size = new Size(66, 22);
            numericA4.TabIndex = 2;
            numericA4.Value = 0D;
            numericA4.ValueChanged += new EventHandler(HallSelector1_ValueChanged);
            // 
            // numericA3
            // 
            numericA3.Increment = 1D;
            numericA3.Location = new Point(23, 77);
            numericA3.Maximum = 1024D;
            numericA3.Minimum = 0D;
            numericA3.Name = "numericA3";
            numericA3.Size = new Size(66, 22);
            numericA3.TabIndex = 2;
            numericA3.Value = 0D;
            numericA3.ValueChanged += new EventHandler(HallSelector1_ValueChanged);
            // 
            // numericA2
            // 
            numericA2.Increment = 1D;
            numericA2.Location = new Point(23, 49);
            numericA2.Maximum = 1024D;
            numericA2.Minimum = 0D;
            numericA2.Name = "numericA2";
            numericA2.Size = new Size(66, 22);
            numericA2.TabIndex = 2;
            numericA2.Value = 0D;
            numericA2.ValueChanged += new EventHandler(HallSelector1_ValueChanged);
            // 
            // numericA1
            // 
            numericA1.Increment = 1D;
            numericA1.Location = new Point(23, 21);
            numericA1.Maximum = 1024D;
            numericA1.Minimum = 0D;
            numericA1.Name = "numericA1";
            numericA1.Size = new Size(66, 22);
            numericA1.TabIndex = 2;
            numericA1.Value = 0D;
            numericA1.ValueChanged += new EventHandler(HallSelector1_ValueChanged);
            // 
            // groupBoxLearningB
            // 
            groupBoxLearningB.Controls.Add(labelB6);
            groupBoxLearningB.Controls.Add(labelB5);
            groupBoxLearningB.Controls.Add(labelB4);
            groupBoxLearningB.Controls.Add(labelB3);
            groupBoxLearningB.Controls.Add(labelB1);
            groupBoxLearningB.Controls.Add(labelB2);
            groupBoxLearningB.Controls.Add(numericB6);
            groupBoxLearningB.Controls.Add(numericB1);
            groupBoxLearningB.Controls.Add(numericB5);
            groupBoxLearningB.Controls.Add(numericB2);
            groupBoxLearningB.Controls.Add(numericB4);
            groupBoxLearningB.Controls.Add(numericB3);
            groupBoxLearningB.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBoxLearningB.Location = new Point(235, 20);
            groupBoxLearningB.Name = "groupBoxLearningB";
            groupBoxLearningB.Size = new Size(112, 196);
            groupBoxLearningB.TabIndex = 21;
            groupBoxLearningB.TabStop = false;
            groupBoxLearningB.Text = "";
            // 
            // labelB6
            // 
            labelB6.AutoSize = true;
            labelB6.Location = new Point(5, 165);
            labelB6.Name = "labelB6";
            labelB6.Size = new Size(14, 14);
            labelB6.TabIndex = 14;
            labelB6.Text = "";
            // 
            // labelB5
            // 
            labelB5.AutoSize = true;
            labelB5.Location = new Point(5, 137);
            labelB5.Name = "labelB5";
            labelB5.Size = new Size(14, 14);
            labelB5.TabIndex = 12;
            labelB5.Text = "";
            // 
            // labelB4
            // 
            labelB4.AutoSize = true;
            labelB4.Location = new Point(5, 111);
            labelB4.Name = "labelB4";
            labelB4.Size = new Size(14, 14);
            labelB4.TabIndex = 10;
            labelB4.Text = "";
            // 
            // labelB3
            // 
            labelB3.AutoSize = true;
            labelB3.Location = new Point(5, 79);
            labelB3.Name = "labelB3";
            labelB3.Size = new Size(14, 14);
            labelB3.TabIndex = 8;
            labelB3.Text = "";
            // 
            // labelB1
            // 
            labelB1.AutoSize = true;
            labelB1.Location = new Point(6, 23);
            labelB1.Name = "labelB1";
            labelB1.Size = new Size(14, 14);
            labelB1.TabIndex = 6;
            labelB1.Text = "";
            // 
            // labelB2
            // 
            labelB2.AutoSize = true;
            labelB2.Location = new Point(5, 51);
            labelB2.Name = "labelB2";
            labelB2.Size = new Size(14, 14);
            labelB2.TabIndex = 6;
            labelB2.Text = "";
            // 
            // numericB6
            // 
            numericB6.Increment = 1D;
            numericB6.Location = new Point(30, 161);
            numericB6.Maximum = 1024D;
            numericB6.Minimum = 0D;
            numericB6.Name = "numericB6";
            numericB6.Size = new Size(66, 22);
            numericB6.TabIndex = 2;
            numericB6.Value = 0D;
            numericB6.ValueChanged += new EventHandler(HallSelector2_ValueChanged);
            // 
            // numericB1
            // 
            numericB1.Increment = 1D;
            numericB1.Location = new Point(30, 21);
            numericB1.Maximum = 1024D;
            numericB1.Minimum = 0D;
            numericB1.Name = "numericB1";
            numericB1.Size = new Size(66, 22);
            numericB1.TabIndex = 2;
            numericB1.Value = 0D;
            numericB1.ValueChanged += new EventHandler(HallSelector2_ValueChanged);
            // 
            // numericB5
            // 
            numericB5.Increment = 1D;
            numericB5.Location = new Point(30, 133);
            numericB5.Maximum = 1024D;
            numericB5.Minimum = 0D;
            numericB5.Name = "numericB5";
            numericB5.Size = new Size(66, 22);
            numericB5.TabIndex = 2;
            numericB5.Value = 0D;
            numericB5.ValueChanged += new EventHandler(HallSelector2_ValueChanged);
            // 
            // numericB2
            // 
            numericB2.Increment = 1D;
            numericB2.Location = new Point(30, 49);
            numericB2.Maximum = 1024D;
            numericB2.Minimum = 0D;
            numericB2.Name = "numericB2";
            numericB2.Size = new Size(66, 22);
            numericB2.TabIndex = 2;
            numericB2.Value = 0D;
            numericB2.ValueChanged += new EventHandler(HallSelector2_ValueChanged);
            // 
            // numericB4
            // 
            numericB4.Increment = 1D;
            numericB4.Location = new Point(30, 105);
            numericB4.Maximum = 1024D;
            numericB4.Minimum = 0D;
            numericB4.Name = "numericB4";
            numericB4.Size = new Size(66, 22);
            numericB4.TabIndex = 2;
            numericB4.Value = 0D;
            numericB4.ValueChanged += new EventHandler(HallSelector2_ValueChanged);
            // 
            // numericB3
            // 
            numericB3.Increment = 1D;
            numericB3.Location = new Point(30, 77);
            numericB3.Maximum = 1024D;
            numericB3.Minimum = 0D;
            numericB3.Name = "numericB3";
            numericB3.Size = new Size(66, 22);
            numericB3.TabIndex = 2;
            numericB3.Value = 0D;
            numericB3.ValueChanged += new EventHandler(HallSelector2_ValueChanged);
            // 
            // tabPageConfiguration
            // 
            tabPageConfiguration.BackColor = Color.WhiteSmoke;
            tabPageConfiguration.Controls.Add(groupBoxDirection);
            tabPageConfiguration.Controls.Add(groupBoxGains);
            tabPageConfiguration.Controls.Add(groupBoxFrequency);
            tabPageConfiguration.Controls.Add(groupBoxAcceleration);
            tabPageConfiguration.Controls.Add(groupBoxVelocity);
            tabPageConfiguration.Controls.Add(groupBoxSpeedTable);
            tabPageConfiguration.Controls.Add(groupBoxIO);
            tabPageConfiguration.Controls.Add(groupBoxCurrent);
            tabPageConfiguration.Controls.Add(groupBoxJog);
            tabPageConfiguration.Controls.Add(groupBoxSettings);
            tabPageConfiguration.Controls.Add(groupBoxControlMode);
            tabPageConfiguration.Location = new Point(4, 22);
            tabPageConfiguration.Name = "tabPageConfiguration";
            tabPageConfiguration.Padding = new Padding(3);
            tabPageConfiguration.Size = new Size(984, 558);
            tabPageConfiguration.TabIndex = 0;
            tabPageConfiguration.Text = "";
            // 
            // groupBoxDirection
            // 
            groupBoxDirection.Controls.Add(radioButtonListDirection);
            groupBoxDirection.Location = new Point(8, 480);
            groupBoxDirection.Name = "groupBoxDirection";
            groupBoxDirection.Size = new Size(233, 71);
            groupBoxDirection.TabIndex = 108;
            groupBoxDirection.TabStop = false;
            groupBoxDirection.Text = "";
            // 
            // radioButtonListDirection
            // 
            radioButtonListDirection.Direction = ELLATRO.WinControl.Enums.RadioButtonDirection.Vertical;
            radioButtonListDirection.DisplayMember = "";
            radioButtonListDirection.Location = new Point(22, 21);
            radioButtonListDirection.Name = "radioButtonListDirection";
            radioButtonListDirection.SelectedIndex = -1;
            radioButtonListDirection.SelectedItemColor = Color.Empty;
            radioButtonListDirection.SelectedText = "";
            radioButtonListDirection.SelectedValue = "";
            radioButtonListDirection.Size = new Size(75, 21);
            radioButtonListDirection.TabIndex = 21;
            radioButtonListDirection.ValueMember = "";
            // 
            // groupBoxGains
            // 
            groupBoxGains.Controls.Add(labelGain5);
            groupBoxGains.Controls.Add(trackBarGain5);
            groupBoxGains.Controls.Add(labelGain6);
            groupBoxGains.Controls.Add(labelGain2);
            groupBoxGains.Controls.Add(labelGain1);
            groupBoxGains.Controls.Add(trackBarGain6);
            groupBoxGains.Controls.Add(trackBarGain2);
            groupBoxGains.Controls.Add(trackBarGain1);
            groupBoxGains.Controls.Add(labelGain8);
            groupBoxGains.Controls.Add(labelGain7);
            groupBoxGains.Controls.Add(trackBarGain8);
            groupBoxGains.Controls.Add(trackBarGain7);
            groupBoxGains.Controls.Add(labelGain4);
            groupBoxGains.Controls.Add(labelGain3);
            groupBoxGains.Controls.Add(trackBarGain4);
            groupBoxGains.Controls.Add(trackBarGain3);
            groupBoxGains.Location = new Point(247, 294);
            groupBoxGains.Name = "groupBoxGains";
            groupBoxGains.Size = new Size(350, 258);
            groupBoxGains.TabIndex = 107;
            groupBoxGains.TabStop = false;
            groupBoxGains.Text = "";
            // 
            // labelGain5
            // 
            labelGain5.AutoSize = true;
            labelGain5.Location = new Point(6, 138);
            labelGain5.Name = "labelGain5";
            labelGain5.Size = new Size(105, 14);
            labelGain5.TabIndex = 137;
            labelGain5.Text = "";
            // 
            // trackBarGain5
            // 
            trackBarGain5.BackColor = Color.Transparent;
            trackBarGain5.ControlBackColor = SystemColors.Window;
            trackBarGain5.Increment = 1D;
            trackBarGain5.LargeChange = 1000D;
            trackBarGain5.Location = new Point(152, 134);
            trackBarGain5.Maximum = 32767D;
            trackBarGain5.Minimum = 0D;
            trackBarGain5.Name = "trackBarGain5";
            trackBarGain5.Size = new Size(157, 23);
            trackBarGain5.SmallChange = 100D;
            trackBarGain5.TabIndex = 138;
            trackBarGain5.TextAlign = HorizontalAlignment.Left;
            trackBarGain5.TextWidthPercent = 35;
            trackBarGain5.TickFrequency = 1600D;
            trackBarGain5.Value = 8000D;
            trackBarGain5.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // labelGain6
            // 
            labelGain6.AutoSize = true;
            labelGain6.Location = new Point(6, 167);
            labelGain6.Name = "labelGain6";
            labelGain6.Size = new Size(132, 14);
            labelGain6.TabIndex = 133;
            labelGain6.Text = "";
            // 
            // labelGain2
            // 
            labelGain2.AutoSize = true;
            labelGain2.Location = new Point(6, 51);
            labelGain2.Name = "labelGain2";
            labelGain2.Size = new Size(133, 14);
            labelGain2.TabIndex = 132;
            labelGain2.Text = "";
            // 
            // labelGain1
            // 
            labelGain1.AutoSize = true;
            labelGain1.Location = new Point(6, 22);
            labelGain1.Name = "labelGain1";
            labelGain1.Size = new Size(106, 14);
            labelGain1.TabIndex = 131;
            labelGain1.Text = "";
            // 
            // trackBarGain6
            // 
            trackBarGain6.BackColor = Color.Transparent;
            trackBarGain6.ControlBackColor = SystemColors.Window;
            trackBarGain6.Increment = 1D;
            trackBarGain6.LargeChange = 1000D;
            trackBarGain6.Location = new Point(152, 163);
            trackBarGain6.Maximum = 32767D;
            trackBarGain6.Minimum = 0D;
            trackBarGain6.Name = "trackBarGain6";
            trackBarGain6.Size = new Size(157, 23);
            trackBarGain6.SmallChange = 100D;
            trackBarGain6.TabIndex = 136;
            trackBarGain6.TextAlign = HorizontalAlignment.Left;
            trackBarGain6.TextWidthPercent = 35;
            trackBarGain6.TickFrequency = 1600D;
            trackBarGain6.Value = 0D;
            trackBarGain6.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // trackBarGain2
            // 
            trackBarGain2.BackColor = Color.Transparent;
            trackBarGain2.ControlBackColor = SystemColors.Window;
            trackBarGain2.Increment = 1D;
            trackBarGain2.LargeChange = 1000D;
            trackBarGain2.Location = new Point(152, 47);
            trackBarGain2.Maximum = 32767D;
            trackBarGain2.Minimum = 0D;
            trackBarGain2.Name = "trackBarGain2";
            trackBarGain2.Size = new Size(157, 23);
            trackBarGain2.SmallChange = 100D;
            trackBarGain2.TabIndex = 135;
            trackBarGain2.TextAlign = HorizontalAlignment.Left;
            trackBarGain2.TextWidthPercent = 35;
            trackBarGain2.TickFrequency = 1600D;
            trackBarGain2.Value = 100D;
            trackBarGain2.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // trackBarGain1
            // 
            trackBarGain1.BackColor = Color.Transparent;
            trackBarGain1.ControlBackColor = SystemColors.Window;
            trackBarGain1.Increment = 1D;
            trackBarGain1.LargeChange = 1000D;
            trackBarGain1.Location = new Point(152, 18);
            trackBarGain1.Maximum = 32767D;
            trackBarGain1.Minimum = 0D;
            trackBarGain1.Name = "trackBarGain1";
            trackBarGain1.Size = new Size(157, 23);
            trackBarGain1.SmallChange = 100D;
            trackBarGain1.TabIndex = 134;
            trackBarGain1.TextAlign = HorizontalAlignment.Left;
            trackBarGain1.TextWidthPercent = 35;
            trackBarGain1.TickFrequency = 1600D;
            trackBarGain1.Value = 3000D;
            trackBarGain1.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // labelGain8
            // 
            labelGain8.AutoSize = true;
            labelGain8.Location = new Point(6, 225);
            labelGain8.Name = "labelGain8";
            labelGain8.Size = new Size(134, 14);
            labelGain8.TabIndex = 129;
            labelGain8.Text = "";
            // 
            // labelGain7
            // 
            labelGain7.AutoSize = true;
            labelGain7.Location = new Point(6, 196);
            labelGain7.Name = "labelGain7";
            labelGain7.Size = new Size(125, 14);
            labelGain7.TabIndex = 129;
            labelGain7.Text = "";
            // 
            // trackBarGain8
            // 
            trackBarGain8.BackColor = Color.Transparent;
            trackBarGain8.ControlBackColor = SystemColors.Window;
            trackBarGain8.Increment = 1D;
            trackBarGain8.LargeChange = 1000D;
            trackBarGain8.Location = new Point(152, 221);
            trackBarGain8.Maximum = 32767D;
            trackBarGain8.Minimum = 0D;
            trackBarGain8.Name = "trackBarGain8";
            trackBarGain8.Size = new Size(157, 23);
            trackBarGain8.SmallChange = 100D;
            trackBarGain8.TabIndex = 130;
            trackBarGain8.TextAlign = HorizontalAlignment.Left;
            trackBarGain8.TextWidthPercent = 35;
            trackBarGain8.TickFrequency = 1600D;
            trackBarGain8.Value = 0D;
            trackBarGain8.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // trackBarGain7
            // 
            trackBarGain7.BackColor = Color.Transparent;
            trackBarGain7.ControlBackColor = SystemColors.Window;
            trackBarGain7.Increment = 1D;
            trackBarGain7.LargeChange = 1000D;
            trackBarGain7.Location = new Point(152, 192);
            trackBarGain7.Maximum = 32767D;
            trackBarGain7.Minimum = 0D;
            trackBarGain7.Name = "trackBarGain7";
            trackBarGain7.Size = new Size(157, 23);
            trackBarGain7.SmallChange = 100D;
            trackBarGain7.TabIndex = 130;
            trackBarGain7.TextAlign = HorizontalAlignment.Left;
            trackBarGain7.TextWidthPercent = 35;
            trackBarGain7.TickFrequency = 1600D;
            trackBarGain7.Value = 2000D;
            trackBarGain7.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // labelGain4
            // 
            labelGain4.AutoSize = true;
            labelGain4.Location = new Point(6, 109);
            labelGain4.Name = "labelGain4";
            labelGain4.Size = new Size(135, 14);
            labelGain4.TabIndex = 126;
            labelGain4.Text = "";
            // 
            // labelGain3
            // 
            labelGain3.AutoSize = true;
            labelGain3.Location = new Point(6, 80);
            labelGain3.Name = "labelGain3";
            labelGain3.Size = new Size(104, 14);
            labelGain3.TabIndex = 125;
            labelGain3.Text = "";
            // 
            // trackBarGain4
            // 
            trackBarGain4.BackColor = Color.Transparent;
            trackBarGain4.ControlBackColor = SystemColors.Window;
            trackBarGain4.Increment = 1D;
            trackBarGain4.LargeChange = 1000D;
            trackBarGain4.Location = new Point(152, 105);
            trackBarGain4.Maximum = 32767D;
            trackBarGain4.Minimum = 0D;
            trackBarGain4.Name = "trackBarGain4";
            trackBarGain4.Size = new Size(157, 23);
            trackBarGain4.SmallChange = 100D;
            trackBarGain4.TabIndex = 128;
            trackBarGain4.TextAlign = HorizontalAlignment.Left;
            trackBarGain4.TextWidthPercent = 35;
            trackBarGain4.TickFrequency = 1600D;
            trackBarGain4.Value = 100D;
            trackBarGain4.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // trackBarGain3
            // 
            trackBarGain3.BackColor = Color.Transparent;
            trackBarGain3.ControlBackColor = SystemColors.Window;
            trackBarGain3.Increment = 1D;
            trackBarGain3.LargeChange = 1000D;
            trackBarGain3.Location = new Point(152, 76);
            trackBarGain3.Maximum = 32767D;
            trackBarGain3.Minimum = 0D;
            trackBarGain3.Name = "trackBarGain3";
            trackBarGain3.Size = new Size(157, 23);
            trackBarGain3.SmallChange = 100D;
            trackBarGain3.TabIndex = 127;
            trackBarGain3.TextAlign = HorizontalAlignment.Left;
            trackBarGain3.TextWidthPercent = 35;
            trackBarGain3.TickFrequency = 1600D;
            trackBarGain3.Value = 2000D;
            trackBarGain3.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // groupBoxFrequency
            // 
            groupBoxFrequency.Controls.Add(labelFrequencyUnit);
            groupBoxFrequency.Controls.Add(comboBoxFrequency);
            groupBoxFrequency.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBoxFrequency.Location = new Point(8, 87);
            groupBoxFrequency.Name = "groupBoxFrequency";
            groupBoxFrequency.Size = new Size(233, 49);
            groupBoxFrequency.TabIndex = 106;
            groupBoxFrequency.TabStop = false;
            groupBoxFrequency.Text = "";
            // 
            // labelFrequencyUnit
            // 
            labelFrequencyUnit.AutoSize = true;
            labelFrequencyUnit.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelFrequencyUnit.Location = new Point(162, 21);
            labelFrequencyUnit.Name = "labelFrequencyUnit";
            labelFrequencyUnit.Size = new Size(64, 14);
            labelFrequencyUnit.TabIndex = 23;
            labelFrequencyUnit.Text = "";
            // 
            // comboBoxFrequency
            // 
            comboBoxFrequency.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFrequency.Location = new Point(58, 16);
            comboBoxFrequency.Name = "comboBoxFrequency";
            comboBoxFrequency.Size = new Size(95, 22);
            comboBoxFrequency.TabIndex = 44;
            // 
            // groupBoxAcceleration
            // 
            groupBoxAcceleration.Controls.Add(accelerationEditorAcceleration);
            groupBoxAcceleration.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBoxAcceleration.Location = new Point(8, 232);
            groupBoxAcceleration.Name = "groupBoxAcceleration";
            groupBoxAcceleration.Size = new Size(233, 49);
            groupBoxAcceleration.TabIndex = 106;
            groupBoxAcceleration.TabStop = false;
            groupBoxAcceleration.Text = "";
            // 
            // accelerationEditorAcceleration
            // 
            accelerationEditorAcceleration.BackColor = Color.Transparent;
            accelerationEditorAcceleration.ControlBackColor = SystemColors.Window;
            accelerationEditorAcceleration.DecimalPlaces = 3;
            accelerationEditorAcceleration.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            accelerationEditorAcceleration.Location = new Point(38, 21);
            accelerationEditorAcceleration.Maximum = 5461D;
            accelerationEditorAcceleration.Name = "accelerationEditorAcceleration";
            accelerationEditorAcceleration.Size = new Size(155, 22);
            accelerationEditorAcceleration.TabIndex = 0;
            accelerationEditorAcceleration.TextAlign = HorizontalAlignment.Center;
            accelerationEditorAcceleration.Value = 1500D;
            // 
            // groupBoxVelocity
            // 
            groupBoxVelocity.Controls.Add(velocityEditorVelocity);
            groupBoxVelocity.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBoxVelocity.Location = new Point(8, 284);
            groupBoxVelocity.Name = "groupBoxVelocity";
            groupBoxVelocity.Size = new Size(233, 49);
            groupBoxVelocity.TabIndex = 105;
            groupBoxVelocity.TabStop = false;
            groupBoxVelocity.Text = "";
            // 
            // velocityEditorVelocity
            // 
            velocityEditorVelocity.BackColor = Color.Transparent;
            velocityEditorVelocity.ControlBackColor = SystemColors.Window;
            velocityEditorVelocity.DecimalPlaces = 3;
            velocityEditorVelocity.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            velocityEditorVelocity.Location = new Point(38, 21);
            velocityEditorVelocity.Maximum = 6.666D;
            velocityEditorVelocity.Minimum = 0D;
            velocityEditorVelocity.Name = "velocityEditorVelocity";
            velocityEditorVelocity.Size = new Size(155, 22);
            velocityEditorVelocity.TabIndex = 0;
            velocityEditorVelocity.TextAlign = HorizontalAlignment.Center;
            velocityEditorVelocity.Value = 3.333D;
            velocityEditorVelocity.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // groupBoxSpeedTable
            // 
            groupBoxSpeedTable.Controls.Add(pictureBoxSpeedTable);
            groupBoxSpeedTable.Controls.Add(labelSpeed7);
            groupBoxSpeedTable.Controls.Add(labelSpeed5);
            groupBoxSpeedTable.Controls.Add(labelSpeed6);
            groupBoxSpeedTable.Controls.Add(labelSpeed4);
            groupBoxSpeedTable.Controls.Add(labelSpeed3);
            groupBoxSpeedTable.Controls.Add(labelSpeed2);
            groupBoxSpeedTable.Controls.Add(labelSpeed1);
            groupBoxSpeedTable.Controls.Add(velocityEditorSpeed7);
            groupBoxSpeedTable.Controls.Add(velocityEditorSpeed5);
            groupBoxSpeedTable.Controls.Add(velocityEditorSpeed6);
            groupBoxSpeedTable.Controls.Add(velocityEditorSpeed4);
            groupBoxSpeedTable.Controls.Add(velocityEditorSpeed3);
            groupBoxSpeedTable.Controls.Add(velocityEditorSpeed2);
            groupBoxSpeedTable.Controls.Add(velocityEditorSpeed1);
            groupBoxSpeedTable.Controls.Add(labelSpeed0);
            groupBoxSpeedTable.Controls.Add(velocityEditorSpeed0);
            groupBoxSpeedTable.Location = new Point(603, 294);
            groupBoxSpeedTable.Name = "groupBoxSpeedTable";
            groupBoxSpeedTable.Size = new Size(385, 258);
            groupBoxSpeedTable.TabIndex = 104;
            groupBoxSpeedTable.TabStop = false;
            groupBoxSpeedTable.Text = "";
            // 
            // pictureBoxSpeedTable
            // 
            pictureBoxSpeedTable.Image = Properties.Resources.SpeedTable;
            pictureBoxSpeedTable.Location = new Point(249, 15);
            pictureBoxSpeedTable.Name = "pictureBoxSpeedTable";
            pictureBoxSpeedTable.Size = new Size(100, 230);
            pictureBoxSpeedTable.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBoxSpeedTable.TabIndex = 113;
            pictureBoxSpeedTable.TabStop = false;
            // 
            // labelSpeed7
            // 
            labelSpeed7.AutoSize = true;
            labelSpeed7.Location = new Point(13, 227);
            labelSpeed7.Name = "labelSpeed7";
            labelSpeed7.Size = new Size(49, 14);
            labelSpeed7.TabIndex = 112;
            labelSpeed7.Text = "";
            // 
            // labelSpeed5
            // 
            labelSpeed5.AutoSize = true;
            labelSpeed5.Location = new Point(12, 173);
            labelSpeed5.Name = "labelSpeed5";
            labelSpeed5.Size = new Size(49, 14);
            labelSpeed5.TabIndex = 112;
            labelSpeed5.Text = "";
            // 
            // labelSpeed6
            // 
            labelSpeed6.AutoSize = true;
            labelSpeed6.Location = new Point(12, 200);
            labelSpeed6.Name = "labelSpeed6";
            labelSpeed6.Size = new Size(49, 14);
            labelSpeed6.TabIndex = 112;
            labelSpeed6.Text = "";
            // 
            // labelSpeed4
            // 
            labelSpeed4.AutoSize = true;
            labelSpeed4.Location = new Point(12, 146);
            labelSpeed4.Name = "labelSpeed4";
            labelSpeed4.Size = new Size(49, 14);
            labelSpeed4.TabIndex = 112;
            labelSpeed4.Text = "";
            // 
            // labelSpeed3
            // 
            labelSpeed3.AutoSize = true;
            labelSpeed3.Location = new Point(12, 119);
            labelSpeed3.Name = "labelSpeed3";
            labelSpeed3.Size = new Size(49, 14);
            labelSpeed3.TabIndex = 112;
            labelSpeed3.Text = "";
            // 
            // labelSpeed2
            // 
            labelSpeed2.AutoSize = true;
            labelSpeed2.Location = new Point(12, 92);
            labelSpeed2.Name = "labelSpeed2";
            labelSpeed2.Size = new Size(49, 14);
            labelSpeed2.TabIndex = 112;
            labelSpeed2.Text = "";
            // 
            // labelSpeed1
            // 
            labelSpeed1.AutoSize = true;
            labelSpeed1.Location = new Point(12, 66);
            labelSpeed1.Name = "labelSpeed1";
            labelSpeed1.Size = new Size(49, 14);
            labelSpeed1.TabIndex = 112;
            labelSpeed1.Text = "";
            // 
            // velocityEditorSpeed7
            // 
            velocityEditorSpeed7.BackColor = Color.Transparent;
            velocityEditorSpeed7.ControlBackColor = SystemColors.Window;
            velocityEditorSpeed7.DecimalPlaces = 3;
            velocityEditorSpeed7.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            velocityEditorSpeed7.Location = new Point(76, 223);
            velocityEditorSpeed7.Maximum = 200D;
            velocityEditorSpeed7.Minimum = 0D;
            velocityEditorSpeed7.Name = "velocityEditorSpeed7";
            velocityEditorSpeed7.Size = new Size(150, 26);
            velocityEditorSpeed7.TabIndex = 111;
            velocityEditorSpeed7.TextAlign = HorizontalAlignment.Center;
            velocityEditorSpeed7.Value = 100D;
            velocityEditorSpeed7.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // velocityEditorSpeed5
            // 
            velocityEditorSpeed5.BackColor = Color.Transparent;
            velocityEditorSpeed5.ControlBackColor = SystemColors.Window;
            velocityEditorSpeed5.DecimalPlaces = 3;
            velocityEditorSpeed5.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            velocityEditorSpeed5.Location = new Point(76, 169);
            velocityEditorSpeed5.Maximum = 200D;
            velocityEditorSpeed5.Minimum = 0D;
            velocityEditorSpeed5.Name = "velocityEditorSpeed5";
            velocityEditorSpeed5.Size = new Size(150, 26);
            velocityEditorSpeed5.TabIndex = 111;
            velocityEditorSpeed5.TextAlign = HorizontalAlignment.Center;
            velocityEditorSpeed5.Value = 100D;
            velocityEditorSpeed5.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // velocityEditorSpeed6
            // 
            velocityEditorSpeed6.BackColor = Color.Transparent;
            velocityEditorSpeed6.ControlBackColor = SystemColors.Window;
            velocityEditorSpeed6.DecimalPlaces = 3;
            velocityEditorSpeed6.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            velocityEditorSpeed6.Location = new Point(76, 196);
            velocityEditorSpeed6.Maximum = 200D;
            velocityEditorSpeed6.Minimum = 0D;
            velocityEditorSpeed6.Name = "velocityEditorSpeed6";
            velocityEditorSpeed6.Size = new Size(150, 26);
            velocityEditorSpeed6.TabIndex = 111;
            velocityEditorSpeed6.TextAlign = HorizontalAlignment.Center;
            velocityEditorSpeed6.Value = 100D;
            velocityEditorSpeed6.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // velocityEditorSpeed4
            // 
            velocityEditorSpeed4.BackColor = Color.Transparent;
            velocityEditorSpeed4.ControlBackColor = SystemColors.Window;
            velocityEditorSpeed4.DecimalPlaces = 3;
            velocityEditorSpeed4.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            velocityEditorSpeed4.Location = new Point(76, 142);
            velocityEditorSpeed4.Maximum = 200D;
            velocityEditorSpeed4.Minimum = 0D;
            velocityEditorSpeed4.Name = "velocityEditorSpeed4";
            velocityEditorSpeed4.Size = new Size(150, 26);
            velocityEditorSpeed4.TabIndex = 111;
            velocityEditorSpeed4.TextAlign = HorizontalAlignment.Center;
            velocityEditorSpeed4.Value = 100D;
            velocityEditorSpeed4.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // velocityEditorSpeed3
            // 
            velocityEditorSpeed3.BackColor = Color.Transparent;
            velocityEditorSpeed3.ControlBackColor = SystemColors.Window;
            velocityEditorSpeed3.DecimalPlaces = 3;
            velocityEditorSpeed3.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            velocityEditorSpeed3.Location = new Point(76, 115);
            velocityEditorSpeed3.Maximum = 200D;
            velocityEditorSpeed3.Minimum = 0D;
            velocityEditorSpeed3.Name = "velocityEditorSpeed3";
            velocityEditorSpeed3.Size = new Size(150, 26);
            velocityEditorSpeed3.TabIndex = 111;
            velocityEditorSpeed3.TextAlign = HorizontalAlignment.Center;
            velocityEditorSpeed3.Value = 100D;
            velocityEditorSpeed3.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // velocityEditorSpeed2
            // 
            velocityEditorSpeed2.BackColor = Color.Transparent;
            velocityEditorSpeed2.ControlBackColor = SystemColors.Window;
            velocityEditorSpeed2.DecimalPlaces = 3;
            velocityEditorSpeed2.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            velocityEditorSpeed2.Location = new Point(76, 88);
            velocityEditorSpeed2.Maximum = 200D;
            velocityEditorSpeed2.Minimum = 0D;
            velocityEditorSpeed2.Name = "velocityEditorSpeed2";
            velocityEditorSpeed2.Size = new Size(150, 26);
            velocityEditorSpeed2.TabIndex = 111;
            velocityEditorSpeed2.TextAlign = HorizontalAlignment.Center;
            velocityEditorSpeed2.Value = 100D;
            velocityEditorSpeed2.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // velocityEditorSpeed1
            // 
            velocityEditorSpeed1.BackColor = Color.Transparent;
            velocityEditorSpeed1.ControlBackColor = SystemColors.Window;
            velocityEditorSpeed1.DecimalPlaces = 3;
            velocityEditorSpeed1.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            velocityEditorSpeed1.Location = new Point(76, 61);
            velocityEditorSpeed1.Maximum = 200D;
            velocityEditorSpeed1.Minimum = 0D;
            velocityEditorSpeed1.Name = "velocityEditorSpeed1";
            velocityEditorSpeed1.Size = new Size(150, 26);
            velocityEditorSpeed1.TabIndex = 111;
            velocityEditorSpeed1.TextAlign = HorizontalAlignment.Center;
            velocityEditorSpeed1.Value = 100D;
            velocityEditorSpeed1.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // labelSpeed0
            // 
            labelSpeed0.AutoSize = true;
            labelSpeed0.Location = new Point(12, 38);
            labelSpeed0.Name = "labelSpeed0";
            labelSpeed0.Size = new Size(49, 14);
            labelSpeed0.TabIndex = 110;
            labelSpeed0.Text = "";
            // 
            // velocityEditorSpeed0
            // 
            velocityEditorSpeed0.BackColor = Color.Transparent;
            velocityEditorSpeed0.ControlBackColor = SystemColors.Window;
            velocityEditorSpeed0.DecimalPlaces = 3;
            velocityEditorSpeed0.Enabled = false;
            velocityEditorSpeed0.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            velocityEditorSpeed0.Location = new Point(76, 34);
            velocityEditorSpeed0.Maximum = 200D;
            velocityEditorSpeed0.Minimum = 0D;
            velocityEditorSpeed0.Name = "velocityEditorSpeed0";
            velocityEditorSpeed0.Size = new Size(150, 26);
            velocityEditorSpeed0.TabIndex = 0;
            velocityEditorSpeed0.TextAlign = HorizontalAlignment.Center;
            velocityEditorSpeed0.Value = 0D;
            velocityEditorSpeed0.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // groupBoxIO
            // 
            groupBoxIO.Controls.Add(outputSettings2);
            groupBoxIO.Controls.Add(outputSettings1);
            groupBoxIO.Controls.Add(inputSettings4);
            groupBoxIO.Controls.Add(inputSettings3);
            groupBoxIO.Controls.Add(inputSettings2);
            groupBoxIO.Controls.Add(inputSettings8);
            groupBoxIO.Controls.Add(inputSettings7);
            groupBoxIO.Controls.Add(inputSettings6);
            groupBoxIO.Controls.Add(inputSettings5);
            groupBoxIO.Controls.Add(inputSettings1);
            groupBoxIO.Controls.Add(radioButtonListInputLogic);
            groupBoxIO.Controls.Add(labelInput8);
            groupBoxIO.Controls.Add(labelInput7);
            groupBoxIO.Controls.Add(labelInput6);
            groupBoxIO.Controls.Add(labelInput5);
            groupBoxIO.Controls.Add(labelOutput2);
            groupBoxIO.Controls.Add(labelOutput1);
            groupBoxIO.Controls.Add(labelInput4);
            groupBoxIO.Controls.Add(labelInput3);
            groupBoxIO.Controls.Add(labelInput2);
            groupBoxIO.Controls.Add(labelInput1);
            groupBoxIO.Controls.Add(labelInputLogic);
            groupBoxIO.Location = new Point(247, 61);
            groupBoxIO.Name = "groupBoxIO";
            groupBoxIO.Size = new Size(741, 225);
            groupBoxIO.TabIndex = 104;
            groupBoxIO.TabStop = false;
            groupBoxIO.Text = "";
            // 
            // outputSettings2
            // 
            outputSettings2.BrakeDelay = 0;
            outputSettings2.BrakeEngage = 0;
            outputSettings2.EnumOutputOption = null;
            outputSettings2.EnumTachOutOption = null;
            outputSettings2.Location = new Point(82, 197);
            outputSettings2.MotionCounts = 2;
            outputSettings2.Name = "outputSettings2";
            outputSettings2.OutputOption = null;
            outputSettings2.OutputOptionBackColor = SystemColors.Window;
            outputSettings2.Size = new Size(417, 23);
            outputSettings2.TabIndex = 112;
            outputSettings2.TachOutOption = null;
            outputSettings2.OutputSettingChanged += new EventHandler(output_settings_OutputOptionChanged);
            outputSettings2.TachOutOptionChanged += new EventHandler(outputSettings2_TachOutOptionChanged);
            // 
            // outputSettings1
            // 
            outputSettings1.BrakeDelay = 0;
            outputSettings1.BrakeEngage = 0;
            outputSettings1.EnumOutputOption = null;
            outputSettings1.EnumTachOutOption = null;
            outputSettings1.Location = new Point(82, 170);
            outputSettings1.MotionCounts = 2;
            outputSettings1.Name = "outputSettings1";
            outputSettings1.OutputOption = null;
            outputSettings1.OutputOptionBackColor = SystemColors.Window;
            outputSettings1.Size = new Size(417, 23);
            outputSettings1.TabIndex = 112;
            outputSettings1.TachOutOption = null;
            outputSettings1.OutputSettingChanged += new EventHandler(output_settings_OutputOptionChanged);
            outputSettings1.TachOutOptionChanged += new EventHandler(outputSettings1_TachOutOptionChanged);
            // 
            // inputSettings4
            // 
            inputSettings4.ChangeSpeed = 5D;
            inputSettings4.ChangeSpeedMaximum = 100D;
            inputSettings4.ChangeSpeedTextAlign = HorizontalAlignment.Left;
            inputSettings4.EnumInputOption = null;
            inputSettings4.InputOption = null;
            inputSettings4.InputOptionBackColor = SystemColors.Window;
            inputSettings4.Location = new Point(80, 103);
            inputSettings4.Name = "inputSettings4";
            inputSettings4.Size = new Size(257, 22);
            inputSettings4.TabIndex = 111;
            // 
            // inputSettings3
            // 
            inputSettings3.ChangeSpeed = 5D;
            inputSettings3.ChangeSpeedMaximum = 100D;
            inputSettings3.ChangeSpeedTextAlign = HorizontalAlignment.Left;
            inputSettings3.EnumInputOption = null;
            inputSettings3.InputOption = null;
            inputSettings3.InputOptionBackColor = SystemColors.Window;
            inputSettings3.Location = new Point(80, 76);
            inputSettings3.Name = "inputSettings3";
            inputSettings3.Size = new Size(257, 22);
            inputSettings3.TabIndex = 111;
            // 
            // inputSettings2
            // 
            inputSettings2.ChangeSpeed = 5D;
            inputSettings2.ChangeSpeedMaximum = 100D;
            inputSettings2.ChangeSpeedTextAlign = HorizontalAlignment.Left;
            inputSettings2.EnumInputOption = null;
            inputSettings2.InputOption = null;
            inputSettings2.InputOptionBackColor = SystemColors.Window;
            inputSettings2.Location = new Point(80, 49);
            inputSettings2.Name = "inputSettings2";
            inputSettings2.Size = new Size(257, 22);
            inputSettings2.TabIndex = 111;
            // 
            // inputSettings8
            // 
            inputSettings8.ChangeSpeed = 5D;
            inputSettings8.ChangeSpeedMaximum = 100D;
            inputSettings8.ChangeSpeedTextAlign = HorizontalAlignment.Left;
            inputSettings8.EnumInputOption = null;
            inputSettings8.InputOption = null;
            inputSettings8.InputOptionBackColor = SystemColors.Window;
            inputSettings8.Location = new Point(422, 103);
            inputSettings8.Name = "inputSettings8";
            inputSettings8.Size = new Size(257, 22);
            inputSettings8.TabIndex = 111;
            // 
            // inputSettings7
            // 
            inputSettings7.ChangeSpeed = 5D;
            inputSettings7.ChangeSpeedMaximum = 100D;
            inputSettings7.ChangeSpeedTextAlign = HorizontalAlignment.Left;
            inputSettings7.EnumInputOption = null;
            inputSettings7.InputOption = null;
            inputSettings7.InputOptionBackColor = SystemColors.Window;
            inputSettings7.Location = new Point(422, 76);
            inputSettings7.Name = "inputSettings7";
            inputSettings7.Size = new Size(257, 22);
            inputSettings7.TabIndex = 111;
            // 
            // inputSettings6
            // 
            inputSettings6.ChangeSpeed = 5D;
            inputSettings6.ChangeSpeedMaximum = 100D;
            inputSettings6.ChangeSpeedTextAlign = HorizontalAlignment.Left;
            inputSettings6.EnumInputOption = null;
            inputSettings6.InputOption = null;
            inputSettings6.InputOptionBackColor = SystemColors.Window;
            inputSettings6.Location = new Point(422, 49);
            inputSettings6.Name = "inputSettings6";
            inputSettings6.Size = new Size(257, 22);
            inputSettings6.TabIndex = 111;
            // 
            // inputSettings5
            // 
            inputSettings5.ChangeSpeed = 5D;
            inputSettings5.ChangeSpeedMaximum = 100D;
            inputSettings5.ChangeSpeedTextAlign = HorizontalAlignment.Left;
            inputSettings5.EnumInputOption = null;
            inputSettings5.InputOption = null;
            inputSettings5.InputOptionBackColor = SystemColors.Window;
            inputSettings5.Location = new Point(422, 22);
            inputSettings5.Name = "inputSettings5";
            inputSettings5.Size = new Size(257, 22);
            inputSettings5.TabIndex = 111;
            // 
            // inputSettings1
            // 
            inputSettings1.ChangeSpeed = 5D;
            inputSettings1.ChangeSpeedMaximum = 100D;
            inputSettings1.ChangeSpeedTextAlign = HorizontalAlignment.Left;
            inputSettings1.EnumInputOption = null;
            inputSettings1.InputOption = null;
            inputSettings1.InputOptionBackColor = SystemColors.Window;
            inputSettings1.Location = new Point(80, 21);
            inputSettings1.Name = "inputSettings1";
            inputSettings1.Size = new Size(257, 22);
            inputSettings1.TabIndex = 111;
            // 
            // radioButtonListInputLogic
            // 
            radioButtonListInputLogic.BackColor = Color.Transparent;
            radioButtonListInputLogic.DisplayMember = "";
            radioButtonListInputLogic.Location = new Point(92, 135);
            radioButtonListInputLogic.Name = "radioButtonListInputLogic";
            radioButtonListInputLogic.SelectedIndex = -1;
            radioButtonListInputLogic.SelectedItemColor = Color.Empty;
            radioButtonListInputLogic.SelectedText = "";
            radioButtonListInputLogic.SelectedValue = "";
            radioButtonListInputLogic.Size = new Size(75, 21);
            radioButtonListInputLogic.TabIndex = 21;
            radioButtonListInputLogic.ValueMember = "";
            radioButtonListInputLogic.SelectedIndexChanged += new EventHandler(param_ValueChanged);
            // 
            // labelInput8
            // 
            labelInput8.AutoSize = true;
            labelInput8.Location = new Point(353, 107);
            labelInput8.Name = "labelInput8";
            labelInput8.Size = new Size(59, 14);
            labelInput8.TabIndex = 110;
            labelInput8.Text = "";
            // 
            // labelInput7
            // 
            labelInput7.AutoSize = true;
            labelInput7.Location = new Point(353, 79);
            labelInput7.Name = "labelInput7";
            labelInput7.Size = new Size(59, 14);
            labelInput7.TabIndex = 110;
            labelInput7.Text = "";
            // 
            // labelInput6
            // 
            labelInput6.AutoSize = true;
            labelInput6.Location = new Point(353, 52);
            labelInput6.Name = "labelInput6";
            labelInput6.Size = new Size(59, 14);
            labelInput6.TabIndex = 110;
            labelInput6.Text = "";
            // 
            // labelInput5
            // 
            labelInput5.AutoSize = true;
            labelInput5.Location = new Point(353, 25);
            labelInput5.Name = "labelInput5";
            labelInput5.Size = new Size(59, 14);
            labelInput5.TabIndex = 110;
            labelInput5.Text = "";
            // 
            // labelOutput2
            // 
            labelOutput2.AutoSize = true;
            labelOutput2.Location = new Point(6, 198);
            labelOutput2.Name = "labelOutput2";
            labelOutput2.Size = new Size(70, 14);
            labelOutput2.TabIndex = 110;
            labelOutput2.Text = "";
            // 
            // labelOutput1
            // 
            labelOutput1.AutoSize = true;
            labelOutput1.Location = new Point(6, 170);
            labelOutput1.Name = "labelOutput1";
            labelOutput1.Size = new Size(70, 14);
            labelOutput1.TabIndex = 110;
            labelOutput1.Text = "";
            // 
            // labelInput4
            // 
            labelInput4.AutoSize = true;
            labelInput4.Location = new Point(6, 107);
            labelInput4.Name = "labelInput4";
            labelInput4.Size = new Size(59, 14);
            labelInput4.TabIndex = 110;
            labelInput4.Text = "";
            // 
            // labelInput3
            // 
            labelInput3.AutoSize = true;
            labelInput3.Location = new Point(6, 79);
            labelInput3.Name = "labelInput3";
            labelInput3.Size = new Size(59, 14);
            labelInput3.TabIndex = 110;
            labelInput3.Text = "";
            // 
            // labelInput2
            // 
            labelInput2.AutoSize = true;
            labelInput2.Location = new Point(6, 52);
            labelInput2.Name = "labelInput2";
            labelInput2.Size = new Size(59, 14);
            labelInput2.TabIndex = 110;
            labelInput2.Text = "";
            // 
            // labelInput1
            // 
            labelInput1.AutoSize = true;
            labelInput1.Location = new Point(6, 25);
            labelInput1.Name = "labelInput1";
            labelInput1.Size = new Size(59, 14);
            labelInput1.TabIndex = 110;
            labelInput1.Text = "";
            // 
            // labelInputLogic
            // 
            labelInputLogic.AutoSize = true;
            labelInputLogic.BackColor = Color.Transparent;
            labelInputLogic.Location = new Point(6, 138);
            labelInputLogic.Name = "labelInputLogic";
            labelInputLogic.Size = new Size(80, 14);
            labelInputLogic.TabIndex = 110;
            labelInputLogic.Text = "";
            // 
            // groupBoxCurrent
            // 
            groupBoxCurrent.Controls.Add(labelPeakCurrentLimitUnit);
            groupBoxCurrent.Controls.Add(labelPeakCurrentLimit);
            groupBoxCurrent.Controls.Add(numericPeakCurrentLimit);
            groupBoxCurrent.Controls.Add(labelContinuousCurrentUnit);
            groupBoxCurrent.Controls.Add(labelContinuousCurrent);
            groupBoxCurrent.Controls.Add(numericContinuousCurrent);
            groupBoxCurrent.Location = new Point(8, 6);
            groupBoxCurrent.Name = "groupBoxCurrent";
            groupBoxCurrent.Size = new Size(233, 77);
            groupBoxCurrent.TabIndex = 101;
            groupBoxCurrent.TabStop = false;
            groupBoxCurrent.Text = "";
            // 
            // labelPeakCurrentLimitUnit
            // 
            labelPeakCurrentLimitUnit.AutoSize = true;
            labelPeakCurrentLimitUnit.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelPeakCurrentLimitUnit.Location = new Point(157, 49);
            labelPeakCurrentLimitUnit.Name = "labelPeakCurrentLimitUnit";
            labelPeakCurrentLimitUnit.Size = new Size(37, 14);
            labelPeakCurrentLimitUnit.TabIndex = 23;
            labelPeakCurrentLimitUnit.Text = "";
            // 
            // labelPeakCurrentLimit
            // 
            labelPeakCurrentLimit.AutoSize = true;
            labelPeakCurrentLimit.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelPeakCurrentLimit.Location = new Point(6, 45);
            labelPeakCurrentLimit.Name = "labelPeakCurrentLimit";
            labelPeakCurrentLimit.Size = new Size(38, 14);
            labelPeakCurrentLimit.TabIndex = 22;
            labelPeakCurrentLimit.Text = "";
            // 
            // numericPeakCurrentLimit
            // 
            numericPeakCurrentLimit.DecimalPlaces = 2;
            numericPeakCurrentLimit.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            numericPeakCurrentLimit.Increment = 1D;
            numericPeakCurrentLimit.Location = new Point(80, 49);
            numericPeakCurrentLimit.Maximum = 20D;
            numericPeakCurrentLimit.Minimum = 0.1D;
            numericPeakCurrentLimit.Name = "numericPeakCurrentLimit";
            numericPeakCurrentLimit.Size = new Size(72, 22);
            numericPeakCurrentLimit.TabIndex = 21;
            numericPeakCurrentLimit.TextAlign = HorizontalAlignment.Center;
            numericPeakCurrentLimit.Value = 4D;
            numericPeakCurrentLimit.ValueChanged += new EventHandler(HardStopCurrent_ValueChanged);
            // 
            // labelContinuousCurrentUnit
            // 
            labelContinuousCurrentUnit.AutoSize = true;
            labelContinuousCurrentUnit.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelContinuousCurrentUnit.Location = new Point(157, 23);
            labelContinuousCurrentUnit.Name = "labelContinuousCurrentUnit";
            labelContinuousCurrentUnit.Size = new Size(37, 14);
            labelContinuousCurrentUnit.TabIndex = 20;
            labelContinuousCurrentUnit.Text = "";
            // 
            // labelContinuousCurrent
            // 
            labelContinuousCurrent.AutoSize = true;
            labelContinuousCurrent.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelContinuousCurrent.Location = new Point(6, 19);
            labelContinuousCurrent.Name = "labelContinuousCurrent";
            labelContinuousCurrent.Size = new Size(68, 14);
            labelContinuousCurrent.TabIndex = 19;
            labelContinuousCurrent.Text = "";
            // 
            // numericContinuousCurrent
            // 
            numericContinuousCurrent.DecimalPlaces = 2;
            numericContinuousCurrent.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            numericContinuousCurrent.Increment = 1D;
            numericContinuousCurrent.Location = new Point(80, 21);
            numericContinuousCurrent.Maximum = 20D;
            numericContinuousCurrent.Minimum = 0.01D;
            numericContinuousCurrent.Name = "numericContinuousCurrent";
            numericContinuousCurrent.Size = new Size(72, 22);
            numericContinuousCurrent.TabIndex = 18;
            numericContinuousCurrent.TextAlign = HorizontalAlignment.Center;
            numericContinuousCurrent.Value = 2D;
            numericContinuousCurrent.ValueChanged += new EventHandler(HardStopCurrent_ValueChanged);
            // 
            // groupBoxJog
            // 
            groupBoxJog.Controls.Add(accelerationEditorJogDecel);
            groupBoxJog.Controls.Add(accelerationEditorJogAccel);
            groupBoxJog.Controls.Add(labelJogDecel);
            groupBoxJog.Controls.Add(labelJogAccel);
            groupBoxJog.Controls.Add(labelJogSpeed);
            groupBoxJog.Controls.Add(velocityEditorJogSpeed);
            groupBoxJog.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBoxJog.Location = new Point(8, 137);
            groupBoxJog.Name = "groupBoxJog";
            groupBoxJog.Size = new Size(233, 93);
            groupBoxJog.TabIndex = 99;
            groupBoxJog.TabStop = false;
            groupBoxJog.Text = "";
            // 
            // accelerationEditorJogDecel
            // 
            accelerationEditorJogDecel.BackColor = Color.Transparent;
            accelerationEditorJogDecel.ControlBackColor = SystemColors.Window;
            accelerationEditorJogDecel.DecimalPlaces = 2;
            accelerationEditorJogDecel.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            accelerationEditorJogDecel.Location = new Point(80, 67);
            accelerationEditorJogDecel.Maximum = 5000D;
            accelerationEditorJogDecel.Minimum = 0D;
            accelerationEditorJogDecel.Name = "accelerationEditorJogDecel";
            accelerationEditorJogDecel.Size = new Size(141, 22);
            accelerationEditorJogDecel.TabIndex = 0;
            accelerationEditorJogDecel.TextAlign = HorizontalAlignment.Center;
            accelerationEditorJogDecel.Value = 100D;
            accelerationEditorJogDecel.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // accelerationEditorJogAccel
            // 
            accelerationEditorJogAccel.BackColor = Color.Transparent;
            accelerationEditorJogAccel.ControlBackColor = SystemColors.Window;
            accelerationEditorJogAccel.DecimalPlaces = 2;
            accelerationEditorJogAccel.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            accelerationEditorJogAccel.Location = new Point(80, 39);
            accelerationEditorJogAccel.Maximum = 5000D;
            accelerationEditorJogAccel.Minimum = 0D;
            accelerationEditorJogAccel.Name = "accelerationEditorJogAccel";
            accelerationEditorJogAccel.Size = new Size(141, 22);
            accelerationEditorJogAccel.TabIndex = 0;
            accelerationEditorJogAccel.TextAlign = HorizontalAlignment.Center;
            accelerationEditorJogAccel.Value = 100D;
            accelerationEditorJogAccel.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // labelJogDecel
            // 
            labelJogDecel.AutoSize = true;
            labelJogDecel.Location = new Point(6, 69);
            labelJogDecel.Name = "labelJogDecel";
            labelJogDecel.Size = new Size(60, 14);
            labelJogDecel.TabIndex = 110;
            labelJogDecel.Text = "";
            // 
            // labelJogAccel
            // 
            labelJogAccel.AutoSize = true;
            labelJogAccel.Location = new Point(6, 42);
            labelJogAccel.Name = "labelJogAccel";
            labelJogAccel.Size = new Size(59, 14);
            labelJogAccel.TabIndex = 110;
            labelJogAccel.Text = "";
            // 
            // labelJogSpeed
            // 
            labelJogSpeed.AutoSize = true;
            labelJogSpeed.Location = new Point(6, 15);
            labelJogSpeed.Name = "labelJogSpeed";
            labelJogSpeed.Size = new Size(65, 14);
            labelJogSpeed.TabIndex = 110;
            labelJogSpeed.Text = "";
            // 
            // velocityEditorJogSpeed
            // 
            velocityEditorJogSpeed.BackColor = Color.Transparent;
            velocityEditorJogSpeed.ControlBackColor = SystemColors.Window;
            velocityEditorJogSpeed.DecimalPlaces = 3;
            velocityEditorJogSpeed.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            velocityEditorJogSpeed.Location = new Point(80, 11);
            velocityEditorJogSpeed.Maximum = 135D;
            velocityEditorJogSpeed.Name = "velocityEditorJogSpeed";
            velocityEditorJogSpeed.Size = new Size(141, 22);
            velocityEditorJogSpeed.TabIndex = 0;
            velocityEditorJogSpeed.TextAlign = HorizontalAlignment.Center;
            velocityEditorJogSpeed.Value = 10D;
            velocityEditorJogSpeed.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // groupBoxSettings
            // 
            groupBoxSettings.Controls.Add(labelSetting4);
            groupBoxSettings.Controls.Add(labelSetting3);
            groupBoxSettings.Controls.Add(labelSetting2);
            groupBoxSettings.Controls.Add(velocityEditorSetting2);
            groupBoxSettings.Controls.Add(labelSetting2Note);
            groupBoxSettings.Controls.Add(labelSetting4Unit);
            groupBoxSettings.Controls.Add(labelSetting3Unit);
            groupBoxSettings.Controls.Add(numericSetting4);
            groupBoxSettings.Controls.Add(numericSetting3);
            groupBoxSettings.Controls.Add(numericSetting1);
            groupBoxSettings.Controls.Add(labelSetting1);
            groupBoxSettings.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBoxSettings.Location = new Point(8, 336);
            groupBoxSettings.Name = "groupBoxSettings";
            groupBoxSettings.Size = new Size(233, 143);
            groupBoxSettings.TabIndex = 22;
            groupBoxSettings.TabStop = false;
            groupBoxSettings.Text = "";
            // 
            // labelSetting4
            // 
            labelSetting4.AutoSize = true;
            labelSetting4.Location = new Point(6, 119);
            labelSetting4.Name = "labelSetting4";
            labelSetting4.Size = new Size(62, 14);
            labelSetting4.TabIndex = 112;
            labelSetting4.Text = "";
            // 
            // labelSetting3
            // 
            labelSetting3.AutoSize = true;
            labelSetting3.Location = new Point(7, 91);
            labelSetting3.Name = "labelSetting3";
            labelSetting3.Size = new Size(41, 14);
            labelSetting3.TabIndex = 112;
            labelSetting3.Text = "";
            // 
            // labelSetting2
            // 
            labelSetting2.AutoSize = true;
            labelSetting2.Location = new Point(7, 51);
            labelSetting2.Name = "labelSetting2";
            labelSetting2.Size = new Size(42, 14);
            labelSetting2.TabIndex = 112;
            labelSetting2.Text = "";
            // 
            // velocityEditorSetting2
            // 
            velocityEditorSetting2.BackColor = Color.Transparent;
            velocityEditorSetting2.ControlBackColor = SystemColors.Window;
            velocityEditorSetting2.DecimalPlaces = 3;
            velocityEditorSetting2.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            velocityEditorSetting2.Location = new Point(89, 45);
            velocityEditorSetting2.Maximum = 135D;
            velocityEditorSetting2.Minimum = 0D;
            velocityEditorSetting2.Name = "velocityEditorSetting2";
            velocityEditorSetting2.Size = new Size(141, 26);
            velocityEditorSetting2.TabIndex = 111;
            velocityEditorSetting2.TextAlign = HorizontalAlignment.Center;
            velocityEditorSetting2.Value = 100D;
            velocityEditorSetting2.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // labelSetting2Note
            // 
            labelSetting2Note.AutoSize = true;
            labelSetting2Note.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelSetting2Note.Location = new Point(170, 74);
            labelSetting2Note.Name = "labelSetting2Note";
            labelSetting2Note.Size = new Size(45, 14);
            labelSetting2Note.TabIndex = 32;
            labelSetting2Note.Text = "";
            // 
            // labelSetting4Unit
            // 
            labelSetting4Unit.AutoSize = true;
            labelSetting4Unit.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelSetting4Unit.Location = new Point(170, 121);
            labelSetting4Unit.Name = "labelSetting4Unit";
            labelSetting4Unit.Size = new Size(25, 14);
            labelSetting4Unit.TabIndex = 32;
            labelSetting4Unit.Text = "";
            // 
            // labelSetting3Unit
            // 
            labelSetting3Unit.AutoSize = true;
            labelSetting3Unit.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelSetting3Unit.Location = new Point(170, 97);
            labelSetting3Unit.Name = "labelSetting3Unit";
            labelSetting3Unit.Size = new Size(25, 14);
            labelSetting3Unit.TabIndex = 32;
            labelSetting3Unit.Text = "";
            // 
            // numericSetting4
            // 
            numericSetting4.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            numericSetting4.Increment = 2D;
            numericSetting4.Location = new Point(89, 117);
            numericSetting4.Maximum = 255D;
            numericSetting4.Minimum = 0D;
            numericSetting4.Name = "numericSetting4";
            numericSetting4.Size = new Size(68, 22);
            numericSetting4.TabIndex = 31;
            numericSetting4.TextAlign = HorizontalAlignment.Center;
            numericSetting4.Value = 5D;
            numericSetting4.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // numericSetting3
            // 
            numericSetting3.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            numericSetting3.Increment = 2D;
            numericSetting3.Location = new Point(89, 92);
            numericSetting3.Maximum = 5000D;
            numericSetting3.Minimum = 0D;
            numericSetting3.Name = "numericSetting3";
            numericSetting3.Size = new Size(68, 22);
            numericSetting3.TabIndex = 31;
            numericSetting3.TextAlign = HorizontalAlignment.Center;
            numericSetting3.Value = 5D;
            numericSetting3.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // numericSetting1
            // 
            numericSetting1.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            numericSetting1.Increment = 1D;
            numericSetting1.Location = new Point(89, 17);
            numericSetting1.Maximum = 32767D;
            numericSetting1.Minimum = 0D;
            numericSetting1.Name = "numericSetting1";
            numericSetting1.Size = new Size(72, 22);
            numericSetting1.TabIndex = 31;
            numericSetting1.TextAlign = HorizontalAlignment.Center;
            numericSetting1.Value = 500D;
            numericSetting1.ValueChanged += new EventHandler(param_ValueChanged);
            // 
            // labelSetting1
            // 
            labelSetting1.AutoSize = true;
            labelSetting1.Location = new Point(6, 22);
            labelSetting1.Name = "labelSetting1";
            labelSetting1.Size = new Size(82, 14);
            labelSetting1.TabIndex = 110;
            labelSetting1.Text = "";
            // 
            // groupBoxControlMode
            // 
            groupBoxControlMode.Controls.Add(radioButtonListControlMode);
            groupBoxControlMode.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBoxControlMode.Location = new Point(247, 6);
            groupBoxControlMode.Name = "groupBoxControlMode";
            groupBoxControlMode.Size = new Size(741, 51);
            groupBoxControlMode.TabIndex = 21;
            groupBoxControlMode.TabStop = false;
            groupBoxControlMode.Text = "";
            // 
            // radioButtonListControlMode
            // 
            radioButtonListControlMode.DisplayMember = "";
            radioButtonListControlMode.Location = new Point(6, 21);
            radioButtonListControlMode.Name = "radioButtonListControlMode";
            radioButtonListControlMode.SelectedIndex = -1;
            radioButtonListControlMode.SelectedItemColor = Color.Empty;
            radioButtonListControlMode.SelectedText = "";
            radioButtonListControlMode.SelectedValue = "";
            radioButtonListControlMode.Size = new Size(75, 21);
            radioButtonListControlMode.TabIndex = 21;
            radioButtonListControlMode.ValueMember = "";
            radioButtonListControlMode.SelectedIndexChanged += new EventHandler(radioButtonListControlMode_SelectedIndexChanged);
            // 
            // toolStripMain
            // 
            toolStripMain.BackColor = SystemColors.Control;
            toolStripMain.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            toolStripMain.Items.AddRange(new ToolStripItem[] {
                toolStripButtonNew,
                toolStripButtonImport,
                toolStripButtonOpen,
                toolStripButtonSave,
                toolStripButtonPrint,
                toolStripSeparator1,
                toolStripButtonRestore,
                toolStripButtonScript,
                toolStripSeparator2,
                toolStripSplitButtonLanguage,
                toolStripSeparator3,
                toolStripSeparator4,
                toolStripButtonAlarmReset});
            toolStripMain.Location = new Point(0, 0);
            toolStripMain.Name = "toolStripMain";
            toolStripMain.Size = new Size(992, 31);
            toolStripMain.TabIndex = 25;
            toolStripMain.Text = "";
            // 
            // toolStripButtonNew
            // 
            toolStripButtonNew.Image = Properties.Resources.New;
            toolStripButtonNew.ImageAlign = ContentAlignment.MiddleLeft;
            toolStripButtonNew.ImageTransparentColor = Color.Magenta;
            toolStripButtonNew.Name = "toolStripButtonNew";
            toolStripButtonNew.Size = new Size(64, 28);
            toolStripButtonNew.Text = "";
            toolStripButtonNew.Visible = false;
            toolStripButtonNew.Click += new EventHandler(mnuNew_Click);
            // 
            // toolStripButtonImport
            // 
            toolStripButtonImport.Image = Properties.Resources.Import;
            toolStripButtonImport.ImageTransparentColor = Color.Magenta;
            toolStripButtonImport.Name = "toolStripButtonImport";
            toolStripButtonImport.Size = new Size(81, 28);
            toolStripButtonImport.Text = "";
            toolStripButtonImport.Visible = false;
            toolStripButtonImport.Click += new EventHandler(btn_Import_Param_Click);
            // 
            // toolStripButtonOpen
            // 
            toolStripButtonOpen.Image = Properties.Resources.Open;
            toolStripButtonOpen.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButtonOpen.ImageTransparentColor = Color.Magenta;
            toolStripButtonOpen.Name = "toolStripButtonOpen";
            toolStripButtonOpen.Size = new Size(65, 28);
            toolStripButtonOpen.Text = "";
            toolStripButtonOpen.TextDirection = ToolStripTextDirection.Horizontal;
            toolStripButtonOpen.Click += new EventHandler(lblOpenFile_Click);
            // 
            // toolStripButtonSave
            // 
            toolStripButtonSave.Image = Properties.Resources.Save;
            toolStripButtonSave.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButtonSave.ImageTransparentColor = Color.Magenta;
            toolStripButtonSave.Name = "toolStripButtonSave";
            toolStripButtonSave.Size = new Size(61, 28);
            toolStripButtonSave.Text = "";
            toolStripButtonSave.Click += new EventHandler(Menu_PC_FR_WriteFile_Click);
            // 
            // toolStripButtonPrint
            // 
            toolStripButtonPrint.Image = Properties.Resources.Print;
            toolStripButtonPrint.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButtonPrint.ImageTransparentColor = Color.Magenta;
            toolStripButtonPrint.Name = "toolStripButtonPrint";
            toolStripButtonPrint.Size = new Size(60, 28);
            toolStripButtonPrint.Text = "";
            toolStripButtonPrint.Visible = false;
            toolStripButtonPrint.Click += new EventHandler(btn_Scope_Print_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 31);
            // 
            // toolStripButtonRestore
            // 
            toolStripButtonRestore.Image = Properties.Resources.Restore;
            toolStripButtonRestore.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButtonRestore.ImageTransparentColor = Color.Magenta;
            toolStripButtonRestore.Name = "toolStripButtonRestore";
            toolStripButtonRestore.Size = new Size(77, 28);
            toolStripButtonRestore.Text = "";
            toolStripButtonRestore.ToolTipText = "";
            toolStripButtonRestore.Click += new EventHandler(btn_Read_Click);
            // 
            // toolStripButtonScript
            // 
            toolStripButtonScript.Image = Properties.Resources.Script;
            toolStripButtonScript.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButtonScript.ImageTransparentColor = Color.Magenta;
            toolStripButtonScript.Name = "toolStripButtonScript";
            toolStripButtonScript.Size = new Size(66, 28);
            toolStripButtonScript.Text = "";
            toolStripButtonScript.Visible = false;
            toolStripButtonScript.Click += new EventHandler(btn_Script_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 31);
            // 
            // toolStripSplitButtonLanguage
            // 
            toolStripSplitButtonLanguage.DropDownItems.AddRange(new ToolStripItem[] {
                toolStripMenuItemLanguage1,
                toolStripMenuItemLanguage2});
            toolStripSplitButtonLanguage.Image = Properties.Resources.Language;
            toolStripSplitButtonLanguage.ImageScaling = ToolStripItemImageScaling.None;
            toolStripSplitButtonLanguage.ImageTransparentColor = Color.Magenta;
            toolStripSplitButtonLanguage.Name = "toolStripSplitButtonLanguage";
            toolStripSplitButtonLanguage.Size = new Size(100, 28);
            toolStripSplitButtonLanguage.Text = "";
            toolStripSplitButtonLanguage.Visible = false;
            // 
            // toolStripMenuItemLanguage1
            // 
            toolStripMenuItemLanguage1.Name = "toolStripMenuItemLanguage1";
            toolStripMenuItemLanguage1.Size = new Size(152, 22);
            toolStripMenuItemLanguage1.Text = "";
            toolStripMenuItemLanguage1.Click += new EventHandler(mnuEnglish_Click);
            // 
            // toolStripMenuItemLanguage2
            // 
            toolStripMenuItemLanguage2.Name = "toolStripMenuItemLanguage2";
            toolStripMenuItemLanguage2.Size = new Size(152, 22);
            toolStripMenuItemLanguage2.Text = "";
            toolStripMenuItemLanguage2.Click += new EventHandler(mnuChinaese_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 31);
            toolStripSeparator3.Visible = false;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(6, 31);
            toolStripSeparator4.Visible = false;
            // 
            // toolStripButtonAlarmReset
            // 
            toolStripButtonAlarmReset.Image = Properties.Resources.AlarmReset;
            toolStripButtonAlarmReset.ImageTransparentColor = Color.Magenta;
            toolStripButtonAlarmReset.Name = "toolStripButtonAlarmReset";
            toolStripButtonAlarmReset.Size = new Size(92, 28);
            toolStripButtonAlarmReset.Text = "";
            toolStripButtonAlarmReset.Visible = false;
            toolStripButtonAlarmReset.Click += new EventHandler(btnReset_Click);
            // 
            // imageListStatus
            // 
            imageListStatus.ImageStream = (ImageListStreamer)resources.GetObject("imageListStatus.ImageStream");
            imageListStatus.TransparentColor = Color.Transparent;
            imageListStatus.Images.SetKeyName(0, "");
            imageListStatus.Images.SetKeyName(1, "");
            // 
            // imageListConnection
            // 
            imageListConnection.ImageStream = (ImageListStreamer)resources.GetObject("imageListConnection.ImageStream");
            imageListConnection.TransparentColor = Color.Transparent;
            imageListConnection.Images.SetKeyName(0, "");
            imageListConnection.Images.SetKeyName(1, "");
            imageListConnection.Images.SetKeyName(2, "");
            // 
            // printDocument
            // 
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            // 
            // timerStatus
            // 
            timerStatus.Enabled = true;
            timerStatus.Interval = 500;
            timerStatus.Tick += new EventHandler(timer_Tick);
            // 
            // MainForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(992, 696);
            Controls.Add(tabControlMain);
            Controls.Add(panelHeader);
            Controls.Add(toolStripMain);
            Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(1008, 740);
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "";
            FormClosing += new FormClosingEventHandler(MainForm_Closing);
            Load += new EventHandler(MainForm_Load);
            panelHeader.ResumeLayout(false);
            panelHeader.PerformLayout();
            ((ISupportInitialize)pictureBoxDriveStatus).EndInit();
            ((ISupportInitialize)pictureBoxSeparator6).EndInit();
            ((ISupportInitialize)pictureBoxSeparator4).EndInit();
            ((ISupportInitialize)pictureBoxSeparator5).EndInit();
            ((ISupportInitialize)pictureBoxSeparator3).EndInit();
            ((ISupportInitialize)pictureBoxSeparator2).EndInit();
            ((ISupportInitialize)pictureBoxLogo).EndInit();
            ((ISupportInitialize)pictureBoxSeparator1).EndInit();
            tabControlMain.ResumeLayout(false);
            tabPageControl.ResumeLayout(false);
            groupBoxScript.ResumeLayout(false);
            groupBoxTerminal.ResumeLayout(false);
            groupBoxWarning.ResumeLayout(false);
            groupBoxWarning.PerformLayout();
            ((ISupportInitialize)pictureBoxWarning).EndInit();
            groupBoxAlarm.ResumeLayout(false);
            groupBoxAlarm.PerformLayout();
            ((ISupportInitialize)pictureBoxAlarm).EndInit();
            groupBoxDriveStatus.ResumeLayout(false);
            groupBoxIOStatus.ResumeLayout(false);
            groupBoxMotor.ResumeLayout(false);
            groupBoxMotor.PerformLayout();
            groupBoxMotorOption.ResumeLayout(false);
            groupBoxMotorOption.PerformLayout();
            groupBoxMotorParameters.ResumeLayout(false);
            groupBoxMotorParameters.PerformLayout();
            ((ISupportInitialize)numericMotorParam3).EndInit();
            ((ISupportInitialize)numericMotorParam2).EndInit();
            ((ISupportInitialize)numericMotorParam1).EndInit();
            ((ISupportInitialize)numericPoles).EndInit();
            ((ISupportInitialize)numericRatedCurrent).EndInit();
            ((ISupportInitialize)numericPeakCurrent).EndInit();
            ((ISupportInitialize)numericAngle).EndInit();
            groupBoxLearning.ResumeLayout(false);
            groupBoxLearningResult.ResumeLayout(false);
            groupBoxLearningResult.PerformLayout();
            ((ISupportInitialize)numericResult6).EndInit();
            ((ISupportInitialize)numericResult1).EndInit();
            ((ISupportInitialize)numericResult3).EndInit();
            ((ISupportInitialize)numericResult5).EndInit();
            ((ISupportInitialize)numericResult4).EndInit();
            ((ISupportInitialize)numericResult2).EndInit();
            groupBoxLearningA.ResumeLayout(false);
            groupBoxLearningA.PerformLayout();
            ((ISupportInitialize)numericA6).EndInit();
            ((ISupportInitialize)numericA5).EndInit();
            ((ISupportInitialize)numericA4).EndInit();
            ((ISupportInitialize)numericA3).EndInit();
            ((ISupportInitialize)numericA2).EndInit();
            ((ISupportInitialize)numericA1).EndInit();
            groupBoxLearningB.ResumeLayout(false);
            groupBoxLearningB.PerformLayout();
            ((ISupportInitialize)numericB6).EndInit();
            ((ISupportInitialize)numericB1).EndInit();
            ((ISupportInitialize)numericB5).EndInit();
            ((ISupportInitialize)numericB2).EndInit();
            ((ISupportInitialize)numericB4).EndInit();
            ((ISupportInitialize)numericB3).EndInit();
            tabPageConfiguration.ResumeLayout(false);
            groupBoxDirection.ResumeLayout(false);
            groupBoxDirection.PerformLayout();
            groupBoxGains.ResumeLayout(false);
            groupBoxGains.PerformLayout();
            groupBoxFrequency.ResumeLayout(false);
            groupBoxFrequency.PerformLayout();
            groupBoxAcceleration.ResumeLayout(false);
            groupBoxVelocity.ResumeLayout(false);
            groupBoxSpeedTable.ResumeLayout(false);
            groupBoxSpeedTable.PerformLayout();
            ((ISupportInitialize)pictureBoxSpeedTable).EndInit();
            groupBoxIO.ResumeLayout(false);
            groupBoxIO.PerformLayout();
            groupBoxCurrent.ResumeLayout(false);
            groupBoxCurrent.PerformLayout();
            ((ISupportInitialize)numericPeakCurrentLimit).EndInit();
            ((ISupportInitialize)numericContinuousCurrent).EndInit();
            groupBoxJog.ResumeLayout(false);
            groupBoxJog.PerformLayout();
            groupBoxSettings.ResumeLayout(false);
            groupBoxSettings.PerformLayout();
            ((ISupportInitialize)numericSetting4).EndInit();
            ((ISupportInitialize)numericSetting3).EndInit();
            ((ISupportInitialize)numericSetting1).EndInit();
            groupBoxControlMode.ResumeLayout(false);
            groupBoxControlMode.PerformLayout();
            toolStripMain.ResumeLayout(false);
            toolStripMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private Panel panelHeader;
        private ComboBox comboBoxAddress;
        private Label labelAddress;
        private PictureBox pictureBoxDriveStatus;
        private Button buttonDownload;
        private PictureBox pictureBoxSeparator6;
        private Button buttonEnable;
        private PictureBox pictureBoxSeparator4;
        private PictureBox pictureBoxSeparator5;
        private Label labelVersion;
        private Button buttonUpload;
        private Button buttonDisable;
        private Label labelModel;
        private Button buttonAlarmReset;
        private PictureBox pictureBoxSeparator3;
        private PictureBox pictureBoxSeparator2;
        private PictureBox pictureBoxLogo;
        private PictureBox pictureBoxSeparator1;
        private Label labelUploadDownload;
        private Label labelDriveStatus;
        private Label labelDrive;
        private TabPage tabPageControl;
        private GroupBox groupBoxScript;
        private GroupBox groupBoxTerminal;
        private PictureBox pictureBoxWarning;
        private Label labelWarning;
        private GroupBox groupBoxAlarm;
        private PictureBox pictureBoxAlarm;
        private Label labelAlarm;
        private GroupBox groupBoxDriveStatus;
        private GroupBox groupBoxIOStatus;
        private GroupBox groupBoxMotor;
        private GroupBox groupBoxMotorOption;
        private TextBox textBoxCustomMotor;
        private GroupBox groupBoxMotorParameters;
        private MyNumericUpDown numericMotorParam3;
        private MyNumericUpDown numericMotorParam2;
        private MyNumericUpDown numericMotorParam1;
        private MyNumericUpDown numericPoles;
        private Label labelMotorParam3;
        private Label labelMotorParam2;
        private Label labelMotorParam1;
        private Label labelPoles;
        private Label labelRatedCurrentUnit;
        private Label labelPeakCurrentUnit;
        private MyNumericUpDown numericRatedCurrent;
        private Label labelRatedSpeed;
        private Label labelPeakCurrent;
        private MyNumericUpDown numericPeakCurrent;
        private Label labelMaxSpeed;
        private VelocityEditor velocityEditorMaxSpeed;
        private Label labelRatedCurrent;
        private VelocityEditor velocityEditorRatedSpeed;
        private Label labelAngle;
        private ComboBox comboBoxMotor;
        private MyNumericUpDown numericAngle;
        private RadioButton radioButtonCustomMotor;
        private RadioButton radioButtonStandardMotor;
        private GroupBox groupBoxLearning;
        private Button buttonStartLearning;
        private GroupBox groupBoxLearningResult;
        private Label labelResult6;
        private Label labelResult5;
        private Label labelResult4;
        private Label labelResult3;
        private Label labelResult1;
        private Label labelResult2;
        private MyNumericUpDown numericResult6;
        private MyNumericUpDown numericResult1;
        private MyNumericUpDown numericResult3;
        private MyNumericUpDown numericResult5;
        private MyNumericUpDown numericResult4;
        private MyNumericUpDown numericResult2;
        private GroupBox groupBoxLearningA;
        private Label labelA6;
        private Label labelA5;
        private Label labelA4;
        private Label labelA3;
        private Label labelA1;
        private Label labelA2;
        private MyNumericUpDown numericA6;
        private MyNumericUpDown numericA5;
        private MyNumericUpDown numericA4;
        private MyNumericUpDown numericA3;
        private MyNumericUpDown numericA2;
        private MyNumericUpDown numericA1;
        private GroupBox groupBoxLearningB;
        private Label labelB6;
        private Label labelB5;
        private Label labelB4;
        private Label labelB3;
        private Label labelB1;
        private Label labelB2;
        private MyNumericUpDown numericB6;
        private MyNumericUpDown numericB1;
        private MyNumericUpDown numericB5;
        private MyNumericUpDown numericB2;
        private MyNumericUpDown numericB4;
        private MyNumericUpDown numericB3;
        private TabPage tabPageConfiguration;
        private GroupBox groupBoxDirection;
        private GroupBox groupBoxGains;
        private Label labelGain5;
        private NumericTrackBar trackBarGain5;
        private Label labelGain6;
        private Label labelGain2;
        private Label labelGain1;
        private NumericTrackBar trackBarGain6;
        private NumericTrackBar trackBarGain2;
        private NumericTrackBar trackBarGain1;
        private Label labelGain8;
        private Label labelGain7;
        private NumericTrackBar trackBarGain8;
        private NumericTrackBar trackBarGain7;
        private Label labelGain4;
        private Label labelGain3;
        private NumericTrackBar trackBarGain4;
        private NumericTrackBar trackBarGain3;
        private GroupBox groupBoxFrequency;
        private Label labelFrequencyUnit;
        private GroupBox groupBoxAcceleration;
        private AccelerationEditor accelerationEditorAcceleration;
        private GroupBox groupBoxVelocity;
        private VelocityEditor velocityEditorVelocity;
        private GroupBox groupBoxSpeedTable;
        private PictureBox pictureBoxSpeedTable;
        private Label labelSpeed7;
        private Label labelSpeed5;
        private Label labelSpeed6;
        private Label labelSpeed4;
        private Label labelSpeed3;
        private Label labelSpeed2;
        private Label labelSpeed1;
        private VelocityEditor velocityEditorSpeed7;
        private VelocityEditor velocityEditorSpeed5;
        private VelocityEditor velocityEditorSpeed6;
        private VelocityEditor velocityEditorSpeed4;
        private VelocityEditor velocityEditorSpeed3;
        private VelocityEditor velocityEditorSpeed2;
        private VelocityEditor velocityEditorSpeed1;
        private Label labelSpeed0;
        private VelocityEditor velocityEditorSpeed0;
        private GroupBox groupBoxIO;
        private Label labelInput8;
        private Label labelInput7;
        private Label labelInput6;
        private Label labelInput5;
        private Label labelOutput2;
        private Label labelOutput1;
        private Label labelInput4;
        private Label labelInput3;
        private Label labelInput2;
        private Label labelInput1;
        private Label labelInputLogic;
        private GroupBox groupBoxCurrent;
        private Label labelPeakCurrentLimitUnit;
        private Label labelPeakCurrentLimit;
        private MyNumericUpDown numericPeakCurrentLimit;
        private Label labelContinuousCurrentUnit;
        private Label labelContinuousCurrent;
        private MyNumericUpDown numericContinuousCurrent;
        private GroupBox groupBoxJog;
        private AccelerationEditor accelerationEditorJogDecel;
        private AccelerationEditor accelerationEditorJogAccel;
        private Label labelJogDecel;
        private Label labelJogAccel;
        private Label labelJogSpeed;
        private VelocityEditor velocityEditorJogSpeed;
        private GroupBox groupBoxSettings;
        private Label labelSetting4;
        private Label labelSetting3;
        private Label labelSetting2;
        private VelocityEditor velocityEditorSetting2;
        private Label labelSetting2Note;
        private Label labelSetting4Unit;
        private Label labelSetting3Unit;
        private MyNumericUpDown numericSetting4;
        private MyNumericUpDown numericSetting3;
        private MyNumericUpDown numericSetting1;
        private Label labelSetting1;
        private GroupBox groupBoxControlMode;
        private ToolStripButton toolStripButtonNew;
        private ToolStripButton toolStripButtonImport;
        private ToolStripButton toolStripButtonOpen;
        private ToolStripButton toolStripButtonSave;
        private ToolStripButton toolStripButtonPrint;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonRestore;
        private ToolStripButton toolStripButtonScript;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSplitButton toolStripSplitButtonLanguage;
        private ToolStripMenuItem toolStripMenuItemLanguage1;
        private ToolStripMenuItem toolStripMenuItemLanguage2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButtonAlarmReset;
        private ImageList imageListStatus;
        private ImageList imageListConnection;
    }
}
