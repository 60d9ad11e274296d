// Stand-in for the time-attendance terminal, not the device: it answers the frames of the SDK (laid
// out at the top of VelteVia/CUDP.cs) from state it holds in memory, and prints what the
// terminal would show on its screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using VelteVia;

namespace StandIn
{
    public class Terminal
    {
        public const int RecordsPerBlock = 16;
        private const int PartLength = 1024;
        private const int MinutiaeLength = 384;
        private const int ImageLength = 256 * 288;

        /// <summary>
        /// Where the terminal's screen goes: the console, unless a test takes it.
        /// </summary>
        public Action<string> Show = Console.WriteLine;

        /// <summary>
        /// The log, in blocks of RecordsPerBlock: id(4) h m s y m d entry reader marked, then zeros.
        /// </summary>
        public List<byte[]> Records = new List<byte[]>();

        private object Lock = new object();
        private UdpClient Socket;
        private IPEndPoint Address;
        private IPAddress PC = IPAddress.Loopback;
        private TimeSpan ClockOffset;
        private byte WeekDay;
        private Dictionary<byte, byte[]> Settings;
        private byte DuplicateCardTimeout;
        private string MenuPassword;
        private string RegisteredTo;
        private SortedDictionary<long, byte[]> Users = new SortedDictionary<long, byte[]>();
        private SortedDictionary<long, byte[]> Templates = new SortedDictionary<long, byte[]>();
        private Dictionary<long, string> UserMessages = new Dictionary<long, string>();
        private string Serial = "96060TX0000";
        private string Version = "1.0";
        private string SensorVersion = "FPM 2.1";
        private bool FirmwareInvalidated;
        private Dictionary<long, byte[]> FirmwareBlocks = new Dictionary<long, byte[]>();
        private int FirmwareUpdates;
        private long? Card;
        private int? Finger;

        public Terminal(int Port, string IP)
        {
            Address = new IPEndPoint(IPAddress.Parse(IP), Port);
            FactoryDefault();
        }

        public void Start()
        {
            Socket = new UdpClient(Address);
            Thread Listener = new Thread(Listen);
            Listener.IsBackground = true;
            Listener.Start();
        }

        public void Stop()
        {
            Socket.Close();
        }

        /// <summary>
        /// A person punches in: the record is logged and pushed to the PC at once.
        /// </summary>
        public void Punch(long ID, byte EntryType, byte ReaderType)
        {
            lock (Lock)
            {
                DateTime Now = DateTime.Now + ClockOffset;
                List<byte> Record = new List<byte>();
                AddNumber(Record, ID, 4);
                Record.AddRange(new byte[] { BCD(Now.Hour), BCD(Now.Minute), BCD(Now.Second), BCD(Now.Year % 100), BCD(Now.Month), BCD(Now.Day), EntryType, ReaderType });
                while (Record.Count < 20) Record.Add(0);
                Records.Add(Record.ToArray());
                Show("Punch: " + CUDP.ConvertOnlineData(Record.ToArray(), Address.Address.ToString()));
                if (UserMessages.ContainsKey(ID)) Show("Message for " + ID + ": " + UserMessages[ID]);
                Send(0x8F, Record);
            }
        }

        public void HoldCard(long? Number)
        {
            lock (Lock) Card = Number;
            Show(Number == null ? "No card on the reader" : "Card " + Number + " on the reader");
        }

        public void PutFinger(int? Number)
        {
            lock (Lock) Finger = Number;
            Show(Number == null ? "No finger on the sensor" : "Finger " + Number + " on the sensor");
        }

        /// <summary>
        /// Enrolls the finger on the sensor, or finger number ID when there is none.
        /// </summary>
        public void Enroll(long ID)
        {
            lock (Lock) Templates[ID] = Scan(Finger ?? (int)ID, MinutiaeLength);
            Show("Finger enrolled for " + ID);
        }

        /// <summary>
        /// Asks the PC to decide, with the card on the reader, the finger on the sensor or the
        /// password typed, as the command needs. ID 0xFFFFFFFF is no ID.
        /// </summary>
        public void ServerModeRequest(CUDP.ServerModeCommand Command, long ID, string Password)
        {
            lock (Lock)
            {
                List<byte> Payload = new List<byte>();
                CUDP.ServerModeDataType Type = CUDP.ServerModeDataType._DT_NONE;
                if (Command == CUDP.ServerModeCommand._CMD_READ_CARD || Command == CUDP.ServerModeCommand._CMD_GET_CARD_ID || Command == CUDP.ServerModeCommand._CMD_VERIFY_CARD)
                {
                    Type = CUDP.ServerModeDataType._DT_CARD;
                    if (Card != null) AddNumber(Payload, Card.Value, 8);
                }
                if (Command == CUDP.ServerModeCommand._CMD_VERIFY_PASSWORD)
                {
                    Type = CUDP.ServerModeDataType._DT_PASSWORD;
                    foreach (char Digit in Password) Payload.Add((byte)(Digit - '0'));
                }
                if (Command == CUDP.ServerModeCommand._CMD_VERIFY_MINUTIAE || Command == CUDP.ServerModeCommand._CMD_QUICK_VERIFY_MINUTIAE)
                {
                    Type = CUDP.ServerModeDataType._DT_MINUTIAE;
                    if (Finger != null) Payload.AddRange(Scan(Finger.Value, MinutiaeLength));
                }
                List<byte> Data = new List<byte> { (byte)Type, (byte)Command };
                AddNumber(Data, ID, 4);
                Data.AddRange(Payload);
                Show("Asking the PC: " + Command);
                Send(0x97, Data);
            }
        }

        private void Listen()
        {
            while (true)
            {
                IPEndPoint From = new IPEndPoint(IPAddress.Any, 0);
                byte[] Frame;
                try
                {
                    Frame = Socket.Receive(ref From);
                }
                catch (Exception)
                {
                    return;
                }
                if (Frame.Length < 20) continue;
                lock (Lock)
                {
                    PC = From.Address;
                    Answer(Frame);
                }
            }
        }

        /// <summary>
        /// Answers to port - 1 of the sender, with the counter and part of the request; a long
        /// reply is cut into parts and the part asked for is sent.
        /// </summary>
        private void Answer(byte[] Frame)
        {
            List<byte> Reply = new List<byte>();
            CUDP.ResultCode Result;
            try
            {
                Result = Do(Frame[9], Frame.Skip(20).ToArray(), Reply);
            }
            catch (Exception)
            {
                Result = CUDP.ResultCode._RES_INVALID_DATA;
            }
            if (Result != CUDP.ResultCode._RES_OK) Reply.Clear();
            int Part = Frame[14] * 256 + Frame[15];
            int Parts = Math.Max(1, (Reply.Count + PartLength - 1) / PartLength);
            byte[] Data = Reply.Skip(Part * PartLength).Take(PartLength).ToArray();
            byte[] Answer = new byte[20 + Data.Length];
            Array.Copy(Frame, Answer, 20);
            Answer[10] = (byte)Result;
            Answer[16] = (byte)(Parts / 256);
            Answer[17] = (byte)(Parts % 256);
            Array.Copy(Data, 0, Answer, 20, Data.Length);
            Socket.Send(Answer, Answer.Length, new IPEndPoint(PC, Address.Port - 1));
        }

        private CUDP.ResultCode Do(byte Command, byte[] Data, List<byte> Reply)
        {
            DateTime Now = DateTime.Now + ClockOffset;
            long ID = (Data.Length >= 4) ? Number(Data, 0, 4) : 0;
            switch (Command)
            {
                case 0x01:
                    Reply.AddRange(new byte[] { BCD(Now.Hour), BCD(Now.Minute), BCD(Now.Second) });
                    break;
                case 0x02:
                    ClockOffset = Now.Date + new TimeSpan(FromBCD(Data[0]), FromBCD(Data[1]), FromBCD(Data[2])) - DateTime.Now;
                    break;
                case 0x03:
                    Reply.AddRange(new byte[] { BCD(Now.Year % 100), BCD(Now.Month), BCD(Now.Day), WeekDay });
                    break;
                case 0x04:
                    ClockOffset = new DateTime(2000 + FromBCD(Data[0]), FromBCD(Data[1]), FromBCD(Data[2])) + Now.TimeOfDay - DateTime.Now;
                    WeekDay = Data[3];
                    break;
                case 0x05:
                    Reply.AddRange(Encoding.ASCII.GetBytes(Version));
                    break;
                case 0x06:
                    Reply.AddRange(Encoding.ASCII.GetBytes(SensorVersion));
                    break;
                case 0x07:
                    Reply.AddRange(Encoding.ASCII.GetBytes(Serial));
                    break;
                case 0x08:
                    Serial = Encoding.ASCII.GetString(Data).TrimEnd('\0');
                    Show("Serial number: " + Serial);
                    break;
                case 0x09:
                    FirmwareInvalidated = true;
                    FirmwareBlocks.Clear();
                    Show("Firmware invalidated, waiting for new firmware");
                    break;
                case 0x0A:
                    if (!FirmwareInvalidated) return CUDP.ResultCode._RES_NOT_READY;
                    FirmwareBlocks[ID] = Data.Skip(4).ToArray();
                    break;
                case 0x0B:
                    return ValidateFirmware(Data[0], Number(Data, 1, 4));
                case 0x0C:
                    Show("Restarting");
                    break;
                case 0x0D:
                    FactoryDefault();
                    Show("Factory default settings");
                    break;
                case 0x0E:
                    Show("Fingerprint auto sense " + (Data[0] == 0 ? "off" : "on"));
                    break;
                case 0x10:
                    foreach (long Key in Templates.Keys) AddNumber(Reply, Key, 4);
                    break;
                case 0x11:
                    if (!Templates.ContainsKey(ID)) return CUDP.ResultCode._RES_NOT_FOUND;
                    AddNumber(Reply, ID, 4);
                    Reply.AddRange(Templates[ID]);
                    break;
                case 0x12:
                    if (!Templates.Remove(ID)) return CUDP.ResultCode._RES_NOT_FOUND;
                    break;
                case 0x13:
                    Templates.Clear();
                    break;
                case 0x14:
                case 0x15:
                case 0x16:
                    Templates[ID] = Data.Skip(4).ToArray();
                    break;
                case 0x17:
                case 0x18:
                    if (Finger == null) return CUDP.ResultCode._RES_NOT_FOUND;
                    Reply.AddRange(Scan(Finger.Value, Command == 0x17 ? MinutiaeLength : ImageLength));
                    break;
                case 0x19:
                    if (Card == null) return CUDP.ResultCode._RES_NOT_FOUND;
                    AddNumber(Reply, Card.Value, 8);
                    break;
                case 0x20:
                    Users[ID] = Data;
                    Show("User saved: " + DescribeUser(Data));
                    break;
                case 0x21:
                    if (!Users.ContainsKey(ID)) return CUDP.ResultCode._RES_NOT_FOUND;
                    Reply.AddRange(Users[ID]);
                    break;
                case 0x22:
                    if (!Users.Remove(ID)) return CUDP.ResultCode._RES_NOT_FOUND;
                    break;
                case 0x23:
                    Users.Clear();
                    break;
                case 0x24:
                    AddNumber(Reply, Users.Count, 4);
                    break;
                case 0x25:
                    foreach (long Key in Users.Keys) AddNumber(Reply, Key, 4);
                    break;
                case 0x30:
                    UserMessages[Number(Data, 1, 4)] = Text(Data.Skip(5));
                    Show("Message for " + Number(Data, 1, 4) + ": " + Text(Data.Skip(5)));
                    break;
                case 0x31:
                    UserMessages.Clear();
                    Show("User messages deleted");
                    break;
                case 0x32:
                    Show(string.Format("Group message: {0} (active {1}, speed {2}, every {3} s, {4} times, on the hour {5})", Text(Data.Skip(9)), Data[1], Data[2], Number(Data, 3, 4), Data[7], Data[8]));
                    break;
                case 0x33:
                    RegisteredTo = Text(Data.Skip(1));
                    Show("Registered to: " + RegisteredTo);
                    break;
                case 0x34:
                    Show("Message: " + Text(Data.Skip(4)) + " (" + Number(Data, 0, 4) + " s)");
                    break;
                case 0x35:
                    Show("Database icon (" + Data[0] + " s)");
                    break;
                case 0x36:
                    MenuPassword = string.Concat(Data.Select(Digit => (char)('0' + Digit)));
                    Show("Menu password: " + MenuPassword);
                    break;
                case 0x40:
                    if (!Settings.ContainsKey(Data[0])) return CUDP.ResultCode._RES_INVALID_DATA;
                    Settings[Data[0]] = Data.Skip(1).ToArray();
                    Show((CUDP.SystemVariable)Data[0] + ": " + BitConverter.ToString(Settings[Data[0]]));
                    break;
                case 0x41:
                    if (!Settings.ContainsKey(Data[0])) return CUDP.ResultCode._RES_INVALID_DATA;
                    Reply.AddRange(Settings[Data[0]]);
                    break;
                case 0x42:
                    Show("Variables: " + BitConverter.ToString(Data));
                    break;
                case 0x43:
                    DuplicateCardTimeout = Data[0];
                    break;
                case 0x44:
                    Reply.Add(DuplicateCardTimeout);
                    break;
                case 0x50:
                    bool Found = false;
                    foreach (byte[] Record in Records)
                        if (Record.Take(12).SequenceEqual(Data.Take(12)))
                        {
                            Record[12] = 1;
                            Found = true;
                        }
                    if (!Found) return CUDP.ResultCode._RES_NOT_FOUND;
                    break;
                case 0x51:
                    AddNumber(Reply, Records.Count(Record => Selected(Record, Data)), 4);
                    break;
                case 0x52:
                    int Block = (int)Number(Data, 9, 2);
                    AddNumber(Reply, (Records.Count + RecordsPerBlock - 1) / RecordsPerBlock, 2);
                    foreach (byte[] Record in Records.Skip(Block * RecordsPerBlock).Take(RecordsPerBlock))
                        if (Selected(Record, Data)) Reply.AddRange(Record);
                    break;
                case 0x60:
                    Reply.AddRange(Address.Address.GetAddressBytes());
                    Reply.AddRange(Encoding.ASCII.GetBytes(Serial));
                    break;
                case 0x98:
                    Show("PC answered " + (CUDP.ServerModeCommand)Data[0] + ": " + (Data[1] == 1 ? "authorized, " : "not authorized, ") + DescribeUser(Data.Skip(2).ToArray()));
                    break;
                default:
                    return CUDP.ResultCode._RES_INVALID_DATA;
            }
            return CUDP.ResultCode._RES_OK;
        }

        /// <summary>
        /// Takes the firmware only when the XOR of every byte received and the address after the
        /// last block are the ones the PC gives.
        /// </summary>
        private CUDP.ResultCode ValidateFirmware(byte XOR, long LastAddress)
        {
            if (!FirmwareInvalidated) return CUDP.ResultCode._RES_NOT_READY;
            byte Sum = 0;
            long Last = 0;
            foreach (KeyValuePair<long, byte[]> Block in FirmwareBlocks)
            {
                foreach (byte Byte in Block.Value) Sum ^= Byte;
                Last = Math.Max(Last, Block.Key + Block.Value.Length);
            }
            if (Sum != XOR || Last != LastAddress) return CUDP.ResultCode._RES_CHECKSUM_ERROR;
            FirmwareInvalidated = false;
            Version = "1." + (++FirmwareUpdates) + "." + Sum.ToString("X2");
            Show("New firmware up to 0x" + Last.ToString("X") + ", version " + Version);
            return CUDP.ResultCode._RES_OK;
        }

        private void FactoryDefault()
        {
            byte[] MifareLayout = { 0, 0, 1, 0, 0, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0, 4, 0, 0 };
            Settings = new Dictionary<byte, byte[]>
            {
                { (byte)CUDP.SystemVariable.CultureValue, new byte[] { (byte)CUDP.Culture.English } },
                { (byte)CUDP.SystemVariable.DateTypeValue, new byte[] { (byte)CUDP.DateType.Gregorian } },
                { (byte)CUDP.SystemVariable.DaylightSaving, new byte[] { 0 } },
                { (byte)CUDP.SystemVariable.MifareLayoutPrimary, MifareLayout },
                { (byte)CUDP.SystemVariable.MifareLayoutSecondary, MifareLayout },
                { (byte)CUDP.SystemVariable.RFReaderActive, new byte[] { (byte)CUDP.RFReaderStatus._RF_RD_ON } },
                { (byte)CUDP.SystemVariable.OpticalModule, new byte[] { (byte)CUDP.FPReaderStatus._FP_RD_ON } }
            };
            DuplicateCardTimeout = 60;
            MenuPassword = "";
            RegisteredTo = "";
        }

        /// <summary>
        /// Filter: only-unmarked from-year(2) m d to-year(2) m d, dates inclusive.
        /// </summary>
        private static bool Selected(byte[] Record, byte[] Filter)
        {
            DateTime Date = new DateTime(2000 + FromBCD(Record[7]), FromBCD(Record[8]), FromBCD(Record[9]));
            DateTime From = new DateTime((int)Number(Filter, 1, 2), Filter[3], Filter[4]);
            DateTime To = new DateTime((int)Number(Filter, 5, 2), Filter[7], Filter[8]);
            return Date >= From && Date <= To && (Filter[0] == 0 || Record[12] == 0);
        }

        private static string DescribeUser(byte[] User)
        {
            byte Flags = User[20];
            return "user " + Number(User, 0, 4) + " \"" + Text(User.Skip(33).Take(User[32])) + "\" card " + Number(User, 4, 8) +
                   ((Flags & 1) != 0 ? " admin" : "") + ((Flags & 2) != 0 ? " relay1" : "") +
                   ((Flags & 4) != 0 ? " relay2" : "") + ((Flags & 8) != 0 ? " inactive" : "") +
                   " " + (CUDP.AuthenticationMode)User[21];
        }

        /// <summary>
        /// The terminal's single-byte text as a person reads it.
        /// </summary>
        private static string Text(IEnumerable<byte> Bytes)
        {
            return IranSystemToUnicodeMapper.GetUnicodeString(Bytes.ToArray());
        }

        /// <summary>
        /// What the sensor reads of a finger: the same bytes for the same finger.
        /// </summary>
        private static byte[] Scan(int Finger, int Length)
        {
            byte[] Data = new byte[Length];
            new Random(Finger).NextBytes(Data);
            return Data;
        }

        private void Send(byte Command, List<byte> Data)
        {
            byte[] Frame = new byte[20 + Data.Count];
            for (int i = 0; i < 9; i++) Frame[i] = (byte)i;
            Frame[9] = Command;
            Data.CopyTo(Frame, 20);
            Socket.Send(Frame, Frame.Length, new IPEndPoint(PC, Address.Port - 1));
        }

        private static byte BCD(int Value)
        {
            return (byte)(Value / 10 * 16 + Value % 10);
        }

        private static int FromBCD(byte Value)
        {
            return Value / 16 * 10 + Value % 16;
        }

        private static void AddNumber(List<byte> Data, long Value, int Size)
        {
            for (int i = Size - 1; i >= 0; i--) Data.Add((byte)(Value >> (i * 8)));
        }

        private static long Number(byte[] Data, int Index, int Size)
        {
            long Value = 0;
            for (int i = 0; i < Size; i++) Value = Value * 256 + Data[Index + i];
            return Value;
        }
    }
}
