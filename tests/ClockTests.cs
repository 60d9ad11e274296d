/*
 * Drives the clock commands through the fixture's shared commands object and checks the results.
 * Time and date are written and then read back from the fixture's terminal. A call to a port where
 * nothing answers must report a timeout. The last test plays the device itself with a bare UDP
 * socket: it holds back the reply to one instance's request while a second instance starts and
 * finishes its own call, then checks that the late reply still reaches the first instance.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace VelteVia.Tests
{
    public class ClockTests : IClassFixture<CommandsFixture>
    {
        private CommandsFixture F;

        public ClockTests(CommandsFixture Fixture)
        {
            F = Fixture;
        }

        [Fact]
        public void SetTimeAndDateThenGetThem()
        {
            int h = 0, m = 0, s = 0, y = 0, mo = 0, d = 0;
            // Values are BCD written as hex, so 0x10, 0x15, 0x00 is 10:15:00.
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SetTime(0x10, 0x15, 0x00, F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetTime(F.IPAddress, F.Port, true, 1000, 1, ref h, ref m, ref s));
            Assert.Equal(new[] { 0x10, 0x15 }, new[] { h, m });
            // Allows up to two seconds to pass between setting the time and reading it back.
            Assert.InRange(s, 0x00, 0x02);

            // 0x14, 0x11, 0x17 is year 14, month 11, day 17 in BCD, and 1 is the weekday byte.
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SetDate(0x14, 0x11, 0x17, 1, F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetDate(F.IPAddress, F.Port, true, 1000, 1, ref y, ref mo, ref d));
            Assert.Equal(new[] { 0x14, 0x11, 0x17 }, new[] { y, mo, d });
        }

        [Fact]
        public void NoTerminalGivesTimeoutAndLeavesValues()
        {
            int h = 7, m = 7, s = 7;
            CUDP.ResultCode Result = F.Commands.GetTime(F.IPAddress, F.Port + 5, true, 300, 1, ref h, ref m, ref s);
            Assert.Equal(CUDP.ResultCode._RES_TIMEOUT, Result);
            // A failed call must leave the ref arguments as the caller passed them.
            Assert.Equal(new[] { 7, 7, 7 }, new[] { h, m, s });
        }

        [Fact]
        public void ReplyReachesItsCommandWhileAnotherInstanceStartsAndSends()
        {
            int h = 0, m = 0, s = 0;
            // Starts as a result other than OK, so the final assert fails if the waiting call
            // never stores its own result.
            CUDP.ResultCode Pending = CUDP.ResultCode._RES_NOT_READY;
            CCommands First = new CCommands(F.Port + 7);
            using (UdpClient Device = new UdpClient(new IPEndPoint(IPAddress.Loopback, F.Port + 6)))
            {
                Thread Waiting = new Thread(() => { int a = 0, b = 0, c = 0; Pending = First.GetTime(F.IPAddress, F.Port + 6, true, 3000, 0, ref a, ref b, ref c); });
                Waiting.Start();
                IPEndPoint From = null;
                // The request is sent back to the sender with its header unchanged and three BCD
                // time bytes for 10:15:00 appended.
                byte[] Reply = Device.Receive(ref From).Concat(new byte[] { 0x10, 0x15, 0x00 }).ToArray();
                CCommands Second = new CCommands(F.Port + 8);
                Assert.Equal(CUDP.ResultCode._RES_OK, Second.GetTime(F.IPAddress, F.Port, true, 1000, 1, ref h, ref m, ref s));
                // First was built with Port + 7, so the held reply is delivered there only after
                // Second has started and sent.
                Device.Send(Reply, Reply.Length, new IPEndPoint(IPAddress.Loopback, F.Port + 7));
                Waiting.Join();
            }
            Assert.Equal(CUDP.ResultCode._RES_OK, Pending);
        }
    }
}
