/*
 * Memory reads and writes by 64-bit address; reads return status with data, writes only a status.
 */
namespace Vector.Diagnostics.Interfaces
{
    using System;
    using System.Collections.Generic;

    public interface IMemoryAccess
    {
        ReadMemoryByAddressResult ReadMemoryByAddress(UInt64 address, UInt64 numberOfBytes);

        InternalSendStatus WriteMemoryByAddress(UInt64 address, IList<byte> data);

    }
}
