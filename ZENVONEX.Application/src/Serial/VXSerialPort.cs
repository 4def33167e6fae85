/*
 * A thin wrapper over System.IO.Ports.SerialPort: lists the ports, opens one at 115200 8N1 and
 * reads it on a background thread, handing every chunk read to DataReceived on that thread. The
 * bytes are passed on as they come; cutting them into frames is the application's job.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace ZENVONEX.Serial
{
    public class VXSerialPort
    {
        private const int BAUD_RATE = 115200;
        /// <summary>
        /// The reader wakes at least this often, so it notices a closed port.
        /// </summary>
        private const int READ_TIMEOUT = 100;

        private volatile SerialPort? _port;
        private Thread? _thread;

        /// <summary>
        /// Called on the reader thread with each chunk read.
        /// </summary>
        public Action<byte[]>? DataReceived;

        /// <summary>
        /// The port names the system reports, in ordinal order.
        /// </summary>
        public static List<string> PortList()
        {
            var list = SerialPort.GetPortNames().ToList();
            list.Sort(StringComparer.Ordinal);
            return list;
        }

        /// <summary>
        /// Closes any open port first. Throws what SerialPort.Open throws, for example
        /// UnauthorizedAccessException or IOException.
        /// </summary>
        public void Open(string name)
        {
            Close();
            var port = new SerialPort(name, BAUD_RATE, Parity.None, 8, StopBits.One) { ReadTimeout = READ_TIMEOUT };
            port.Open();
            _port = port;
            _thread = new Thread(() => ReadLoop(port)) { IsBackground = true, Name = "VXSerialPort " + name };
            _thread.Start();
        }

        public void Close()
        {
            var port = _port;
            var thread = _thread;
            _port = null;
            _thread = null;
            try
            {
                port?.Close();
            }
            catch { }
            // Waits for the reader so that no chunk from the old port arrives after a reopen;
            // the reader itself may close the port from inside DataReceived.
            if (thread != null && thread != Thread.CurrentThread)
            {
                thread.Join(READ_TIMEOUT * 5);
            }
        }

        public void Write(byte[] data)
        {
            if (_port == null)
            {
                throw new InvalidOperationException("The serial port is not open.");
            }
            _port.Write(data, 0, data.Length);
        }

        private void ReadLoop(SerialPort port)
        {
            byte[] buffer = new byte[1024];
            while (port == _port && port.IsOpen)
            {
                int count;
                try
                {
                    count = port.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    // Closed or lost port.
                    break;
                }
                if (count == 0)
                {
                    // A lost port (device gone, line hung up) reads 0 bytes at once instead of throwing.
                    break;
                }
                if (port == _port)
                {
                    DataReceived?.Invoke(buffer.Take(count).ToArray());
                }
            }
        }
    }
}
