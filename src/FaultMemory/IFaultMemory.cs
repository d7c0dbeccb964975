/*
 * Fault memory of one ECU: reading returns grouped codes, clearing returns only a send status.
 */
namespace Vector.Diagnostics.Interfaces.FaultMemory
{
    public interface IFaultMemory
    {
        string EcuQualifier { get; }
        IReadDtcsResult ReadDtcs();

        InternalSendStatus ClearDtcs();
    }
}
