/*
 * Moves drive settings between the main form's controls, a BldData or BldDataOld object, and the
 * flat byte block exchanged with the drive. GetAllData reads the controls into a BldData, scaling
 * display units into stored units. ConvertBldDataToByteList packs that object into bytes.
 * ConvertByteListToBldData unpacks bytes into a new object, and showMainData writes a BldData back
 * into the controls with the inverse scales. Packing and unpacking both walk the properties that
 * carry exactly one DataDifinitionAttribute, in reflection order, and choose BldData or BldDataOld
 * by AppSettings.FirmwareIsLaterThanG, so that setting has to match in both directions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ELLATRO.BLDConfigurator.Model;
using ELLATRO.BLDConfigurator.Common;
using System.Reflection;
using ELLATRO.BLDConfigurator.BLL;
using ELLATRO.Communication;
using ELLATRO.ControlHelper;
using ELLATRO.Globalization;
using ELLATRO.Utility;
using System.Data.SqlClient;

namespace ELLATRO.BLDConfigurator.AppMain
{
    public partial class MainForm : Form
    {
        #region Util function

        /// <summary>
        /// Set all the value according current info.
        /// </summary>
        private BldData GetAllData()
        {
            // Builds a fresh BldData from the controls. It returns null when no frequency item is
            // selected, or when a standard motor is chosen with no name, so callers have to check
            // for null before packing. Stored values are display values times a fixed scale:
            // velocities ×240, accelerations ×6 and currents ×100. showMainData divides these back
            // out.
            BldData allData = new BldData();

            // Gain trackbars are paired with fields by number, not by position: bar 3 is current
            // gain, bar 4 current integral gain, bars 1 and 2 the velocity gains and bar 8
            // feed-forward. Bars 6, 5 and 7 are read further down, and showMainData writes all of
            // them back with the same pairing.
            allData.CurrentGain = this.trackBarGain3.Value;
            allData.CurrentIntegGain = this.trackBarGain4.Value;
            allData.VelocityModeGain = this.trackBarGain1.Value;
            allData.VelocityModeIntegGain = this.trackBarGain2.Value;
            allData.VelocityFeedfwd = this.trackBarGain8.Value;
            // Polarity is the numeric SelectedValue of the input-logic list. showMainData maps a
            // stored 0 back to the Closed entry and any other value to Open.
            allData.OutputPolarity = Convert.ToInt32(this.radioButtonListInputLogic.SelectedValue);
            allData.CurrentClipingGain = this.trackBarGain6.Value;
            // Example: an acceleration of 100 in the editor is stored as 600, and a jog speed of
            // 10 below becomes 2400.
            allData.MaxAccel = this.accelerationEditorAcceleration.Value * 6d;
            // This index is only a fallback; each of the four known control modes below overwrites
            // it with 10 or 11.
            allData.ControlMode = this.radioButtonListControlMode.SelectedIndex;
            allData.AnalogFilterFrequency = this.numericSetting1.Value;
            // Currents are stored in hundredths, so 2.5 in the control becomes 250.
            allData.MaxCurrent = this.numericContinuousCurrent.Value * 100d;
            allData.PeakCurrent = this.numericPeakCurrentLimit.Value * 100d;
            allData.JogVelocity = this.velocityEditorJogSpeed.Value * 240d;
            allData.JogAccel = this.accelerationEditorJogAccel.Value * 6d;
            allData.JogDecel = this.accelerationEditorJogDecel.Value * 6d;
            // The cast truncates the decimal toward zero. PoleCount later selects the tach-out
            // enum in ShowTachoutOption.
            allData.PoleCount = (int)this.numericPoles.Value;

            allData.CurrentFliterFrequency = this.trackBarGain5.Value;
            allData.CurrentFilterGain = this.trackBarGain7.Value;

            // ControlMode and OperationMode are derived as a pair. 10 means velocity and 11 means
            // IO mode, while OperationMode 8 marks Modbus and 2 marks SCL. For example,
            // ModbusIOMode yields ControlMode 11 with OperationMode 8. showMainData reverses the
            // pairing and accepts 11 to 14 as IO mode.
            int operatoinMode = Convert.ToInt32(this.radioButtonListControlMode.SelectedValue);
            if (operatoinMode == (int)AppEnum.ControlMode.ModbusVelocity)
            {
                allData.ControlMode = 10;
                allData.OperationMode = 8;
            }
            else if (operatoinMode == (int)AppEnum.ControlMode.ModbusIOMode)
            {
                allData.ControlMode = 11;
                allData.OperationMode = 8;
            }
            else if (operatoinMode == (int)AppEnum.ControlMode.SCLVelocity)
            {
                allData.ControlMode = 10;
                allData.OperationMode = 2;
            }
            else if (operatoinMode == (int)AppEnum.ControlMode.SCLIOMode)
            {
                allData.ControlMode = 11;
                allData.OperationMode = 2;
            }

            // The fields filled so far are discarded, because null gives the caller nothing to
            // pack. This check comes before Protocol because SelectedIndex is -1 when nothing is
            // selected.
            if (this.comboBoxFrequency.SelectedItem == null)
            {
                return null;
            }

            // Protocol is the one-based position in the frequency list, so the third item gives 3.
            // showMainData turns 1 to 5 back into an index and falls back to the first item for
            // anything else.
            allData.Protocol = (uint)(this.comboBoxFrequency.SelectedIndex) + 1;

            // The double cast passes the control's option through AppEnum.OutputOption to get its
            // integer code.
            allData.OutputOption1 = (int)(AppEnum.OutputOption)(outputSettings1.OutputOption);
            allData.OutputOption2 = (int)(AppEnum.OutputOption)(outputSettings2.OutputOption);

            // showMainData reads a stored 0 as the 10-bit current loop and any other value as
            // 12-bit.
            allData.CurrentSetFlag = Convert.ToInt32(this.radioButtonListMotorOption.SelectedValue);
            allData.VelocitySetting1 = this.velocityEditorSpeed0.Value * 240d;
            allData.VelocitySetting2 = this.velocityEditorSpeed1.Value * 240d;
            allData.VelocitySetting3 = this.velocityEditorSpeed2.Value * 240d;
            allData.VelocitySetting4 = this.velocityEditorSpeed3.Value * 240d;
            allData.VelocitySetting5 = this.velocityEditorSpeed4.Value * 240d;
            allData.VelocitySetting6 = this.velocityEditorSpeed5.Value * 240d;
            allData.VelocitySetting7 = this.velocityEditorSpeed6.Value * 240d;
            allData.VelocitySetting8 = this.velocityEditorSpeed7.Value * 240d;

            // Inputs 1 to 4 and 6 to 8 are packed with these fixed codes whatever the input
            // controls show. Only input 5 is taken from its control.
            allData.InputOption1 = (int)AppEnum.InputoptionX1.EnableOrDisable;
            allData.InputOption2 = (int)AppEnum.InputoptionX2.Direction;
            allData.InputOption3 = (int)AppEnum.InputoptionX3.StopMode;
            allData.InputOption4 = (int)AppEnum.InputoptionX4.SpeedSet;

            // When firmware is later than H, or no new file is open, input 5 holds an
            // InputoptionX5_ThanHFirmware choice. Both choices pack as StopMoving and differ only
            // in StopMovingPlority: 1 for closed and 0 for open. If the control holds neither
            // choice, InputOption5 and StopMovingPlority keep their BldData defaults.
            if (AppSettings.FirmwareIsLaterThanH || (!m_isOpenNewFile))
            {
                if ((AppEnum.InputoptionX5_ThanHFirmware)(inputSettings5.InputOption) == AppEnum.InputoptionX5_ThanHFirmware.StopMovingWhenClosed)
                {
                    allData.InputOption5 = (int)AppEnum.InputoptionX5.StopMoving;
                    allData.StopMovingPlority = 1;
                }
                else if ((AppEnum.InputoptionX5_ThanHFirmware)(inputSettings5.InputOption) == AppEnum.InputoptionX5_ThanHFirmware.StopMovingWhenOpen)
                {
                    allData.InputOption5 = (int)AppEnum.InputoptionX5.StopMoving;
                    allData.StopMovingPlority = 0;
                }
            }
            else
            {
                // In this branch StopMoving is packed and StopMovingPlority keeps its default.
                allData.InputOption5 = (int)AppEnum.InputoptionX5.StopMoving;
            }

            allData.InputOption6 = (int)AppEnum.InputoptionX6.M0;
            allData.InputOption7 = (int)AppEnum.InputoptionX7.M1;
            allData.InputOption8 = (int)AppEnum.InputoptionX8.M2;
            allData.AnalogVelocityScale = this.velocityEditorVelocity.Value * 240d;
            // The count comes from the m_TarchOutCount field, not from a control.
            allData.TarchOutCount = this.m_TarchOutCount;
            allData.VelocityErrorRange = this.velocityEditorSetting2.Value * 240d;

            // Group is set only when an address item is selected; otherwise it keeps its default.
            // Convert.ToByte throws if the item's value is not a number from 0 to 255.
            ComboBoxItem item = (ComboBoxItem)this.comboBoxAddress.SelectedItem;
            if (item != null)
            {
                allData.Group = Convert.ToByte(item.Value);
            }
            allData.AnalogVelocityOffset = this.numericSetting3.Value;
            allData.AnalogVelocityDeadband = this.numericSetting4.Value;

            allData.MotorRatedCurrent = this.numericRatedCurrent.Value * 100d;
            allData.MotorMaxCurrent = this.numericPeakCurrent.Value * 100d;
            allData.MotorRatedSpeed = this.velocityEditorRatedSpeed.Value * 240d;
            allData.MotorMaxSpeed = this.velocityEditorMaxSpeed.Value * 240d;
            // WaveSpeed is the selected direction value times 240. showMainData divides it by 240
            // and compares the result with AppEnum.WaveSpeed.Points4.
            allData.WaveSpeed =  Convert.ToInt32(this.radioButtonListDirection.SelectedValue) * 240;

            // A standard motor needs a name from the combo box and sets MotorFlag 1. A custom
            // motor sets MotorFlag 0 and uses the name UnDefine when its text box is blank. With
            // neither radio button checked, MotorName and MotorFlag keep their defaults.
            if (this.radioButtonStandardMotor.Checked)
            {
                if (this.comboBoxMotor.Text.Trim() == string.Empty)
                {
                    string sTip = Language.GetMessage("ChooseMotorTip");
                    string sTitle = Language.GetMessage("Information");
                    // The user is told to pick a motor, and the whole build is abandoned.
                    MessageBox.Show(sTip, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                else
                {
                    allData.MotorName = this.comboBoxMotor.Text;
                    allData.MotorFlag = 1;
                }
            }
            else if (this.radioButtonCustomMotor.Checked)
            {
                allData.MotorFlag = 0;
                if (this.textBoxCustomMotor.Text.Trim().Length == 0)
                {
                    allData.MotorName = "UnDefine";
                }
                else
                {
                    allData.MotorName = this.textBoxCustomMotor.Text.Trim();
                }
            }

            // Convert.ToInt32 and Convert.ToUInt32 round a fractional decimal to the nearest
            // integer, with halves going to even. ToUInt32 throws OverflowException on a negative
            // value.
            allData.MotorWeakenCurrent = Convert.ToInt32(this.numericMotorParam1.Value);
            allData.MotorWeakenGain = Convert.ToInt32(this.numericMotorParam2.Value);
            allData.MotorWeakenIntegGain = Convert.ToInt32(this.numericMotorParam3.Value);
            allData.WindWiring = Convert.ToUInt32(this.numericAngle.Value);
            // Six clockwise angles, six counter-clockwise angles and six sector results are copied
            // one for one. showMainData restores them with the same pairing: A to CW, B to CCW and
            // Result to sector.
            allData.HallAngleCW1 = Convert.ToUInt32(this.numericA1.Value);
            allData.HallAngleCW2 = Convert.ToUInt32(this.numericA2.Value);
            allData.HallAngleCW3 = Convert.ToUInt32(this.numericA3.Value);
            allData.HallAngleCW4 = Convert.ToUInt32(this.numericA4.Value);
            allData.HallAngleCW5 = Convert.ToUInt32(this.numericA5.Value);
            allData.HallAngleCW6 = Convert.ToUInt32(this.numericA6.Value);
            allData.HallAngleCCW1 = Convert.ToUInt32(this.numericB1.Value);
            allData.HallAngleCCW2 = Convert.ToUInt32(this.numericB2.Value);
            allData.HallAngleCCW3 = Convert.ToUInt32(this.numericB3.Value);
            allData.HallAngleCCW4 = Convert.ToUInt32(this.numericB4.Value);
            allData.HallAngleCCW5 = Convert.ToUInt32(this.numericB5.Value);
            allData.HallAngleCCW6 = Convert.ToUInt32(this.numericB6.Value);
            allData.HallSector1 = Convert.ToUInt32(this.numericResult1.Value);
            allData.HallSector2 = Convert.ToUInt32(this.numericResult2.Value);
            allData.HallSector3 = Convert.ToUInt32(this.numericResult3.Value);
            allData.HallSector4 = Convert.ToUInt32(this.numericResult4.Value);
            allData.HallSector5 = Convert.ToUInt32(this.numericResult5.Value);
            allData.HallSector6 = Convert.ToUInt32(this.numericResult6.Value);
            return allData;
        }


        /// <summary>
        /// Convert BldData's element value to ByteList
        /// </summary>
        /// <returns></returns>
        private List<byte> ConvertBldDataToByteList(object allData)
        {
            //using reflect and attributes
            List<byte> buf = new List<byte>();
            // Packs the object into a big-endian byte list. Each property with exactly one
            // DataDifinitionAttribute contributes ByteCount bytes, after its value is divided by
            // the attribute's Ratio; other properties add nothing. The result is null when allData
            // is null or when any attributed property holds null.
            PropertyInfo[] pi = null;
            object o = null;

            // A BldData is also a BldDataOld, so it packs as either layout; a BldDataOld passed
            // while the setting selects BldData makes this cast throw.
            if (AppSettings.FirmwareIsLaterThanG)
            {
                o = (BldData)allData;
                pi = typeof(BldData).GetProperties();
            }
            else
            {
                o = (BldDataOld)allData;
                pi = typeof(BldDataOld).GetProperties();
            }

            // o is null only when allData was null, since both casts keep a non-null reference as
            // it is.
            if (o != null)
            {  
                foreach (PropertyInfo p in pi)
                {
                    //get the custom attribute
                    DataDifinitionAttribute[] dataDifAttrs = p.GetCustomAttributes(typeof(DataDifinitionAttribute), false) as DataDifinitionAttribute[];
                    // Properties with no attribute, or with more than one, are skipped.
                    // ConvertByteListToBldData skips the same ones, so both sides agree on the
                    // byte offsets.
                    if (dataDifAttrs.Length == 1)
                    {
                        // The value is read from allData itself; o served only to check the type.
                        object val = p.GetValue(allData, null);
                        if (val == null)
                        {
                            // A single null property, such as a null string, drops the whole block
                            // rather than leaving a gap in it.
                            return null;
                        }
                        //if string convert to byte list
                        if (p.PropertyType.Equals(typeof(string)))
                        {
                            // Strings go to ByteHelper.String2ByteList with the attribute's
                            // ByteCount as the width argument.
                            buf.AddRange(ByteHelper.String2ByteList(val.ToString(), dataDifAttrs[0].ByteCount));
                        }
                        else
                        {
                            //can convert other kind of type without losing data accuracy
                            double val1 = Convert.ToDouble(val) / dataDifAttrs[0].Ratio;
                            // Every numeric type is first divided by Ratio as a double. Example
                            // with Ratio 2: a stored 600 becomes 300 before it is split into
                            // bytes.
                            if (p.PropertyType.Equals(typeof(byte)))
                            {
                                // Convert.ToByte rounds and throws OverflowException outside 0 to
                                // 255. Wider fields put this byte last, with zero bytes in front,
                                // so it reads back as the low byte.
                                byte b1 = Convert.ToByte(val1);
                                if (dataDifAttrs[0].ByteCount == 1)
                                {
                                    buf.Add(b1);
                                }
                                else if (dataDifAttrs[0].ByteCount == 2)
                                {
                                    buf.Add(0);
                                    buf.Add(b1);
                                }
                                else if (dataDifAttrs[0].ByteCount == 4)
                                {
                                    buf.Add(0);
                                    buf.Add(0);
                                    buf.Add(0);
                                    buf.Add(b1);
                                }
                            }
                            else if (p.PropertyType.Equals(typeof(int)))
                            {
                                // Convert.ToInt32 rounds to nearest with halves to even, so 2.5
                                // becomes 2 and 3.5 becomes 4.
                                int i1 = Convert.ToInt32(val1);
                                if (dataDifAttrs[0].ByteCount == 1)
                                {
                                    buf.Add(Convert.ToByte(i1));
                                }
                                else if (dataDifAttrs[0].ByteCount == 2)
                                {
                                    //when the value is negative need add 65536
                                    if (i1 < 0)
                                    {
                                        // Example: -1 becomes 65535, which packs as 255, 255.
                                        // ConvertByteListToBldData turns any word at or above
                                        // 32768 back into a negative number.
                                        i1 += 65536;
                                    }

                                    // The high byte goes first: 300 packs as 1 then 44, since 300
                                    // = 1 × 256 + 44.
                                    buf.Add((byte)(i1 / 256));
                                    buf.Add((byte)(i1 % 256));
                                }
                                else if (dataDifAttrs[0].ByteCount == 4)
                                {
                                    // The four-byte form writes two zero bytes, then the value as
                                    // a high and low byte pair.
                                    buf.Add(0);
                                    buf.Add(0);
                                    buf.Add((byte)(i1 / 256)); //updated 2012-06-11
                                    buf.Add((byte)(i1 % 256)); //updated 2012-06-11
                                }
                            }
                            else if (p.PropertyType.Equals(typeof(uint)))
                            {
                                // Same layout as the int case without the negative adjustment.
                                // Convert.ToUInt32 throws OverflowException if val1 rounds to
                                // below zero.
                                uint i1 = Convert.ToUInt32(val1);
                                if (dataDifAttrs[0].ByteCount == 1)
                                {
                                    buf.Add(Convert.ToByte(i1));
                                }
                                else if (dataDifAttrs[0].ByteCount == 2)
                                {
                                    buf.Add((byte)(i1 / 256));
                                    buf.Add((byte)(i1 % 256));
                                }
                                else if (dataDifAttrs[0].ByteCount == 4)
                                {
                                    buf.Add(0);
                                    buf.Add(0);
                                    buf.Add((byte)(i1 / 256));

                                    buf.Add((byte)(i1 % 256));
                                }
                            }
                            else if (p.PropertyType.Equals(typeof(double))
                                || p.PropertyType.Equals(typeof(decimal)))
                            {
                                // Doubles and decimals share val1, so a decimal property is
                                // carried as a double. For two bytes the value is rounded to an
                                // integer first, so 250.4 packs as 0, 250. The byte casts keep
                                // only the low eight bits of each part.
                                if (dataDifAttrs[0].ByteCount == 1)
                                {
                                    buf.Add(Convert.ToByte(val1));
                                }
                                else if (dataDifAttrs[0].ByteCount == 2)
                                {
                                    //updated 2012-06-11
                                    buf.Add((byte)(Convert.ToInt32(val1) / 256));
                                    buf.Add((byte)(Convert.ToInt32(val1) % 256));
                                }
                                else if (dataDifAttrs[0].ByteCount == 4)
                                {
                                    //updated 2012-06-11
                                    buf.AddRange(ByteHelper.Value2ByteList(val1, 4));
                                }
                            }
                        }
                    } // if (dataDifAttrs.Length == 1)
                }// foreach (PropertyInfo p... end
            }
            else
            {
                // Reached only when allData was null.
                return null;
            }
            // Each handled type and width adds exactly ByteCount bytes. ConvertByteListToBldData
            // advances by ByteCount for every attributed property, so any new attribute width
            // needs a branch in both methods.
            return buf;
        }

        /// <summary>
        /// Convert uint to byteList
        /// </summary>
        /// <param name="dWord"></param>
        /// <param name="byteCount"></param>
        /// <returns></returns>
        private List<byte> ConvertUIntToByteList(uint dWord, int byteCount)
        {
            // Returns the low byteCount bytes of dWord, most significant first. BitConverter gives
            // the machine's byte order, which is low byte first on little-endian hardware.
            // RemoveRange drops the high end and Reverse puts the most significant kept byte
            // first. Example: 0x01020304 with byteCount 2 gives 04 03 02 01, which is trimmed to
            // 04 03 and reversed to 03 04. A byteCount outside 0 to 4 makes RemoveRange throw.
            List<byte> bytes = new List<byte>();
            byte[] buffs = BitConverter.GetBytes(dWord);
            bytes.AddRange(buffs);
            bytes.RemoveRange(byteCount, 4 - byteCount);
            bytes.Reverse();
            return bytes;
        }

        /// <summary>
        /// Convert ByteList to BldData
        /// </summary>
        /// <param name="buf"></param>
        /// <returns></returns>
        private object ConvertByteListToBldData(List<byte> buf)
        {
            // Builds a new BldData or BldDataOld from a big-endian block, the inverse of
            // ConvertBldDataToByteList. For each property with exactly one
            // DataDifinitionAttribute, it reads ByteCount bytes at the running index and
            // multiplies them by Ratio. The buffer has to hold the full block; a shorter one makes
            // the List indexer throw ArgumentOutOfRangeException.
            object allData = null;
            PropertyInfo[] pi = null;

            if (AppSettings.FirmwareIsLaterThanG)
            {
                allData = new BldData();
                pi = typeof(BldData).GetProperties();
            }
            else
            {
                allData = new BldDataOld();
                pi = typeof(BldDataOld).GetProperties();
            }
            // index is the byte offset of the current field and moves only at the end of each
            // attributed property.
            int index = 0;
            foreach (PropertyInfo p in pi)
            {
                //get the custom attribute
                DataDifinitionAttribute[] dataDifAttrs = p.GetCustomAttributes(typeof(DataDifinitionAttribute), false) as DataDifinitionAttribute[];
                if (dataDifAttrs.Length == 1)
                {
                    if (p.PropertyType.Equals(typeof(byte)))
                    {
                        if (dataDifAttrs[0].ByteCount == 1)
                        {
                            // The value is Ratio times the raw byte. Convert.ToByte rounds and
                            // throws when the product falls outside 0 to 255.
                            p.SetValue(allData,Convert.ToByte(dataDifAttrs[0].Ratio * buf[index]),null);
                        }
                        else if (dataDifAttrs[0].ByteCount == 2)
                        {
                            // In a two-byte field only the second, low byte is used, matching the
                            // zero byte written in front when packing.
                            p.SetValue(allData,Convert.ToByte(dataDifAttrs[0].Ratio * buf[index + 1]),null);
                        }
                    }
                    else if (p.PropertyType.Equals(typeof(int)))
                    {
                        if (dataDifAttrs[0].ByteCount == 1)
                        {
                            p.SetValue(allData,Convert.ToInt32(dataDifAttrs[0].Ratio * buf[index]),null);
                        }
                        else if (dataDifAttrs[0].ByteCount == 2)
                        {
                            // The word is read as signed 16-bit, so 32768 or more is negative.
                            // Example: bytes 255, 255 make 65535, which becomes -1 before the
                            // Ratio multiply.
                            if (buf[index] * 256 + buf[index + 1] >= 32768)
                            {
                                p.SetValue(allData, Convert.ToInt32(dataDifAttrs[0].Ratio * (buf[index] * 256 + buf[index + 1] - 65536)),null);
                             }
                            else
                            {
                                p.SetValue(allData, Convert.ToInt32(dataDifAttrs[0].Ratio * (buf[index] * 256 + buf[index + 1])), null);
                            }
                        }
                    }
                    else if (p.PropertyType.Equals(typeof(uint)))
                    {

                        if (dataDifAttrs[0].ByteCount == 1)
                        {
                            p.SetValue(allData,Convert.ToUInt32(dataDifAttrs[0].Ratio * buf[index]),null);
                        }
                        else if (dataDifAttrs[0].ByteCount == 2)
                        {
                            // Unsigned words are taken as they are: bytes 1, 44 give 300 before
                            // the Ratio multiply.
                            p.SetValue(allData,Convert.ToUInt32(dataDifAttrs[0].Ratio * (buf[index] * 256 + buf[index + 1])),null);
                        }
                    }
                    else if (p.PropertyType.Equals(typeof(double)) || p.PropertyType.Equals(typeof(decimal)))
                    {
                        if (dataDifAttrs[0].ByteCount == 1)
                        {
                            p.SetValue(allData,Convert.ToDouble(dataDifAttrs[0].Ratio * buf[index]),null);
                        }
                        else if (dataDifAttrs[0].ByteCount == 2)
                        {
                            // Example with Ratio 1: bytes 0, 250 give 250.0.
                            p.SetValue(allData,Convert.ToDouble(dataDifAttrs[0].Ratio * (buf[index] * 256 + buf[index + 1])),null);
                        }
                        else if (dataDifAttrs[0].ByteCount == 4)
                        {
                            //update,2012-06-11
                            p.SetValue(allData,Convert.ToDouble(dataDifAttrs[0].Ratio * (buf[index] * 16777216 + buf[index + 1] * 65536 + buf[index + 2] * 256 + buf[index + 3])),null);
                        }
                    }
                    else if (p.PropertyType.Equals(typeof(string)))
                    {
                        // Each byte becomes the char with the same code. All ByteCount bytes are
                        // kept, so any filler bytes stay in the string.
                        StringBuilder sb = new StringBuilder();
                        for (int j = 0; j < dataDifAttrs[0].ByteCount; j++)
                        {
                            sb.Append((char)buf[index + j]);
                        }
                        p.SetValue(allData,sb.ToString(),null);
                    }
                    // The index advances for every attributed property, even when no branch
                    // matched its type and width, so offsets depend on the attribute alone.
                    index += dataDifAttrs[0].ByteCount;
                }
            }
            // The returned object's type follows AppSettings.FirmwareIsLaterThanG at the time of
            // the call.
            return allData;
        }

        /// <summary>
        /// Show BldData's value to main form. 
        /// </summary>
        /// <param name="allBld"></param>
        void showMainData(BldData allBld,bool isNewFile)
        {
            // Writes a BldData into the controls with the inverse of GetAllData's scales, so a
            // round trip gives back the same values apart from rounding. Null does nothing.
            // isNewFile picks the test for the input 5 list: firmware and m_isOpenNewFile when
            // false, _isFileLaterThanH and the file's drive version when true. Any exception stops
            // the filling part way and is shown in a message box, and the remaining controls keep
            // their old values.
            try
            {

                if (allBld != null)
                {
                    // Example: a stored jog velocity of 2400 shows as 10, undoing GetAllData's
                    // ×240.
                    this.velocityEditorJogSpeed.Value = allBld.JogVelocity / 240d;
                    this.accelerationEditorJogAccel.Value = allBld.JogAccel / 6d;
                    this.accelerationEditorJogDecel.Value = allBld.JogDecel / 6d;
                    this.accelerationEditorAcceleration.Value = allBld.MaxAccel / 6d;
                    this.velocityEditorSetting2.Value = allBld.VelocityErrorRange / 240d;
                    this.numericSetting1.Value = allBld.AnalogFilterFrequency;
                    this.velocityEditorVelocity.Value = allBld.AnalogVelocityScale / 240d;
                    this.trackBarGain1.Value = allBld.VelocityModeGain;
                    this.trackBarGain2.Value = allBld.VelocityModeIntegGain;
                    this.trackBarGain3.Value = allBld.CurrentGain;
                    this.trackBarGain4.Value = allBld.CurrentIntegGain;
                    this.trackBarGain5.Value = allBld.CurrentFliterFrequency;
                    this.trackBarGain6.Value = allBld.CurrentClipingGain;
                    this.trackBarGain7.Value = allBld.CurrentFilterGain;
                    this.trackBarGain8.Value = allBld.VelocityFeedfwd;

                    this.velocityEditorSpeed0.Value = allBld.VelocitySetting1 / 240d;
                    this.velocityEditorSpeed1.Value = allBld.VelocitySetting2 / 240d;
                    this.velocityEditorSpeed2.Value = allBld.VelocitySetting3 / 240d;
                    this.velocityEditorSpeed3.Value = allBld.VelocitySetting4 / 240d;
                    this.velocityEditorSpeed4.Value = allBld.VelocitySetting5 / 240d;
                    this.velocityEditorSpeed5.Value = allBld.VelocitySetting6 / 240d;
                    this.velocityEditorSpeed6.Value = allBld.VelocitySetting7 / 240d;
                    this.velocityEditorSpeed7.Value = allBld.VelocitySetting8 / 240d;
                    this.numericSetting3.Value = allBld.AnalogVelocityOffset;
                    this.numericSetting4.Value = allBld.AnalogVelocityDeadband;

                    // The address combo is matched by the group number as text.
                    ComboBoxHelper.ShowDefaultValue(comboBoxAddress, allBld.Group.ToString());

                    int controlMode = allBld.ControlMode;
                    int operationMode = allBld.OperationMode;
                    int stopMovingPlority = allBld.StopMovingPlority;

                    // OperationMode 8 is shown as Modbus only when the firmware supports Modbus;
                    // otherwise the same control modes show as their SCL versions. Control mode 10
                    // is velocity, and 11 to 14 all show as IO mode. Any other value leaves the
                    // mode list and inputs 1 to 4 and 6 to 8 as they were.
                    if (operationMode == 8 && AppSettings.FirmwareIsSupportModbus)
                    {
                        if (controlMode == 10)
                        {
                            this.radioButtonListControlMode.SelectedValue = ((int)AppEnum.ControlMode.ModbusVelocity).ToString();
                            // In velocity mode only input 3 has a role, enable or disable, and the
                            // rest show as not used.
                            this.inputSettings1.InputOption = AppEnum.InputoptionX1.NotUsed;
                            this.inputSettings2.InputOption = AppEnum.InputoptionX2.NotUsed;
                            this.inputSettings3.InputOption = AppEnum.InputoptionX3.EnableOrDisable;
                            this.inputSettings4.InputOption = AppEnum.InputoptionX4.NotUsed;
                            this.inputSettings6.InputOption = AppEnum.InputoptionX6.NotUsed;
                            this.inputSettings7.InputOption = AppEnum.InputoptionX7.NotUsed;
                            this.inputSettings8.InputOption = AppEnum.InputoptionX8.NotUsed;
                        }
                        else if (controlMode >= 11 && controlMode <= 14)
                        {
                            this.radioButtonListControlMode.SelectedValue = ((int)AppEnum.ControlMode.ModbusIOMode).ToString();
                            // In IO mode each input gets its fixed role, the same codes that
                            // GetAllData packs.
                            this.inputSettings1.InputOption = AppEnum.InputoptionX1.Direction;
                            this.inputSettings2.InputOption = AppEnum.InputoptionX2.StopMode;
                            this.inputSettings3.InputOption = AppEnum.InputoptionX3.EnableOrDisable;
                            this.inputSettings4.InputOption = AppEnum.InputoptionX4.SpeedSet;
                            this.inputSettings6.InputOption = AppEnum.InputoptionX6.M0;
                            this.inputSettings7.InputOption = AppEnum.InputoptionX7.M1;
                            this.inputSettings8.InputOption = AppEnum.InputoptionX8.M2;
                        }
                    }
                    else
                    {
                        if (controlMode == 10)
                        {
                            this.radioButtonListControlMode.SelectedValue = ((int)AppEnum.ControlMode.SCLVelocity).ToString();
                            this.inputSettings1.InputOption = AppEnum.InputoptionX1.NotUsed;
                            this.inputSettings2.InputOption = AppEnum.InputoptionX2.NotUsed;
                            this.inputSettings3.InputOption = AppEnum.InputoptionX3.EnableOrDisable;
                            this.inputSettings4.InputOption = AppEnum.InputoptionX4.NotUsed;
                            this.inputSettings6.InputOption = AppEnum.InputoptionX6.NotUsed;
                            this.inputSettings7.InputOption = AppEnum.InputoptionX7.NotUsed;
                            this.inputSettings8.InputOption = AppEnum.InputoptionX8.NotUsed;
                        }
                        else if (controlMode >= 11 && controlMode <= 14)
                        {
                            this.radioButtonListControlMode.SelectedValue = ((int)AppEnum.ControlMode.SCLIOMode).ToString();
                            this.inputSettings1.InputOption = AppEnum.InputoptionX1.Direction;
                            this.inputSettings2.InputOption = AppEnum.InputoptionX2.StopMode;
                            this.inputSettings3.InputOption = AppEnum.InputoptionX3.EnableOrDisable;
                            this.inputSettings4.InputOption = AppEnum.InputoptionX4.SpeedSet;
                            this.inputSettings6.InputOption = AppEnum.InputoptionX6.M0;
                            this.inputSettings7.InputOption = AppEnum.InputoptionX7.M1;
                            this.inputSettings8.InputOption = AppEnum.InputoptionX8.M2;
                        }
                    }
                  
                    // Input 5 is set after the mode because its list type depends on firmware. It
                    // gets the two-choice later-firmware list and is enabled, or it gets the plain
                    // list fixed on StopMoving and is disabled.
                    if (isNewFile==false)
                    {
                        if (AppSettings.FirmwareIsLaterThanH || (!m_isOpenNewFile))
                        {
                            this.inputSettings5.EnumInputOption = typeof(AppEnum.InputoptionX5_ThanHFirmware);
                            
                            // Both later-firmware choices come from StopMoving. StopMovingPlority
                            // 0 shows as open and any other value as closed, and a code other than
                            // StopMoving also shows as open.
                            if (allBld.InputOption5 == (int)AppEnum.InputoptionX5.StopMoving)
                            {
                                if (stopMovingPlority == 0)
                                {
                                    this.inputSettings5.InputOption = AppEnum.InputoptionX5_ThanHFirmware.StopMovingWhenOpen;
                                }
                                else
                                {
                                    this.inputSettings5.InputOption = AppEnum.InputoptionX5_ThanHFirmware.StopMovingWhenClosed;
                                }
                            }
                            else
                            {
                                this.inputSettings5.InputOption = AppEnum.InputoptionX5_ThanHFirmware.StopMovingWhenOpen;
                            }
                            this.inputSettings5.Enabled = true;
                        }
                        else
                        {
                            this.inputSettings5.EnumInputOption = typeof(AppEnum.InputoptionX5);
                            this.inputSettings5.InputOption = AppEnum.InputoptionX5.StopMoving;
                            this.inputSettings5.Enabled = false;
                        }

                    }
                    else
                    {
                        // For a new file, the open or closed choice depends on whether the file's
                        // firmware is later than H or its drive version is empty instead.
                        if(_isFileLaterThanH||String.IsNullOrEmpty(AppSettings.FileDriveVersion))
                           {
                                 this.inputSettings5.EnumInputOption = typeof(AppEnum.InputoptionX5_ThanHFirmware);
                                 if (allBld.InputOption5 == (int)AppEnum.InputoptionX5.StopMoving)
                                 {
                                     if (stopMovingPlority == 0)
                                     {
                                         this.inputSettings5.InputOption = AppEnum.InputoptionX5_ThanHFirmware.StopMovingWhenOpen;
                                     }
                                     else
                                     {
                                         this.inputSettings5.InputOption = AppEnum.InputoptionX5_ThanHFirmware.StopMovingWhenClosed;
                                     }
                                 }
                                 else
                                 {
                                    this.inputSettings5.InputOption = AppEnum.InputoptionX5_ThanHFirmware.StopMovingWhenOpen;
                                 }
                                 this.inputSettings5.Enabled = true;
                           }
                       else
                          {
                                this.inputSettings5.EnumInputOption = typeof(AppEnum.InputoptionX5);
                                this.inputSettings5.InputOption = AppEnum.InputoptionX5.StopMoving;
                                this.inputSettings5.Enabled = false;
                          }
                    }

                    // These seven inputs are display only, because their roles are fixed by the
                    // control mode.
                    this.inputSettings1.Enabled = false;
                    this.inputSettings2.Enabled = false;
                    this.inputSettings3.Enabled = false;
                    this.inputSettings4.Enabled = false;
                    this.inputSettings6.Enabled = false;
                    this.inputSettings7.Enabled = false;
                    this.inputSettings8.Enabled = false;

                    uint prot = allBld.Protocol;

                    // Valid protocol codes are 1 to 5. Anything else, including 0, selects the
                    // first entry. Example: 3 selects index 2.
                    if (prot < 1 || prot > 5)
                    {
                        this.comboBoxFrequency.SelectedIndex = 0;
                    }
                    else
                    {
                        this.comboBoxFrequency.SelectedIndex = (int)prot - 1;
                    }
                   
                    int outputPolarity = allBld.OutputPolarity;
                    // This is integer division, so 960 gives 4 and 1000 also gives 4; any
                    // remainder is dropped before the comparison.
                    int waveSpeed = allBld.WaveSpeed / 240;
                    int motorFlag = allBld.MotorFlag;
                                  
                    // Only 0 means the 10-bit loop; every other value shows as 12-bit.
                    if (allBld.CurrentSetFlag == 0)
                    {
                        this.radioButtonListMotorOption.SelectedValue = ((int)AppEnum.CurrentControlLoop.Bit10).ToString();
                    }
                    else
                    {
                        this.radioButtonListMotorOption.SelectedValue = ((int)AppEnum.CurrentControlLoop.Bit12).ToString();
                    }

                    this.outputSettings1.OutputOption = (AppEnum.OutputOption)allBld.OutputOption1;
                    this.outputSettings2.OutputOption = (AppEnum.OutputOption)allBld.OutputOption2;
                    // ShowTachoutOption receives PoleCount straight from the data, and only
                    // outputs set to TachOut get a tach-out value.
                    this.numericPoles.Value = allBld.PoleCount;

                    if (allBld.OutputOption1 == (int)AppEnum.OutputOption.TachOut)
                    {
                        ShowTachoutOption(this.outputSettings1, allBld.TarchOutCount, allBld.PoleCount);
                    }

                    if (allBld.OutputOption2 == (int)AppEnum.OutputOption.TachOut)
                    {
                        ShowTachoutOption(this.outputSettings2, allBld.TarchOutCount, allBld.PoleCount);
                    }
                 
                    // 0 shows the Closed polarity and any other value shows Open.
                    if (outputPolarity == 0)
                    {
                        this.radioButtonListInputLogic.SelectedValue = ((int)AppEnum.OutputPolarity.Closed).ToString();
                    }
                    else
                    {
                        this.radioButtonListInputLogic.SelectedValue = ((int)AppEnum.OutputPolarity.Open).ToString();
                    }

                    // A flag other than 0 or 1 leaves both motor radio buttons and the names
                    // unchanged. For a standard motor, Trim removes surrounding whitespace before
                    // the name is matched in the combo box.
                    if (motorFlag == 1)
                    {
                        this.radioButtonStandardMotor.Checked = true;
                        ComboBoxHelper.ShowDefaultText(this.comboBoxMotor, allBld.MotorName.Trim());
                    }
                    else if (motorFlag == 0)
                    {
                        this.radioButtonCustomMotor.Checked = true;
                        this.textBoxCustomMotor.Text = allBld.MotorName;
                    }

                    // Any speed other than Points4 shows as Points200.
                    if (waveSpeed == (int)AppEnum.WaveSpeed.Points4)
                    {
                        this.radioButtonListDirection.SelectedValue = ((int)AppEnum.WaveSpeed.Points4).ToString();
                    }
                    else
                    {
                        this.radioButtonListDirection.SelectedValue = ((int)AppEnum.WaveSpeed.Points200).ToString();
                    }

                    // Dividing by 100 undoes GetAllData's ×100, so 250 shows as 2.5.
                    this.numericPeakCurrent.Value = allBld.MotorMaxCurrent / 100d;
                    this.numericRatedCurrent.Value = allBld.MotorRatedCurrent / 100d;
                    this.velocityEditorMaxSpeed.Value = allBld.MotorMaxSpeed / 240d;
                    this.velocityEditorRatedSpeed.Value = allBld.MotorRatedSpeed / 240d;

                    this.numericAngle.Value = allBld.WindWiring;
                    this.numericResult1.Value = allBld.HallSector1;
                    this.numericResult2.Value = allBld.HallSector2;
                    this.numericResult3.Value = allBld.HallSector3;
                    this.numericResult4.Value = allBld.HallSector4;
                    this.numericResult5.Value = allBld.HallSector5;
                    this.numericResult6.Value = allBld.HallSector6;
                    this.numericA1.Value = allBld.HallAngleCW1;
                    this.numericA2.Value = allBld.HallAngleCW2;
                    this.numericA3.Value = allBld.HallAngleCW3;
                    this.numericA4.Value = allBld.HallAngleCW4;
                    this.numericA5.Value = allBld.HallAngleCW5;
                    this.numericA6.Value = allBld.HallAngleCW6;
                    this.numericB1.Value = allBld.HallAngleCCW1;
                    this.numericB2.Value = allBld.HallAngleCCW2;
                    this.numericB3.Value = allBld.HallAngleCCW3;
                    this.numericB4.Value = allBld.HallAngleCCW4;
                    this.numericB5.Value = allBld.HallAngleCCW5;
                    this.numericB6.Value = allBld.HallAngleCCW6;
                    this.numericMotorParam1.Value = allBld.MotorWeakenCurrent;
                    this.numericMotorParam2.Value = allBld.MotorWeakenGain;
                    this.numericMotorParam3.Value = allBld.MotorWeakenIntegGain;
                    //Add 2012-06-10
                    this.numericContinuousCurrent.Value = allBld.MaxCurrent / 100d;
                    this.numericPeakCurrentLimit.Value = allBld.PeakCurrent / 100d;
                }
            }
            catch (Exception E)
            {
                // Every exception is reported with its stack trace, and nothing is rethrown.
                MessageBox.Show("index sensor fail  because" + E.Message + E.StackTrace);
            }
        }
      #endregion
    }
}
