using System.Collections.Generic;
using System.Text;
using Xunit;

namespace VelteVia.Tests
{
    public class UserTests : IClassFixture<CommandsFixture>
    {
        private CommandsFixture F;

        public UserTests(CommandsFixture Fixture)
        {
            F = Fixture;
        }

        private clsUserInfo Get(long ID, CUDP.ResultCode Expected)
        {
            clsUserInfo Info = new clsUserInfo();
            // The expected result code is passed in, so the same helper covers lookups that should
            // succeed and those that should fail.
            Assert.Equal(Expected, F.Commands.GetUserData(ID, F.IPAddress, F.Port, true, 1000, 1, ref Info));
            return Info;
        }

        private int Count()
        {
            // Starting at -1 makes the count assertions fail if the call never writes it.
            int Count = -1;
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetUsersCount(F.IPAddress, F.Port, true, 1000, 1, ref Count));
            return Count;
        }

        [Fact]
        public void UsersAreAddedReadListedAndDeleted()
        {
            // The names are not ASCII, and the second mixes scripts. The two users differ in every
            // flag, relay, password length and authentication mode, so a field that does not
            // round-trip shows up as a mismatch.
            clsUserInfo Ali = new clsUserInfo { PersonnelID = 1, FPID = 1, RFID = 25775612560, Name = "علی", IsAdmin = true, Relay1 = true, Password = Encoding.ASCII.GetBytes("1"), AuthenticationMode = CUDP.AuthenticationMode._AT_CoFPoPW };
            clsUserInfo Reza = new clsUserInfo { PersonnelID = 2, FPID = 2, RFID = 7, Name = "رضا B2", Relay2 = true, InActive = true, Password = Encoding.ASCII.GetBytes("0912"), AuthenticationMode = CUDP.AuthenticationMode._AT_CaFPaPW };
            // Clearing all users first makes the counts below independent of what earlier tests
            // stored.
            F.Commands.DeleteAllUsersData(F.IPAddress, F.Port, true, 1000, 1);
            foreach (clsUserInfo User in new[] { Ali, Reza })
            {
                Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.AddUserData(F.IPAddress, F.Port, true, 1000, 1, User));
                clsUserInfo Read = Get(User.PersonnelID, CUDP.ResultCode._RES_OK);
                // Passwords are compared as ASCII text rather than as arrays.
                Assert.Equal(new object[] { User.PersonnelID, User.FPID, User.RFID, User.Name, User.IsAdmin, User.Relay1, User.Relay2, User.InActive, User.AuthenticationMode, Encoding.ASCII.GetString(User.Password) },
                             new object[] { Read.PersonnelID, Read.FPID, Read.RFID, Read.Name, Read.IsAdmin, Read.Relay1, Read.Relay2, Read.InActive, Read.AuthenticationMode, Encoding.ASCII.GetString(Read.Password) });
            }
            List<string> List;
            Assert.Equal(2, Count());
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetUserList(F.IPAddress, F.Port, true, 1000, 1, out List));
            // The list holds personnel IDs as strings, in the order the users were added.
            Assert.Equal(new[] { "1", "2" }, List);

            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.DeleteUserData(2, F.IPAddress, F.Port, true, 1000, 1));
            // A lookup for a deleted user returns _RES_NOT_FOUND and leaves PersonnelID at -1.
            Assert.Equal(-1, Get(2, CUDP.ResultCode._RES_NOT_FOUND).PersonnelID);
            // A second delete of the same user is refused.
            Assert.NotEqual(CUDP.ResultCode._RES_OK, F.Commands.DeleteUserData(2, F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(1, Count());
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.DeleteAllUsersData(F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(0, Count());
        }

        [Fact]
        public void CardAndFingerAreReadFromTheReaders()
        {
            string Card;
            byte[] Minutiae, Image;
            F.Terminal.HoldCard(25775612560);
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetCardID(F.IPAddress, F.Port, true, 1000, 1, out Card));
            Assert.Equal("25775612560", Card);

            F.Terminal.PutFinger(3);
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetMinutiae(F.IPAddress, F.Port, true, 1000, 1, out Minutiae));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetImage(F.IPAddress, F.Port, true, 1000, 1, out Image));
            Assert.NotEmpty(Minutiae);
            // The image is 256 × 288 = 73728 bytes.
            Assert.Equal(256 * 288, Image.Length);

            // With neither finger nor card present, both reads fail. They still set their out
            // values, to an empty array and an empty string rather than null.
            F.Terminal.PutFinger(null);
            F.Terminal.HoldCard(null);
            Assert.NotEqual(CUDP.ResultCode._RES_OK, F.Commands.GetMinutiae(F.IPAddress, F.Port, true, 1000, 1, out Minutiae));
            Assert.Empty(Minutiae);
            Assert.NotEqual(CUDP.ResultCode._RES_OK, F.Commands.GetCardID(F.IPAddress, F.Port, true, 1000, 1, out Card));
            Assert.Equal("", Card);
        }

        [Fact]
        public void MessagesReachTheTerminal()
        {
            clsGroupMessage Group = new clsGroupMessage { Message = "Lunch", IsActive = true, Repeat = 2, ShowOnHourChange = true, Speed = 0, TimeIntervalBetweenShowsInSeconds = 5 };
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.AddUserMessage(1, F.IPAddress, F.Port, true, 1000, 1, "Hello"));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.DeleteAllUserMessages(F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.AddGroupMessage(F.IPAddress, F.Port, true, 1000, 1, Group));
            Assert.True(F.Showed("Message for 1: Hello"));
            Assert.True(F.Showed("User messages deleted"));
            Assert.True(F.Showed("Group message: Lunch (active 1, speed 0, every 5 s, 2 times, on the hour 1)"));
        }
    }
}
