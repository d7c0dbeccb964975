/*
 * Enumerates a code's error conditions and carries the send status of reading them.
 */
namespace Vector.Diagnostics.Interfaces.FaultMemory
{
    using System.Collections;
    using System.Collections.Generic;

    public interface IDtcErrorConditionCollection : IEnumerable<IDtcErrorCondition>
    {
        InternalSendStatus VdsSendStatus { get; }
    }
}
