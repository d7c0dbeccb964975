namespace Vector.Diagnostics.Interfaces
{
    /// <summary>
    /// Contains a set of status values which describe the result of a send operation.
    /// </summary>
    public enum InternalSendStatus
    {
        Ok = 0,

        InvalidRequest = 1,

        CommunicationError = 2,

        FailedResponseParse = 3,

        UnexpectedResponse = 4,

        /// <summary>
        /// Means the send has not finished yet, so any response is still outstanding.
        /// </summary>
        AsynchronousTransactionPending = 5,
    }
}
