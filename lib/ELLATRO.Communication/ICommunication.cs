using System.Collections.Generic;

namespace ELLATRO.Communication
{
    /// <summary>
    /// Raised for bytes the drive sent while no command was waiting for them.
    /// </summary>
    public delegate void ReceiveDataEventHandler(object sender);

    /// <summary>
    /// The link to one drive: SCL commands are ASCII lines ending in CR, ACL commands an ASCII word
    /// followed by a binary reply of a known length.
    /// </summary>
    public interface ICommunication
    {
        /// <summary>Bytes received while no command was waiting (the last chunk raised by OnReceiveData).</summary>
        List<byte> ReceivedBuf { get; }

        /// <summary>The port name.</summary>
        string Address { get; set; }

        /// <summary>The RS485 address put in front of each command; empty on a plain COM link.</summary>
        string RS485Address { get; set; }

        int BaudRate { get; set; }

        bool IsOpen { get; }

        /// <summary>Why the last Open failed; empty when it succeeded.</summary>
        string ErrorMessage { get; }

        event ReceiveDataEventHandler OnReceiveData;

        void Open();

        void Close();

        void DiscardInBuffer();

        /// <summary>Sends an SCL command without waiting for its reply.</summary>
        void SendSCLCommand(string command);

        /// <summary>Sends an SCL command and returns its reply line (without CR), or "" when none came.</summary>
        string ExecuteSCLCommand(string command, int timeout = SerialPortCommunication.DefaultTimeout);

        /// <summary>Sends an ACL word without waiting for a reply.</summary>
        void SendACLCommand(string command);

        /// <summary>Sends an ACL word and returns up to count reply bytes.</summary>
        List<byte> ExecuteACLCommand(string command, int count, int timeout = SerialPortCommunication.AclTimeout);

        /// <summary>Sends raw bytes and returns up to count reply bytes.</summary>
        List<byte> ExecuteCommand(byte[] data, int count, int timeout);
    }
}
