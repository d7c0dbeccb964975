/*
 * One message parameter with name, unit and value; its own Parameters collection lets parameters
 * nest.
 */
namespace Vector.Diagnostics.Interfaces
{
    using System;

    public interface IInternalParameter: IDisposable
    {
        IInternalParameterCollection Parameters { get; }

        string Name { get; }

        string Qualifier { get; }

        string Unit { get; }

        IInternalValue Value { get; }

        bool IsPartOfSignature();
    }
}
