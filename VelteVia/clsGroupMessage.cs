/*
 * Plain data for one message and its display settings; the text starts empty and the message
 * inactive.
 */
using System;

namespace VelteVia
{
    public class clsGroupMessage
    {
        public string Message = "";
        public bool IsActive = false;
        public byte Speed;
        public Int64 TimeIntervalBetweenShowsInSeconds;
        public byte Repeat;
        public bool ShowOnHourChange;
    }
}
