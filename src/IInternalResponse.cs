namespace Vector.Diagnostics.Interfaces
{
    /// <summary>
    /// Provides a set of properties and methods to manage Responses.
    /// </summary>
    public interface IInternalResponse: IInternalMessage
    {
        /// <summary>
        /// False marks a negative response from the ECU.
        /// </summary>
        bool IsPositive { get; }

        IInternalEcu Ecu { get; }
    }
}
