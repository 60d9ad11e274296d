using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace VelteVia.Tests
{
    public class LogTests : IClassFixture<CommandsFixture>
    {
        private CommandsFixture F;

        public LogTests(CommandsFixture Fixture)
        {
            F = Fixture;
        }

        private List<string> Download(bool OnlyUnMarked, DateTime From, DateTime To, int StartFromBlock, out int LastBlock)
        {
            List<string> List;
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetLogData(OnlyUnMarked, From, To, F.IPAddress, F.Port, true, 1000, 1, out List, StartFromBlock, out LastBlock));
            return List;
        }

        private long Count(bool OnlyUnMarked, DateTime From, DateTime To)
        {
            // Starting at -1 makes the assertion on the count fail if the call never writes it.
            long Count = -1;
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.GetRecordsCount(OnlyUnMarked, From, To, F.IPAddress, F.Port, true, 1000, 1, ref Count));
            return Count;
        }

        private void PunchOn(int Day, params long[] IDs)
        {
            // The year and month bytes 0x14 and 0x11 come out as 2014/11. So PunchOn(0x17, ...)
            // makes records dated 2014/11/17, each with the type bytes ED and 10.
            F.Commands.SetDate(0x14, 0x11, Day, 1, F.IPAddress, F.Port, true, 1000, 1);
            foreach (long ID in IDs) F.Terminal.Punch(ID, 0xED, 0x10);
        }

        [Fact]
        public void LogIsFilteredCountedAndMarked()
        {
            F.Terminal.Records.Clear();
            PunchOn(0x17, 1, 2);
            PunchOn(0x18, 1);
            int Last;
            DateTime Day = new DateTime(2014, 11, 17);
            Assert.Equal(3, Download(false, DateTime.MinValue, DateTime.MaxValue, 0, out Last).Count);
            List<string> ThatDay = Download(false, Day, Day, 0, out Last);
            Assert.Equal(2, ThatDay.Count);
            Assert.Equal(2, Count(false, Day, Day));

            string[] First = ThatDay[0].Split('"');
            Assert.Equal(new[] { "1", "2014/11/17", "ED", "10" }, new[] { First[1], First[5], First[7], First[9] });
            // The record's own date and time are used, so MarkRecord names exactly that record.
            // Marking it leaves 2 of the 3 records unmarked.
            DateTime When = DateTime.Parse(First[5] + " " + First[3]);
            Assert.Equal(CUDP.ResultCode._RES_OK, F.Commands.MarkRecord(1, When, 0xED, 0x10, F.IPAddress, F.Port, true, 1000, 1));
            Assert.Equal(2, Download(true, DateTime.MinValue, DateTime.MaxValue, 0, out Last).Count);
            Assert.Equal(2, Count(true, DateTime.MinValue, DateTime.MaxValue));
            // There is no record for ID 9 at that time, so the mark is refused.
            Assert.NotEqual(CUDP.ResultCode._RES_OK, F.Commands.MarkRecord(9, When, 0xED, 0x10, F.IPAddress, F.Port, true, 1000, 1));
        }

        [Fact]
        public void BlocksAreReadFromStartOrRecoveredWhole()
        {
            F.Terminal.Records.Clear();
            // RecordsPerBlock + 4 records fill one whole block and 4 records of a second. Then
            // every record is marked by setting its byte 12 to 1.
            PunchOn(0x20, Enumerable.Range(1, StandIn.Terminal.RecordsPerBlock + 4).Select(i => (long)i).ToArray());
            F.Terminal.Records.ForEach(Record => Record[12] = 1);
            int Last;
            Assert.Equal(StandIn.Terminal.RecordsPerBlock + 4, Download(false, DateTime.MinValue, DateTime.MaxValue, 0, out Last).Count);
            // The last block index is 1, because the records span block 0 and block 1. Starting
            // from block 1 returns only its 4 records.
            Assert.Equal(1, Last);
            Assert.Equal(4, Download(false, DateTime.MinValue, DateTime.MaxValue, 1, out Last).Count);
            Assert.Empty(Download(true, DateTime.MinValue, DateTime.MaxValue, 0, out Last));
            // With recovery blocks set, block 1 comes back whole: its 4 IDs, RecordsPerBlock + 1
            // onward, are returned even though they are all marked and the date range matches none
            // of them. A range past the stored blocks, 10 to 19, returns nothing.
            try
            {
                CUDP.recovery_start_block = 1;
                CUDP.recovery_end_block = 1;
                List<string> Recovered = Download(true, new DateTime(2001, 1, 1), new DateTime(2001, 1, 1), 0, out Last);
                Assert.Equal(Enumerable.Range(StandIn.Terminal.RecordsPerBlock + 1, 4).Select(i => i.ToString()), Recovered.Select(Line => Line.Split('"')[1]));
                CUDP.recovery_start_block = 10;
                CUDP.recovery_end_block = 19;
                Assert.Empty(Download(false, DateTime.MinValue, DateTime.MaxValue, 0, out Last));
            }
            finally
            {
                // The recovery block numbers are static on CUDP, so they are put back to -1 even
                // on failure. Otherwise they would change later downloads.
                CUDP.recovery_start_block = -1;
                CUDP.recovery_end_block = -1;
            }
        }

        [Fact]
        public void RecordTextHoldsBcdClockAndHexTypes()
        {
            // Bytes 2 and 3, 0x30 and 0x39, give the ID 0x3039 = 12345. The time bytes 10 15 09
            // and the date bytes 14 11 17 are shown as their hex digits, 10:15:09 and 2014/11/17.
            // The type bytes come out as hex text, ED and 10.
            byte[] Record = { 0, 0, 0x30, 0x39, 0x10, 0x15, 0x09, 0x14, 0x11, 0x17, 0xED, 0x10, 0, 0, 0, 0, 0, 0, 0, 0 };
            string[] Fields = CUDP.ConvertOnlineData(Record, "127.0.0.1").Split('"');
            Assert.Equal(new[] { "12345", "10:15:09", "2014/11/17", "ED", "10" }, new[] { Fields[1], Fields[3], Fields[5], Fields[7], Fields[9] });
        }
    }
}
