/*
 * Lays out a port list, COM and RS485 radio buttons and an address list, and turns their changes
 * into three events. The port list is rebuilt from SerialPort.GetPortNames at creation and on each
 * drop-down, and isListingPorts keeps that rebuild from raising SerialPortChanged. The address
 * list is filled from EnumRS485Address and is enabled only while RS485 is checked and
 * RS485AddressEnable is true. The Ethernet, IP and checksum properties only store values.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ELLATRO.ControlHelper;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// The choice of the serial port, and of a COM or an RS485 link with the RS485 address beside it.
    /// </summary>
    public class CommunicationSettingsEx : UserControl
    {
        public enum EnumCommunicationTypeEx
        {
            COM,
            /// <summary>
            /// RS232 has COM's number, so both names stand for the same choice, and the getter
            /// always reports it as COM.
            /// </summary>
            RS232 = COM,
            RS485
        }

        private readonly Label labelPort = new Label();
        private readonly ComboBox comboBoxPort = new ComboBox();
        private readonly RadioButton radioButtonCOM = new RadioButton();
        private readonly RadioButton radioButtonRS485 = new RadioButton();
        private readonly ComboBox comboBoxRS485Address = new ComboBox();
        private Type enumRS485Address;
        private bool rs485AddressEnable = true;
        private bool isListingPorts;

        public CommunicationSettingsEx()
        {
            labelPort.Name = "labelPort";
            labelPort.Bounds = new Rectangle(0, 3, 50, 20);
            comboBoxPort.Bounds = new Rectangle(52, 0, 160, 22);
            comboBoxPort.DropDownStyle = ComboBoxStyle.DropDownList;
            // Listing again on each drop-down offers ports that appeared after the control was
            // created.
            comboBoxPort.DropDown += delegate { ListPorts(); };
            comboBoxPort.SelectedIndexChanged += delegate
            {
                // A selection cleared to -1 raises nothing.
                if (comboBoxPort.SelectedIndex >= 0 && !isListingPorts)
                {
                    Raise(SerialPortChanged);
                }
            };
            radioButtonCOM.Name = "radioButtonCOM";
            radioButtonCOM.Bounds = new Rectangle(0, 25, 56, 20);
            radioButtonCOM.Checked = true;
            radioButtonRS485.Name = "radioButtonRS485";
            radioButtonRS485.Bounds = new Rectangle(58, 25, 70, 20);
            // The RS485 button's CheckedChanged fires when it is checked and when it is unchecked,
            // so a switch in either direction raises the event once; the COM button needs no
            // handler.
            radioButtonRS485.CheckedChanged += delegate
            {
                comboBoxRS485Address.Enabled = radioButtonRS485.Checked && rs485AddressEnable;
                Raise(CommunicatinoTypeChanged);
            };
            comboBoxRS485Address.Bounds = new Rectangle(130, 24, 82, 22);
            comboBoxRS485Address.DropDownStyle = ComboBoxStyle.DropDownList;
            // Disabled at first because COM starts checked.
            comboBoxRS485Address.Enabled = false;
            comboBoxRS485Address.SelectedIndexChanged += delegate { Raise(RS485AddressChanged); };
            Controls.AddRange(new Control[] { labelPort, comboBoxPort, radioButtonCOM, radioButtonRS485, comboBoxRS485Address });
            ListPorts();
        }

        /// <summary>Raised when a port is chosen.</summary>
        public event EventHandler SerialPortChanged;

        public event EventHandler CommunicatinoTypeChanged;

        public event EventHandler RS485AddressChanged;

        public EnumCommunicationTypeEx CommunicationType
        {
            get { return radioButtonRS485.Checked ? EnumCommunicationTypeEx.RS485 : EnumCommunicationTypeEx.COM; }
            set
            {
                radioButtonRS485.Checked = value == EnumCommunicationTypeEx.RS485;
                radioButtonCOM.Checked = value != EnumCommunicationTypeEx.RS485;
            }
        }

        /// <summary>The chosen port's name; empty when none is chosen.</summary>
        public string PortName
        {
            get { return comboBoxPort.SelectedIndex >= 0 ? comboBoxPort.Text : string.Empty; }
        }

        /// <summary>The index of the chosen port in the list; -1 chooses none.</summary>
        public int PortNumber
        {
            get { return comboBoxPort.SelectedIndex; }
            set { comboBoxPort.SelectedIndex = value; }
        }

        /// <summary>The enum whose members are the RS485 addresses: its number is the address character's code.</summary>
        public Type EnumRS485Address
        {
            get { return enumRS485Address; }
            set
            {
                enumRS485Address = value;
                comboBoxRS485Address.Items.Clear();
                if (value != null)
                {
                    // The list is filled but nothing is selected, so RS485Address reads empty
                    // until a value is set.
                    ComboBoxHelper.BindComboBox(comboBoxRS485Address, value);
                }
            }
        }

        /// <summary>
        /// Read: the chosen address as the text put in front of commands; empty when none is chosen.
        /// Written: the number of an address (such as "48"), or empty to choose none.
        /// </summary>
        public string RS485Address
        {
            // An item whose value is 48 gives (char)48, the text "0". Written, "48" matches
            // Convert.ToString(48) and selects that item.
            get { return comboBoxRS485Address.SelectedIndex >= 0 ? ((char)Convert.ToInt32(((ComboBoxItem)comboBoxRS485Address.SelectedItem).Value)).ToString() : string.Empty; }
            set { ComboBoxHelper.ShowDefaultValue(comboBoxRS485Address, value); }
        }

        public bool RS485AddressEnable
        {
            get { return rs485AddressEnable; }
            set
            {
                rs485AddressEnable = value;
                // The list is enabled only while both conditions hold; turning RS485 on later
                // re-checks this flag in the radio button's handler.
                comboBoxRS485Address.Enabled = radioButtonRS485.Checked && value;
            }
        }

        public bool EthernetOptionVisible { get; set; }

        public string IPAddress { get; set; }

        public bool UseCheckSum { get; set; }

        public bool UseCheckSumEnable { get; set; }

        public bool UseCheckSumVisible { get; set; }

        private void ListPorts()
        {
            // Listing again keeps the chosen port without choosing it anew.
            isListingPorts = true;
            // Read before Items.Clear, which would lose the selection.
            string chosen = PortName;
            string[] names = SerialPort.GetPortNames();
            // Sorted as strings, so "COM10" comes before "COM2".
            Array.Sort(names);
            comboBoxPort.BeginUpdate();
            comboBoxPort.Items.Clear();
            comboBoxPort.Items.AddRange(names);
            // A chosen port that is gone gives -1, so nothing is selected, and no event fires
            // because isListingPorts is still true.
            comboBoxPort.SelectedIndex = Array.IndexOf(names, chosen);
            comboBoxPort.EndUpdate();
            isListingPorts = false;
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
