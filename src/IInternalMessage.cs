/*
 * A diagnostic message exposed both as raw PDU bytes and as parsed parameters, findable by
 * qualifier.
 */
namespace Vector.Diagnostics.Interfaces
{
    using System;

    public interface IInternalMessage: IDisposable
    {
        byte[] Pdu { get; }

        IInternalParameterCollection Parameters { get; }

        IInternalParameter GetParameter(string qualifier);

        string Qualifier { get; }
    }
}
