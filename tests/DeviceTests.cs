/*
 * Checks the identity and device commands and the firmware upload sequence against the fixture's
 * terminal. One test writes a serial number and reads it back, both directly and through the
 * device search; it also reads both version strings and checks the message and database icon text
 * on the screen. The firmware tests invalidate the firmware, upload blocks through Upload, and
 * send a validation carrying the XOR checksum and end offset. A mismatched checksum or end offset
 * must be refused, and the matching values must be accepted afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;

namespace VelteVia.Tests
{
    public class DeviceTests : IClassFixture<CommandsFixture>
    {
        private CommandsFixture F;

        public DeviceTests(CommandsFixture Fixture)
        {
            F = Fixture;
        }

        [Fact]
        public void SearchSerialVersionsMessageIconAndReset()
        {
            string Serial = "", Version = "", Sensor = "";
            List<string> Devices;
            // The serial is placed at the start of a 50-byte buffer padded with zeros; the
            // read-back must come without the padding.
            byte[] NewSerial = new byte[50];
            Encoding.ASCII.GetBytes("96060TX0001").CopyTo(NewSerial, 0);
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SendSerialNo(NewSerial, F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetSerialNumber(F.IPAddress, F.Port, true, 1000, 1, ref Serial));
            Assert.Equal("96060TX0001", Serial);
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SearchDevice(F.IPAddress, F.Port, true, 1000, 1, out Devices));
            // Each device found is reported as its address and its serial, separated by a space.
            Assert.Equal(new[] { "127.0.0.1 96060TX0001" }, Devices);

            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetSoftwareVersion(F.IPAddress, F.Port, true, 1000, 1, ref Version));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetFingerprintSensorVersion(F.IPAddress, F.Port, true, 1000, 1, ref Sensor));
            Assert.NotEqual("", Version);
            Assert.NotEqual("", Sensor);

            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.ShowMessage("Message", 2, F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.ShowDatabaseIcon(5, F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.ResetHardware(F.IPAddress, F.Port, true, 1000, 1));
            Assert.True(F.Showed("Message: Message (2 s)"));
            Assert.True(F.Showed("Database icon (5 s)"));
        }

        /// <summary>
        /// As Form1's Upload New Firmware sends it: 1024-byte blocks from 0x8000, the last one all
        /// 0xFF; returns the XOR of all of them and the offset after the last.
        /// </summary>
        private long Upload(byte[] Image, out byte Checksum)
        {
            long Offset = 0x8000;
            Checksum = 0;
            // Runs one block past the image, so the final block holds only 0xFF. For a 3000-byte
            // image the starts are 0, 1024, 2048 and 3072: the third block carries 952 image bytes
            // and 72 bytes of 0xFF, and the fourth is all padding.
            for (int Start = 0; Start < Image.Length + 1024; Start += 1024, Offset += 1024)
            {
                byte[] Block = Enumerable.Repeat((byte)0xFF, 1024).ToArray();
                Image.Skip(Start).Take(1024).ToArray().CopyTo(Block, 0);
                Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.FirmwareUpdate(Block, Offset, F.IPAddress, F.Port, true, 1000, 1));
                foreach (byte Byte in Block) Checksum ^= Byte;
            }
            // After the loop, Offset is the address just past the last block sent, e.g. 0x8000 + 4
            // * 1024 for 3000 bytes.
            return Offset;
        }

        [Fact]
        public void FirmwareIsUploadedValidatedAndRuns()
        {
            string Before = "", After = "";
            byte[] Image = new byte[3000];
            new System.Random(1).NextBytes(Image);
            byte Checksum;
            F.Commands.GetSoftwareVersion(F.IPAddress, F.Port, true, 1000, 1, ref Before);

            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.InvalidateFirmware(F.IPAddress, F.Port, true, 1000, 1));
            long Last = Upload(Image, out Checksum);
            Assert.Equal(0x8000 + 4 * 1024, Last);
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SendFirmwareValidation(Checksum, Last, F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.ResetHardware(F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetSoftwareVersion(F.IPAddress, F.Port, true, 1000, 1, ref After));
            // Validating and resetting must change the reported software version.
            Assert.NotEqual(Before, After);
        }

        [Fact]
        public void FirmwareThatDoesNotMatchIsRefused()
        {
            byte Checksum;
            // A block sent before InvalidateFirmware must be refused.
            Assert.NotEqual(CUDP.ResultCode._RES_OK, F.Commands.FirmwareUpdate(new byte[1024], 0x8000, F.IPAddress, F.Port, true, 1000, 1));

            F.Commands.InvalidateFirmware(F.IPAddress, F.Port, true, 1000, 1);
            // Three bytes give two blocks, so Last is 0x8000 + 2048.
            long Last = Upload(new byte[] { 1, 2, 3 }, out Checksum);
            // Flipping the low bit makes the checksum wrong, and Last - 1024 is the end of the
            // first block only; each must be refused.
            Assert.NotEqual(CUDP.ResultCode._RES_OK, F.Commands.SendFirmwareValidation((byte)(Checksum ^ 1), Last, F.IPAddress, F.Port, true, 1000, 1));
            Assert.NotEqual(CUDP.ResultCode._RES_OK, F.Commands.SendFirmwareValidation(Checksum, Last - 1024, F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SendFirmwareValidation(Checksum, Last, F.IPAddress, F.Port, true, 1000, 1));
        }
    }
}
