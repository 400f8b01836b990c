/*
 * Bit flags for log levels, so levels combine, for example Warning | Error is 6.
 */
using System;

namespace BeltaZo.Domain.Entities.Log
{
    [Flags]
    public enum LogLevel : byte
    {
        None = 0b0,
        Information = 0b1,
        Warning = 0b10,
        Error = 0b100
    }
}
