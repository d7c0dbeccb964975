/*
 * Enumerates trouble codes and carries the send status from reading them.
 */
namespace Vector.Diagnostics.Interfaces.FaultMemory
{
    using System.Collections;
    using System.Collections.Generic;

    public interface IDtcCollection : IEnumerable<IDtc>
    {
        InternalSendStatus VdsSendStatus { get; }
    }
}
