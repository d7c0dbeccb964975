namespace Vector.Diagnostics.Interfaces
{
    /// <summary>
    /// Provides a set of properties and methods to manage Requests.
    /// </summary>
    public interface IInternalRequest: IInternalMessage
    {
        /// <summary>
        /// The result is IDisposable and owned by the caller; check Status before reading any
        /// response.
        /// </summary>
        IInternalSendResult Send();

        /// <summary>
        /// Returns false when the write request could not be prepared.
        /// </summary>
        bool InitializeWriteRequest();
    }
}
