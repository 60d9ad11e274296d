using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using StandIn;
using Xunit;

namespace VelteVia.Tests
{
    [Collection("Form")]
    public class FormTests
    {
        private FormFixture F;

        public FormTests(FormFixture Fixture)
        {
            F = Fixture;
        }

        [Fact]
        public void WindowOpensAndSdkListensWhilePortTakenIsRefused()
        {
            // The window must open with this title, all five tabs, and an SDK object that has
            // started listening.
            Assert.Equal("Syrilin Test", F.Form.Text);
            Assert.Equal(5, F.Field<TabControl>("tabControl1").TabCount);
            Assert.True(F.Field<CCommands>("Commander").is_initialized);
            // With the port held exclusively by another UDP socket, the SDK object reports the
            // failure through is_initialized being false. No exception is expected, since the test
            // does not catch one.
            using (Socket Holder = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                Holder.ExclusiveAddressUse = true;
                Holder.Bind(new IPEndPoint(IPAddress.Any, 1990));
                Assert.False(new CCommands(1990).is_initialized);
            }
        }

        [Fact]
        public void PunchShowsAsOnlineDataAndIsMarked()
        {
            F.Terminal.Punch(5, 0x01, 0x02);
            Assert.True(F.Showed("ID=\"5\""));
            for (int i = 0; i < 50 && F.Terminal.Records.Last()[12] == 0; i++) Thread.Sleep(100);
            Assert.StartsWith("ID=\"5\"", F.Field<TextBox>("txtOnline").Text);
            Assert.Equal(1, F.Terminal.Records.Last()[12]);
        }

        private void Ask(CUDP.ServerModeCommand Command, long ID, string Password, string Answer)
        {
            // Clearing first stops an answer left on the Screen by an earlier Ask from matching
            // this one.
            lock (F.Screen) F.Screen.Clear();
            F.Terminal.ServerModeRequest(Command, ID, Password);
            // If this fails, the message holds every screen line and the window's server-mode log,
            // so the reply that came instead can be seen.
            Assert.True(F.Showed("PC answered " + Command + ": " + Answer), string.Join("|", F.Screen) + F.Field<RichTextBox>("rtbServerMode").Text);
            Assert.Contains("127.0.0.1: " + Command, F.Field<RichTextBox>("rtbServerMode").Text);
        }

        [Fact]
        public void EachServerModeRequestIsAnswered()
        {
            // Card and finger are set before any request, so requests that pass 0xFFFFFFFF, with
            // the card or finger standing in for an ID, find user 1 "ali".
            F.Terminal.HoldCard(25775612560);
            F.Terminal.PutFinger(1);
            Ask(CUDP.ServerModeCommand._CMD_GET_CARD_ID, 0xFFFFFFFF, "", "authorized, user 1 \"ali\" card 0 _AT_CoFPoPW");
            Ask(CUDP.ServerModeCommand._CMD_VERIFY_PASSWORD, 1, "1", "authorized");
            Ask(CUDP.ServerModeCommand._CMD_VERIFY_CARD, 1, "", "authorized");
            Ask(CUDP.ServerModeCommand._CMD_GET_USER_DATA, 1, "", "authorized, user 1 \"ali\"");
            Ask(CUDP.ServerModeCommand._CMD_VERIFY_MINUTIAE, 0xFFFFFFFF, "", "authorized, user 1 \"ali\"");
            Ask(CUDP.ServerModeCommand._CMD_READ_CARD, 0xFFFFFFFF, "", "authorized");
            Ask(CUDP.ServerModeCommand._CMD_QUICK_VERIFY_MINUTIAE, 0xFFFFFFFF, "", "authorized");
        }

        [Fact]
        public void WrongCardPasswordOrUserIsNotAuthorized()
        {
            F.Terminal.HoldCard(123);
            // This card value matches no user, so the lookup is refused.
            Ask(CUDP.ServerModeCommand._CMD_GET_CARD_ID, 0xFFFFFFFF, "", "not authorized");
            Ask(CUDP.ServerModeCommand._CMD_VERIFY_PASSWORD, 1, "2", "not authorized");
            Ask(CUDP.ServerModeCommand._CMD_VERIFY_PASSWORD, 1, "", "not authorized");
            F.Terminal.HoldCard(25775612560);
            Ask(CUDP.ServerModeCommand._CMD_VERIFY_CARD, 2, "", "not authorized");
            Ask(CUDP.ServerModeCommand._CMD_GET_USER_DATA, 2, "", "not authorized");

            // With no finger present, the window logs a zero-length minutiae error instead of an
            // answer, so its log is polled directly rather than through Ask.
            F.Terminal.PutFinger(null);
            F.Terminal.ServerModeRequest(CUDP.ServerModeCommand._CMD_VERIFY_MINUTIAE, 0xFFFFFFFF, "");
            for (int i = 0; i < 50 && !F.Field<RichTextBox>("rtbServerMode").Text.Contains("Invalid"); i++) Thread.Sleep(100);
            Assert.Contains("_CMD_VERIFY_MINUTIAE Invalid Minutiae Length (0 bytes)", F.Field<RichTextBox>("rtbServerMode").Text);
        }

        [Fact]
        public void RequestWithoutIDGivesNoPersonnelID()
        {
            List<ulong?> IDs = new List<ulong?>();
            Terminal Device = new Terminal(1980, F.IPAddress);
            Device.Start();
            new CCommands(1979, null, (Data, Type, ID, Command, IP) => { lock (IDs) IDs.Add(ID); });
            Device.ServerModeRequest(CUDP.ServerModeCommand._CMD_GET_CARD_ID, 0xFFFFFFFF, "");
            Device.ServerModeRequest(CUDP.ServerModeCommand._CMD_GET_USER_DATA, 1, "");
            for (int i = 0; i < 50 && IDs.Count < 2; i++) Thread.Sleep(100);
            Device.Stop();
            // Answers may come in either order, so the collected IDs are sorted. OrderBy puts null
            // first, which gives null for the 0xFFFFFFFF request and 1 for user 1.
            Assert.Equal(new ulong?[] { null, 1 }, IDs.OrderBy(ID => ID));
        }
    }
}
