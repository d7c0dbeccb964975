namespace Vector.Diagnostics.Interfaces
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Stores the result provided by <code>IInternalRequest.Send</code>. 
    /// </summary>
    public interface IInternalSendResult : IDisposable
    {
        /// <summary>
        /// Response gives a single response and Responses all of them, since one request can be
        /// answered by more than one ECU.
        /// </summary>
        IInternalResponse Response{ get; }

        IEnumerable<IInternalResponse> Responses { get; }
        
        InternalSendStatus Status { get; }
    }
}
