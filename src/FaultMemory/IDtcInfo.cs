/*
 * Names one record entry, giving number, value and unit as strings.
 */
namespace Vector.Diagnostics.Interfaces.FaultMemory
{

    public interface IDtcInfo
    {
        string Name { get; }

        string RecordNumber { get; }

        string Value { get; }

        string Unit { get; }
    }
}
