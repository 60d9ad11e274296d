using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;

// One command to the terminal and its reply, over UDP.
//
// Frame, both ways:
//   [0-8]   0, 1, ..., 8
//   [9]     command code
//   [10]    in a reply: the terminal's ResultCode (0 = _RES_OK); 0 in a request
//   [12-13] command counter, high byte first; the terminal echoes it, so UDPReceiver hands the
//           reply to UDPCommandArray[counter]
//   [14-15] part number; [16-17] in a reply: number of parts. A reply longer than 1024 data
//           bytes comes in parts, and each part is asked for by its number.
//   [20-]   data; numbers high byte first, clock values BCD
// The terminal answers, and pushes, to port DevicePort - 1 of the PC.
//
// Command codes, with request data -> reply data:
//   0x01 GetTime -> h m s         0x02 SetTime h m s           0x03 GetDate -> y m d weekday
//   0x04 SetDate y m d weekday    0x05 GetSoftwareVersion -> text
//   0x06 GetFingerprintSensorVersion -> text                   0x07 GetSerialNumber -> text
//   0x08 SendSerialNo bytes       0x09 InvalidateFirmware      0x0A FirmwareUpdate offset(4) block
//   0x0B SendFirmwareValidation xor last-address(4)            0x0C ResetHardware
//   0x0D FactoryDefault           0x0E SetFingerPrintSensorAutoSense 0/1
//   0x10 GetFingerPrintList -> id(4)...                        0x11 GetOneFingerPrint id(4) -> template
//   0x12 DeleteOneFingerPrint id(4)                            0x13 DeleteAllFingerPrints
//   0x14 SendFingerprint, 0x15 SendFingerprintNew, 0x16 SendFingerprintNewDB: template
//        (a template is id(4) then the finger's minutiae, as GetOneFingerPrint returns it)
//   0x17 GetMinutiae -> minutiae  0x18 GetImage -> image       0x19 GetCardID -> card(8)
//   0x20 AddUserInfo user         0x21 GetUserInfo id(4) -> user                0x22 DeleteUserInfo id(4)
//   0x23 DeleteAllUsersInfo       0x24 GetUsersCount -> count(4)              0x25 GetUserList -> id(4)...
//        (user: id(4) card(8) scid(4) fpid(4) flags(admin 1, relay1 2, relay2 4, inactive 8)
//         mode password(10 digit values, 0xFF unused) name-length name)
//   0x30 AddUserMessage numbers id(4) text                     0x31 DeleteAllUserMessages numbers
//   0x32 AddGroupMessage numbers active speed interval(4) repeat on-hour-change text
//   0x33 SetRegisteredTo numbers text                          0x34 ShowMessage seconds(4) text
//   0x35 ShowDatabaseIcon seconds 0x36 SetMenuPassword digit values
//   0x40 SetSetting variable value                             0x41 GetSetting variable -> value
//   0x42 SendVariables bytes      0x43 SetRejectDuplicateCardIDTimeout seconds
//   0x44 GetRejectDuplicateCardIDTimeout -> seconds
//   0x50 MarkRecord id(4) h m s y m d entry reader
//   0x51 GetRecordsCount filter -> count(4)
//   0x52 GetAllInOutData filter block(2) -> blocks-in-use(2) record(20)...
//        (filter: only-unmarked from-year(2) m d to-year(2) m d; record: id(4) h m s y m d entry
//         reader marked, then zeros)
//   0x60 SearchDevice -> ip(4) serial
//   0x8F from the terminal: a record as it is punched (record at [20])
//   0x97 from the terminal: a server-mode request, data-type command id(4) data
//   0x98 ServerModeSendResultToDevice command authorized user
// Text travels in the terminal's single-byte encoding (IranSystemToUnicodeMapper); "numbers" is
// an IranSystemNumbers value.
namespace VelteVia
{
    public class CUDP
    {
        public enum ResultCode
        {
            _RES_OK = 0,
            _RES_TIMEOUT = 1,
            _RES_NOT_FOUND = 2,
            _RES_INVALID_DATA = 3,
            _RES_NOT_READY = 4,
            _RES_CHECKSUM_ERROR = 5
        }

        public enum ServerModeDataType
        {
            _DT_NONE = 0,
            _DT_CARD = 1,
            _DT_PASSWORD = 2,
            _DT_MINUTIAE = 3
        }

        public enum ServerModeCommand
        {
            None = 0,
            _CMD_READ_CARD = 1,
            _CMD_GET_CARD_ID = 2,
            _CMD_VERIFY_PASSWORD = 3,
            _CMD_VERIFY_MINUTIAE = 4,
            _CMD_QUICK_VERIFY_MINUTIAE = 5,
            _CMD_VERIFY_CARD = 6,
            _CMD_GET_USER_DATA = 7
        }

        public enum AuthenticationMode
        {
            _AT_CoFPoPW = 0,
            _AT_FP,
            _AT_PW,
            _AT_FPoPW,
            _AT_FPaPW,
            _AT_C,
            _AT_CoFP,
            _AT_CaFP,
            _AT_CoPW,
            _AT_CaPW,
            _AT_CaFPaPW
        }

        public enum Culture { English = 0, Persian = 1 }

        public enum DateType { Gregorian = 0, Persian = 1 }

        public enum SystemVariable
        {
            CultureValue = 1,
            DateTypeValue = 2,
            DaylightSaving = 3,
            MifareLayoutPrimary = 4,
            MifareLayoutSecondary = 5,
            RFReaderActive = 6,
            OpticalModule = 7
        }

        public enum MifareCapacity { _1K = 0, _4K = 1, _8K = 2 }

        public enum MifareAuthType { _ATH_MAF = 0, _ATH_SERIAL = 1, _ATH_DATA = 2 }

        public enum MifareKeyType { _K_TYPE_A = 0, _K_TYPE_B = 1 }

        public enum MifareFormat { _F_HEX = 0, _F_DECIMAL = 1 }

        public enum RFReaderStatus { _RF_RD_OFF = 0, _RF_RD_ON = 1 }

        public enum FPReaderStatus { _FP_RD_OFF = 0, _FP_RD_ON = 1 }

        /// <summary>
        /// Blocks of the log that GetAllInOutData reads whole, whatever is marked or filtered;
        /// -1 reads the log as filtered.
        /// </summary>
        public static int recovery_start_block = -1;
        public static int recovery_end_block = -1;

        public int CommandCounter;
        public bool IsBlocking;
        /// <summary>
        /// Milliseconds to wait for each reply before the frame is sent again.
        /// </summary>
        public int BlockingTimeout;
        public string DeviceIP;
        public int DevicePort;
        /// <summary>
        /// Milliseconds between the parts of a long reply.
        /// </summary>
        public int FP_Operation_Delay;
        /// <summary>
        /// How many times a frame is sent again when no reply comes.
        /// </summary>
        public int GlobalRetryCount;

        private List<byte[]> Replies = new List<byte[]>();
        private AutoResetEvent ReplyArrived = new AutoResetEvent(false);

        /// <summary>
        /// Called by UDPReceiver with each frame that carries this command's counter.
        /// </summary>
        public void ResponseReceived(byte[] Data, ushort CommandID)
        {
            lock (Replies) Replies.Add(Data);
            ReplyArrived.Set();
        }

        /// <summary>
        /// Turns a 20-byte record into ID="..." Time="HH:mm:ss" Date="yyyy/MM/dd" EntryType="hex"
        /// ReaderType="hex" IP="...".
        /// </summary>
        public static string ConvertOnlineData(byte[] Record, string DeviceIP)
        {
            return "ID=\"" + GetNumber(Record, 0, 4) +
                   "\" Time=\"" + Record[4].ToString("X2") + ":" + Record[5].ToString("X2") + ":" + Record[6].ToString("X2") +
                   "\" Date=\"20" + Record[7].ToString("X2") + "/" + Record[8].ToString("X2") + "/" + Record[9].ToString("X2") +
                   "\" EntryType=\"" + Record[10].ToString("X2") +
                   "\" ReaderType=\"" + Record[11].ToString("X2") +
                   "\" IP=\"" + DeviceIP + "\"";
        }

        public ResultCode GetTime(ref int Hour, ref int Min, ref int Sec)
        {
            byte[] Reply;
            ResultCode Result = SendCommand(0x01, new byte[0], out Reply);
            if (Reply.Length < 3) return Result;
            Hour = Reply[0];
            Min = Reply[1];
            Sec = Reply[2];
            return Result;
        }

        public ResultCode SetTime(int Hour, int Min, int Sec)
        {
            byte[] Reply;
            return SendCommand(0x02, new byte[] { (byte)Hour, (byte)Min, (byte)Sec }, out Reply);
        }

        public ResultCode GetDate(ref int Year, ref int Month, ref int Day)
        {
            byte[] Reply;
            ResultCode Result = SendCommand(0x03, new byte[0], out Reply);
            if (Reply.Length < 3) return Result;
            Year = Reply[0];
            Month = Reply[1];
            Day = Reply[2];
            return Result;
        }

        public ResultCode SetDate(int Year, int Month, int Day, int WeekDay)
        {
            byte[] Reply;
            return SendCommand(0x04, new byte[] { (byte)Year, (byte)Month, (byte)Day, (byte)WeekDay }, out Reply);
        }

        public ResultCode GetSoftwareVersion(ref string Version)
        {
            byte[] Reply;
            ResultCode Result = SendCommand(0x05, new byte[0], out Reply);
            if (Reply.Length > 0) Version = Encoding.ASCII.GetString(Reply);
            return Result;
        }

        public ResultCode GetFingerprintSensorVersion(ref string Version)
        {
            byte[] Reply;
            ResultCode Result = SendCommand(0x06, new byte[0], out Reply);
            if (Reply.Length > 0) Version = Encoding.ASCII.GetString(Reply);
            return Result;
        }

        public ResultCode GetSerialNumber(ref string Serial)
        {
            byte[] Reply;
            ResultCode Result = SendCommand(0x07, new byte[0], out Reply);
            if (Reply.Length > 0) Serial = Encoding.ASCII.GetString(Reply);
            return Result;
        }

        public ResultCode SendSerialNo(byte[] Serial)
        {
            byte[] Reply;
            return SendCommand(0x08, Serial, out Reply);
        }

        /// <summary>
        /// Puts the terminal into the state that takes new firmware blocks.
        /// </summary>
        public ResultCode InvalidateFirmware()
        {
            byte[] Reply;
            return SendCommand(0x09, new byte[0], out Reply);
        }

        public ResultCode FirmwareUpdate(byte[] Block, long Offset)
        {
            List<byte> Data = new List<byte>();
            AddNumber(Data, Offset, 4);
            Data.AddRange(Block);
            byte[] Reply;
            return SendCommand(0x0A, Data.ToArray(), out Reply);
        }

        /// <summary>
        /// CRC is the XOR of every byte sent through FirmwareUpdate, LastFlashAddress the offset
        /// after the last block; the terminal refuses the firmware when either does not match.
        /// </summary>
        public ResultCode SendFirmwareValidation(byte CRC, long LastFlashAddress)
        {
            List<byte> Data = new List<byte>();
            Data.Add(CRC);
            AddNumber(Data, LastFlashAddress, 4);
            byte[] Reply;
            return SendCommand(0x0B, Data.ToArray(), out Reply);
        }

        public ResultCode ResetHardware()
        {
            byte[] Reply;
            return SendCommand(0x0C, new byte[0], out Reply);
        }

        public ResultCode FactoryDefault()
        {
            byte[] Reply;
            return SendCommand(0x0D, new byte[0], out Reply);
        }

        public ResultCode SetFingerPrintSensorAutoSense(byte AutoSense)
        {
            byte[] Reply;
            return SendCommand(0x0E, new byte[] { AutoSense }, out Reply);
        }

        public ResultCode GetFingerPrintList(out List<string> IDs)
        {
            byte[] Reply;
            ResultCode Result = SendCommand(0x10, new byte[0], out Reply);
            IDs = GetIDList(Reply);
            return Result;
        }

        public ResultCode GetOneFingerPrint(long ID, ref byte[] Template)
        {
            byte[] Reply;
            ResultCode Result = SendCommand(0x11, GetIDBytes(ID), out Reply);
            if (Reply.Length > 0) Template = Reply;
            return Result;
        }

        public ResultCode DeleteOneFingerPrint(long ID)
        {
            byte[] Reply;
            return SendCommand(0x12, GetIDBytes(ID), out Reply);
        }

        public ResultCode DeleteAllFingerPrints()
        {
            byte[] Reply;
            return SendCommand(0x13, new byte[0], out Reply);
        }

        /// <summary>
        /// Template as GetOneFingerPrint gives it. With WaitForStore, the wait for the reply is
        /// StoreSeconds longer, while the terminal writes the template to its sensor.
        /// </summary>
        public ResultCode SendFingerprint(byte[] Template, bool WaitForStore, int StoreSeconds)
        {
            return SendTemplate(0x14, Template, WaitForStore, StoreSeconds);
        }

        public ResultCode SendFingerprintNew(byte[] Template, bool WaitForStore, int StoreSeconds)
        {
            return SendTemplate(0x15, Template, WaitForStore, StoreSeconds);
        }

        public ResultCode SendFingerprintNewDB(byte[] Template, bool WaitForStore, int StoreSeconds)
        {
            return SendTemplate(0x16, Template, WaitForStore, StoreSeconds);
        }

        public ResultCode GetMinutiae(out byte[] Minutiae)
        {
            return SendCommand(0x17, new byte[0], out Minutiae);
        }

        public ResultCode GetImage(out byte[] Image)
        {
            return SendCommand(0x18, new byte[0], out Image);
        }

        public ResultCode GetCardID(out string CardID)
        {
            byte[] Reply;
            ResultCode Result = SendCommand(0x19, new byte[0], out Reply);
            CardID = (Reply.Length < 8) ? "" : GetNumber(Reply, 0, 8).ToString();
            return Result;
        }

        public ResultCode AddUserInfo(clsUserInfo UserInfo)
        {
            byte[] Reply;
            return SendCommand(0x20, GetUserBytes(UserInfo).ToArray(), out Reply);
        }

        /// <summary>
        /// PersonnelID becomes -1 when the terminal gives no user.
        /// </summary>
        public ResultCode GetUserInfo(long ID, ref clsUserInfo UserInfo)
        {
            byte[] Reply;
            ResultCode Result = SendCommand(0x21, GetIDBytes(ID), out Reply);
            if (Result != ResultCode._RES_OK) UserInfo.PersonnelID = -1;
            if (Reply.Length == 0) return Result;
            int i = 0;
            UserInfo.PersonnelID = GetNumber(Reply, i, 4); i += 4;
            UserInfo.RFID = GetNumber(Reply, i, 8); i += 8;
            UserInfo.SCID = GetNumber(Reply, i, 4); i += 4;
            UserInfo.FPID = GetNumber(Reply, i, 4); i += 4;
            byte Flags = Reply[i++];
            UserInfo.IsAdmin = (Flags & 1) != 0;
            UserInfo.Relay1 = (Flags & 2) != 0;
            UserInfo.Relay2 = (Flags & 4) != 0;
            UserInfo.InActive = (Flags & 8) != 0;
            UserInfo.AuthenticationMode = (AuthenticationMode)Reply[i++];
            List<byte> Password = new List<byte>();
            for (int j = 0; j < 10 && Reply[i + j] <= 9; j++) Password.Add((byte)('0' + Reply[i + j]));
            UserInfo.Password = Password.ToArray();
            i += 10;
            byte[] Name = new byte[Reply[i++]];
            Array.Copy(Reply, i, Name, 0, Name.Length);
            UserInfo.Name = IranSystemToUnicodeMapper.GetUnicodeString(Name);
            return Result;
        }

        public ResultCode DeleteUserInfo(long ID)
        {
            byte[] Reply;
            return SendCommand(0x22, GetIDBytes(ID), out Reply);
        }

        public ResultCode DeleteAllUsersInfo()
        {
            byte[] Reply;
            return SendCommand(0x23, new byte[0], out Reply);
        }

        public ResultCode GetUsersCount(ref int Count)
        {
            byte[] Reply;
            ResultCode Result = SendCommand(0x24, new byte[0], out Reply);
            if (Reply.Length >= 4) Count = (int)GetNumber(Reply, 0, 4);
            return Result;
        }

        public ResultCode GetUserList(out List<string> IDs)
        {
            byte[] Reply;
            ResultCode Result = SendCommand(0x25, new byte[0], out Reply);
            IDs = GetIDList(Reply);
            return Result;
        }

        public ResultCode UDPAddUserMessage(long ID, string Message, int Numbers)
        {
            List<byte> Data = new List<byte>();
            Data.Add((byte)Numbers);
            AddNumber(Data, ID, 4);
            Data.AddRange(GetTerminalText(Message, Numbers));
            byte[] Reply;
            return SendCommand(0x30, Data.ToArray(), out Reply);
        }

        public ResultCode UDPDeleteAllUserMessages(int Numbers)
        {
            byte[] Reply;
            return SendCommand(0x31, new byte[] { (byte)Numbers }, out Reply);
        }

        public ResultCode UDPAddGroupMessage(clsGroupMessage GroupMessage, int Numbers)
        {
            List<byte> Data = new List<byte>();
            Data.Add((byte)Numbers);
            Data.Add(Convert.ToByte(GroupMessage.IsActive));
            Data.Add(GroupMessage.Speed);
            AddNumber(Data, GroupMessage.TimeIntervalBetweenShowsInSeconds, 4);
            Data.Add(GroupMessage.Repeat);
            Data.Add(Convert.ToByte(GroupMessage.ShowOnHourChange));
            Data.AddRange(GetTerminalText(GroupMessage.Message, Numbers));
            byte[] Reply;
            return SendCommand(0x32, Data.ToArray(), out Reply);
        }

        public ResultCode UDPSetRegisteredTo(string RegisteredTo, int Numbers)
        {
            List<byte> Data = new List<byte>();
            Data.Add((byte)Numbers);
            Data.AddRange(GetTerminalText(RegisteredTo, Numbers));
            byte[] Reply;
            return SendCommand(0x33, Data.ToArray(), out Reply);
        }

        public ResultCode ShowMessage(string Message, int Timeout)
        {
            List<byte> Data = new List<byte>();
            AddNumber(Data, Timeout, 4);
            Data.AddRange(GetTerminalText(Message, (int)IranSystemNumbers.Convert));
            byte[] Reply;
            return SendCommand(0x34, Data.ToArray(), out Reply);
        }

        public ResultCode ShowDatabaseIcon(byte Timeout)
        {
            byte[] Reply;
            return SendCommand(0x35, new byte[] { Timeout }, out Reply);
        }

        public ResultCode SetMenuPassword(string Password)
        {
            byte[] Data = new byte[Password.Length];
            for (int i = 0; i < Password.Length; i++) Data[i] = (byte)(Password[i] - '0');
            byte[] Reply;
            return SendCommand(0x36, Data, out Reply);
        }

        public ResultCode SetCulture(int Culture)
        {
            return SetSetting(SystemVariable.CultureValue, new byte[] { (byte)Culture });
        }

        public ResultCode GetCulture(ref int Culture)
        {
            byte[] Value;
            ResultCode Result = GetSetting(SystemVariable.CultureValue, out Value);
            if (Value.Length > 0) Culture = Value[0];
            return Result;
        }

        public ResultCode SetDateType(byte DateType)
        {
            return SetSetting(SystemVariable.DateTypeValue, new byte[] { DateType });
        }

        public ResultCode GetDateType(ref byte DateType)
        {
            byte[] Value;
            ResultCode Result = GetSetting(SystemVariable.DateTypeValue, out Value);
            if (Value.Length > 0) DateType = Value[0];
            return Result;
        }

        public ResultCode SetSetting(SystemVariable Variable, byte[] Value)
        {
            List<byte> Data = new List<byte>();
            Data.Add((byte)Variable);
            Data.AddRange(Value);
            byte[] Reply;
            return SendCommand(0x40, Data.ToArray(), out Reply);
        }

        public ResultCode GetSetting(SystemVariable Variable, out byte[] Value)
        {
            return SendCommand(0x41, new byte[] { (byte)Variable }, out Value);
        }

        public ResultCode SendVariables(byte[] Variables)
        {
            byte[] Reply;
            return SendCommand(0x42, Variables, out Reply);
        }

        public ResultCode SetRejectDuplicateCardIDTimeout(byte Timeout)
        {
            byte[] Reply;
            return SendCommand(0x43, new byte[] { Timeout }, out Reply);
        }

        public ResultCode GetRejectDuplicateCardIDTimeout(ref byte Timeout)
        {
            byte[] Reply;
            ResultCode Result = SendCommand(0x44, new byte[0], out Reply);
            if (Reply.Length > 0) Timeout = Reply[0];
            return Result;
        }

        public ResultCode MarkRecord(long ID, DateTime RecordDateTime, byte EntryType, byte ReaderType)
        {
            List<byte> Data = new List<byte>();
            AddNumber(Data, ID, 4);
            Data.Add(GetBCD(RecordDateTime.Hour));
            Data.Add(GetBCD(RecordDateTime.Minute));
            Data.Add(GetBCD(RecordDateTime.Second));
            Data.Add(GetBCD(RecordDateTime.Year % 100));
            Data.Add(GetBCD(RecordDateTime.Month));
            Data.Add(GetBCD(RecordDateTime.Day));
            Data.Add(EntryType);
            Data.Add(ReaderType);
            byte[] Reply;
            return SendCommand(0x50, Data.ToArray(), out Reply);
        }

        public ResultCode GetRecordsCount(bool OnlyUnMarked, DateTime FromDate, DateTime ToDate, ref long Count)
        {
            byte[] Reply;
            ResultCode Result = SendCommand(0x51, GetFilter(OnlyUnMarked, FromDate, ToDate).ToArray(), out Reply);
            if (Reply.Length >= 4) Count = GetNumber(Reply, 0, 4);
            return Result;
        }

        /// <summary>
        /// Reads the log block by block from StartFromBlock to the last block in use, or the
        /// recovery blocks whole; LastDownloadedBlock is the last block read.
        /// </summary>
        public ResultCode GetAllInOutData(bool OnlyUnMarked, DateTime FromDate, DateTime ToDate, out List<string> Records, int StartFromBlock, out int LastDownloadedBlock)
        {
            Records = new List<string>();
            LastDownloadedBlock = StartFromBlock;
            int Block = StartFromBlock;
            int EndBlock = int.MaxValue;
            if (recovery_start_block >= 0)
            {
                OnlyUnMarked = false;
                FromDate = DateTime.MinValue;
                ToDate = DateTime.MaxValue;
                Block = recovery_start_block;
                EndBlock = recovery_end_block;
            }
            ResultCode Result = ResultCode._RES_OK;
            for (int BlocksInUse = Block + 1; Block < BlocksInUse && Block <= EndBlock; Block++)
            {
                List<byte> Data = GetFilter(OnlyUnMarked, FromDate, ToDate);
                AddNumber(Data, Block, 2);
                byte[] Reply;
                Result = SendCommand(0x52, Data.ToArray(), out Reply);
                if (Reply.Length < 2) break;
                BlocksInUse = (int)GetNumber(Reply, 0, 2);
                LastDownloadedBlock = Block;
                for (int i = 2; i + 20 <= Reply.Length; i += 20)
                {
                    byte[] Record = new byte[20];
                    Array.Copy(Reply, i, Record, 0, 20);
                    Records.Add(ConvertOnlineData(Record, DeviceIP));
                }
            }
            return Result;
        }

        /// <summary>
        /// Lists the address and serial number of each terminal that answered by the time the
        /// first answer came.
        /// </summary>
        public ResultCode SearchDevice(out List<string> Devices)
        {
            Devices = new List<string>();
            byte[] Reply;
            ResultCode Result = SendCommand(0x60, new byte[0], out Reply);
            lock (Replies)
                foreach (byte[] Frame in Replies)
                    if (Frame.Length >= 24 && Frame[9] == 0x60)
                        Devices.Add(Frame[20] + "." + Frame[21] + "." + Frame[22] + "." + Frame[23] + " " + Encoding.ASCII.GetString(Frame, 24, Frame.Length - 24));
            return Result;
        }

        public ResultCode ServerModeSendResultToDevice(ServerModeCommand Command, bool Authorized, clsUserInfo UserInfo)
        {
            List<byte> Data = new List<byte>();
            Data.Add((byte)Command);
            Data.Add(Convert.ToByte(Authorized));
            Data.AddRange(GetUserBytes(UserInfo));
            byte[] Reply;
            return SendCommand(0x98, Data.ToArray(), out Reply);
        }

        private ResultCode SendTemplate(byte Command, byte[] Template, bool WaitForStore, int StoreSeconds)
        {
            if (WaitForStore) BlockingTimeout += StoreSeconds * 1000;
            byte[] Reply;
            return SendCommand(Command, Template, out Reply);
        }

        /// <summary>
        /// Sends the command and, when IsBlocking, gathers every part of its reply. Reply holds
        /// the reply's data, and is empty unless the terminal answered _RES_OK.
        /// </summary>
        private ResultCode SendCommand(byte Command, byte[] Data, out byte[] Reply)
        {
            Reply = new byte[0];
            List<byte> Received = new List<byte>();
            lock (Replies) Replies.Clear();
            using (UdpClient Client = new UdpClient())
            {
                Client.EnableBroadcast = true;
                int Parts = 1;
                for (int Part = 0; Part < Parts; Part++)
                {
                    if (Part > 0) Thread.Sleep(FP_Operation_Delay);
                    byte[] Frame = new byte[20 + Data.Length];
                    for (int i = 0; i < 9; i++) Frame[i] = (byte)i;
                    Frame[9] = Command;
                    Frame[12] = (byte)(CommandCounter / 256);
                    Frame[13] = (byte)(CommandCounter % 256);
                    Frame[14] = (byte)(Part / 256);
                    Frame[15] = (byte)(Part % 256);
                    Array.Copy(Data, 0, Frame, 20, Data.Length);
                    byte[] Answer = null;
                    for (int Try = 0; Try <= GlobalRetryCount && Answer == null; Try++)
                    {
                        Client.Send(Frame, Frame.Length, DeviceIP, DevicePort);
                        if (!IsBlocking) return ResultCode._RES_OK;
                        Answer = WaitForReply(Command, Part);
                    }
                    if (Answer == null) return ResultCode._RES_TIMEOUT;
                    if (Answer[10] != 0) return (ResultCode)Answer[10];
                    Parts = Answer[16] * 256 + Answer[17];
                    for (int i = 20; i < Answer.Length; i++) Received.Add(Answer[i]);
                }
            }
            Reply = Received.ToArray();
            return ResultCode._RES_OK;
        }

        private byte[] WaitForReply(byte Command, int Part)
        {
            DateTime Deadline = DateTime.Now.AddMilliseconds(BlockingTimeout);
            while (true)
            {
                lock (Replies)
                    foreach (byte[] Frame in Replies)
                        if (Frame.Length >= 20 && Frame[9] == Command && Frame[14] * 256 + Frame[15] == Part)
                            return Frame;
                TimeSpan Left = Deadline - DateTime.Now;
                if (Left <= TimeSpan.Zero) return null;
                ReplyArrived.WaitOne(Left);
            }
        }

        private static List<byte> GetUserBytes(clsUserInfo UserInfo)
        {
            List<byte> Data = new List<byte>();
            AddNumber(Data, UserInfo.PersonnelID, 4);
            AddNumber(Data, UserInfo.RFID, 8);
            AddNumber(Data, UserInfo.SCID, 4);
            AddNumber(Data, UserInfo.FPID, 4);
            Data.Add((byte)((UserInfo.IsAdmin ? 1 : 0) | (UserInfo.Relay1 ? 2 : 0) | (UserInfo.Relay2 ? 4 : 0) | (UserInfo.InActive ? 8 : 0)));
            Data.Add((byte)UserInfo.AuthenticationMode);
            // A password is sent as digit values; it ends at the first byte that is not a digit.
            byte[] Password = new byte[10];
            for (int i = 0; i < Password.Length; i++) Password[i] = 0xFF;
            for (int i = 0; i < Password.Length && i < UserInfo.Password.Length && UserInfo.Password[i] >= '0' && UserInfo.Password[i] <= '9'; i++)
                Password[i] = (byte)(UserInfo.Password[i] - '0');
            Data.AddRange(Password);
            byte[] Name = IranSystemToUnicodeMapper.GetIranSystemByteArray(UserInfo.Name);
            Data.Add((byte)Name.Length);
            Data.AddRange(Name);
            return Data;
        }

        private static List<byte> GetFilter(bool OnlyUnMarked, DateTime FromDate, DateTime ToDate)
        {
            List<byte> Data = new List<byte>();
            Data.Add(Convert.ToByte(OnlyUnMarked));
            AddNumber(Data, FromDate.Year, 2);
            Data.Add((byte)FromDate.Month);
            Data.Add((byte)FromDate.Day);
            AddNumber(Data, ToDate.Year, 2);
            Data.Add((byte)ToDate.Month);
            Data.Add((byte)ToDate.Day);
            return Data;
        }

        /// <summary>
        /// With IranSystemNumbers.DontConvert, digits keep their Latin codes.
        /// </summary>
        private static byte[] GetTerminalText(string Text, int Numbers)
        {
            byte[] Data = IranSystemToUnicodeMapper.GetIranSystemByteArray(Text);
            if ((IranSystemNumbers)Numbers == IranSystemNumbers.DontConvert)
                for (int i = 0; i < Data.Length; i++)
                    if (Data[i] >= 0x80 && Data[i] <= 0x89) Data[i] = (byte)(Data[i] - 0x80 + '0');
            return Data;
        }

        private static List<string> GetIDList(byte[] Reply)
        {
            List<string> IDs = new List<string>();
            for (int i = 0; i + 4 <= Reply.Length; i += 4) IDs.Add(GetNumber(Reply, i, 4).ToString());
            return IDs;
        }

        private static byte[] GetIDBytes(long ID)
        {
            List<byte> Data = new List<byte>();
            AddNumber(Data, ID, 4);
            return Data.ToArray();
        }

        private static byte GetBCD(int Value)
        {
            return (byte)(Value / 10 * 16 + Value % 10);
        }

        private static void AddNumber(List<byte> Data, long Value, int Size)
        {
            for (int i = Size - 1; i >= 0; i--) Data.Add((byte)(Value >> (i * 8)));
        }

        private static long GetNumber(byte[] Data, int Index, int Size)
        {
            long Value = 0;
            for (int i = 0; i < Size; i++) Value = Value * 256 + Data[Index + i];
            return Value;
        }
    }
}
