/*
 * Positional, settable list of parameters with its element count.
 */
namespace Vector.Diagnostics.Interfaces
{
    public interface IInternalParameterCollection
    {
        int Count { get; }
        
        IInternalParameter this[int index] { get; set; }
    }
}
