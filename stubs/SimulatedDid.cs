// Stand-in for the diagnostics host and its ECUs, not part of the library.
namespace Stubs
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Vector.Diagnostics.Interfaces;
    using ValueType = Vector.Diagnostics.Interfaces.ValueType;

    /// <summary>
    /// A data identifier holding its current bytes; its read and write requests work on them.
    /// </summary>
    public class SimulatedDid : IDID
    {
        public string Value { get; set; }

        public string Qualifier { get; set; }

        public Semantics Semantics { get; set; }

        public byte[] Bytes { get; set; }

        public ValueType Type { get; set; }

        public List<ISignal> SignalList { get; } = new List<ISignal>();

        public ReadOnlyCollection<ISignal> Signals => this.SignalList.AsReadOnly();

        public IInternalRequest CreateReadRequest()
        {
            return new SimulatedMessage
            {
                Qualifier = this.Qualifier,
                Responder = request => new SimulatedMessage
                {
                    Qualifier = this.Qualifier,
                    IsPositive = true,
                    Parameters = this.CreateParameters()
                }
            };
        }

        /// <summary>
        /// InitializeWriteRequest fills the request's one parameter with the current bytes; Send stores
        /// that parameter's bytes.
        /// </summary>
        public IInternalRequest CreateWriteRequest()
        {
            return new SimulatedMessage
            {
                Qualifier = this.Qualifier,
                Initializer = request =>
                {
                    request.Parameters = this.CreateParameters();
                    return true;
                },
                Responder = request =>
                {
                    this.Bytes = request.Parameters[0].Value.GetBytes();
                    return new SimulatedMessage { Qualifier = this.Qualifier, IsPositive = true };
                }
            };
        }

        private SimulatedParameterCollection CreateParameters()
        {
            return new SimulatedParameterCollection
            {
                new SimulatedParameter
                {
                    Name = this.Qualifier,
                    Qualifier = this.Qualifier,
                    Value = new SimulatedValue(this.Bytes, this.Type)
                }
            };
        }
    }

    public class SimulatedSignal : ISignal
    {
        public string Qualifier { get; set; }
    }
}
