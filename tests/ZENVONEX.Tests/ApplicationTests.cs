/*
 * The application layer on a serial port: against a bare pty that never answers, and against a
 * pty the test answers itself, byte by byte as it chooses. Needs
 * LD_PRELOAD=stubs/gateway/libttyshim.so so that Mono's SerialPort opens a pty.
 */
using System.Runtime.InteropServices;
using Xunit;
using ZENVONEX.Application;
using ZENVONEX.Common;
using ZENVONEX.Domain;
using ZENVONEX.Domain.Command;
using ZENVONEX.Serial;

namespace ZENVONEX.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, and each test makes its own pty and application,
    /// so the tests share no port.
    /// </summary>
    public class ApplicationTests
    {
        public ApplicationTests()
        {
            // Runs before every test, so each application below is built after the startup path is
            // set to the test output folder.
            VXFiles.SetStartupPath(AppDomain.CurrentDomain.BaseDirectory);
        }

        private static VXApplication NewApplication() => new VXApplication(new VXDomain(), new VXSerialPort());

        /// <summary>
        /// Blocks until InitializeSerial calls its handler, failing after 10 seconds; the handler
        /// comes both on success and when the port stays silent.
        /// </summary>
        private static void Connect(VXApplication app, string port)
        {
            var done = new ManualResetEventSlim();
            app.InitializeSerial(port, done.Set);
            Assert.True(done.Wait(10000), "InitializeSerial never called its handler");
        }

        [Fact]
        public void InitializeSerial_SilentPort_NoAnswer()
        {
            // Nothing reads the master side here, so the application's requests pile up unanswered
            // in the pty.
            using var pty = new Pty();
            var app = NewApplication();
            Connect(app, pty.SlaveName);
            // A port that never answers leaves the status NoAnswer and the mode NotConnected.
            Assert.Equal(VXSerialStatus.NoAnswer, app.SerialStatus);
            Assert.Equal(VXApplicationMode.NotConnected, app.Mode);
        }

        [Fact]
        public void ReceivedBytes_SplitOrJoined_ReachDomainAsWholeFrames()
        {
            using var pty = new Pty();
            var app = NewApplication();
            var connected = new ManualResetEventSlim();
            app.InitializeSerial(pty.SlaveName, connected.Set);

            // The state answer arrives in two reads.
            Assert.Equal(VXCommand.GW_GET_STATE_REQ, pty.ReadRequest());
            // The 15-byte state answer is cut after 5 bytes, inside the header. The 300 ms pause
            // makes the two halves arrive in separate reads, and the next request only comes once
            // the application has joined them.
            byte[] state = Frame(VXCommand.GW_GET_STATE_CFM, 2, 0, 0, 0, 0, 0);
            pty.Write(state.Take(5).ToArray());
            Thread.Sleep(300);
            pty.Write(state.Skip(5).ToArray());
            // The version is asked for only after a whole state answer, and connected is set only
            // after the version answer.
            Assert.Equal(VXCommand.GW_GET_VERSION_REQ, pty.ReadRequest());
            pty.Write(Frame(VXCommand.GW_GET_VERSION_CFM, 3, 1, 2, 0, 2, 0x10, 1, 14, 3));
            Assert.True(connected.Wait(5000));
            Assert.Equal(VXApplicationMode.Connected, app.Mode);

            // Two answers in one read, with a stray byte in front.
            var results = new List<VXCommandResult>();
            app.DomainReadProtocol(result => results.Add(result), 3000);
            app.DomainReadState(result => results.Add(result), 3000);
            // One write carries a stray 0x43 followed by two whole frames, so the reader must skip
            // the byte and split the frames itself.
            pty.Write(new byte[] { 0x43 }.Concat(Frame(VXCommand.GW_GET_PROTOCOL_VERSION_CFM, 0, 3, 0, 18)).Concat(Frame(VXCommand.GW_GET_STATE_CFM, 4, 0, 0, 0, 0, 0)).ToArray());
            // Polls at most 50 times at 100 ms, about 5 seconds, and stops early once both results
            // are in.
            for (int i = 0; i < 50 && results.Count < 2; i++) Thread.Sleep(100);
            Assert.Equal(new List<VXCommandResult> { VXCommandResult.OK, VXCommandResult.OK }, results);
            Assert.Equal(18, app.Domain.State.ProtocolMinorVersion);
            // The state frame's first payload byte, 4, ends up as the domain's state.
            Assert.Equal(4, (int)app.Domain.State.State);
        }

        [Fact]
        public void LostPort_ReaderEnds()
        {
            // Not declared with using, because the test closes the pty partway through to simulate
            // a lost device.
            var pty = new Pty();
            var serial = new VXSerialPort();
            serial.Open(pty.SlaveName);
            // Fetches the port's private reader thread by field name so the test can wait on it.
            var reader = (Thread)ProgramHarness.Field(serial, "_thread")!;
            pty.Dispose();  // the device goes away: the port is hung up
            // Join returns true only if the reader thread ended within 3 seconds of the hang-up.
            Assert.True(reader.Join(3000), "the reader kept reading a lost port");
            serial.Close();
        }

        // [csum][len lo][len hi][0x10][0xF0][0x15][4+n][code hi][code lo][payload], csum = XOR of the rest.
        private static byte[] Frame(ushort code, params byte[] payload)
        {
            // Only the low length byte is written and the high one is fixed at 0, so payloads must
            // stay at 246 bytes or fewer. A 6-byte payload gives total length 15 and inner length
            // 10.
            var frame = new List<byte> { 0, (byte)(9 + payload.Length), 0, 0x10, 0xF0, 0x15, (byte)(4 + payload.Length), (byte)(code >> 8), (byte)code };
            frame.AddRange(payload);
            // The XOR runs over every byte after index 0, starting from 0, and the result fills
            // the placeholder at index 0.
            frame[0] = frame.Skip(1).Aggregate((byte)0, (a, b) => (byte)(a ^ b));
            return frame.ToArray();
        }

        /// <summary>
        /// A pseudo-terminal whose master side the test reads and writes (non-blocking).
        /// </summary>
        private sealed class Pty : IDisposable
        {
            [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
            [DllImport("libc")] private static extern int grantpt(int fd);
            [DllImport("libc")] private static extern int unlockpt(int fd);
            [DllImport("libc")] private static extern IntPtr ptsname(int fd);
            [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
            [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
            [DllImport("libc")] private static extern int close(int fd);

            private readonly int _fd;
            public string SlaveName { get; }

            public Pty()
            {
                // The master is non-blocking, so read and write return at once instead of waiting
                // for the application.
                _fd = open("/dev/ptmx", 2 | 0x100 | 0x800); // O_RDWR | O_NOCTTY | O_NONBLOCK
                // grantpt and unlockpt must succeed before the slave side named below can be
                // opened by the serial port.
                Assert.True(_fd >= 0 && grantpt(_fd) == 0 && unlockpt(_fd) == 0, "no pty");
                SlaveName = Marshal.PtrToStringAnsi(ptsname(_fd))!;
            }

            /// <summary>
            /// Writes straight to the master; the application reads the bytes from the slave.
            /// </summary>
            public void Write(byte[] data) => write(_fd, data, (IntPtr)data.Length);

            /// <summary>
            /// The code of the next request the application sends.
            /// </summary>
            public ushort ReadRequest()
            {
                var buffer = new byte[512];
                for (int i = 0; i < 100; i++)
                {
                    // Any read of 9 or more bytes counts as a request, and its code is taken
                    // big-endian from bytes 7 and 8. An empty non-blocking read returns a negative
                    // count, which fails the test and leads to another 50 ms wait. Bytes past the
                    // first frame in the same read are dropped.
                    if ((long)read(_fd, buffer, (IntPtr)buffer.Length) >= 9) return (ushort)(buffer[7] << 8 | buffer[8]);
                    Thread.Sleep(50);
                }
                // After 100 tries of 50 ms, about 5 seconds, 0 means no request came.
                return 0;
            }

            /// <summary>
            /// Closing the master hangs up the slave, which LostPort_ReaderEnds uses to make the
            /// device vanish.
            /// </summary>
            public void Dispose() => close(_fd);
        }
    }
}
