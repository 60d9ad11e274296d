/*
 * Checks the fingerprint template commands. Templates are enrolled directly on the fixture's
 * terminal, then listed, fetched, deleted and sent back through the commands object. The list
 * helper asserts success and returns the stored IDs as strings in ascending order. Every send
 * variant must store a template under the ID carried in its first bytes. Deleting everything must
 * empty the list, and the auto-sense switch must show on the terminal's screen. A template ID that
 * was never enrolled must be refused both when fetched and when deleted.
 */
using System.Collections.Generic;
using Xunit;

namespace VelteVia.Tests
{
    public class FingerprintTests : IClassFixture<CommandsFixture>
    {
        private CommandsFixture F;

        public FingerprintTests(CommandsFixture Fixture)
        {
            F = Fixture;
        }

        private List<string> List()
        {
            List<string> List;
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetFingerPrintList(F.IPAddress, F.Port, true, 1000, 1, out List));
            return List;
        }

        [Fact]
        public void TemplatesAreListedFetchedDeletedAndSentBack()
        {
            byte[] Template = null, Again = null;
            F.Terminal.Enroll(1);
            F.Terminal.Enroll(2);
            Assert.Equal(new[] { "1", "2" }, List());
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetFingerPrintData(1, F.IPAddress, F.Port, true, 1000, 1, ref Template));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.DeleteFingerPrint(1, F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(new[] { "2" }, List());

            // The fetched template carries its own ID, so sending it back restores ID 1.
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SendFingerPrintDataNewDB(Template, F.IPAddress, F.Port, true, 1000, 1));
            F.Commands.GetFingerPrintData(1, F.IPAddress, F.Port, true, 1000, 1, ref Again);
            Assert.Equal(Template, Again);
            // Byte 3 is the low byte of the template's leading ID; with IDs below 256 this changes
            // the ID from 1 to 3.
            Template[3] = 3;
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SendFingerPrintData(Template, F.IPAddress, F.Port, true, 1000, 1));
            Template[3] = 4;
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SendFingerPrintDataNew(Template, F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(new[] { "1", "2", "3", "4" }, List());

            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SetFingerPrintSensorAutoSense(0, F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.DeleteAllFingerPrints(F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SetFingerPrintSensorAutoSense(1, F.IPAddress, F.Port, true, 1000, 1));
            Assert.Empty(List());
            Assert.True(F.Showed("Fingerprint auto sense off"));
            Assert.True(F.Showed("Fingerprint auto sense on"));
        }

        [Fact]
        public void MissingTemplateIsRefused()
        {
            byte[] Template = null;
            Assert.NotEqual(CUDP.ResultCode._RES_OK, F.Commands.GetFingerPrintData(9, F.IPAddress, F.Port, true, 1000, 1, ref Template));
            // A refused fetch must leave the ref argument null.
            Assert.Null(Template);
            Assert.NotEqual(CUDP.ResultCode._RES_OK, F.Commands.DeleteFingerPrint(9, F.IPAddress, F.Port, true, 1000, 1));
        }
    }
}
