/*
 * Result of reading fault memory: an overall send status plus code collections keyed by string.
 */
namespace Vector.Diagnostics.Interfaces.FaultMemory
{
    using System.Collections.Generic;

    public interface IReadDtcsResult
    {
        InternalSendStatus VdsSendStatus { get; }
        
        IDictionary<string, IDtcCollection> DtcCollections { get; }
    }
}
