// Stand-in for the diagnostics host and its ECUs, not part of the library.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Vector.Diagnostics.Interfaces;
    using ValueType = Vector.Diagnostics.Interfaces.ValueType;

    /// <summary>
    /// Serves as both request and response. Responder gives the response to a request, null when
    /// the request is invalid; Initializer prepares a write request.
    /// </summary>
    public class SimulatedMessage : IInternalRequest, IInternalResponse
    {
        public byte[] Pdu { get; set; }

        public string Qualifier { get; set; }

        public bool IsPositive { get; set; }

        public IInternalEcu Ecu { get; set; }

        public IInternalParameterCollection Parameters { get; set; } = new SimulatedParameterCollection();

        public Func<SimulatedMessage, SimulatedMessage> Responder { get; set; }

        public Func<SimulatedMessage, bool> Initializer { get; set; }

        public IInternalParameter GetParameter(string qualifier)
        {
            for (int i = 0; i < this.Parameters.Count; i++)
            {
                if (this.Parameters[i].Qualifier == qualifier)
                {
                    return this.Parameters[i];
                }
            }

            return null;
        }

        public IInternalSendResult Send()
        {
            SimulatedMessage response = this.Responder(this);
            return new SimulatedSendResult
            {
                Status = response == null ? InternalSendStatus.InvalidRequest : InternalSendStatus.Ok,
                Response = response
            };
        }

        public bool InitializeWriteRequest()
        {
            return this.Initializer != null && this.Initializer(this);
        }

        public void Dispose()
        {
        }
    }

    public class SimulatedSendResult : IInternalSendResult
    {
        public IInternalResponse Response { get; set; }

        public IEnumerable<IInternalResponse> Responses => this.Response == null ? [] : [this.Response];

        public InternalSendStatus Status { get; set; }

        public void Dispose()
        {
        }
    }

    public class SimulatedParameterCollection : List<IInternalParameter>, IInternalParameterCollection
    {
    }

    public class SimulatedParameter : IInternalParameter
    {
        public IInternalParameterCollection Parameters { get; } = new SimulatedParameterCollection();

        public string Name { get; set; }

        public string Qualifier { get; set; }

        public string Unit { get; set; }

        public IInternalValue Value { get; set; }

        public bool PartOfSignature { get; set; }

        public bool IsPartOfSignature()
        {
            return this.PartOfSignature;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A value over bytes; numbers are read big-endian.
    /// </summary>
    public class SimulatedValue : IInternalValue
    {
        private byte[] mBytes;

        private readonly ValueType mType;

        public SimulatedValue(byte[] bytes, ValueType type)
        {
            this.mBytes = bytes;
            this.mType = type;
        }

        public override string ToString()
        {
            return this.mType == ValueType.String ? Encoding.ASCII.GetString(this.mBytes) : Convert.ToHexString(this.mBytes);
        }

        public int ToInt32()
        {
            return unchecked((int)this.ToNumber());
        }

        public uint ToUInt32()
        {
            return unchecked((uint)this.ToNumber());
        }

        public double ToDouble()
        {
            return this.ToNumber();
        }

        public byte[] GetBytes()
        {
            return this.mBytes;
        }

        public bool Set(byte[] valueBytes)
        {
            if (valueBytes == null || valueBytes.Length != this.mBytes.Length)
            {
                return false;
            }

            this.mBytes = valueBytes;
            return true;
        }

        public ValueType GetValueType()
        {
            return this.mType;
        }

        private UInt64 ToNumber()
        {
            UInt64 number = 0;
            foreach (byte b in this.mBytes)
            {
                number = (number << 8) | b;
            }

            return number;
        }
    }
}
