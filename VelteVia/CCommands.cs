/*
 * Wraps each device command in a fresh CUDP object stored in a static slot array, giving each
 * command its own index. Every public method follows the same path. It takes the next index from
 * GetNewCommandCounter under a lock, puts a new CUDP in that slot and copies the device address,
 * port, blocking mode, timeout, retry count and an FP_Operation_Delay value onto it. It then
 * returns whatever the matching CUDP method returns. The slot array, counter and delay are static
 * and shared by all instances, while each instance owns its own UDPReceiver, started in the
 * constructor. Results reach the caller through the returned ResultCode and any ref or out
 * parameters, which are passed straight through.
 */
using System;
using System.Net.Sockets;
using System.IO.Ports;
using System.Collections.Generic;

namespace VelteVia
{
    /// <summary>
    /// An instance holds only its receiver and the is_initialized flag. All command bookkeeping
    /// lives in static members, so wrappers called on different instances draw indices from the
    /// same counter and write into the same slots.
    /// </summary>
    public class CCommands
    {
        /// <summary>
        /// Highest value the command counter reaches before it wraps to 0. UDPCommandArray is sized
        /// from it, with one slot more.
        /// </summary>
        private const int MaxConcurrentTasks = 10000;
        /// <summary>
        /// Last counter handed out by GetNewCommandCounter. Shared by every CCommands instance, as
        /// the slots are. Because it starts at 0 and is incremented before use, the first command
        /// gets slot 1, and slot 0 is only used after a wrap.
        /// </summary>
        public static int CC = 0;
        
        /// <summary>
        /// Every wrapper except GetUserList copies this value into its new CUDP; GetUserList sets 0
        /// instead. The copy is made when a command is built, so changing this value affects only
        /// commands started afterwards, on every instance. The default is 2.
        /// </summary>
        public static int FP_Operation_Delay = 2;

        /// <summary>
        /// Guards only the increment, wrap and read of CC inside GetNewCommandCounter. The writes
        /// into UDPCommandArray that follow in each wrapper run outside this lock.
        /// </summary>
        private static object CCLock = new object();
        
        /// <summary>
        /// Shared by every CCommands instance. It has MaxConcurrentTasks + 1 slots, so every counter
        /// value from 0 to 10000 indexes a valid slot.
        /// </summary>
        public static CUDP[] UDPCommandArray = new CUDP[MaxConcurrentTasks + 1];

        //UDP Listen
        UDPReceiver UDPReceiver1 = new UDPReceiver();
        
        /// <summary>
        /// Set once, from the result of UDPListen in the constructor. No wrapper in this class
        /// reads it, so every command method runs the same way whether it is true or false; callers
        /// that need a working listener check it themselves.
        /// </summary>
        public bool is_initialized = false;

        /// <summary>
        /// Fills the empty command slots before starting the listener. Any code that reads a slot
        /// by counter therefore never finds null, even for counters not yet used, and commands of
        /// another instance keep their slots. The event handlers are optional and are passed
        /// straight to the listener.
        /// </summary>
        public CCommands( int IncomingPort,
                          UDPReceiver.OnlineEventHandler OEH= null,
                          UDPReceiver.ServerModeEventHandler SMEH = null)
        {
            InitializeUDPCommandArray();                        
            // A failed listen does not throw here. The constructor still returns an object, with
            // is_initialized left false.
            is_initialized = UDPReceiver1.UDPListen(IncomingPort, OEH, SMEH);
        }

        /// <summary>
        /// Fills the empty ones of all MaxConcurrentTasks + 1 slots, indices 0 to 10000 inclusive.
        /// That is why the loop uses &lt;= and not &lt;.
        /// </summary>
        private void InitializeUDPCommandArray()
        {
            for (int i = 0; i <= MaxConcurrentTasks; i++)
            {
                // The null check means that after the first construction, later instances create
                // no new CUDP objects here.
                if (UDPCommandArray[i] == null) UDPCommandArray[i] = new CUDP();
            }
        }

        /// <summary>
        /// Returns the next slot index in the range 0 to MaxConcurrentTasks. The sequence runs 1, 2,
        /// ..., 10000, 0, 1, ..., so a slot is handed out again after 10001 calls.
        /// </summary>
        private int GetNewCommandCounter()
        {
            // The increment, the wrap and the read of CC all happen under CCLock, so two
            // concurrent callers cannot both come away with the same value from one step.
            lock (CCLock)
            {
                // CC holds the last index handed out, so it is advanced before it is read. With CC
                // at 41, this call yields 42.
                CC++;
                // Wraps back to 0 after MaxConcurrentTasks. For example, if CC was 10000 it becomes
                // 10001 here and is reset to 0, so this method never returns an index outside the
                // array.
                if (CC > MaxConcurrentTasks) CC = 0;
                // The value is taken inside the lock. Reading CC after leaving the lock could pick
                // up another thread's increment.
                return CC;
            }
        }        

        /// <summary>
        /// The shape shared by every wrapper below: take a fresh index, replace the CUDP in that
        /// slot, configure it, then call one method on it and return its ResultCode unchanged.
        /// Hour, Min and Sec are passed by ref straight into CUDP.GetTime, so whatever it writes
        /// lands in the caller's variables.
        /// </summary>
        public CUDP.ResultCode GetTime(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, ref int Hour, ref int Min, ref int Sec)
        {
            // Taking the index first means each wrapper call uses up one of the 10001 slot
            // positions, even if the CUDP call later fails.
            int i = GetNewCommandCounter();
            // A new CUDP replaces the slot's previous object, so nothing from an earlier command
            // that used this index carries over. That includes the object pre-filled by
            // InitializeUDPCommandArray.
            UDPCommandArray[i] = new CUDP();
            // Recording the slot index on the object ties it to its position in UDPCommandArray.
            // With i = 42, slot 42 holds an object whose CommandCounter is 42.
            UDPCommandArray[i].CommandCounter = i;
            // IsBlocking, BlockingTimeout and RetryCount are copied without checks, so zero or
            // negative values reach CUDP exactly as the caller passed them.
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            // DeviceIP is neither validated nor parsed here; a null or malformed address is handed
            // to CUDP as is, and DevicePort likewise.
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            // The current static delay is copied now, so a later change to
            // CCommands.FP_Operation_Delay does not reach this command.
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            // The call comes last, after every field above has been set on the object in slot i.
            return UDPCommandArray[i].GetTime(ref Hour, ref Min, ref Sec);
        }

        /// <summary>
        /// Version is passed by ref to CUDP.GetSoftwareVersion. If that method does not assign it,
        /// the caller's original string is left as it was.
        /// </summary>
        public CUDP.ResultCode GetSoftwareVersion(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, ref string Version)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetSoftwareVersion(ref Version);
        }

        /// <summary>
        /// Same shape as GetSoftwareVersion but forwards to CUDP.GetFingerprintSensorVersion. The
        /// caller's Version keeps its old value if the call leaves it unassigned.
        /// </summary>
        public CUDP.ResultCode GetFingerprintSensorVersion(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, ref string Version)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetFingerprintSensorVersion(ref Version);
        }

        /// <summary>
        /// Serial comes back by ref from CUDP.GetSerialNumber, with the same keep-if-unassigned
        /// behaviour as the version readers.
        /// </summary>
        public CUDP.ResultCode GetSerialNumber(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, ref string Serial)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetSerialNumber(ref Serial);
        }

        /// <summary>
        /// The data array reference goes to CUDP.SendSerialNo as is, with no null or length check
        /// here. Note that data comes first in this parameter list, before the address.
        /// </summary>
        public CUDP.ResultCode SendSerialNo(byte[] data, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].SendSerialNo(data);
        }

        /// <summary>
        /// Takes no payload; only the address, port, blocking and retry settings reach
        /// CUDP.InvalidateFirmware.
        /// </summary>
        public CUDP.ResultCode InvalidateFirmware(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].InvalidateFirmware();

        }

        /// <summary>
        /// data and offset are passed unchanged to CUDP.FirmwareUpdate, and offset is not
        /// range-checked against data here. Each call takes its own index, so sending an image in
        /// several calls uses several slots.
        /// </summary>
        public CUDP.ResultCode FirmwareUpdate(byte[] data, long offset, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].FirmwareUpdate(data, offset);
        }

        /// <summary>
        /// CRC is a single byte and LastFlashAddress a long. Both go straight to
        /// CUDP.SendFirmwareValidation without checks here.
        /// </summary>
        public CUDP.ResultCode SendFirmwareValidation(byte CRC, long LastFlashAddress, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;

            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].SendFirmwareValidation(CRC, LastFlashAddress);
        }

        /// <summary>
        /// Takes no payload; forwards only the shared settings to CUDP.ResetHardware.
        /// </summary>
        public CUDP.ResultCode ResetHardware(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;

            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].ResetHardware();
        }

        /// <summary>
        /// AutoSense is forwarded as a raw byte. No range of values is enforced in this wrapper.
        /// </summary>
        public CUDP.ResultCode SetFingerPrintSensorAutoSense(byte AutoSense, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].SetFingerPrintSensorAutoSense(AutoSense);
        }

        /// <summary>
        /// data is an out parameter, so CUDP.GetFingerPrintList must assign it on every return
        /// path. The caller always gets a value from it, which may be null.
        /// </summary>
        public CUDP.ResultCode GetFingerPrintList(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, out List<string> data)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetFingerPrintList(out data);
        }

        /// <summary>
        /// The CUDP method called is named GetOneFingerPrint, not after this wrapper. FP_Data is
        /// passed by ref, so the caller's array reference is replaced only if that method assigns
        /// it.
        /// </summary>
        public CUDP.ResultCode GetFingerPrintData(long CardID, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, ref byte[] FP_Data)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetOneFingerPrint(CardID, ref FP_Data);
        }

        /// <summary>
        /// Forwards to CUDP.GetUserInfo. UserData is by ref, so that method can replace the
        /// caller's clsUserInfo reference as well as change the object passed in.
        /// </summary>
        public CUDP.ResultCode GetUserData(long CardID, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, ref clsUserInfo UserData)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetUserInfo(CardID, ref UserData);
        }

        /// <summary>
        /// The trailing 1 passed to UDPDeleteAllUserMessages is fixed here, so callers of this
        /// wrapper cannot choose it.
        /// </summary>
        public CUDP.ResultCode DeleteAllUserMessages(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].UDPDeleteAllUserMessages(1);
        }

        /// <summary>
        /// Calls CUDP.DeleteUserInfo with CardID as a long. The wrapper name ends in Data, the CUDP
        /// method name in Info.
        /// </summary>
        public CUDP.ResultCode DeleteUserData(long CardID, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();

            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].DeleteUserInfo(CardID);
        }

        /// <summary>
        /// Data is out and is assigned by CUDP.GetMinutiae on every return path; the caller
        /// receives that array directly.
        /// </summary>
        public CUDP.ResultCode GetMinutiae(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, out byte[] Data)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetMinutiae(out Data);
        }

        /// <summary>
        /// Same shape as GetMinutiae, forwarding to CUDP.GetImage. The out array is the one the
        /// CUDP method assigns.
        /// </summary>
        public CUDP.ResultCode GetImage(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, out byte[] Data)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetImage(out Data);
        }

        /// <summary>
        /// Here CardID is an out string filled by CUDP.GetCardID, while the other wrappers that
        /// take a CardID take it as a long input.
        /// </summary>
        public CUDP.ResultCode GetCardID(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, out string CardID)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetCardID(out CardID);
        }

        /// <summary>
        /// Forwards to CUDP.DeleteAllUsersInfo with no arguments beyond the shared settings.
        /// </summary>
        public CUDP.ResultCode DeleteAllUsersData(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].DeleteAllUsersInfo();
        }

        /// <summary>
        /// All four record fields go unchanged to CUDP.MarkRecord. RecordDateTime keeps its
        /// DateTime Kind, as no conversion is done here.
        /// </summary>
        public CUDP.ResultCode MarkRecord(
                                          long CardID, 
                                          DateTime RecordDateTime, 
                                          byte EntryType, 
                                          byte ReaderType, 
                                          string DeviceIP, 
                                          int DevicePort, 
                                          bool IsBlocking, 
                                          int BlockingTimeout, 
                                          int RetryCount
                                         )
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].MarkRecord(CardID, RecordDateTime, EntryType, ReaderType);
        }

        /// <summary>
        /// OnlyUnmarked, FromDate and ToDate go to CUDP.GetRecordsCount unchanged, with no check
        /// here that FromDate precedes ToDate. The count comes back through the ref long.
        /// </summary>
        public CUDP.ResultCode GetRecordsCount(bool OnlyUnmarked, DateTime FromDate, DateTime ToDate, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, ref long RecordsCount)
        {
            int i = GetNewCommandCounter();

            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetRecordsCount(OnlyUnmarked, FromDate, ToDate, ref RecordsCount);
        }

        /// <summary>
        /// msg sits last in the parameter list, after RetryCount. It goes to UDPAddUserMessage
        /// together with CardID and a fixed 1.
        /// </summary>
        public CUDP.ResultCode AddUserMessage(long CardID, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, string msg)
        {
            int i = GetNewCommandCounter();
            
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].UDPAddUserMessage(CardID, msg, 1);
        }

        /// <summary>
        /// Like AddUserMessage but without a CardID: only msg and a fixed 1 go to
        /// UDPSetRegisteredTo.
        /// </summary>
        public CUDP.ResultCode SetRegisteredTo(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, string msg)
        {
            int i = GetNewCommandCounter();
            
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].UDPSetRegisteredTo(msg, 1);
        }

        /// <summary>
        /// The clsGroupMessage argument and a fixed 1 go to UDPAddGroupMessage; Gmsg is not checked
        /// for null here.
        /// </summary>
        public CUDP.ResultCode AddGroupMessage(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, clsGroupMessage Gmsg)
        {
            int i = GetNewCommandCounter();

            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].UDPAddGroupMessage(Gmsg, 1);
        }

        /// <summary>
        /// UserData is taken by value here, unlike the ref parameter of GetUserData, so
        /// CUDP.AddUserInfo cannot replace the caller's variable.
        /// </summary>
        public CUDP.ResultCode AddUserData(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, clsUserInfo UserData)
        {
            int i = GetNewCommandCounter();

            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].AddUserInfo(UserData);
        }

        /// <summary>
        /// command, authorized and UserData go to CUDP.ServerModeSendResultToDevice in that order.
        /// Like every other wrapper, it takes a new index from the shared counter.
        /// </summary>
        public CUDP.ResultCode ServerModeSendResultToDevice(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, CUDP.ServerModeCommand command, bool authorized, clsUserInfo UserData)
        {
            int i = GetNewCommandCounter();

            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].ServerModeSendResultToDevice(command, authorized, UserData);
        }

        /// <summary>
        /// Forwards CardID to CUDP.DeleteOneFingerPrint, with no check that the value is positive.
        /// </summary>
        public CUDP.ResultCode DeleteFingerPrint(long CardID, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;

            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].DeleteOneFingerPrint(CardID);
        }

        /// <summary>
        /// Takes no payload and calls CUDP.DeleteAllFingerPrints with the shared settings only.
        /// </summary>
        public CUDP.ResultCode DeleteAllFingerPrints(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;

            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].DeleteAllFingerPrints();
        }

        /// <summary>
        /// Hour, Min and Sec are ints passed unchecked to CUDP.SetTime, so values such as 25 or -1
        /// are not rejected here. They come before the address, the reverse of the order in
        /// GetTime.
        /// </summary>
        public CUDP.ResultCode SetTime(int Hour, int Min, int Sec, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();

            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;

            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].SetTime(Hour, Min, Sec);
        }

        /// <summary>
        /// WeekDay is supplied separately from Year, Month and Day, and is neither derived from nor
        /// checked against them here.
        /// </summary>
        public CUDP.ResultCode SetDate(int Year, int Month, int Day, int WeekDay, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;

            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].SetDate(Year, Month, Day, WeekDay);
        }

        /// <summary>
        /// Returns Year, Month and Day by ref from CUDP.GetDate. Unlike SetDate, there is no
        /// WeekDay output.
        /// </summary>
        public CUDP.ResultCode GetDate(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, ref int Year, ref int Month, ref int Day)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;

            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetDate(ref Year, ref Month, ref Day);
        }

        /// <summary>
        /// Only the shared settings reach CUDP.FactoryDefault; the method takes no further
        /// arguments.
        /// </summary>
        public CUDP.ResultCode FactoryDefault(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].FactoryDefault();
        }

        /// <summary>
        /// UsersCount is an int ref here, while GetRecordsCount returns its count as a long.
        /// </summary>
        public CUDP.ResultCode GetUsersCount(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, ref int UsersCount)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetUsersCount(ref UsersCount);
        }

        /// <summary>
        /// timeout is an int separate from BlockingTimeout. Only timeout is passed to
        /// CUDP.ShowMessage, while BlockingTimeout is set as a field on the object.
        /// </summary>
        public CUDP.ResultCode ShowMessage(string Message, int timeout, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].ShowMessage(Message, timeout);
        }

        /// <summary>
        /// timeout is a byte here, unlike the int in ShowMessage, so callers can pass at most 255.
        /// </summary>
        public CUDP.ResultCode ShowDatabaseIcon(byte timeout, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].ShowDatabaseIcon(timeout);
        }

        /// <summary>
        /// Pass is forwarded as a string, with no length or content check in this wrapper.
        /// </summary>
        public CUDP.ResultCode SetMenuPassword(string Pass, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].SetMenuPassword(Pass);
        }

        /// <summary>
        /// DateType is forwarded as a raw byte; GetDateType returns a byte by ref.
        /// </summary>
        public CUDP.ResultCode SetDateType(byte DateType, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].SetDateType(DateType);
        }

        /// <summary>
        /// Culture is an int forwarded to CUDP.SetCulture; GetCulture returns an int through its
        /// ref parameter.
        /// </summary>
        public CUDP.ResultCode SetCulture(int Culture, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].SetCulture(Culture);
        }

        /// <summary>
        /// The SystemVariable selector and the raw Data bytes go to CUDP.SetSetting. Any encoding
        /// of Data is left to the caller.
        /// </summary>
        public CUDP.ResultCode SetSetting(CUDP.SystemVariable SystemVariable, byte[] Data, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].SetSetting(SystemVariable, Data);
        }

        /// <summary>
        /// data is out and is assigned by CUDP.GetSetting. The selector has the same
        /// CUDP.SystemVariable type that SetSetting takes.
        /// </summary>
        public CUDP.ResultCode GetSetting(CUDP.SystemVariable SystemVariable, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, out byte[] data)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetSetting(SystemVariable, out data);
        }

        /// <summary>
        /// Value is a byte, so any value set through this wrapper lies between 0 and 255.
        /// </summary>
        public CUDP.ResultCode SetRejectDuplicateCardIDTimeout(byte Value, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();

            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].SetRejectDuplicateCardIDTimeout(Value);
        }

        /// <summary>
        /// DateType comes back by ref from CUDP.GetDateType and keeps the caller's value if left
        /// unassigned.
        /// </summary>
        public CUDP.ResultCode GetDateType(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, ref byte DateType)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetDateType(ref DateType);
        }

        /// <summary>
        /// Culture comes back by ref as an int from CUDP.GetCulture.
        /// </summary>
        public CUDP.ResultCode GetCulture(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, ref int Culture)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetCulture(ref Culture);
        }

        /// <summary>
        /// The byte comes back by ref from CUDP.GetRejectDuplicateCardIDTimeout, the read
        /// counterpart of SetRejectDuplicateCardIDTimeout's byte input.
        /// </summary>
        public CUDP.ResultCode GetRejectDuplicateCardIDTimeout(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, ref byte RejectDuplicateCardIDTimeout)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetRejectDuplicateCardIDTimeout(ref RejectDuplicateCardIDTimeout);
        }

        /// <summary>
        /// The true and 3 passed to SendFingerprintNew are fixed, so only data and the shared
        /// settings vary between calls.
        /// </summary>
        public CUDP.ResultCode SendFingerPrintDataNew(byte[] data, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].SendFingerprintNew(data, true, 3);
        }

        /// <summary>
        /// Passes the same fixed true and 3, but to SendFingerprintNewDB.
        /// </summary>
        public CUDP.ResultCode SendFingerPrintDataNewDB(byte[] data, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();

            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].SendFingerprintNewDB(data, true, 3);
        }

        /// <summary>
        /// A third sender with the same fixed true and 3, forwarding to SendFingerprint.
        /// </summary>
        public CUDP.ResultCode SendFingerPrintData(byte[] data, string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount)
        {
            int i = GetNewCommandCounter();
            
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].SendFingerprint(data, true, 3);
        }

        /// <summary>
        /// Forwards to CUDP.GetAllInOutData. StartFromBlock goes in, and the out parameters data
        /// and LastDownloadedBlock must both be assigned by that method on every return path.
        /// </summary>
        public CUDP.ResultCode GetLogData(  bool OnlyUnMarked, 
                                            DateTime FromDate, 
                                            DateTime ToDate, 
                                            string DeviceIP, 
                                            int DevicePort, 
                                            bool IsBlocking, 
                                            int BlockingTimeout, 
                                            int RetryCount, 
                                            out List<string> data, 
                                            int StartFromBlock, 
                                            out int LastDownloadedBlock
                                         )
        {


            // Uses the same slot setup as the other wrappers; the filter and block parameters
            // above are used only in the final call.
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetAllInOutData(OnlyUnMarked, FromDate, ToDate, out data, StartFromBlock, out LastDownloadedBlock);
        }

        /// <summary>
        /// Returns the list through out data, as assigned by CUDP.GetUserList.
        /// </summary>
        public CUDP.ResultCode GetUserList(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, out List<string> data)
        {
            int i = GetNewCommandCounter();
            
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            // Unlike every other wrapper, this sets FP_Operation_Delay to 0 instead of copying
            // CCommands.FP_Operation_Delay, so changing the static value has no effect on this
            // command.
            UDPCommandArray[i].FP_Operation_Delay = 0;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].GetUserList(out data);
        }

        /// <summary>
        /// Takes a DeviceIP and port like any other wrapper, passes them unchanged, and returns a
        /// list of strings through out data from CUDP.SearchDevice.
        /// </summary>
        public CUDP.ResultCode SearchDevice(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, out List<string> data)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].SearchDevice(out data);
        }

        /// <summary>
        /// data is the last parameter here, after RetryCount, while SendSerialNo and the
        /// fingerprint senders take data first; it goes unchecked to CUDP.SendVariables.
        /// </summary>
        public CUDP.ResultCode SendVariables(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout, int RetryCount, byte[] data)
        {
            int i = GetNewCommandCounter();
            UDPCommandArray[i] = new CUDP();
            UDPCommandArray[i].CommandCounter = i;
            UDPCommandArray[i].IsBlocking = IsBlocking;
            UDPCommandArray[i].BlockingTimeout = BlockingTimeout;
            UDPCommandArray[i].DeviceIP = DeviceIP;
            UDPCommandArray[i].DevicePort = DevicePort;
            UDPCommandArray[i].FP_Operation_Delay = CCommands.FP_Operation_Delay;
            UDPCommandArray[i].GlobalRetryCount = RetryCount;
            return UDPCommandArray[i].SendVariables(data);
        }

    }

}
