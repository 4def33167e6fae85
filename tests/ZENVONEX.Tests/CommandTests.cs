/*
 * VXCommand framing and field helpers, and VXCommandHandler's completion rules.
 */
using System.Threading;
using Xunit;
using ZENVONEX.Domain.Command;

namespace ZENVONEX.Tests
{
    public class CommandTests
    {
        // A frame laid out by hand: checksum, little-endian total length, protocol, event, client ID,
        // inner length, big-endian code, payload.
        internal static byte[] Frame(ushort code, params byte[] payload)
        {
            // Unlike the helper in ApplicationTests, this writes both total-length bytes
            // little-endian, so payloads over 246 bytes keep a correct length.
            var frame = new List<byte> { 0, (byte)(payload.Length + 9), (byte)((payload.Length + 9) >> 8), 0x10, 0xF0, 0x15, (byte)(payload.Length + 4), (byte)(code >> 8), (byte)code };
            frame.AddRange(payload);
            frame[0] = frame.Skip(1).Aggregate((byte)0, (a, b) => (byte)(a ^ b));
            return frame.ToArray();
        }

        [Fact]
        public void PackFrameWritesHeaderPayloadAndChecksum()
        {
            // Node 9 with the name Kitchen should pack as the node byte followed by the UTF-8 name
            // zero-padded to 64 bytes, a 65-byte payload and a 74-byte frame.
            byte[] frame = new VXCommand(null!, VXCommand.GW_SET_NODE_NAME_REQ, 9, "Kitchen").PackFrame();

            byte[] name = new byte[64];
            System.Text.Encoding.UTF8.GetBytes("Kitchen").CopyTo(name, 0);
            Assert.Equal(Frame(VXCommand.GW_SET_NODE_NAME_REQ, new byte[] { 9 }.Concat(name).ToArray()), frame);
            // A request without payload is 9 bytes: length 9, inner length 4, code 0x000C. The
            // checksum is 09^00^10^F0^15^04^00^0C, which is F4.
            Assert.Equal(new byte[] { 0xF4, 0x09, 0x00, 0x10, 0xF0, 0x15, 0x04, 0x00, 0x0C }, new VXCommand(null!, VXCommand.GW_GET_STATE_REQ).PackFrame());
        }

        [Fact]
        public void UnpackAcceptsGoodFrameAndRejectsFaults()
        {
            // Passing bytes instead of a code runs the unpacking, which sets Error, Message and
            // Payload.
            var good = new VXCommand(null!, Frame(VXCommand.GW_GET_STATE_CFM, 2, 0));
            Assert.Equal(VXCommandError.None, good.Error);
            Assert.Equal(VXCommand.GW_GET_STATE_CFM, good.Message);
            Assert.Equal(new byte[] { 2, 0 }, good.Payload);

            byte[] checksum = Frame(VXCommand.GW_GET_STATE_CFM, 2, 0);
            // Flips a bit of the first payload byte without recomputing the checksum, so only the
            // checksum is wrong.
            checksum[9] ^= 0x01;
            Assert.Equal(VXCommandError.Checksum, new VXCommand(null!, checksum).Error);

            // Cutting the last payload byte and recomputing the checksum leaves the header
            // claiming 11 bytes while 10 are present, which gives a Length error.
            byte[] shortened = Frame(VXCommand.GW_GET_STATE_CFM, 2, 0).Take(10).ToArray();
            shortened[0] = shortened.Skip(1).Aggregate((byte)0, (a, b) => (byte)(a ^ b));
            Assert.Equal(VXCommandError.Length, new VXCommand(null!, shortened).Error);

            byte[] protocol = Frame(VXCommand.GW_GET_STATE_CFM, 2, 0);
            // Changes the protocol byte from 0x10 to 0x11 and fixes the checksum, so only the
            // protocol check can fail. No payload is kept in that case.
            protocol[3] = 0x11;
            protocol[0] = protocol.Skip(1).Aggregate((byte)0, (a, b) => (byte)(a ^ b));
            var wrong = new VXCommand(null!, protocol);
            Assert.Equal(VXCommandError.Protocol, wrong.Error);
            Assert.Null(wrong.Payload);
        }

        [Fact]
        public void FieldHelpersReadPositionsBitPatternsAndStrings()
        {
            // The 10-byte payload holds two positions at 0 and 2, a 2-byte bit pattern at 4, and a
            // 4-byte string at 6.
            var command = new VXCommand(null!, Frame(VXCommand.GW_GET_STATE_CFM, 0x64, 0x00, 0xCC, 0xE8, 0x05, 0x01, (byte)'A', (byte)'b', 0, 0));

            VXPosition absolute = command.UnpackPosition(0);
            Assert.Equal(PositionType.Absolute, absolute.Type);
            // Bytes 0x64,0x00 read as an absolute position of 50, and 0xCC,0xE8 as a relative
            // position of 0.
            Assert.Equal(50, absolute.Value);
            VXPosition relative = command.UnpackPosition(2);
            Assert.Equal(PositionType.Relative, relative.Type);
            Assert.Equal(0, relative.Value);
            // Bits are read low bit first, and byte k bit b becomes 8k+b. 0x05 gives 0 and 2, and
            // 0x01 in the second byte gives 8.
            Assert.Equal(new List<int> { 0, 2, 8 }, command.UnpackBitPattern(4, 2));
            // Only the zero bytes 8 and 9 exist before the range runs past the payload, and the
            // result is an empty list, not an error.
            Assert.Empty(command.UnpackBitPattern(8, 4));
            // The string stops at the first zero, so 'A','b',0,0 reads as "Ab".
            Assert.Equal("Ab", command.UnpackString(6, 4));
        }

        [Fact]
        public void PackedBitPatternAndPositionRoundTrip()
        {
            byte[] delete = new VXCommand(null!, VXCommand.GW_CS_REMOVE_NODES_REQ, 9).PackFrame();
            Assert.Equal(26, delete.Length - 9);
            // Removing node 9 packs a 26-byte payload in which node 9 is bit 1 of payload byte 1,
            // which is 0x02, matching the bit order read above.
            Assert.Equal(0x02, delete[9 + 1]);

            var link = new Domain.Connection.VXConnection((Domain.IVXDomain?)null) { Index = 3, Position = new VXPosition(50) };
            var frame = new VXCommand(null!, VXCommand.GW_SET_CONTACT_INPUT_LINK_REQ, link).PackFrame();
            var back = new VXCommand(null!, frame);
            Assert.Equal(3, back.UnpackOneByte(0));
            // Packing and unpacking keeps the connection's index at payload byte 0 and its
            // position at payload byte 6.
            Assert.Equal(50, back.UnpackPosition(6).Value);
        }

        [Fact]
        public void ListsReadTheirLastCompleteEntry()
        {
            var table = new VXCommand(null!, Frame(VXCommand.GW_CS_GET_SYSTEMTABLE_DATA_NTF, 1, 4, 0, 0, 9, 0x00, 0x80, 0, 0, 0, 0, 0));
            // A system table notification whose payload starts with 1 should unpack to a single
            // product with index 4.
            var product = Assert.Single(table.UnpackProductList());
            Assert.Equal(4, product.Index);
            // Unnamed and without a domain, the product still gets a generated name.
            Assert.EndsWith(" 0", product.ProductName);

            byte[] name = new byte[64];
            name[0] = (byte)'N';
            // A scene list of one scene, 7, followed by its 64-byte name holding only 'N'.
            var scenes = new VXCommand(null!, Frame(VXCommand.GW_GET_SCENE_LIST_NTF, new byte[] { 1, 7 }.Concat(name).ToArray()));
            Assert.Equal("N", Assert.Single(scenes.UnpackSceneList()).Name);

            var information = new VXCommand(null!, Frame(VXCommand.GW_GET_SCENE_INFORMATION_NTF, new byte[] { 7 }.Concat(name).Concat(new byte[] { 1, 3, 0, 0x64, 0x00 }).ToArray()));
            // After scene 7's name, the bytes 1, 3, 0, 0x64, 0x00 give one entry for product index
            // 3.
            Assert.Equal(3, Assert.Single(information.UnpackSceneInformationList()).Index);
        }

        [Fact]
        public void HandlerCompletesOnceAndFailsSupersededAndExpiredRequests()
        {
            var handler = new VXCommandHandler(10);
            var results = new List<VXCommandResult>();
            handler.Add(VXCommand.GW_GET_STATE_CFM, 10000, (result, data) => results.Add(result));
            // Adding a second waiter for the same code ends the first one at once with Error; the
            // second waiter always records Payload whatever result it gets.
            handler.Add(VXCommand.GW_GET_STATE_CFM, 10000, (result, data) => results.Add(VXCommandResult.Payload));

            Assert.True(handler.Execute(VXCommand.GW_GET_STATE_CFM, VXCommandResult.OK));
            // The waiter was removed when it completed, so the same answer again finds nobody and
            // returns false.
            Assert.False(handler.Execute(VXCommand.GW_GET_STATE_CFM, VXCommandResult.OK));
            Assert.Equal(new[] { VXCommandResult.Error, VXCommandResult.Payload }, results.ToArray());

            using var expired = new ManualResetEventSlim();
            VXCommandResult late = VXCommandResult.OK;
            // With a 100 ms timeout and no answer, the handler itself calls the waiter with Error
            // and drops it, which leaves the count at 0.
            handler.Add(VXCommand.GW_GET_VERSION_CFM, 100, (result, data) => { late = result; expired.Set(); });
            Assert.True(expired.Wait(5000));
            Assert.Equal(VXCommandResult.Error, late);
            Assert.Equal(0, handler.Count);
        }
    }
}
