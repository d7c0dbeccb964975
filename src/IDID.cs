/*
 * A data identifier that builds its own read and write requests and lists its signals.
 */
namespace Vector.Diagnostics.Interfaces
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// With values 0, 1 and 2, Identification and VariantCoding can be combined bitwise.
    /// </summary>
    [Flags]
    public enum Semantics: System.UInt64
    {
        None,
        Identification,
        VariantCoding
    }
    
    public interface IDID
    {
        string Value { get; }

        string Qualifier { get; }

        Semantics Semantics { get; }
        
        IInternalRequest CreateReadRequest();

        IInternalRequest CreateWriteRequest();

        ReadOnlyCollection<ISignal> Signals { get; }
    }
}
