using System.Linq;
using Xunit;

namespace VelteVia.Tests
{
    public class SettingsTests : IClassFixture<CommandsFixture>
    {
        private CommandsFixture F;

        public SettingsTests(CommandsFixture Fixture)
        {
            F = Fixture;
        }

        private byte Get(CUDP.SystemVariable Variable)
        {
            byte[] Value;
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetSetting(Variable, F.IPAddress, F.Port, true, 1000, 1, out Value));
            // Only the first byte of the returned value is checked, so this helper suits one-byte
            // settings. For a Mifare layout, that first byte is the capacity.
            return Value[0];
        }

        private void Set(CUDP.SystemVariable Variable, params byte[] Value)
        {
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SetSetting(Variable, Value, F.IPAddress, F.Port, true, 1000, 1));
        }

        [Fact]
        public void SettingsAreSetThenRead()
        {
            // The starting values -1, 9 and 0 differ from the expected results, so an assertion
            // fails if a getter leaves its argument unwritten.
            int Culture = -1;
            byte DateType = 9, Timeout = 0;
            // The value is written through the generic setter and read back through GetCulture.
            // The next pair goes the other way round, so each path is shown to reach the same
            // stored value.
            Set(CUDP.SystemVariable.CultureValue, (byte)CUDP.Culture.Persian);
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetCulture(F.IPAddress, F.Port, true, 1000, 1, ref Culture));
            Assert.Equal((int)CUDP.Culture.Persian, Culture);
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SetCulture((int)CUDP.Culture.English, F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal((byte)CUDP.Culture.English, Get(CUDP.SystemVariable.CultureValue));

            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SetDateType((byte)CUDP.DateType.Persian, F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal((byte)CUDP.DateType.Persian, Get(CUDP.SystemVariable.DateTypeValue));
            Set(CUDP.SystemVariable.DateTypeValue, (byte)CUDP.DateType.Gregorian);
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetDateType(F.IPAddress, F.Port, true, 1000, 1, ref DateType));
            Assert.Equal((byte)CUDP.DateType.Gregorian, DateType);

            Set(CUDP.SystemVariable.DaylightSaving, 1);
            Set(CUDP.SystemVariable.RFReaderActive, (byte)CUDP.RFReaderStatus._RF_RD_OFF);
            Set(CUDP.SystemVariable.OpticalModule, (byte)CUDP.FPReaderStatus._FP_RD_OFF);
            Assert.Equal(1, Get(CUDP.SystemVariable.DaylightSaving));
            Assert.Equal((byte)CUDP.RFReaderStatus._RF_RD_OFF, Get(CUDP.SystemVariable.RFReaderActive));
            Assert.Equal((byte)CUDP.FPReaderStatus._FP_RD_OFF, Get(CUDP.SystemVariable.OpticalModule));

            // 45 is chosen to differ from the factory value of 60, so the read-back shows the
            // write took effect.
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SetRejectDuplicateCardIDTimeout(45, F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetRejectDuplicateCardIDTimeout(F.IPAddress, F.Port, true, 1000, 1, ref Timeout));
            Assert.Equal(45, Timeout);

            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SetRegisteredTo(F.IPAddress, F.Port, true, 1000, 1, "Unregistered"));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SetMenuPassword("123", F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.SendVariables(F.IPAddress, F.Port, true, 1000, 1, new byte[] { 1, 2, 3 }));
            Assert.True(F.Showed("Registered to: Unregistered"));
            Assert.True(F.Showed("Menu password: 123"));
            Assert.True(F.Showed("Variables: 01-02-03"));
        }

        [Fact]
        public void MifareLayoutsAreFifteenBytesKeptApart()
        {
            clsMifareLayout Primary = new clsMifareLayout { Capacity = CUDP.MifareCapacity._4K, AuthType = CUDP.MifareAuthType._ATH_SERIAL, Sector = 3, Block = 1, KeyType = CUDP.MifareKeyType._K_TYPE_B, KeyValue = "A0A1A2A3A4A5", DataStartIndex = 2, DataLength = 4, Format = CUDP.MifareFormat._F_HEX };
            clsMifareLayout Secondary = new clsMifareLayout { Capacity = CUDP.MifareCapacity._1K, AuthType = CUDP.MifareAuthType._ATH_MAF, Sector = 5, Block = 2, KeyType = CUDP.MifareKeyType._K_TYPE_A, KeyValue = "FFFFFFFFFFFF", DataStartIndex = 0, DataLength = 8, Format = CUDP.MifareFormat._F_DECIMAL };
            // The first five bytes hold capacity, auth type, sector, block and key type (1, 1, 3,
            // 1, 1 here). They are followed by the 12-character key string as six bytes 0xA0 to
            // 0xA5, then the start index 2, the length 4, and two zero bytes, making 15 bytes in
            // all.
            Assert.Equal(new byte[] { 1, 1, 3, 1, 1, 0xA0, 0xA1, 0xA2, 0xA3, 0xA4, 0xA5, 2, 4, 0, 0 }, Primary.GetByteArray());

            Set(CUDP.SystemVariable.MifareLayoutPrimary, Primary.GetByteArray());
            Set(CUDP.SystemVariable.MifareLayoutSecondary, Secondary.GetByteArray());
            // Both layouts are written before either is read. So each read-back shows that the
            // secondary write did not overwrite the primary, and the reverse.
            foreach (clsMifareLayout Layout in new[] { Primary, Secondary })
            {
                byte[] Value;
                // The result code is not asserted here. A failed read would show up as a mismatch
                // when the bytes are decoded.
                F.Commands.GetSetting(Layout == Primary ? CUDP.SystemVariable.MifareLayoutPrimary : CUDP.SystemVariable.MifareLayoutSecondary, F.IPAddress, F.Port, true, 1000, 1, out Value);
                clsMifareLayout Read = new clsMifareLayout();
                Read.SetFromByteArray(Value);
                Assert.Equal(new object[] { Layout.Capacity, Layout.AuthType, Layout.Sector, Layout.Block, Layout.KeyType, Layout.KeyValue, Layout.DataStartIndex, Layout.DataLength, Layout.Format },
                             new object[] { Read.Capacity, Read.AuthType, Read.Sector, Read.Block, Read.KeyType, Read.KeyValue, Read.DataStartIndex, Read.DataLength, Read.Format });
            }
        }

        [Fact]
        public void FactoryDefaultBringsSettingsBack()
        {
            byte Timeout = 0;
            Set(CUDP.SystemVariable.CultureValue, (byte)CUDP.Culture.Persian);
            Set(CUDP.SystemVariable.RFReaderActive, (byte)CUDP.RFReaderStatus._RF_RD_OFF);
            // Fifteen bytes of 7 differ from every default, so the reset must visibly replace the
            // whole primary layout.
            Set(CUDP.SystemVariable.MifareLayoutPrimary, Enumerable.Repeat((byte)7, 15).ToArray());
            F.Commands.SetRejectDuplicateCardIDTimeout(45, F.IPAddress, F.Port, true, 1000, 1);

            // After the reset, culture is English, the RF reader is on, the primary layout's first
            // byte is the _1K capacity, and the duplicate-card timeout is 60.
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.FactoryDefault(F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal((byte)CUDP.Culture.English, Get(CUDP.SystemVariable.CultureValue));
            Assert.Equal((byte)CUDP.RFReaderStatus._RF_RD_ON, Get(CUDP.SystemVariable.RFReaderActive));
            Assert.Equal((byte)CUDP.MifareCapacity._1K, Get(CUDP.SystemVariable.MifareLayoutPrimary));
            F.Commands.GetRejectDuplicateCardIDTimeout(F.IPAddress, F.Port, true, 1000, 1, ref Timeout);
            Assert.Equal(60, Timeout);
        }
    }
}
