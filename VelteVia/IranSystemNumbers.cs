/*
 * Defines a two-valued switch: zero means do not convert, one means convert.
 */
using System;
using System.Net.Sockets;

namespace VelteVia
{
    public enum IranSystemNumbers
    {
        DontConvert = 0,

        Convert = 1
    }
}
