using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ELLATRO.BLDConfigurator.Common;
using ELLATRO.BLDConfigurator.Model;
using ELLATRO.Globalization;

namespace ELLATRO.BLDConfigurator.AppMain
{
    public delegate void UpdateHistoryEventHandler(string text);

    public delegate void StopScript();

    public delegate void ReceivedDataHandler(List<byte> buf);

    public partial class MainForm : Form
    {
        private Form needMoreHardwareForm;

        /// <summary>
        /// Tells the user to connect a drive and choose its port; the hint closes once a drive answers.
        /// </summary>
        private void OpenNeedMoreHardwareForm()
        {
            needMoreHardwareForm = new Form();
            needMoreHardwareForm.Name = "NeedMoreHardwareForm";
            needMoreHardwareForm.Text = Language.GetMessage("Info");
            needMoreHardwareForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            needMoreHardwareForm.StartPosition = FormStartPosition.CenterScreen;
            needMoreHardwareForm.ShowInTaskbar = false;
            needMoreHardwareForm.ClientSize = new Size(320, 70);
            Label hint = new Label();
            hint.Dock = DockStyle.Fill;
            hint.TextAlign = ContentAlignment.MiddleCenter;
            hint.Text = Language.GetMessage("NeedMoreHardware");
            needMoreHardwareForm.Controls.Add(hint);
            needMoreHardwareForm.Show(this);
        }

        /// <summary>
        /// Binds the motor list of the drive type.
        /// </summary>
        private void setDriveParems(int driveType)
        {
            BindMotorList(driveType);
        }

        /// <summary>
        /// Shows whether a drive answers, and lets the controls be used only while one does.
        /// </summary>
        private void UpdateConnectionStatus(bool isConnected)
        {
            pictureBoxDriveStatus.Image = imageListConnection.Images[isConnected ? 0 : 2];
            SetControlsIsEnabled(isConnected);
            if (isConnected && needMoreHardwareForm != null)
            {
                needMoreHardwareForm.Close();
                needMoreHardwareForm = null;
            }
        }

        /// <summary>The drive is ready: it can be disabled.</summary>
        private void UpdateAllViewForConnectedDriver()
        {
            buttonEnable.Enabled = false;
            buttonDisable.Enabled = true;
        }

        /// <summary>The drive is not ready: it can be enabled.</summary>
        private void UpdateAllViewForDefaultDriver()
        {
            buttonEnable.Enabled = true;
            buttonDisable.Enabled = false;
        }

        /// <summary>The version and the baud rate can be used only once the drive's version is known.</summary>
        private void DriveVersionAndBaudRate(bool isVersionObtained)
        {
            textBoxVersion.Enabled = isVersionObtained;
            comboBoxFrequency.Enabled = isVersionObtained;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            m_isOpenNewFile = true;
            showMainData(new BldData(), true);
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "xml(*.xml)|*.xml";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (!File.Exists(dialog.FileName))
            {
                MessageBox.Show(Language.GetMessage("Import_FileNotExist"), Language.GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(dialog.FileName);
            object ob = LoadConfigDataInfoFromXmlDocument(doc);
            if (ob is BldData)
            {
                showMainData((BldData)ob, false);
            }
            else if (ob is BldDataOld)
            {
                ShowParameters((BldDataOld)ob);
            }
            _fileName = Path.GetFileName(dialog.FileName);
            _isImported = true;
        }

        private void buttonEnable_Click(object sender, EventArgs e)
        {
            _communication.ExecuteSCLCommand("ME");
        }

        private void buttonDisable_Click(object sender, EventArgs e)
        {
            _communication.ExecuteSCLCommand("MD");
        }

        /// <summary>
        /// Opens the drive's alarm history; the status poll waits meanwhile.
        /// </summary>
        private void pictureBoxAlarm_Click(object sender, EventArgs e)
        {
            timerStatus.Stop();
            AlarmHistory alarmHistory = new AlarmHistory(_communication);
            alarmHistory.EnumAlarmDescription = typeof(AppEnum.AlarmCode);
            Language.SetLanguage(alarmHistory);
            alarmHistory.ShowDialog(this);
            timerStatus.Start();
        }
    }
}
