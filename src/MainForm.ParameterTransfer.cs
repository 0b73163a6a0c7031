/*
 * Moves a drive's parameter record between the drive, this window and .BLD XML files, and also
 * handles a few toolbar buttons, printing and the pole-pair option lists. A read stops timerStatus
 * and waits for the busy flags. It then asks the drive for its version, which sets the firmware
 * flags, switches to ACL mode, fetches a fixed-length block, checks its two-byte trailing sum,
 * converts it and shows it, and returns to CL mode in finally. A save runs the other way:
 * GetAllData feeds CreateSendCommandPackets, SendData writes in ACL mode and waits for an
 * acknowledgement byte, and a second version query names the drive in the result dialog. An import
 * fills BldData or BldDataOld from XML by reflection. The handlers share _isCommandProcessing,
 * _isMonitoring, _isUploading, _isImported, _loaded, _isParameterChanged and the AppSettings
 * firmware flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using ELLATRO.ControlHelper;
using ELLATRO.Communication;
using ELLATRO.Utility;
using ELLATRO.WinControl;
using ELLATRO.Globalization;
using ELLATRO.BLDConfigurator.Common;
using static ELLATRO.BLDConfigurator.Common.AppEnum;
using ELLATRO.BLDConfigurator.BLL;
using ELLATRO.BLDConfigurator.Model;

namespace ELLATRO.BLDConfigurator.AppMain
{
    public partial class MainForm : Form
    {
        #region Control Event

        #region Control Operation

        ///<summary>  
        ///通过控件唯一标识查找布局中控件     
        ///</summary>  
        ///<param name="o">1控件o</param>  
        ///<param name="t">控件的唯一的标识</param>  
        ///<returns>返回一个找到的控件</returns>  
        Control FindControlInLayout(Control o, string t)
        {
            // Depth-first and pre-order: the control itself is tested before its children, so when
            // names repeat, the first match in that order is returned.
            if (o.Name == t)
            {
                return o;
            }
            if (o.Controls.Count != 0)
            {
                foreach (Control onV in o.Controls)
                {

                    // A child subtree that holds no match returns null, and the search moves on to
                    // the next sibling.
                    Control control = FindControlInLayout(onV, t);
                    if (control != null)
                        return control;
                }
            }
            //指定节点没有找到     
            return null;
        }

        #endregion

        #region button click

        void btn_Save_Click(object sender, EventArgs e)
        {
            // SAVE goes out as an SCL command with no reply read, and the status images are then
            // swapped by RemoveArgorithm.
            _communication.ExecuteSCLCommand("SAVE");
            RemoveArgorithm();

        }

        void btn_Read_Click(object sender, EventArgs e)
        {
            // AddArgorithm sets the image pair opposite to the one RemoveArgorithm sets.
            _communication.ExecuteSCLCommand("AI*");
            AddArgorithm();
        }

        private void RemoveArgorithm()
        {
            // Index 0 and index 1 are swapped between the two image lists here; AddArgorithm uses
            // the reverse pairing.
            pictureBoxWarning.Image = imageListStatus.Images[0];
            pictureBoxAlarm.Image = imageListConnection.Images[1];
        }

        private void AddArgorithm()
        {
            pictureBoxWarning.Image = imageListStatus.Images[1];
            pictureBoxAlarm.Image = imageListConnection.Images[0];
        }

        void btn_Update_Click(object sender, EventArgs e)
        {
            _communication.ExecuteSCLCommand("TEMP=TADV");
        }

        /// <summary>
        /// Open Script Execute Form Interface
        /// 打开脚本执行界面的接口
        /// </summary>
        void btn_Script_Click(object sender, EventArgs e)
        {
            // Only one ScriptForm is kept: an open one is brought to the front and no second one
            // is created.
            foreach (Form f in Application.OpenForms)
            {
                if (f is ScriptForm)
                {
                    f.Activate();

                    return;
                }
            }

            // The new form gets the same _communication object, so script commands share the port
            // with this window.
            ScriptForm scriptForm = new ScriptForm(_communication);
            scriptForm.Show();
        }

        #endregion

        private void EnterACLMode()
        {
            // The mode switch is sent over the SCL channel, and the 250 ms pause comes before
            // AppSettings.IsACLMode records the new mode.
            _communication.ExecuteSCLCommand("ACL*");
            TimeHelper.Delay(250, false);
            AppSettings.IsACLMode = true;
        }

        private void EnterCLMode()
        {
            // Leaving ACL mode is itself an ACL command. It passes 0 where the parameter read
            // passes the expected reply length.
            _communication.ExecuteACLCommand("CL", 0);
            TimeHelper.Delay(250, false);
            AppSettings.IsACLMode = false;
        }

        #region  Read Drive Parameter Data

        void btn_Read_Parameter_Click(object sender, EventArgs e)
        {
            try
            {
                // _loaded stays false while the window is refilled, and finally sets it back to
                // true. _isUploading marks that drive data has been read, which
                // btn_Save_Param_Click requires unless a file was imported.
                _loaded = false;
                _isUploading = true;
                int dataLength = 0;

                // The read and the save share a fixed maximum of 212 for the progress bar.
                pb_ProgressBar.PositionMax = 212;
                ProgressBarHelper.Zero(this);

                buttonUpload.Enabled = false;
                buttonDownload.Enabled = false;
                // Stopping timerStatus keeps new status polls from starting. This wait has no
                // timeout, and DoEvents keeps the window responsive so the operations holding the
                // flags can finish and clear them.
                timerStatus.Stop();
                while (_isMonitoring || _isCommandProcessing)
                {
                    Thread.Sleep(1);
                    Application.DoEvents();
                }
                // Setting _isCommandProcessing marks the port as busy so that other handlers waiting on it
                // hold off until finally clears it.
                _isCommandProcessing = true;
                string sclCommand = string.Format(Command.GET_VERSION, _driveAddressCode);
                // Stale bytes are dropped first so the version reply is not mixed with earlier
                // traffic.
                _communication.DiscardInBuffer();
                string driveResponse = CommunicationHelper.ExecuteSCLCommandWithResponse(_communication, sclCommand);
                // A reply shorter than 7 characters leaves the firmware flags, the enabled radio
                // items and _connectedDriveType as they were. For example, a reply starting
                // "G100021" gives the version "G.100" and the drive type 21.
                if (driveResponse.Length >= 7)
                {
                    string version = driveResponse.Substring(0, 4).Insert(1, ".");
                    _connectedDriveType = Convert.ToInt32(driveResponse.Substring(4, 3));
                    textBoxVersion.Text = version;
                    ComboBoxHelper.ShowDefaultValue(comboBoxModel, _connectedDriveType.ToString());
                    // These are ordinary string comparisons of the formatted version, not numeric
                    // ones. For example "G.100" ranks above "F.600" because 'G' follows 'F'. The
                    // three flags select the record layout, the input-option enum and whether
                    // items 1 and 3 of radioButtonListControlMode are enabled.
                    AppSettings.FirmwareIsLaterThanG = version.ToUpper().CompareTo("F.600") > 0;
                    AppSettings.FirmwareIsLaterThanH = version.ToUpper().CompareTo("G.500") > 0;
                    // Because the formatted version has five characters, "H.103" ranks below the
                    // six-character "H.103C" and gives false, while "H.104" gives true.
                    AppSettings.FirmwareIsSupportModbus = version.ToUpper().CompareTo("H.103C") >= 0;
                    if (AppSettings.FirmwareIsSupportModbus == false)
                    {
                        radioButtonListControlMode.SetItemEnable(1, false);
                        radioButtonListControlMode.SetItemEnable(3, false);
                    }
                    else
                    {
                        radioButtonListControlMode.SetItemEnable(1, true);
                        radioButtonListControlMode.SetItemEnable(3, true);
                    }
                    if (AppSettings.FirmwareIsLaterThanH)
                    {
                        inputSettings5.EnumInputOption = typeof(InputoptionX5_ThanHFirmware);
                    }
                    else
                    {
                        inputSettings5.EnumInputOption = typeof(InputoptionX5);
                    }
                }

                // The expected block is 202 data bytes for later firmware or 182 otherwise, and
                // the two trailing sum bytes make it 204 or 184.
                if (AppSettings.FirmwareIsLaterThanG)
                {
                    dataLength = 202;
                }
                else
                {
                    dataLength = 182;
                }
                dataLength += 2;  //add sum check bits

                EnterACLMode();
                // ACL mode must be active before READ_PARAMETERS. The call is given the full
                // expected length, trailer included.
                List<byte> bytelist = _communication.ExecuteACLCommand(Command.READ_PARAMETERS, dataLength, 1000);
                pb_ProgressBar.Position += 2;
                pb_ProgressBar.Refresh();

                // A short reply cannot be checksummed or mapped onto the record. The code
                // re-enables the buttons and clears _isCommandProcessing here because this return skips
                // nothing in finally, but doing it early keeps the UI usable while the message box
                // is open.
                if (bytelist.Count < dataLength)
                {
                    string message = Language.GetMessage("DriveCommunicationMessage");
                    string errorTitle = Language.GetMessage("Error");
                    MessageBox.Show(string.Format(message, bytelist.Count, dataLength), errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.buttonDownload.Enabled = true;
                    this.buttonUpload.Enabled = true;
                    _isCommandProcessing = false;
                    return;
                }
                // The sum covers every byte except the two trailing ones and is subtracted from
                // 65535. For example, data summing to 1000 gives 64535, so the trailer must read
                // 252 (64535 / 256) and then 23 (64535 % 256).
                int checksum = 0;
                for (int i = 0; i < dataLength - 2; i++)
                {
                    checksum = checksum + bytelist[i];
                }
                checksum = 65535 - checksum;

                //the last two bytes are the sum
                if (checksum == 0 || bytelist[dataLength - 2] != checksum / 256 || bytelist[dataLength - 1] != checksum % 256)//传输错误
                {
                    string message = Language.GetMessage("DriveCommunicationFail");
                    string errorTitle = Language.GetMessage("Error");
                    MessageBox.Show(message, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.buttonDownload.Enabled = true;
                    this.buttonUpload.Enabled = true;
                    _isCommandProcessing = false;
                    return;
                }
                // This loop only animates the progress bar, at 10 ms per byte (about 2 s for 204
                // bytes); the received data is not touched here.
                for (int i = 0; i < dataLength; i++)
                {
                    ProgressBarHelper.Increase(this);
                    TimeHelper.Delay(10, true);
                }
                // ConvertByteListToBldData chooses the record type itself, so the cast below must use the
                // same firmware flag; a mismatch would throw InvalidCastException, which the catch
                // block shows.
                object ob = ConvertByteListToBldData(bytelist);
                if (AppSettings.FirmwareIsLaterThanG)
                {
                    // Both display methods get the record only after the checksum has passed.
                    showMainData((BldData)ob, false);
                }
                else
                {
                    ShowParameters((BldDataOld)ob);
                }

                ProgressBarHelper.Refresh(this);
                // The window now matches the drive, so no unsaved changes are flagged.
                _isParameterChanged = false;
                MessageBox.Show("ConfiguratorSuccess", "ConfiguratorSuccessTitle", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Parse failures, cast failures and communication exceptions all end here as plain
                // message text, and finally still restores the port and the UI.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Every path out of the try, early returns included, comes through here. It resets
                // the bar, returns the drive to CL mode, clears the input buffer afterwards so
                // later SCL traffic starts empty, and restarts status polling.
                ProgressBarHelper.End(this);
                _loaded = true;
                _isCommandProcessing = false;
                pb_ProgressBar.Position = 0;
                pb_ProgressBar.Refresh();
                EnterCLMode();
                _communication.DiscardInBuffer();
                buttonUpload.Enabled = true;
                buttonDownload.Enabled = true;
                timerStatus.Start();
            }
        }
        #endregion

        #region save driver parameter data

        void btn_Save_Param_Click(object sender, EventArgs e)
        {
            bool isTimeout = false;
            try
            {
                // A save is allowed only after a read (_isUploading) or an import (_isImported).
                if (_isUploading == false && _isImported == false)
                {
                    string message = Language.GetMessage("ButtonNoHandleMessage");
                    string infoTitle = Language.GetMessage("Info");
                    MessageBox.Show(message, infoTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                buttonUpload.Enabled = false;
                buttonDownload.Enabled = false;
                pb_ProgressBar.PositionMax = 212;
                // TickCount counts milliseconds, and the subtraction below stays correct across
                // its wraparound under C#'s default unchecked arithmetic.
                int timeout = System.Environment.TickCount;

                timerStatus.Stop();
                while (_isMonitoring || _isCommandProcessing)
                {
                    // After 1000 ms of waiting on the busy flags, the save is abandoned rather
                    // than sent over a port that is still in use; finally then leaves the port to
                    // the operation that holds it.
                    if (System.Environment.TickCount - timeout > 1000)
                    {
                        isTimeout = true;
                        break;
                    }

                    Thread.Sleep(1);
                    Application.DoEvents();
                }

                // The timeout path restores the buttons, the bar and timerStatus itself, because
                // finally skips its whole block when isTimeout is set.
                if (isTimeout)
                {
                    string msg = Language.GetMessage("DriveNoRespond");
                    string msgTitle = Language.GetMessage("Error");
                    MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.buttonDownload.Enabled = true;
                    this.buttonUpload.Enabled = true;
                    pb_ProgressBar.Position = 0;
                    timerStatus.Start();
                    return;
                }

                // The drive type read from the drive must equal drvTypeNumber, otherwise the settings
                // are refused before anything is sent.
                if (_connectedDriveType != drvTypeNumber)
                {
                    string msg = Language.GetMessage("Import_DifferDriveTypeDifferent");
                    string msgTitle = Language.GetMessage("Error");
                    MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.buttonDownload.Enabled = true;
                    this.buttonUpload.Enabled = true;
                    pb_ProgressBar.Position = 0;
                    // Returning here still runs finally, because isTimeout is false, so CL mode is
                    // entered, _isImported is cleared and the timer restarts.
                    return;
                }
                _communication.DiscardInBuffer();
                // The busy flag is set only after both checks pass, so an aborted save never
                // claims the port.
                _isCommandProcessing = true;

                ProgressBarHelper.Zero(this);

                // The packet is the serialized record followed by two checksum bytes, or null when
                // there is nothing to serialize.
                List<byte> bytelist = CreateSendCommandPackets();
                bool hasSend = false;

                // _isUploading is set only when a packet exists, so an empty configuration does not
                // count as a handled operation.
                if (bytelist != null)
                {
                    _isUploading = true;
                    // SendData gives true only when the drive answers with the acknowledgement
                    // byte.
                    hasSend = SendData(bytelist);
                }
                else
                {
                    string msg = Language.GetMessage("ConfigDataIsEmpty");
                    string msgTitle = Language.GetMessage("Info");
                    MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // This return still runs finally, which switches to CL mode and resets
                    // _isImported, so another save needs a fresh read or import.
                    return;
                }
                // As in the read, this is a progress animation of 10 ms per packet byte and runs
                // whether or not the send succeeded.
                for (int i = 0; i < bytelist.Count; i++)
                {
                    ProgressBarHelper.Increase(this);
                    TimeHelper.Delay(10, true);
                }

                // On success the drive is queried again, and its model code picks one of two
                // display names; other codes leave the name empty. A version reply shorter than 7
                // characters means no result dialog is shown.
                DownloadResultForm resultForm = new DownloadResultForm();
                if (hasSend)
                {
                    EnterCLMode();
                    _communication.DiscardInBuffer();
                    string sclCommand = string.Format(Command.GET_VERSION, _driveAddressCode);
                    string driveResponse = CommunicationHelper.ExecuteSCLCommandWithResponse(_communication, sclCommand);
                    if (driveResponse.Length >= 7)
                    {
                        string version = driveResponse.Substring(0, 4).Insert(1, ".");
                        int driveType = Convert.ToInt32(driveResponse.Substring(4, 3));
                        string driveName = string.Empty;
                        if (driveType == (int)DriveModel.BLD4_340ZC)
                            driveName = "BLD4-340ZC";
                        else if (driveType == (int)DriveModel.BLDC_023ZC)
                            driveName = "BLDC-023ZC";
                        resultForm.DriveName = driveName;
                        resultForm.DownloadPassed = true;
                        resultForm.ShowDialog();
                    }
                }
                else
                {
                    resultForm.DriveName = string.Empty;
                    resultForm.DownloadPassed = false;
                    resultForm.ShowDialog();
                }
                // The dialog is shown modally, so it is disposed here after it closes, or left
                // unshown when neither dialog branch ran.
                resultForm.Dispose();
            }
            catch (Exception ex)
            {
                // Exceptions raised while building or sending the packet are reported here, and
                // finally then cleans up.
                MessageBox.Show("读取配置文件失败。原因：" + ex.Message);
            }
            finally
            {
                // After a timeout the flags and the port belong to the operation still running, so
                // none of them is touched.
                if (!isTimeout)
                {
                    this.buttonUpload.Enabled = true;
                    this.buttonDownload.Enabled = true;
                    ProgressBarHelper.End(this);
                    EnterCLMode();
                    _communication.DiscardInBuffer();
                    _isImported = false;
                    _isCommandProcessing = false;
                    // The 500 ms pause lets the drive settle before timerStatus restarts.
                    TimeHelper.Delay(500, false);
                    timerStatus.Start();
                }
            }
        }

        /// <summary>
        /// GetAllData collects the window's values, and ConvertBldDataToByteList serializes them.
        /// The checksum covers exactly those bytes and is appended as two more.
        /// </summary>
        private List<byte> CreateSendCommandPackets()
        {
            List<byte> bytelist = ConvertBldDataToByteList(GetAllData());

            // ConvertBldDataToByteList can return null, and the caller treats null as empty configuration
            // data.
            if (bytelist != null)
            {
                //qualified bits
                bytelist.AddRange(ByteHelper.Value2ByteList(CalcCheckSum(bytelist), 2));
            }
            else
            {
                return null;
            }        
            return bytelist;
        }

        /// <summary>
        /// The sum is reduced mod 65535 and subtracted from 65535, so the result lies in 1 to
        /// 65535. For example, a sum of 1000 gives 64535, and a sum of exactly 65535 gives 65535
        /// rather than 0.
        /// </summary>
        private int CalcCheckSum(List<byte> bytelist)
        {
            int checksum = 0;
            for (int i = 0; i < bytelist.Count; i++)
            {
                checksum += bytelist[i];
            }
            checksum = checksum % 65535;
            checksum = 65535 - checksum;

            return checksum;
        }

        private bool SendData(List<byte> otherDataBuf)
        {
            bool hasSend = false;
            // There is a 100 ms pause before switching to ACL mode.
            System.Threading.Thread.Sleep(100);
            EnterACLMode();

            // WRITE_PARAMETERS is sent with a reply length of 0, and the packet then follows as
            // raw bytes, with one reply byte expected.
            _communication.ExecuteACLCommand(Command.WRITE_PARAMETERS, 0);
            List<byte> resultBytes = _communication.ExecuteCommand(otherDataBuf.ToArray(), 1, 2500);
            // 0x06 is the ASCII ACK character. An empty reply or any other first byte counts as
            // failure, and _isParameterChanged is cleared only on success.
            if (resultBytes.Count > 0 && resultBytes[0] == 0x06)
            {
                hasSend = true;
                _isParameterChanged = false;
            }
            else
            {
                MessageBox.Show(Language.GetMessage("ConfigDataIsEmpty"), Language.GetMessage("Error"));
            }

            return hasSend;
        }

        #endregion

        #region Import

        void btn_Import_Param_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openfile = new OpenFileDialog();
                openfile.FileName = "";
                // The filter offers only *.BLD, and the extension is checked again below; a file
                // with another name is ignored with no message.
                openfile.Filter = "Configuration File (*.BLD)|*.BLD";
                openfile.FilterIndex = 1;
                openfile.InitialDirectory = string.Empty;                
                if (openfile.ShowDialog() != DialogResult.OK) 
                    return;
               
                if (!File.Exists(openfile.FileName))
                {
                    string message = Language.GetMessage("Import_FileNotExist");
                    string infoTitle = Language.GetMessage("Error");
                    MessageBox.Show(message, infoTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (openfile.FileName.EndsWith(FileType.BLDPARACONFFILE, StringComparison.CurrentCultureIgnoreCase))
                {
                    // The flag is set before parsing, so it stays set even when the loader returns
                    // null.
                    _isImported = true;
                    XmlDocument doc = new XmlDocument();
                    // A null XmlResolver stops the document from fetching external DTDs or
                    // entities while loading.
                    doc.XmlResolver = null;
                    doc.Load(openfile.FileName);                    

                    object ob = LoadConfigDataInfoFromXmlDocument(doc);

                    // A null result means the loader could not build a record. In that case the
                    // flags keep the values set above, and the window its values.
                    if (ob!=null)
                    {
                        _loaded = false;
                        // The test mirrors the one the loader uses to choose the record type, so
                        // the cast matches the object it built: an empty version means BldData.
                        if (_isFileLaterThanG || string.IsNullOrEmpty(AppSettings.FileDriveVersion))
                        {
                            showMainData((BldData)ob, true);
                        }
                        else
                        {
                            ShowParameters((BldDataOld)ob);
                        }
                    }
                    else
                    {
                        return;
                    }
                    
                    // The window now holds values the drive does not have yet, so they count as
                    // unsaved changes.
                    _isParameterChanged = true;
                    _loaded = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Import_ReadFileContentFailed" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// The record type is chosen from Product/FirmwareVersion, and the combo box from
        /// Product/DriveType; Configuration/&lt;property name&gt; elements then fill the record's
        /// properties. The method returns the record, or null after any exception.
        /// </summary>
        public object LoadConfigDataInfoFromXmlDocument(XmlDocument doc)
        {
            object bldData = null;
            try
            {
                PropertyInfo[] propertys = null;
                XmlElement root = doc.DocumentElement;
                // When the root is null, only a message is shown; the next line then throws, and
                // the catch turns that into a null result.
                if (root == null) 
                    MessageBox.Show("Import_getDocRootFailed");
                //Get Firmware Version
                XmlNode node = null;
                node =  root.SelectSingleNode("Product/FirmwareVersion");
                string version = string.Empty;
                if (node!=null)
                {
                    version = node.InnerText;
                }
                // The version is kept in AppSettings.FileDriveVersion, which the import handler
                // tests, and the file's flags are kept apart from the firmware flags set by a
                // read.
                AppSettings.FileDriveVersion = version;
                _isFileLaterThanG = version.ToUpper().CompareTo("F.600") > 0;
                _isFileLaterThanH = version.ToUpper().CompareTo("G.500") > 0;

                node = root.SelectSingleNode("Product/DriveType");
                if (node != null && node.InnerText != string.Empty)
                {
                    // A DriveType that is not numeric makes Convert.ToInt32 throw, so the whole
                    // import returns null.
                    int driveType = Convert.ToInt32(node.InnerText);
                    ComboBoxHelper.ShowDefaultValue(comboBoxModel, driveType.ToString());
                }
                
                // An empty version compares below both thresholds, but the IsNullOrEmpty test
                // still selects BldData here and the later-firmware input options below.
                if (_isFileLaterThanG || string.IsNullOrEmpty(version))
                {
                    bldData = new BldData();
                    propertys = typeof(BldData).GetProperties();
                }
                else
                {
                    bldData = new BldDataOld();
                    propertys = typeof(BldDataOld).GetProperties();
                }

                if (_isFileLaterThanH || string.IsNullOrEmpty(version))
                    inputSettings5.EnumInputOption = typeof(InputoptionX5_ThanHFirmware);
                else
                    inputSettings5.EnumInputOption = typeof(InputoptionX5);

                // Properties are filled by matching element names under Configuration. Missing
                // elements keep their default values, and properties of other types are skipped. A
                // value that fails to convert aborts the loop, and no record is returned.
                foreach (PropertyInfo property in propertys)
                {
                    node = root.SelectSingleNode("Configuration/" + property.Name);
                    if (node != null)
                    {
                        if (property.PropertyType.Equals(typeof(byte)))
                            property.SetValue(bldData, System.Convert.ToByte(node.InnerText), null); 
                        else if (property.PropertyType.Equals(typeof(int)))
                            property.SetValue(bldData, System.Convert.ToInt32(node.InnerText), null);
                        else if (property.PropertyType.Equals(typeof(uint)))
                           property.SetValue(bldData, System.Convert.ToUInt32(node.InnerText), null);
                        else if (property.PropertyType.Equals(typeof(double)))
                            property.SetValue(bldData, System.Convert.ToDouble(node.InnerText), null);
                        else if (property.PropertyType.Equals(typeof(decimal)))
                            property.SetValue(bldData, System.Convert.ToDecimal(node.InnerText), null);
                        else if (property.PropertyType.Equals(typeof(string)))
                            property.SetValue(bldData, node.InnerText, null);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Import_LoadConfigInfoFailed" + ex.Message + ex.StackTrace);
                bldData = null;
            }

            return bldData;
        }

        #endregion

        #region Print

        void btn_Scope_Print_Click(object sender, EventArgs e)
        {

            PrintDialog printDialog = new PrintDialog();
            // Attaching printDocument lets the dialog's printer choice apply to it, and Print then
            // raises printDocument_PrintPage.
            printDialog.Document = printDocument;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    printDocument.Print();
                }
                catch (Exception ex)
                {
                    string errorTitle = Language.GetMessage("Error");
                    MessageBox.Show(ex.Message, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // This throws if comboBoxModel has no selected item.
            int driveType = Convert.ToInt32(((ComboBoxItem)comboBoxModel.SelectedItem).Value);
            
            Font myfont = new Font("Arial", 9, FontStyle.Regular);
            Brush myBrush = Brushes.Black;
            int height = 15;
            string space = "    ";

            // Lines are drawn from the page origin (0,0), 15 units apart, each indented by four
            // spaces; a double step after the product name leaves a blank line.
            PointF titlePoint = new PointF(0, 0);
            e.Graphics.DrawString(space + Application.ProductName, myfont, myBrush, titlePoint);
            titlePoint.Y += height * 2;

            e.Graphics.DrawString(space + Language.GetMessage("MachineInfo"), myfont, myBrush, titlePoint);
            titlePoint.Y += height;

            // DateTime.Now.ToString() uses the current culture's date format.
            e.Graphics.DrawString(space + Language.GetMessage("PrintDate") + DateTime.Now.ToString(), myfont, myBrush, titlePoint);
            titlePoint.Y += height;

            e.Graphics.DrawString(space + Language.GetMessage("SoftVersion") + Application.ProductVersion, myfont, myBrush, titlePoint);
            titlePoint.Y += height;

            e.Graphics.DrawString(space + "IAP Version：" + textBoxVersion.Text, myfont, myBrush, titlePoint);
            titlePoint.Y += height;

            e.Graphics.DrawString(space + Language.GetMessage("DriveType") + ((ComboBoxItem)comboBoxModel.SelectedItem).Text, myfont, myBrush, titlePoint);
            titlePoint.Y += height;

            // GetAllData is called for its effects only; its result is not printed.
            GetAllData();

            titlePoint.Y += height * 2;
            // The font is created per page and disposed here. Brushes.Black is a shared system
            // brush and is left alone, and HasMorePages stays false, so one page is printed.
            myfont.Dispose();
        }
        #endregion

        #region Pole Pairs
        private void nud_TachOutForPoleCounts_ValueChanged(object sender, EventArgs e)
        {
            // The cast drops any fractional part of the control's decimal value.
            int polePairs = (int)numericPoles.Value;
            _isParameterChanged = true;
            // The tach-output option list for both controls follows the pole-pair count. Values
            // outside 1 to 7 leave the current lists unchanged but still set _isParameterChanged.
            switch (polePairs)
            {
                case 1:
                    // Both output controls always get the same tach-option enum, so they offer the
                    // same pulse choices for a given pole count.
                    outputSettings1.EnumTachOutOption = typeof(TarchOutPulseForPoleCounts1);
                    outputSettings2.EnumTachOutOption = typeof(TarchOutPulseForPoleCounts1);//Reset the TACH output option

                    break;
                case 2:
                    outputSettings1.EnumTachOutOption = typeof(TarchOutPulseForPoleCounts2);
                    outputSettings2.EnumTachOutOption = typeof(TarchOutPulseForPoleCounts2);
                    break;
                case 3:
                    outputSettings1.EnumTachOutOption = typeof(TarchOutPulseForPoleCounts3);
                    outputSettings2.EnumTachOutOption = typeof(TarchOutPulseForPoleCounts3);
                    break;
                case 4:
                    outputSettings1.EnumTachOutOption = typeof(TarchOutPulseForPoleCounts4);
                    outputSettings2.EnumTachOutOption = typeof(TarchOutPulseForPoleCounts4);
                    break;
                case 5:
                    outputSettings1.EnumTachOutOption = typeof(TarchOutPulseForPoleCounts5);
                    outputSettings2.EnumTachOutOption = typeof(TarchOutPulseForPoleCounts5);
                    break;
                case 6:
                    outputSettings1.EnumTachOutOption = typeof(TarchOutPulseForPoleCounts6);
                    outputSettings2.EnumTachOutOption = typeof(TarchOutPulseForPoleCounts6);
                    break;
                case 7:
                    outputSettings1.EnumTachOutOption = typeof(TarchOutPulseForPoleCounts7);
                    outputSettings2.EnumTachOutOption = typeof(TarchOutPulseForPoleCounts7);
                    break;
                default:
                    break;
            }
        }

        #endregion

        #endregion
    }
}
