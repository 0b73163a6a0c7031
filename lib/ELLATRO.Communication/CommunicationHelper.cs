namespace ELLATRO.Communication
{
    /// <summary>
    /// Query helpers over a link.
    /// </summary>
    public static class CommunicationHelper
    {
        /// <summary>
        /// Sends an SCL command and returns the drive's reply text.
        /// </summary>
        public static string ExecuteSCLCommandWithResponse(ICommunication comm, string command, int timeout = SerialPortCommunication.DefaultTimeout)
        {
            return comm.ExecuteSCLCommand(command, timeout);
        }

        /// <summary>
        /// Sends an SCL query and returns what follows the header in its reply; a reply without the
        /// header (such as an error code) is returned whole.
        /// </summary>
        public static string ExecuteSCLCommandWithData(ICommunication comm, string command, string header, int timeout = SerialPortCommunication.DefaultTimeout)
        {
            string reply = comm.ExecuteSCLCommand(command, timeout);
            int index = reply.IndexOf(header);
            return index >= 0 ? reply.Substring(index + header.Length) : reply;
        }
    }
}
