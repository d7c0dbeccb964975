/*
 * A signal of a data identifier, exposed only through its qualifier.
 */
namespace Vector.Diagnostics.Interfaces
{
    public interface ISignal
    {
        string Qualifier { get; }
    }
}
