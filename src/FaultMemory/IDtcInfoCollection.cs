/*
 * Enumerates record entries plus the send status of reading them.
 */
namespace Vector.Diagnostics.Interfaces.FaultMemory
{
    using System.Collections;
    using System.Collections.Generic;

    public interface IDtcInfoCollection : IEnumerable<IDtcInfo>
    {
        InternalSendStatus VdsSendStatus { get; }
    }
}
