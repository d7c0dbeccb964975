/*
 * A named error condition whose value is given as a string.
 */
namespace Vector.Diagnostics.Interfaces.FaultMemory
{
    public interface IDtcErrorCondition
    {
        string Name { get; }

        string Value { get; }
    }
}
