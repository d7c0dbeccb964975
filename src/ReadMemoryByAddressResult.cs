/*
 * Mutable result of a memory read: send status and the bytes read.
 */
namespace Vector.Diagnostics.Interfaces
{
    using System.Collections.Generic;

    public class ReadMemoryByAddressResult
    {
        public InternalSendStatus SendStatus { get; set; }

        public IList<byte> Data { get; set; }
    }
}
