/*
 * Serializable Mifare read settings that pack to and from a fixed 15-byte array; GetByteArray and
 * SetFromByteArray use the same field order, so one reads back what the other writes.
 */
using System;

namespace VelteVia
{
       [Serializable]
    public class clsMifareLayout
    {
           public CUDP.MifareCapacity Capacity;
           public CUDP.MifareAuthType AuthType;
           public byte Sector;
           public byte Block;
           public CUDP.MifareKeyType KeyType;
           public string KeyValue;
           public byte DataStartIndex;
           public byte DataLength;
           public CUDP.MifareFormat Format;
           public byte[] GetByteArray()
           {
               byte[] BA=new byte[15];
               // KeyValue is parsed as hex; only its low six bytes are written, most significant
               // first, e.g. "A1B2C3D4E5F6" gives A1 B2 C3 D4 E5 F6.
               Int64 Key = Convert.ToInt64(KeyValue,16);
               int j = 0;
               BA[j++] = Convert.ToByte(Capacity);
               BA[j++] = Convert.ToByte(AuthType);
               BA[j++] = Convert.ToByte(Sector);
               BA[j++] = Convert.ToByte(Block);
               BA[j++] = Convert.ToByte(KeyType);
               for (int i = 5; i >= 0; i--)
               {
                   BA[j++] = Convert.ToByte((Key >> (i * 8)) % 256);
               }
               BA[j++] = Convert.ToByte(DataStartIndex);
               BA[j++] = Convert.ToByte(DataLength);
               BA[j++] = Convert.ToByte(Format);
               return BA;
           }
           /// <summary>
           /// BA needs at least 15 bytes in GetByteArray's order; a shorter array throws
           /// IndexOutOfRangeException.
           /// </summary>
           public void SetFromByteArray(byte[] BA)
           {
               int j = 0;
               Capacity = (CUDP.MifareCapacity)BA[j++];
               AuthType = (CUDP.MifareAuthType)BA[j++];
               Sector = BA[j++];
               Block = BA[j++];
               KeyType = (CUDP.MifareKeyType)BA[j++];
               Int64 Key = 0;
               for (int i = 5; i >= 0; i--)
               {
                   // Rebuilds the key big-endian from the six key bytes.
                   Key = Key * 256 + BA[j++];
               }
               // Uppercase hex without leading zeros, so a key of 0x0000000000FF reads back as
               // "FF".
               KeyValue = Key.ToString("X");
               DataStartIndex = BA[j++];
               DataLength = BA[j++];
               Format = (CUDP.MifareFormat)BA[j++];
           }
       }
}
