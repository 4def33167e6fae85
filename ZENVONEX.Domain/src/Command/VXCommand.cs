/*
 * Frames outgoing gateway commands and checks incoming frames, and provides the field-level pack
 * and unpack helpers that the message-specific routines build on. A command made from a message
 * code and arguments gets its payload from PackPayload, then PackFrame wraps it in a nine-byte
 * header and an XOR checksum. A received byte array goes through Unpack, which checks the
 * checksum, both lengths and the protocol byte before copying out the payload. The pack helpers
 * write into a Payload array that must already be allocated, and the unpack helpers read
 * big-endian fields from Payload. Session IDs come from one static counter shared by every
 * instance.
 */
using ZENVONEX.Common;
using ZENVONEX.Domain.Connection;
using ZENVONEX.Domain.Group;
using ZENVONEX.Domain.Product;
using ZENVONEX.Domain.Scene;
using ZENVONEX.Domain.State;
using System.Text;

namespace ZENVONEX.Domain.Command
{
    public partial class VXCommand
    {
        /// <summary>
        /// Maps two-byte raw positions to typed values: decoding computes (raw − Offset) / Gain and
        /// encoding computes value × Gain + Offset. The absolute range 0..51200 becomes 100..0,
        /// since raw 0 gives (0 − 51200) / −512 = 100 and raw 51200 gives 0. The relative range
        /// 51456..53456 becomes −100..100 around raw 52456. The two raw ranges do not overlap, so
        /// at most one entry matches a given raw value.
        /// </summary>
        private readonly PositionSetup[] _positionSetupList = [
            new() { Type = PositionType.Absolute, Min = 0, Offset = 51200, Max = 51200, Gain = -512 },
            new() { Type = PositionType.Relative, Min = 51456, Offset = 52456, Max = 53456, Gain = 10 },
        ];

        /// <summary>
        /// Timeouts are in milliseconds, as the two-minute value of 120000 shows.
        /// </summary>
        public const int TIMEOUT_100 = 100;
        public const int TIMEOUT_1000 = 1000;
        public const int TIMEOUT_5000 = 5000;
        public const int TIMEOUT_10000 = 10000;
        public const int TIMEOUT_30000 = 30000;
        public const int TIMEOUT_SEARCH = 120000; // 2 minutes
        public const int TIMEOUT_PREPARE = 120000; // 2 minutes
        public const int TIMEOUT_LOAD_PRODUCTS = 600000; // 10 minutes
        public const int TIMEOUT_INFINITE = 999999;
        /// <summary>
        /// Upper bound on payload bytes that Unpack accepts; with the 5-byte and 4-byte headers, a
        /// whole frame may be at most 259 bytes.
        /// </summary>
        public const byte MAX_PAYLOAD_LENGTH = 250;

        #region Message Types

        /// <summary>
        /// Message codes travel in frame bytes 7 and 8, high byte first. A request code is mostly
        /// followed by its confirmation code one higher. PackPayload has cases only for REQ codes,
        /// so CFM and NTF codes are only ever decoded.
        /// </summary>
        public const ushort GW_ERROR_NTF = 0x0000;
        public const ushort GW_REBOOT_REQ = 0x0001;
        public const ushort GW_REBOOT_CFM = 0x0002;
        public const ushort GW_SET_FACTORY_DEFAULT_REQ = 0x0003;
        public const ushort GW_SET_FACTORY_DEFAULT_CFM = 0x0004;
        public const ushort GW_GET_VERSION_REQ = 0x0008;
        public const ushort GW_GET_VERSION_CFM = 0x0009;
        public const ushort GW_GET_PROTOCOL_VERSION_REQ = 0x000A;
        public const ushort GW_GET_PROTOCOL_VERSION_CFM = 0x000B;
        public const ushort GW_GET_STATE_REQ = 0x000C;
        public const ushort GW_GET_STATE_CFM = 0x000D;
        public const ushort GW_LEAVE_LEARN_STATE_REQ = 0x000E;
        public const ushort GW_LEAVE_LEARN_STATE_CFM = 0x000F;

        public const ushort GW_PREPARE_FOR_UPDATE_REQ = 0x0040;
        public const ushort GW_PREPARE_FOR_UPDATE_CFM = 0x0041;
        public const ushort GW_PREPARE_FOR_UPDATE_NTF = 0x0042;

        public const ushort GW_CS_GET_SYSTEMTABLE_DATA_REQ = 0x0100;
        public const ushort GW_CS_GET_SYSTEMTABLE_DATA_CFM = 0x0101;
        public const ushort GW_CS_GET_SYSTEMTABLE_DATA_NTF = 0x0102;
        public const ushort GW_CS_DISCOVER_NODES_REQ = 0x0103;
        public const ushort GW_CS_DISCOVER_NODES_CFM = 0x0104;
        public const ushort GW_CS_DISCOVER_NODES_NTF = 0x0105;
        public const ushort GW_CS_REMOVE_NODES_REQ = 0x0106;
        public const ushort GW_CS_REMOVE_NODES_CFM = 0x0107;
        public const ushort GW_CS_VIRGIN_STATE_REQ = 0x0108;
        public const ushort GW_CS_VIRGIN_STATE_CFM = 0x0109;
        public const ushort GW_CS_CONTROLLER_COPY_REQ = 0x010A;
        public const ushort GW_CS_CONTROLLER_COPY_CFM = 0x010B;
        public const ushort GW_CS_CONTROLLER_COPY_NTF = 0x010C;
        public const ushort GW_CS_CONTROLLER_COPY_CANCEL_NTF = 0x010D;
        public const ushort GW_CS_RECEIVE_KEY_REQ = 0x010E;
        public const ushort GW_CS_RECEIVE_KEY_CFM = 0x010F;
        public const ushort GW_CS_RECEIVE_KEY_NTF = 0x0110;
        public const ushort GW_CS_PGC_JOB_NTF = 0x0111;
        public const ushort GW_CS_SYSTEM_TABLE_UPDATE_NTF = 0x0112;
        public const ushort GW_CS_GENERATE_NEW_KEY_REQ = 0x0113;
        public const ushort GW_CS_GENERATE_NEW_KEY_CFM = 0x0114;
        public const ushort GW_CS_GENERATE_NEW_KEY_NTF = 0x0115;
        public const ushort GW_CS_REPAIR_KEY_REQ = 0x0116;
        public const ushort GW_CS_REPAIR_KEY_CFM = 0x0117;
        public const ushort GW_CS_REPAIR_KEY_NTF = 0x0118;
        public const ushort GW_CS_ACTIVATE_CONFIGURATION_MODE_REQ = 0x0119;
        public const ushort GW_CS_ACTIVATE_CONFIGURATION_MODE_CFM = 0x011A;

        public const ushort GW_GET_NODE_INFORMATION_REQ = 0x0200;
        public const ushort GW_GET_NODE_INFORMATION_CFM = 0x0201;
        public const ushort GW_GET_NODE_INFORMATION_NTF = 0x0210;
        public const ushort GW_GET_ALL_NODES_INFORMATION_REQ = 0x0202;
        public const ushort GW_GET_ALL_NODES_INFORMATION_CFM = 0x0203;
        public const ushort GW_GET_ALL_NODES_INFORMATION_NTF = 0x0204;
        public const ushort GW_GET_ALL_NODES_INFORMATION_FINISHED_NTF = 0x0205;
        public const ushort GW_SET_NODE_VARIATION_REQ = 0x0206;
        public const ushort GW_SET_NODE_VARIATION_CFM = 0x0207;
        public const ushort GW_SET_NODE_NAME_REQ = 0x0208;
        public const ushort GW_SET_NODE_NAME_CFM = 0x0209;
        public const ushort GW_NODE_INFORMATION_CHANGED_NTF = 0x020C;
        public const ushort GW_SET_NODE_ORDER_AND_PLACEMENT_REQ = 0x020D;
        public const ushort GW_SET_NODE_ORDER_AND_PLACEMENT_CFM = 0x020E;

        public const ushort GW_GET_GROUP_INFORMATION_REQ = 0x0220;
        public const ushort GW_GET_GROUP_INFORMATION_CFM = 0x0221;
        public const ushort GW_GET_GROUP_INFORMATION_NTF = 0x0230;
        public const ushort GW_SET_GROUP_INFORMATION_REQ = 0x0222;
        public const ushort GW_SET_GROUP_INFORMATION_CFM = 0x0223;
        public const ushort GW_GROUP_INFORMATION_CHANGED_NTF = 0x0224;
        public const ushort GW_DELETE_GROUP_REQ = 0x0225;
        public const ushort GW_DELETE_GROUP_CFM = 0x0226;
        public const ushort GW_NEW_GROUP_REQ = 0x0227;
        public const ushort GW_NEW_GROUP_CFM = 0x0228;
        public const ushort GW_GET_ALL_GROUPS_INFORMATION_REQ = 0x0229;
        public const ushort GW_GET_ALL_GROUPS_INFORMATION_CFM = 0x022A;
        public const ushort GW_GET_ALL_GROUPS_INFORMATION_NTF = 0x022B;
        public const ushort GW_GET_ALL_GROUPS_INFORMATION_FINISHED_NTF = 0x022C;
        public const ushort GW_GROUP_DELETED_NTF = 0x022D;

        public const ushort GW_COMMAND_SEND_REQ = 0x0300;
        public const ushort GW_COMMAND_SEND_CFM = 0x0301;
        public const ushort GW_COMMAND_RUN_STATUS_NTF = 0x0302;
        public const ushort GW_COMMAND_REMAINING_TIME_NTF = 0x0303;
        public const ushort GW_SESSION_FINISHED_NTF = 0x0304;
        public const ushort GW_STATUS_REQUEST_REQ = 0x0305;
        public const ushort GW_STATUS_REQUEST_CFM = 0x0306;
        public const ushort GW_STATUS_REQUEST_NTF = 0x0307;
        public const ushort GW_WINK_SEND_REQ = 0x0308;
        public const ushort GW_WINK_SEND_CFM = 0x0309;
        public const ushort GW_WINK_SEND_NTF = 0x030A;
        public const ushort GW_SET_LIMITATION_REQ = 0x0310;
        public const ushort GW_SET_LIMITATION_CFM = 0x0311;
        public const ushort GW_GET_LIMITATION_STATUS_REQ = 0x0312;
        public const ushort GW_GET_LIMITATION_STATUS_CFM = 0x0313;
        public const ushort GW_LIMITATION_STATUS_NTF = 0x0314;
        public const ushort GW_MODE_SEND_REQ = 0x0320;
        public const ushort GW_MODE_SEND_CFM = 0x0321;
        public const ushort GW_MODE_SEND_NTF = 0x0322;

        public const ushort GW_INITIALIZE_SCENE_REQ = 0x0400;
        public const ushort GW_INITIALIZE_SCENE_CFM = 0x0401;
        public const ushort GW_INITIALIZE_SCENE_NTF = 0x0402;
        public const ushort GW_INITIALIZE_SCENE_CANCEL_REQ = 0x0403;
        public const ushort GW_INITIALIZE_SCENE_CANCEL_CFM = 0x0404;
        public const ushort GW_RECORD_SCENE_REQ = 0x0405;
        public const ushort GW_RECORD_SCENE_CFM = 0x0406;
        public const ushort GW_RECORD_SCENE_NTF = 0x0407;
        public const ushort GW_DELETE_SCENE_REQ = 0x0408;
        public const ushort GW_DELETE_SCENE_CFM = 0x0409;
        public const ushort GW_RENAME_SCENE_REQ = 0x040A;
        public const ushort GW_RENAME_SCENE_CFM = 0x040B;
        public const ushort GW_GET_SCENE_LIST_REQ = 0x040C;
        public const ushort GW_GET_SCENE_LIST_CFM = 0x040D;
        public const ushort GW_GET_SCENE_LIST_NTF = 0x040E;
        public const ushort GW_GET_SCENE_INFORMATION_REQ = 0x040F;
        public const ushort GW_GET_SCENE_INFORMATION_CFM = 0x0410;
        public const ushort GW_GET_SCENE_INFORMATION_NTF = 0x0411;
        public const ushort GW_ACTIVATE_SCENE_REQ = 0x0412;
        public const ushort GW_ACTIVATE_SCENE_CFM = 0x0413;
        public const ushort GW_STOP_SCENE_REQ = 0x0415;
        public const ushort GW_STOP_SCENE_CFM = 0x0416;
        public const ushort GW_SCENE_INFORMATION_CHANGED_NTF = 0x0419;

        public const ushort GW_ACTIVATE_PRODUCTGROUP_REQ = 0x0447;
        public const ushort GW_ACTIVATE_PRODUCTGROUP_CFM = 0x0448;
        public const ushort GW_ACTIVATE_PRODUCTGROUP_NTF = 0x0449;

        public const ushort GW_GET_CONTACT_INPUT_LINK_LIST_REQ = 0x0460;
        public const ushort GW_GET_CONTACT_INPUT_LINK_LIST_CFM = 0x0461;
        public const ushort GW_SET_CONTACT_INPUT_LINK_REQ = 0x0462;
        public const ushort GW_SET_CONTACT_INPUT_LINK_CFM = 0x0463;
        public const ushort GW_REMOVE_CONTACT_INPUT_LINK_REQ = 0x0464;
        public const ushort GW_REMOVE_CONTACT_INPUT_LINK_CFM = 0x0465;
        #endregion

        #region Parameters

        /// <summary>
        /// Counts frame bytes 5 to 8: client ID, inner length byte and the two message-code bytes.
        /// The inner length byte holds this value plus the payload length.
        /// </summary>
        public static byte GATEWAY_HEADER_LENGTH = 4;
        public static byte GATEWAY_CLIENT_ID = 0x15;

        /// <summary>
        /// Counts frame bytes 0 to 4: checksum, two length bytes, protocol and event. The outer
        /// length equals both headers plus the payload, which is the whole frame.
        /// </summary>
        public static byte SERVICE_HEADER_LENGTH = 5;
        public static byte SERVICE_PROTOCOL = 0x10;
        public static byte SERVICE_EVENT = 0xf0;
        /// <summary>
        /// Starts at 0, so the first ID issued is 1; NextSessionID keeps it within 0 to 255.
        /// </summary>
        private static ushort _sessionID = 0;

        #endregion

        #region Properties

        public ushort Message { get; set; }
        public VXCommandError Error { get; set; }
        /// <summary>
        /// Stays null after a failed Unpack, or when PackPayload has no case for the code or the
        /// arguments have the wrong types; PackFrame then sends an empty payload.
        /// </summary>
        public byte[]? Payload { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Builds an outgoing command. data must hold the arguments that PackPayload expects for
        /// this message, for example an int index and a bool for
        /// GW_CS_ACTIVATE_CONFIGURATION_MODE_REQ.
        /// </summary>
        public VXCommand(IVXDomain domain, ushort message, params object[] data)
        {
            _domain = domain;
            Message = message;
            Error = VXCommandError.None;
            PackPayload(message, data);
        }

        /// <summary>
        /// Decodes a received frame; Error and Message report the outcome, and Payload is filled
        /// only when every check passes.
        /// </summary>
        public VXCommand(IVXDomain domain, byte[] data)
        {
            _domain = domain;
            Unpack(data);
        }

        #endregion

        #region Pack/Unpack Frame

        /// <summary>
        /// Serialises Message and Payload into a frame: checksum, two-byte little-endian total
        /// length, protocol, event, client ID, inner length, big-endian message code, then the
        /// payload. GW_GET_STATE_REQ with no payload gives the 9 bytes 0xF4, 0x09, 0x00, 0x10,
        /// 0xF0, 0x15, 0x04, 0x00, 0x0C. Here 0xF4 is the XOR of the other eight bytes.
        /// </summary>
        public byte[] PackFrame()
        {
            List<byte> data = [];
            int length;
            // Commands without a payload get an empty array here, so their frame is header only.
            Payload ??= [];

            // Placeholder for the checksum, which is filled in once all the other bytes are known.
            data.Add(0);

            // The outer length counts the whole frame including the checksum, so Unpack can
            // compare it with the length of the received array.
            length = Payload.Length + GATEWAY_HEADER_LENGTH + SERVICE_HEADER_LENGTH;
            data.Add((byte)(length & 0xff));
            data.Add((byte)((length >> 8) & 0xff));
            data.Add(SERVICE_PROTOCOL);
            data.Add(SERVICE_EVENT);
            data.Add(GATEWAY_CLIENT_ID);

            // The inner length is a single byte. A payload of up to MAX_PAYLOAD_LENGTH gives at
            // most 254, which fits.
            length = Payload.Length + GATEWAY_HEADER_LENGTH;
            data.Add((byte)(length & 0xff));
            data.Add((byte)((Message >> 8) & 0xff));
            data.Add((byte)(Message & 0xff));

            foreach(byte value in Payload)
            {
                data.Add(value);
            }

            // The checksum is the XOR of every byte after byte 0, so XOR-ing the whole finished
            // frame gives zero.
            byte csum = 0;

            for(int pointer = 1; pointer < data.Count; pointer++)
            {
                csum ^= data[pointer];
            }

            data[0] = csum;

            DebugPrintMessage("TX  :", this);

            return [.. data];
        }

        /// <summary>
        /// Checks a received frame in this order: checksum, outer length, protocol byte, inner
        /// length. On success it copies the bytes from offset 9 onward into Payload. Each failed
        /// check sets Error, logs the raw bytes and returns with Payload untouched. Message is set
        /// only after the protocol check has passed. The array must hold at least the nine header
        /// bytes.
        /// </summary>
        public void Unpack(byte[] data)
        {
            byte csum = 0;

            for(int pointer = 1; pointer < data.Length; pointer++)
            {
                csum ^= data[pointer];
            }

            // Recomputes the XOR over bytes 1 to the end, as PackFrame does; a single flipped bit
            // makes the result differ from byte 0.
            if(csum != data[0])
            {
                Error = VXCommandError.Checksum;
                DebugPrintMessage("Err Checksum :", this, data);
                return;
            }

            // The outer length is little-endian, unlike the message code. It must equal the array
            // length and must not exceed 259.
            int length = data[1];
            length += data[2] << 8;

            if(length != data.Length || length > (MAX_PAYLOAD_LENGTH + GATEWAY_HEADER_LENGTH + SERVICE_HEADER_LENGTH))
            {
                Error = VXCommandError.Length;
                DebugPrintMessage("Err Length :", this, data);
                return;
            }

            // Only the protocol byte is compared; the event and client-ID bytes at offsets 4 and 5
            // are not inspected.
            if(data[3] != SERVICE_PROTOCOL)
            {
                Error = VXCommandError.Protocol;
                DebugPrintMessage("Err Protocol :", this, data);
                return;
            }

            // Reads the message code big-endian from bytes 7 and 8, mirroring PackFrame.
            ushort message = (ushort)(data[7] << 8);
            message += data[8];
            Message = message;

            // The inner length must equal the frame length minus the 5-byte service header, for
            // example 6 for an 11-byte frame.
            length = data[6];

            if(length != (data.Length - SERVICE_HEADER_LENGTH) || length > (MAX_PAYLOAD_LENGTH + GATEWAY_HEADER_LENGTH))
            {
                // GW_PREPARE_FOR_UPDATE_NTF is let through even when the inner length check fails.
                if(Message != GW_PREPARE_FOR_UPDATE_NTF)
                {
                    Error = VXCommandError.Length;
                    DebugPrintMessage("Err Length :", this, data);
                    return;
                }
            }

            List<byte> payload = []; 
            
            // The payload starts after the 9 header bytes; a frame of exactly 9 bytes yields an
            // empty, non-null payload.
            for(int pointer = 9; pointer < data.Length; pointer++)
            {
                payload.Add(data[pointer]);
            }

            Payload = [.. payload];
            DebugPrintMessage("RX  :", this);
            // Error is reset only after all checks pass, so an instance that is unpacked again
            // keeps its last error until a good frame arrives.
            Error = VXCommandError.None;
        }

        #endregion

        #region Print Message

        /// <summary>
        /// Formats the header and the message code as four hex digits. It then appends the error
        /// name, or the gateway error decoded from payload byte 0 (Unknown when there is no
        /// payload), or the payload bytes as comma-separated hex. When data is given, the raw frame
        /// is appended in parentheses.
        /// </summary>
        private static void DebugPrintMessage(string header, VXCommand record, byte[]? data = null)
        {
            string? info = header + " 0x" + record.Message.ToString("X4");

            if(record.Error != VXCommandError.None)
            {
                info += " <" + record.Error.ToString() + ">";
            }
            else if(record.Message == GW_ERROR_NTF)
            {
                VXDomainError error = record.Payload == null ? VXDomainError.Unknown : (VXDomainError)record.Payload[0];
                info += " <" + error.ToString() + ">";
            }
            else if(record.Payload != null)
            {
                foreach(byte value in record.Payload)
                {
                    info += "," + value.ToString("X2");
                }
            }

            if(data != null)
            {
                info += " (";

                foreach(byte value in data)
                {
                    info += value.ToString("X2") + ", ";
                }

                // Drops the trailing ", " left by the loop.
                info = info[..^2];
                info += ")";
            }

            VXDebug.WriteLine(info);
        }

        #endregion

        #region Pack Payload

        /// <summary>
        /// Dispatches on the request code to the matching Pack routine, after checking the argument
        /// types with pattern matching. If a type does not match, or the code has no case, Payload
        /// stays null and the frame goes out with an empty payload. Each case reads data[0], and
        /// sometimes data[1], directly, so callers must pass at least that many arguments.
        /// </summary>
        private void PackPayload(ushort command, params object[] data)
        {
            switch(command)
            {
            case GW_CS_ACTIVATE_CONFIGURATION_MODE_REQ:
                {
                    if(data[0] is int index)
                    {
                        if(data[1] is bool set)
                        {
                            PackOneWay(index, set);
                        }
                    }
                }
                break;
            case GW_CS_DISCOVER_NODES_REQ:
                {
                    if(data[0] is VXProductType type)
                    {
                        PackProductDiscoverAll(type);
                    }
                }
                break;
            case GW_CS_REMOVE_NODES_REQ:
                {
                    if(data[0] is int index)
                    {
                        PackProductDelete(index);
                    }
                }
                break;
            case GW_CS_CONTROLLER_COPY_REQ:
                {
                    if(data[0] is VXCopyMode mode)
                    {
                        PackProductCopyAll(mode);
                    }
                }
                break;
            case GW_GET_ALL_GROUPS_INFORMATION_REQ:
                {
                    PackGroupReadAll();
                }
                break;
            case GW_NEW_GROUP_REQ:
                {
                    if(data[0] is VXGroup group)
                    {
                        PackGroupNew(group);
                    }
                }
                break;
            case GW_SET_GROUP_INFORMATION_REQ:
                {
                    if(data[0] is VXGroup group)
                    {
                        PackGroupUpdate(group);
                    }
                }
                break;
            case GW_DELETE_GROUP_REQ:
                {
                    if(data[0] is int index)
                    {
                        PackGroupDelete(index);
                    }
                }
                break;
            case GW_WINK_SEND_REQ:
                {
                    if(data[0] is int index)
                    {
                        PackProductWink(index);
                    }
                }
                break;
            case GW_SET_NODE_NAME_REQ:
                {
                    if(data[0] is int index)
                    {
                        if(data[1] is string name)
                        {
                            PackProductName(index, name);
                        }
                    }
                }
                break;
            case GW_RECORD_SCENE_REQ:
                {
                    if(data[0] is string name)
                    {
                        PackSceneRecord(name);
                    }
                }
                break;
            case GW_RENAME_SCENE_REQ:
                {
                    if(data[0] is int index)
                    {
                        if(data[1] is string name)
                        {
                            PackSceneName(index, name);
                        }
                    }
                }
                break;
            case GW_GET_SCENE_INFORMATION_REQ:
                {
                    if(data[0] is int index)
                    {
                        PackSceneInformation(index);
                    }
                }
                break;
            case GW_ACTIVATE_SCENE_REQ:
                {
                    if(data[0] is int index)
                    {
                        if(data[1] is VXVelocity speed)
                        {
                            PackSceneRun(index, speed);
                        }
                    }
                }
                break;
            case GW_DELETE_SCENE_REQ:
                {
                    if(data[0] is int index)
                    {
                        PackSceneDelete(index);
                    }
                }
                break;
            case GW_SET_CONTACT_INPUT_LINK_REQ:
                {
                    if(data[0] is VXConnection connection)
                    {
                        PackConnectionUpdate(connection);
                    }
                }
                break;
            case GW_REMOVE_CONTACT_INPUT_LINK_REQ:
                {
                    if(data[0] is int index)
                    {
                        PackConnectionDelete(index);
                    }
                }
                break;
            }
        }

        #endregion

        #region Session Id Handling

        /// <summary>
        /// Advances the shared counter and wraps from 255 to 0, so successive calls return 1, 2, …,
        /// 255, 0, 1, and so on. The value fills the two-byte session field but never exceeds one
        /// byte.
        /// </summary>
        public ushort NextSessionID()
        {
            _sessionID++;

            if(_sessionID > 255)
            {
                _sessionID = 0;
            }

            return _sessionID;
        }

        /// <summary>
        /// Returns the ID most recently issued by any instance, without advancing the counter.
        /// </summary>
        public ushort LastSessionID()
        {
            return _sessionID;
        }

        #endregion

        #region Pack/Unpack Types

        /// <summary>
        /// Returns 0 when there is no payload. An offset past the end throws, so most unpack
        /// routines check the payload length before reading.
        /// </summary>
        public byte UnpackOneByte(int pointer)
        {
            if(Payload == null)
            {
                return 0;
            }

            return Payload[pointer];
        }

        /// <summary>
        /// Reads big-endian, so the bytes 0x01 0x2C at pointer give 300.
        /// </summary>
        public ushort UnpackTwoBytes(int pointer, Endianness endianness = Endianness.Big)
        {
            ushort result = 0;

            if(Payload == null)
            {
                return result;
            }

            if(endianness == Endianness.Big)
            {
                result = (ushort)(Payload[pointer + 0] << 8);
                result += Payload[pointer + 1];
            }

            return result;
        }

        /// <summary>
        /// Reads a 24-bit big-endian value, so 0x01 0x02 0x03 gives 66051.
        /// </summary>
        public uint UnpackThreeBytes(int pointer, Endianness endianness = Endianness.Big)
        {
            uint result = 0;

            if(Payload == null)
            {
                return result;
            }

            if(endianness == Endianness.Big)
            {
                result = (uint)(Payload[pointer + 0] << 16);
                result += (uint)(Payload[pointer + 1] << 8);
                result += Payload[pointer + 2];
            }

            return result;
        }

        /// <summary>
        /// Reads a 32-bit big-endian value. The top byte is shifted as an int and then cast, which
        /// keeps the correct unsigned bits even when that byte is 0x80 or higher.
        /// </summary>
        public uint UnpackFourBytes(int pointer, Endianness endianness = Endianness.Big)
        {
            uint result = 0;

            if(Payload == null)
            {
                return result;
            }

            if(endianness == Endianness.Big)
            {
                result = (uint)(Payload[pointer + 0] << 24);
                result += (uint)(Payload[pointer + 1] << 16);
                result += (uint)(Payload[pointer + 2] << 8);
                result += Payload[pointer + 3];
            }

            return result;
        }

        /// <summary>
        /// Finds the setup entry whose raw range contains the value and applies (raw − Offset) /
        /// Gain. Raw 25600 falls in the absolute range and gives 50, and raw 100 gives 99 because
        /// integer division truncates. A raw value outside both ranges leaves the result at its
        /// defaults.
        /// </summary>
        public VXPosition UnpackPosition(int pointer, Endianness endianness = Endianness.Big)
        {
            VXPosition result = new();
            ushort rawPosition = UnpackTwoBytes(pointer, endianness);

            foreach(PositionSetup item in _positionSetupList)
            {
                if(rawPosition >= item.Min && rawPosition <= item.Max)
                {
                    result.Type = item.Type;
                    result.Value = rawPosition;
                    result.Value -= item.Offset;
                    result.Value /= item.Gain;
                }
            }

            return result;
        }

        /// <summary>
        /// Decodes a fixed-width UTF-8 field and trims the trailing NUL padding, so a 64-byte field
        /// holding "Kitchen" followed by 57 zeros returns "Kitchen".
        /// </summary>
        public string UnpackString(int pointer, int length)
        {
            if (Payload == null)
            {
                return "";
            }

            string result = Encoding.UTF8.GetString(Payload, pointer, length);
            return result.TrimEnd('\0');
        }

        /// <summary>
        /// Turns a bitmap into the list of set-bit numbers, least significant bit first, where bit
        /// b of byte j is number j × 8 + b. For example, byte 0 = 0x05 and byte 1 = 0x01 give [0,
        /// 2, 8]. It returns an empty list when the field would run past the payload.
        /// </summary>
        public List<int> UnpackBitPattern(int pointer, int length)
        {
            List<int> result = [];

            if (Payload == null)
            {
                return result;
            }

            if (Payload.Length < pointer + length)
            {
                return result;
            }

            for (int index = 0; index < length; index++)
            {
                int baseIndex = index * 8;
                byte value = Payload[pointer + index];

                for (int bit = 0; bit < 8; bit++)
                {
                    if ((value & 0x01) != 0)
                    {
                        result.Add(baseIndex + bit);
                    }

                    value >>= 1;
                }
            }

            return result;
        }

        /// <summary>
        /// Writes only the low 8 bits, so 300 is stored as 44.
        /// </summary>
        private void PackOneByte(int pointer, int data, Endianness endianness = Endianness.Big)
        {
            if(Payload == null)
            {
                return;
            }

            Payload[pointer++] = (byte)data;
        }

        /// <summary>
        /// Writes big-endian, matching UnpackTwoBytes; values above 65535 lose their high bits.
        /// </summary>
        private void PackTwoBytes(int pointer, int data, Endianness endianness = Endianness.Big)
        {
            if(Payload == null)
            {
                return;
            }

            if(endianness == Endianness.Big)
            {
                Payload[pointer++] = (byte)(data >> 8);
                Payload[pointer++] = (byte)(data & 0xff);
            }
        }

        private void PackThreeBytes(int pointer, int data, Endianness endianness = Endianness.Big)
        {
            if(Payload == null)
            {
                return;
            }

            if(endianness == Endianness.Big)
            {
                Payload[pointer++] = (byte)(data >> 16);
                Payload[pointer++] = (byte)(data >> 8);
                Payload[pointer++] = (byte)(data & 0xff);
            }
        }

        private void PackFourBytes(int pointer, int data, Endianness endianness = Endianness.Big)
        {
            if(Payload == null)
            {
                return;
            }

            if(endianness == Endianness.Big)
            {
                Payload[pointer++] = (byte)(data >> 24);
                Payload[pointer++] = (byte)(data >> 16);
                Payload[pointer++] = (byte)(data >> 8);
                Payload[pointer++] = (byte)(data & 0xff);
            }
        }

        /// <summary>
        /// Encodes a position with the first setup entry of the same type. Absolute 50 gives 50 ×
        /// −512 + 51200 = 25600, and relative −100 gives 51456. When no entry matches, 0 is
        /// written.
        /// </summary>
        private void PackPosition(int pointer, VXPosition data, Endianness endianness = Endianness.Big)
        {
            if(Payload == null)
            {
                return;
            }

            int value = 0;

            foreach(PositionSetup item in _positionSetupList)
            {
                if(item.Type == data.Type)
                {
                    value = data.Value;
                    value *= item.Gain;
                    value += item.Offset;
                    break;
                }
            }

            PackTwoBytes(pointer, value, endianness);
        }

        /// <summary>
        /// Copies at most length UTF-8 bytes and zero-fills the rest of the field, so earlier
        /// contents are always overwritten. A null string writes an all-zero field.
        /// </summary>
        private void PackString(int pointer, int length, string data)
        {
            if (Payload == null)
            {
                return;
            }

            byte[] bytes = Encoding.UTF8.GetBytes(data ?? "");
            int count = Math.Min(bytes.Length, length);
            Array.Copy(bytes, 0, Payload, pointer, count);
            Array.Clear(Payload, pointer + count, length - count);
        }

        /// <summary>
        /// Clears the field and sets one bit per index, the reverse of UnpackBitPattern; index 10
        /// sets bit 2 of the second byte (0x04). Nothing is written when the field does not fit
        /// inside the payload.
        /// </summary>
        private void PackBitPattern(int pointer, int length, List<int> indexList)
        {
            if (Payload == null)
            {
                return;
            }

            if (Payload.Length < pointer + length)
            {
                return;
            }

            Array.Clear(Payload, pointer, length);

            foreach (int index in indexList)
            {
                int byteOffset = index / 8;
                int bitOffset = index % 8;

                Payload[pointer + byteOffset] |= (byte)(1 << bitOffset);
            }
        }

        #endregion
    }
}
