/*
 * Listens for device datagrams on one UDP port and sends each to one of three handlers. UDPListen
 * binds the socket and starts an asynchronous receive. Each completion starts a new thread, which
 * finishes that receive and starts the next one. The thread then checks the header and tries the
 * online-data handler, then the server-mode handler, and last the response table in CCommands.
 * Both events are raised with BeginInvoke, so this code does not wait for subscribers to finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Threading;

namespace VelteVia
{
    /// <summary>
    /// Handles the devices' UDP comm
    /// </summary>
    public class UDPReceiver
    {
        /// <summary>
        /// Set by UDPListen and read by every receive thread, so UDPListen must run before any
        /// callback.
        /// </summary>
        private UdpClient Client;
        private int ReceivePort;

        #region Online Data Events
        public delegate void OnlineEventHandler(string Data, string DeviceIP);
        public event OnlineEventHandler OnlineDataReceived;
        #endregion

        #region Server Mode Data Events
        public delegate void ServerModeEventHandler(byte[] Data, CUDP.ServerModeDataType DataType, ulong? PersonnelID, CUDP.ServerModeCommand command, string DeviceIP);
        public event ServerModeEventHandler ServerModeDataReceived;

        #endregion
        /// <summary>
        /// 建立一個Client用來監聽UDP資料
        /// </summary>
        /// <param name="ListenPort"></param>
        /// <returns></returns>
        public Boolean UDPListen(int ListenPort, OnlineEventHandler OEH, ServerModeEventHandler SMEH)
        {
            try
            {
                ReceivePort = ListenPort;
                // If binding fails, for example because the port is taken, the catch returns
                // false.
                Client = new UdpClient(ReceivePort);
                Client.BeginReceive(new AsyncCallback(UDPDataReceived), null);
                // Plain assignment replaces any earlier subscriber instead of adding to it.
                OnlineDataReceived = OEH;
                ServerModeDataReceived = SMEH;

                return true;
            }
            catch
            {
                return false;
            }
        }

        private void UDPDataReceived(IAsyncResult res)
        {
            try
            {
                ThreadStart start = delegate
                {
                    // EndReceive overwrites this endpoint with the sender's address.
                    IPEndPoint remoteSender = new IPEndPoint(IPAddress.Any, ReceivePort);
                    Byte[] RecvData = null;
                    try
                    {
                        RecvData = Client.EndReceive(res, ref remoteSender);
                    }
                    catch (SocketException)
                    {
                    }
                    // The next receive is started before this datagram is processed. Without this
                    // call, reception stops after the first datagram.
                    Client.BeginReceive(new AsyncCallback(UDPDataReceived), null); //再度kick off非同步程序呼叫操作

                    Thread.CurrentThread.IsBackground = true;

                    if (UDPCommandIsValid(RecvData))
                    {
                        //收到Client的資料
                        ushort CommandID = (ushort)(RecvData[12] * 256 + RecvData[13]);

                        if (!ProcessOnlineData(RecvData, remoteSender.Address.ToString()))//先檢查是否為Online data
                        {
                            if (!ProcessServerModeCommand(RecvData, remoteSender.Address.ToString()))
                            {
                                //若不是Server mode command，則交給對應的指令處理Client端的回應
                                if (CommandID < CCommands.UDPCommandArray.Count() && CCommands.UDPCommandArray[CommandID] != null)
                                    CCommands.UDPCommandArray[CommandID].ResponseReceived(RecvData, CommandID);
                            }
                        }
                    }
                };
                new Thread(start).Start();
            }
            catch (Exception)
            {
            }
        }

        private bool UDPCommandIsValid(Byte[] BA)
        {
            // Fourteen bytes are needed because bytes 12 and 13 are read. The first nine bytes
            // must be exactly 0 through 8.
            if (BA == null || BA.Length < 14) return false;
            for (int i = 0; i < 9; i++) if (BA[i] != i) return false;
            return true;
        }

        public bool ProcessServerModeCommand(Byte[] Data, string device_ip)
        {
            Byte CommandID = Data[9];
            CUDP.ServerModeCommand command = CUDP.ServerModeCommand.None;

            if (CommandID == 0x97)
            {
                // A short 0x97 packet still returns true, so it is dropped without an event
                // instead of going to the response table.
                if (Data.Length < 26) return true;

                int index = 0;
                ulong? PersonnelID = 0;

                // Layout: byte 20 is the data type, byte 21 the command, and bytes 22–25 a
                // big-endian personnel ID.
                Byte DataType = Data[20 + index++];

                command = (CUDP.ServerModeCommand)Data[20 + index++];

                // Example: bytes 00 00 01 2C accumulate to 300.
                PersonnelID *= 256; PersonnelID += Data[20 + index++];
                PersonnelID *= 256; PersonnelID += Data[20 + index++];
                PersonnelID *= 256; PersonnelID += Data[20 + index++];
                PersonnelID *= 256; PersonnelID += Data[20 + index++];

                // An ID of all ones is reported as null.
                if (PersonnelID == 0xFFFFFFFF) PersonnelID = null;

                // The rest of the packet, from byte 26, is the payload. A 26-byte packet gives an
                // empty array.
                Byte[] ByteArray = new Byte[Data.Length - 20 - index];
                for (int i = 0; i < (Data.Length - 20 - index); i++) ByteArray[i] = Data[i + 20 + index];

                if (ServerModeDataReceived != null)
                    ServerModeDataReceived.BeginInvoke(ByteArray, (CUDP.ServerModeDataType)DataType, PersonnelID, command, device_ip, null, null);

                return true;
            }
            else return false;
        }

        public bool ProcessOnlineData(Byte[] Data, string device_ip)
        {
            Byte[] DataArray = new Byte[20];
            //檢查是否是線上資料
            Byte CommandID = Data[9];

            if (CommandID == 0x8F)
            {
                // Copies at most 20 bytes starting at byte 20. Shorter packets leave trailing
                // zeros in the buffer.
                for (int i = 0; i < Data.Length - 20 && i < DataArray.Length; i++) DataArray[i] = Data[i + 20];

                if (OnlineDataReceived != null)
                    OnlineDataReceived.BeginInvoke(CUDP.ConvertOnlineData(DataArray, device_ip), device_ip, null, null);
                return true;
            }
            else
                return false;
        }
    }
}
