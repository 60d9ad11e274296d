/*
 * Serializable record of one user: identifiers, admin, relay and inactive flags, authentication
 * mode, a 10-byte password buffer and a name, with no behaviour.
 */
using System;

namespace VelteVia
{
    [Serializable]
    public class clsUserInfo
    {
        public long PersonnelID;
        public long RFID;
        public long SCID = 0;
        public long FPID = 0;
        public bool IsAdmin = false;
        public bool Relay1 = false;
        public bool Relay2 = false;
        public bool InActive = false;
        public CUDP.AuthenticationMode AuthenticationMode;
        public byte[] Password = new byte[10];
        public string Name = "";
    }
}
