using System;
using System.Data;
using System.Globalization;
using System.IO;
using ELLATRO.BLDConfigurator.Model;

namespace ELLATRO.BLDConfigurator.BLL
{
    /// <summary>
    /// The standard motors, from the motor data file that ships with the program (MotorData.xml):
    /// one Motor row each, with its name, the parameter set (drive type) it belongs to and its values.
    /// </summary>
    public class BLLMotorData
    {
        private static readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MotorData.xml");

        /// <summary>The motors that pass the filter (a DataView row filter).</summary>
        public DataTable GetMotorList(string filter, ref string errorMessage)
        {
            try
            {
                DataView view = new DataView(ReadMotors());
                view.RowFilter = filter;
                return view.ToTable();
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return new DataTable();
            }
        }

        /// <summary>
        /// The values of the motor with the given name, in the given parameter set unless that is
        /// empty; null when there is none. One motor table serves every node.
        /// </summary>
        public MotorData GetMotorInfo(string parameterSet, string motorName, int nodeId, ref string errorMessage)
        {
            try
            {
                foreach (DataRow row in ReadMotors().Rows)
                {
                    if (Convert.ToString(row["name"]) == motorName
                        && (parameterSet.Length == 0 || Convert.ToString(row["Parametersets_order_by"]) == parameterSet))
                    {
                        MotorData motor = new MotorData();
                        motor.PoleCounts_NR = Number(row, "PoleCounts");
                        motor.RatedCurrent_NR = Number(row, "RatedCurrent");
                        motor.MaxCurrent_NR = Number(row, "MaxCurrent");
                        motor.SpeedAtRatedCurrent_NR = Number(row, "SpeedAtRatedCurrent");
                        motor.SpeedAtMaxCurrent_NR = Number(row, "SpeedAtMaxCurrent");
                        motor.WeakenCurrent_NR = Number(row, "WeakenCurrent");
                        motor.WeakenGain_NR = Number(row, "WeakenGain");
                        motor.WeakenIntegGain_NR = Number(row, "WeakenIntegGain");
                        return motor;
                    }
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }
            return null;
        }

        private static DataTable ReadMotors()
        {
            DataSet data = new DataSet();
            data.ReadXml(FileName);
            return data.Tables["Motor"];
        }

        private static double Number(DataRow row, string column)
        {
            return Convert.ToDouble(row[column], CultureInfo.InvariantCulture);
        }
    }
}
