/*
 * Drives one serial port for SCL and ACL commands, taking portLock around each port access so that
 * a command's write and its polled reply cannot interleave with the background reader. Open sets
 * 8-N-1 at BaudRate and, when that succeeds, starts a reader and a raiser thread that share a
 * fresh queue. Close clears unprompted, which stops the reader; the reader then completes the
 * queue, and that ends the raiser. Replies are read byte by byte, polling BytesToRead with 1 ms
 * sleeps until a CR arrives, a byte count is reached or the timeout passes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace ELLATRO.Communication
{
    /// <summary>
    /// The link over a serial port. A command holds the port from sending until its reply is read;
    /// between commands a thread of the link's own takes what the drive sends unprompted, and another
    /// raises OnReceiveData for each chunk in turn. So a handler that waits for the UI thread holds up
    /// neither a command the UI thread is running nor the taking of later bytes.
    /// </summary>
    public class SerialPortCommunication : ICommunication
    {
        /// <summary>
        /// Milliseconds, measured against Environment.TickCount: SCL replies get 300 by default,
        /// binary ACL replies 1000.
        /// </summary>
        public const int DefaultTimeout = 300;
        public const int AclTimeout = 1000;

        private readonly SerialPort port = new SerialPort();
        /// <summary>
        /// Taken by every command, by DiscardInBuffer, by Close and by the reader thread, so the
        /// bytes a command reads while holding it cannot be taken as unprompted.
        /// </summary>
        private readonly object portLock = new object();
        // The chunks taken unprompted since the port opened; null while it is closed.
        private volatile BlockingCollection<List<byte>> unprompted;

        /// <summary>
        /// An empty RS485Address makes Addressed leave every command unchanged, which is the plain
        /// COM case.
        /// </summary>
        public SerialPortCommunication()
        {
            Address = string.Empty;
            RS485Address = string.Empty;
            BaudRate = 9600;
            ErrorMessage = string.Empty;
            ReceivedBuf = new List<byte>();
        }

        public List<byte> ReceivedBuf { get; private set; }

        public string Address { get; set; }

        public string RS485Address { get; set; }

        public int BaudRate { get; set; }

        public bool IsOpen
        {
            get { return port.IsOpen; }
        }

        public string ErrorMessage { get; private set; }

        public event ReceiveDataEventHandler OnReceiveData;

        /// <summary>
        /// A failed open returns before any queue or thread exists, leaving unprompted as it was
        /// and the reason in ErrorMessage.
        /// </summary>
        public void Open()
        {
            ErrorMessage = string.Empty;
            try
            {
                port.PortName = Address;
                port.BaudRate = BaudRate;
                port.DataBits = 8;
                port.Parity = Parity.None;
                port.StopBits = StopBits.One;
                port.Open();
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                return;
            }

            // Each Open gets its own queue, and the threads loop only while unprompted is that
            // queue, so Close or a later Open ends the threads of this one.
            BlockingCollection<List<byte>> queue = new BlockingCollection<List<byte>>();
            unprompted = queue;
            Start(delegate { ReadUnprompted(queue); });
            Start(delegate { RaiseUnprompted(queue); });
        }

        public void Close()
        {
            // The threads are not joined: a handler may be waiting for the thread that closes.
            unprompted = null;
            // The reader may be draining bytes inside the lock; waiting for it means the port is
            // closed only between its reads.
            lock (portLock)
            {
                if (port.IsOpen)
                {
                    port.Close();
                }
            }
        }

        public void DiscardInBuffer()
        {
            lock (portLock)
            {
                if (port.IsOpen)
                {
                    port.DiscardInBuffer();
                }
            }
        }

        public void SendSCLCommand(string command)
        {
            lock (portLock)
            {
                Write(Encoding.ASCII.GetBytes(Addressed(command) + "\r"));
            }
        }

        /// <summary>
        /// Returns "" without waiting when the port is closed. The CR is dropped, so a reply "%\r"
        /// gives "%". If 300 ms pass with no CR, the bytes gathered so far are returned as they
        /// are. Bytes after the CR stay in the port for the reader thread.
        /// </summary>
        public string ExecuteSCLCommand(string command, int timeout = DefaultTimeout)
        {
            lock (portLock)
            {
                if (!Write(Encoding.ASCII.GetBytes(Addressed(command) + "\r")))
                {
                    return string.Empty;
                }

                List<byte> reply = new List<byte>();
                int start = Environment.TickCount;
                while (Environment.TickCount - start < timeout)
                {
                    int value = ReadByte();
                    // No byte is waiting yet, so it sleeps 1 ms rather than spinning while the
                    // lock is held.
                    if (value < 0)
                    {
                        Thread.Sleep(1);
                    }
                    else if (value == '\r')
                    {
                        break;
                    }
                    else
                    {
                        reply.Add((byte)value);
                    }
                }
                return Encoding.ASCII.GetString(reply.ToArray());
            }
        }

        /// <summary>
        /// ACL words are framed exactly like SCL lines: addressed and ended with CR.
        /// </summary>
        public void SendACLCommand(string command)
        {
            SendSCLCommand(command);
        }

        /// <summary>
        /// The reply is counted in bytes rather than read to a CR, since a binary reply may itself
        /// contain the byte 13.
        /// </summary>
        public List<byte> ExecuteACLCommand(string command, int count, int timeout = AclTimeout)
        {
            return ExecuteCommand(Encoding.ASCII.GetBytes(Addressed(command) + "\r"), count, timeout);
        }

        /// <summary>
        /// The data goes out as given, with no address and no CR. A closed port gives an empty
        /// list; a timeout gives what came, so count 4 with 2 bytes received in time returns 2
        /// bytes.
        /// </summary>
        public List<byte> ExecuteCommand(byte[] data, int count, int timeout)
        {
            List<byte> reply = new List<byte>();
            lock (portLock)
            {
                if (!Write(data))
                {
                    return reply;
                }

                int start = Environment.TickCount;
                // Stopping at count leaves any later bytes in the port for the reader thread.
                while (reply.Count < count && Environment.TickCount - start < timeout)
                {
                    int value = ReadByte();
                    if (value < 0)
                    {
                        Thread.Sleep(1);
                    }
                    else
                    {
                        reply.Add((byte)value);
                    }
                }
            }
            return reply;
        }

        /// <summary>
        /// A command goes to the drive at RS485Address unless it already names an address, in front
        /// or after '~'.
        /// </summary>
        private string Addressed(string command)
        {
            // With RS485Address "1", "SC" becomes "1SC", while "1SC" and any command containing
            // '~' pass through unchanged.
            if (RS485Address.Length == 0 || command.StartsWith(RS485Address) || command.Contains("~"))
            {
                return command;
            }
            return RS485Address + command;
        }

        /// <summary>
        /// Reporting false on a closed port lets callers return an empty reply without touching the
        /// port.
        /// </summary>
        private bool Write(byte[] data)
        {
            if (!port.IsOpen)
            {
                return false;
            }
            port.Write(data, 0, data.Length);
            return true;
        }

        /// <summary>The next received byte, or -1 when none is waiting.</summary>
        private int ReadByte()
        {
            // Checking BytesToRead first means port.ReadByte only runs when a byte is already
            // there, so it returns at once.
            return port.IsOpen && port.BytesToRead > 0 ? port.ReadByte() : -1;
        }

        /// <summary>
        /// Each pass drains every waiting byte into one chunk under the lock. An empty pass sleeps
        /// 10 ms outside the lock, which gives commands their turn at the port.
        /// </summary>
        private void ReadUnprompted(BlockingCollection<List<byte>> queue)
        {
            while (unprompted == queue)
            {
                List<byte> chunk = new List<byte>();
                lock (portLock)
                {
                    try
                    {
                        for (int value = ReadByte(); value >= 0; value = ReadByte())
                        {
                            chunk.Add((byte)value);
                        }
                    }
                    catch (Exception)
                    {
                        // The port went away under the reader; Close ends the loop.
                    }
                }

                if (chunk.Count > 0)
                {
                    queue.Add(chunk);
                }
                else
                {
                    Thread.Sleep(10);
                }
            }
            // Marking the queue complete lets the raiser finish the chunks still queued and then
            // leave its loop.
            queue.CompleteAdding();
        }

        /// <summary>
        /// Chunks are raised one at a time in arrival order. ReceivedBuf is replaced by the chunk
        /// before the handler runs so that the handler reads that chunk; a slow handler only delays
        /// later events while the reader keeps queueing.
        /// </summary>
        private void RaiseUnprompted(BlockingCollection<List<byte>> queue)
        {
            foreach (List<byte> chunk in queue.GetConsumingEnumerable())
            {
                ReceivedBuf = chunk;
                // Copying the delegate means a handler removed between the null check and the call
                // cannot leave a null to invoke.
                ReceiveDataEventHandler handler = OnReceiveData;
                if (handler != null)
                {
                    handler(this);
                }
            }
        }

        /// <summary>
        /// Background threads do not keep the process alive after the last foreground thread ends.
        /// </summary>
        private static void Start(ThreadStart work)
        {
            Thread thread = new Thread(work);
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
