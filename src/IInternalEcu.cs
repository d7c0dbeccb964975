/*
 * Combines data identifier lookup and memory access with request creation from raw bytes or a
 * service qualifier, and is disposable.
 */
namespace Vector.Diagnostics.Interfaces
{
    using System;

    public interface IInternalEcu : IDIDs, IMemoryAccess, IDisposable
    {
        bool IsFunctional { get; }

        string Qualifier { get; }

        IInternalRequest CreateRequest(byte[] bytes);

        IInternalRequest CreateRequest(string serviceQualifier);

    }
}
