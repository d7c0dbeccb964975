// Stand-in for the diagnostics host and its ECUs, not part of the library.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Vector.Diagnostics.Interfaces;
    using Vector.Diagnostics.Interfaces.FaultMemory;

    /// <summary>
    /// An ECU held in memory: its DIDs, a block of memory, its named services and its stored DTCs.
    /// </summary>
    public class SimulatedEcu : IInternalEcu
    {
        public string Qualifier { get; set; }

        public string LogicalLink { get; set; }

        public bool IsFunctional { get; set; }

        public List<IDID> DidList { get; } = new List<IDID>();

        public byte[] Memory { get; set; } = new byte[0];

        /// <summary>
        /// Service qualifier to the bytes of its request.
        /// </summary>
        public Dictionary<string, byte[]> Services { get; } = new Dictionary<string, byte[]>();

        public List<IDtc> Dtcs { get; } = new List<IDtc>();

        public ReadOnlyCollection<IDID> DIDs => this.DidList.AsReadOnly();

        public IDID FindDID(string searchCriterion)
        {
            return this.DidList.Find(did => did.Qualifier == searchCriterion || did.Value == searchCriterion);
        }

        public ReadMemoryByAddressResult ReadMemoryByAddress(UInt64 address, UInt64 numberOfBytes)
        {
            if (!this.IsInMemory(address, numberOfBytes))
            {
                return new ReadMemoryByAddressResult { SendStatus = InternalSendStatus.InvalidRequest };
            }

            return new ReadMemoryByAddressResult
            {
                SendStatus = InternalSendStatus.Ok,
                Data = this.Memory.Skip((int)address).Take((int)numberOfBytes).ToArray()
            };
        }

        public InternalSendStatus WriteMemoryByAddress(UInt64 address, IList<byte> data)
        {
            if (!this.IsInMemory(address, (UInt64)data.Count))
            {
                return InternalSendStatus.InvalidRequest;
            }

            data.CopyTo(this.Memory, (int)address);
            return InternalSendStatus.Ok;
        }

        public IInternalRequest CreateRequest(byte[] bytes)
        {
            return new SimulatedMessage { Pdu = bytes, Responder = this.Respond };
        }

        public IInternalRequest CreateRequest(string serviceQualifier)
        {
            if (!this.Services.TryGetValue(serviceQualifier, out byte[] bytes))
            {
                return null;
            }

            return new SimulatedMessage { Pdu = bytes, Qualifier = serviceQualifier, Responder = this.Respond };
        }

        public void Dispose()
        {
        }

        private bool IsInMemory(UInt64 address, UInt64 count)
        {
            return address <= (UInt64)this.Memory.Length && count <= (UInt64)this.Memory.Length - address;
        }

        /// <summary>
        /// A positive response repeats the request with 0x40 added to its first byte.
        /// </summary>
        private SimulatedMessage Respond(SimulatedMessage request)
        {
            if (request.Pdu.Length == 0)
            {
                return null;
            }

            return new SimulatedMessage
            {
                Ecu = this,
                IsPositive = true,
                Qualifier = request.Qualifier,
                Pdu = [(byte)(request.Pdu[0] + 0x40), .. request.Pdu.Skip(1)]
            };
        }
    }
}
