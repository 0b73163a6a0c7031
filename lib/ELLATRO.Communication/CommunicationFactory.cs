/*
 * Hands out one shared factory whose CreateCommunication builds a new, unopened link on each call.
 */
namespace ELLATRO.Communication
{
    /// <summary>
    /// Creates the link of the kind asked for.
    /// </summary>
    public class CommunicationFactory
    {
        public enum CommunicationType
        {
            SerialPort
        }

        private static readonly CommunicationFactory instance = new CommunicationFactory();

        public static CommunicationFactory GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// The type is not consulted: SerialPort is the enum's only member, so every call returns a
        /// fresh SerialPortCommunication.
        /// </summary>
        public ICommunication CreateCommunication(CommunicationType type)
        {
            return new SerialPortCommunication();
        }
    }
}
