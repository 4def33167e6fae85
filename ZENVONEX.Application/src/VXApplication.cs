/*
 * The application layer behind IVXApplication. It keeps the setup read from setup.json and the
 * user setup kept in the data folder, and it joins the domain to the serial port: every command
 * asks the domain for the bytes of its request, queues the page's handler with the domain and
 * writes the bytes to the port. The bytes read from the port are cut into frames by their length
 * field and handed to the domain one whole frame at a time. In boot-loader mode nothing is framed:
 * the bytes go to a raw buffer, where the XMODEM sender of the firmware update reads its answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using ZENVONEX.Common;
using ZENVONEX.Domain;
using ZENVONEX.Domain.Command;
using ZENVONEX.Domain.Connection;
using ZENVONEX.Domain.Group;
using ZENVONEX.Domain.Product;
using ZENVONEX.Domain.State;
using ZENVONEX.Serial;

namespace ZENVONEX.Application
{
    public class VXApplication : IVXApplication
    {
        private const string USER_SETUP = "usersetup.json";
        private const string USER_SETUP_LANGUAGE = "language";

        /// <summary>
        /// How long InitializeSerial waits for the device to answer the state and version reads;
        /// the boot loader sends its 'C' once a second, so at least two arrive meanwhile.
        /// </summary>
        private const int ANSWER_TIMEOUT = 3000;

        // Frame layout (VXCommand.PackFrame): checksum, whole-frame length (2, little endian),
        // then these three bytes; the shortest frame has no payload, the longest 250 bytes.
        private static readonly byte[] FRAME_HEADER =
            { VXCommand.SERVICE_PROTOCOL, VXCommand.SERVICE_EVENT, VXCommand.GATEWAY_CLIENT_ID };
        private const int FRAME_LENGTH_MIN = 9;
        private const int FRAME_LENGTH_MAX = FRAME_LENGTH_MIN + VXCommand.MAX_PAYLOAD_LENGTH;

        // XMODEM
        private const byte XMODEM_SOH = 0x01;
        private const byte XMODEM_EOT = 0x04;
        private const byte XMODEM_ACK = 0x06;
        private const byte XMODEM_NAK = 0x15;
        private const byte XMODEM_CAN = 0x18;
        private const byte XMODEM_CRC = 0x43;
        private const byte XMODEM_PAD = 0x1A;
        private const int XMODEM_BLOCK = 128;
        private const int XMODEM_TRIES = 10;
        private const int XMODEM_TIMEOUT = 10000;

        private readonly VXSerialPort _serial;
        private readonly object _receiveLock = new();
        private readonly List<byte> _frameBuffer = new();
        private readonly List<byte> _rawBuffer = new();
        private bool _rawMode;
        private bool _bootLoaderSeen;
        private string _port = "";

        public IVXDomain Domain { get; }
        public VXSerialStatus SerialStatus { get; private set; }
        public VXApplicationMode Mode { get; private set; }
        public VXDictionary Setup { get; }
        public VXDictionary UserSetup { get; }

        public VXApplication(IVXDomain domain, VXSerialPort serialPort)
        {
            Domain = domain;
            _serial = serialPort;
            _serial.DataReceived = DataReceived;
            Setup = new VXDictionary(VXFiles.LoadFileAsString(VXFiles.APP_SETUP));
            UserSetup = new VXDictionary(VXFiles.LoadFileAsString(VXFiles.DataFolder, USER_SETUP));
        }

        // -------------------------------------------------------
        // MARK: Setup

        /// <summary>
        /// Kept in the user setup; until one is chosen, the workbook's first language.
        /// </summary>
        public string Language
        {
            get
            {
                string language = UserSetup.GetString(USER_SETUP_LANGUAGE);
                return language != "" ? language : VXLanguage.LanguageList.FirstOrDefault() ?? "";
            }
            set { UserSetup.SetObject(USER_SETUP_LANGUAGE, value); }
        }

        public void SaveUserSetup()
        {
            VXFiles.SaveStringToFile(UserSetup.JsonString, VXFiles.DataFolder, USER_SETUP);
        }

        public string PCVersionString()
        {
            return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version?.ToString() ?? "";
        }

        public bool IsBluetoothPort(string port)
        {
            // Linux names its Bluetooth serial links rfcomm; the other ports are wired.
            return port.StartsWith("/dev/rfcomm", StringComparison.Ordinal);
        }

        // -------------------------------------------------------
        // MARK: Serial

        public void InitializeSerial(string port, Action handler)
        {
            _port = port;
            Mode = VXApplicationMode.NotConnected;
            SerialStatus = OpenPort();
            if (SerialStatus != VXSerialStatus.OK)
            {
                handler?.Invoke();
                return;
            }

            // Asks for the state, then for the version; a boot loader answers with 'C' or NAK
            // bytes instead of a frame.
            Domain.ResetVersion();
            Send(Domain.DomainReadState((result, data) =>
            {
                if (result == VXCommandResult.OK)
                {
                    Send(Domain.DomainReadVersion((result, data) =>
                    {
                        Mode = Domain.State.InvalidVersion() ? VXApplicationMode.Unsupported : VXApplicationMode.Connected;
                        handler?.Invoke();
                    }, ANSWER_TIMEOUT));
                    return;
                }
                bool bootLoader;
                lock (_receiveLock)
                {
                    bootLoader = _bootLoaderSeen || (_frameBuffer.Count > 0 && IsBootLoaderByte(_frameBuffer[0]));
                }
                if (bootLoader)
                {
                    EnterRawMode();
                    Mode = VXApplicationMode.Bootloader;
                }
                else
                {
                    SerialStatus = VXSerialStatus.NoAnswer;
                }
                handler?.Invoke();
            }, ANSWER_TIMEOUT));
        }

        /// <summary>
        /// Reopens the port InitializeSerial last opened.
        /// </summary>
        public void RestartSerial()
        {
            SerialStatus = OpenPort();
        }

        private VXSerialStatus OpenPort()
        {
            lock (_receiveLock)
            {
                _frameBuffer.Clear();
                _rawBuffer.Clear();
                _rawMode = false;
                _bootLoaderSeen = false;
            }
            if (string.IsNullOrEmpty(_port))
            {
                _serial.Close();
                return VXSerialStatus.NoPorts;
            }
            try
            {
                _serial.Open(_port);
                return VXSerialStatus.OK;
            }
            catch (UnauthorizedAccessException ex)
            {
                VXDebug.WriteLine("Serial: " + _port + ": " + ex.Message);
                return VXSerialStatus.NoAccess;
            }
            catch (Exception ex)
            {
                VXDebug.WriteLine("Serial: " + _port + ": " + ex.Message);
                return VXSerialStatus.NoOpen;
            }
        }

        private void Send(byte[] data)
        {
            // A request that cannot be written is not answered, so its handler times out.
            try
            {
                _serial.Write(data);
            }
            catch (Exception ex)
            {
                VXDebug.WriteLine("Serial: write failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Runs on the serial reader thread. Bytes that cannot start a frame are dropped until one
        /// can; whole frames go to the domain after the lock is released.
        /// </summary>
        private void DataReceived(byte[] data)
        {
            List<byte[]> frames = new();
            lock (_receiveLock)
            {
                if (_rawMode)
                {
                    _rawBuffer.AddRange(data);
                    return;
                }
                _frameBuffer.AddRange(data);
                while (_frameBuffer.Count > 0)
                {
                    if (!CanStartFrame())
                    {
                        _bootLoaderSeen |= IsBootLoaderByte(_frameBuffer[0]);
                        _frameBuffer.RemoveAt(0);
                        continue;
                    }
                    if (_frameBuffer.Count < 3)
                    {
                        break;
                    }
                    int length = _frameBuffer[1] | (_frameBuffer[2] << 8);
                    if (_frameBuffer.Count < length)
                    {
                        break;
                    }
                    frames.Add(_frameBuffer.GetRange(0, length).ToArray());
                    _frameBuffer.RemoveRange(0, length);
                }
            }
            foreach (byte[] frame in frames)
            {
                Domain.CommandReceived(frame);
            }
        }

        /// <summary>
        /// Checks the length field and the header bytes as far as they have arrived.
        /// </summary>
        private bool CanStartFrame()
        {
            if (_frameBuffer.Count >= 3)
            {
                int length = _frameBuffer[1] | (_frameBuffer[2] << 8);
                if (length < FRAME_LENGTH_MIN || length > FRAME_LENGTH_MAX)
                {
                    return false;
                }
            }
            for (int i = 0; i < FRAME_HEADER.Length && i + 3 < _frameBuffer.Count; i++)
            {
                if (_frameBuffer[i + 3] != FRAME_HEADER[i])
                {
                    return false;
                }
            }
            return true;
        }

        private static bool IsBootLoaderByte(byte b) => b == XMODEM_CRC || b == XMODEM_NAK;

        /// <summary>
        /// From now on the received bytes go to the raw buffer, including any not yet framed.
        /// </summary>
        private void EnterRawMode()
        {
            lock (_receiveLock)
            {
                if (!_rawMode)
                {
                    _rawMode = true;
                    _rawBuffer.AddRange(_frameBuffer);
                    _frameBuffer.Clear();
                }
            }
        }

        public void SendRawData(byte[] data)
        {
            Send(data);
        }

        public int ReceiveDataLength()
        {
            lock (_receiveLock)
            {
                return _rawBuffer.Count;
            }
        }

        /// <summary>
        /// Takes every byte from the raw buffer.
        /// </summary>
        public byte[] ReceiveRawData()
        {
            lock (_receiveLock)
            {
                byte[] data = _rawBuffer.ToArray();
                _rawBuffer.Clear();
                return data;
            }
        }

        // -------------------------------------------------------
        // MARK: Listeners

        public void WaitForSystemTableChanged(Action handler)
        {
            Domain.WaitForSystemTableChanged((result, data) => handler?.Invoke());
        }

        public void WaitForSystemReboot(Action handler)
        {
            Domain.WaitForSystemReboot((result, data) => handler?.Invoke());
        }

        public void WaitForNodeInformation(Action handler)
        {
            Domain.WaitForNodeInformation((result, data) => handler?.Invoke());
        }

        public void WaitForNodeStatus(Action<VXCommandResult> handler)
        {
            Domain.WaitForNodeStatus((result, data) => handler?.Invoke(result));
        }

        // -------------------------------------------------------
        // MARK: Commands

        public void DomainReadState(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.DomainReadState((result, data) => handler?.Invoke(result), timeout));
        }

        public void DomainReadProtocol(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.DomainReadProtocol((result, data) => handler?.Invoke(result), timeout));
        }

        public void DomainReadVersion(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.DomainReadVersion((result, data) => handler?.Invoke(result), timeout));
        }

        public void ProductReceiveAll(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.ProductReceiveAll((result, data) => handler?.Invoke(result), timeout));
        }

        public void ProductCopyAll(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.ProductCopyAll((result, data) => handler?.Invoke(result), timeout));
        }

        public void ProductSearchAll(VXProductType type, Action<VXCommandResult, bool> handler, int timeout)
        {
            Send(Domain.ProductSearchAll(type, (result, data) => handler?.Invoke(result, data is bool found && found), timeout));
        }

        public void ProductReadAll(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.ProductReadAll((result, data) => handler?.Invoke(result), timeout));
        }

        public void ProductReadInformationAll(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.ProductReadInformationAll((result, data) => handler?.Invoke(result), timeout));
        }

        public void ProductUpdateName(int index, string name, Action<VXCommandResult, VXProduct> handler, int timeout)
        {
            Send(Domain.ProductUpdateName(index, name, (result, data) => handler?.Invoke(result, data as VXProduct), timeout));
        }

        public void ProductWink(int index, Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.ProductWink(index, (result, data) => handler?.Invoke(result), timeout));
        }

        public void ProductOneWay(int index, Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.ProductOneWay(index, (result, data) => handler?.Invoke(result), timeout));
        }

        public void ProductCancelOneWay(int index, Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.ProductCancelOneWay(index, (result, data) => handler?.Invoke(result), timeout));
        }

        public void ProductDelete(int index, Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.ProductDelete(index, (result, data) => handler?.Invoke(result), timeout));
        }

        public void SceneReadAll(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.SceneReadAll((result, data) => handler?.Invoke(result), timeout));
        }

        public void SceneReadInformation(int index, Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.SceneReadInformation(index, (result, data) => handler?.Invoke(result), timeout));
        }

        public void SceneUpdateName(int index, string name, Action<VXCommandResult, int> handler, int timeout)
        {
            // Without data (an error or a timeout) the handler gets the index it asked for.
            Send(Domain.SceneUpdateName(index, name, (result, data) => handler?.Invoke(result, data is int sceneIndex ? sceneIndex : index), timeout));
        }

        public void SceneRun(int index, VXVelocity speed, Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.SceneRun(index, speed, (result, data) => handler?.Invoke(result), timeout));
        }

        public void SceneDelete(int index, Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.SceneDelete(index, (result, data) => handler?.Invoke(result), timeout));
        }

        public void SceneInitialize(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.SceneInitialize((result, data) => handler?.Invoke(result), timeout));
        }

        public void SceneRecord(string name, Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.SceneRecord(name, (result, data) => handler?.Invoke(result), timeout));
        }

        public void SceneRecordCancel(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.SceneRecordCancel((result, data) => handler?.Invoke(result), timeout));
        }

        public void ConnectionReadAll(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.ConnectionReadAll((result, data) => handler?.Invoke(result), timeout));
        }

        public void ConnectionUpdate(VXConnection connection, Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.ConnectionUpdate(connection, (result, data) => handler?.Invoke(result), timeout));
        }

        public void ConnectionDelete(int index, Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.ConnectionDelete(index, (result, data) => handler?.Invoke(result), timeout));
        }

        public void GroupReadAll(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.GroupReadAll((result, data) => handler?.Invoke(result), timeout));
        }

        public void GroupUpdate(VXGroup group, Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.GroupUpdate(group, (result, data) => handler?.Invoke(result), timeout));
        }

        public void GroupAdd(VXGroup group, Action<VXCommandResult, byte> handler, int timeout)
        {
            // Without data (a timeout) the handler gets INVALID_INDEX, the index the device gives
            // when full.
            Send(Domain.GroupAdd(group, (result, data) => handler?.Invoke(result, data is byte index ? index : VXCommand.INVALID_INDEX), timeout));
        }

        public void GroupDelete(int index, Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.GroupDelete(index, (result, data) => handler?.Invoke(result), timeout));
        }

        public void SystemDeleteAllData(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.SystemDeleteAllData((result, data) => handler?.Invoke(result), timeout));
        }

        public void SystemResetToFactory(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.SystemResetToFactory((result, data) => handler?.Invoke(result), timeout));
        }

        public void SystemRepairKey(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.SystemRepairKey((result, data) => handler?.Invoke(result), timeout));
        }

        public void SystemGenerateKey(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.SystemGenerateKey((result, data) => handler?.Invoke(result), timeout));
        }

        public void SystemFirmwareReboot(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.SystemReboot((result, data) => handler?.Invoke(result), timeout));
        }

        // -------------------------------------------------------
        // MARK: Firmware

        public void SystemUpdatePrepare(Action<VXCommandResult> handler, int timeout)
        {
            Send(Domain.SystemUpdatePrepare((result, data) => handler?.Invoke(result), timeout));
        }

        /// <summary>
        /// Waits up to timeout ms for the boot loader's 'C' or NAK; the byte stays in the raw
        /// buffer, so a firmware update that follows can start at once.
        /// </summary>
        public void SystemCheckForBootLoader(Action<VXCommandResult> handler, float timeout)
        {
            EnterRawMode();
            handler?.Invoke(WaitForRawByte(IsBootLoaderByte, (int)timeout, false) >= 0 ? VXCommandResult.OK : VXCommandResult.Error);
        }

        /// <summary>
        /// XMODEM sender; runs on the caller's thread until the image is sent or given up.
        /// </summary>
        public void SystemUpdateFirmware(byte[] firmware, bool useCRC, Action<VXCommandResult> handler, Action<float> tickHandler)
        {
            EnterRawMode();
            handler?.Invoke(SendFirmware(firmware, useCRC, tickHandler) ? VXCommandResult.OK : VXCommandResult.Error);
        }

        /// <summary>
        /// The boot loader recognises the gateway's reboot frame and restarts in gateway mode.
        /// </summary>
        public void SystemBootLoaderReboot()
        {
            Send(Domain.SystemReboot(null, 0));
        }

        private bool SendFirmware(byte[] firmware, bool useCRC, Action<float> tickHandler)
        {
            // The receiver asks for the transfer with 'C' (or NAK) while it waits.
            if (WaitForRawByte(IsBootLoaderByte, XMODEM_TIMEOUT, false) < 0)
            {
                return false;
            }
            ReceiveRawData();

            int blockCount = (firmware.Length + XMODEM_BLOCK - 1) / XMODEM_BLOCK;
            for (int block = 0; block < blockCount; block++)
            {
                byte[] data = Enumerable.Repeat(XMODEM_PAD, XMODEM_BLOCK).ToArray();
                Array.Copy(firmware, block * XMODEM_BLOCK, data, 0, Math.Min(XMODEM_BLOCK, firmware.Length - block * XMODEM_BLOCK));

                byte number = (byte)(block + 1);
                List<byte> packet = new() { XMODEM_SOH, number, (byte)~number };
                packet.AddRange(data);
                if (useCRC)
                {
                    ushort crc = Crc16(data);
                    packet.Add((byte)(crc >> 8));
                    packet.Add((byte)crc);
                }
                else
                {
                    packet.Add((byte)data.Sum(b => b));
                }
                if (!SendAcknowledged(packet.ToArray()))
                {
                    return false;
                }
                tickHandler?.Invoke(100f * (block + 1) / blockCount);
            }
            return SendAcknowledged(new[] { XMODEM_EOT });
        }

        /// <summary>
        /// Sends again on NAK or silence, at most XMODEM_TRIES times; CAN gives up at once.
        /// </summary>
        private bool SendAcknowledged(byte[] packet)
        {
            for (int tries = 0; tries < XMODEM_TRIES; tries++)
            {
                SendRawData(packet);
                int answer = WaitForRawByte(b => b == XMODEM_ACK || b == XMODEM_NAK || b == XMODEM_CAN, XMODEM_TIMEOUT, true);
                if (answer == XMODEM_ACK)
                {
                    return true;
                }
                if (answer == XMODEM_CAN)
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first raw byte that matches, or -1 after timeout ms; with take, that byte
        /// and everything before it leave the buffer.
        /// </summary>
        private int WaitForRawByte(Func<byte, bool> match, int timeout, bool take)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            do
            {
                lock (_receiveLock)
                {
                    int i = _rawBuffer.FindIndex(b => match(b));
                    if (i >= 0)
                    {
                        byte b = _rawBuffer[i];
                        if (take)
                        {
                            _rawBuffer.RemoveRange(0, i + 1);
                        }
                        return b;
                    }
                }
                Thread.Sleep(10);
            }
            while (DateTime.Now < end);
            return -1;
        }

        /// <summary>
        /// CRC-16/XMODEM: polynomial 0x1021, initial value 0.
        /// </summary>
        private static ushort Crc16(byte[] data)
        {
            ushort crc = 0;
            foreach (byte b in data)
            {
                crc ^= (ushort)(b << 8);
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }
            return crc;
        }
    }
}
