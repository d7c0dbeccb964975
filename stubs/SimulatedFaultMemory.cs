// Stand-in for the diagnostics host and its ECUs, not part of the library.
namespace Stubs
{
    using System.Collections.Generic;
    using Vector.Diagnostics.Interfaces;
    using Vector.Diagnostics.Interfaces.FaultMemory;

    /// <summary>
    /// The fault memory over one ECU's stored DTCs.
    /// </summary>
    public class SimulatedFaultMemory : IFaultMemory
    {
        private readonly SimulatedEcu mEcu;

        public SimulatedFaultMemory(SimulatedEcu ecu)
        {
            this.mEcu = ecu;
        }

        public string EcuQualifier => this.mEcu.Qualifier;

        public IReadDtcsResult ReadDtcs()
        {
            SimulatedDtcCollection dtcs = [.. this.mEcu.Dtcs];
            return new SimulatedReadDtcsResult
            {
                VdsSendStatus = InternalSendStatus.Ok,
                DtcCollections = new Dictionary<string, IDtcCollection> { { this.EcuQualifier, dtcs } }
            };
        }

        public InternalSendStatus ClearDtcs()
        {
            this.mEcu.Dtcs.Clear();
            return InternalSendStatus.Ok;
        }
    }

    public class SimulatedReadDtcsResult : IReadDtcsResult
    {
        public InternalSendStatus VdsSendStatus { get; set; }

        public IDictionary<string, IDtcCollection> DtcCollections { get; set; }
    }

    /// <summary>
    /// Backs the three DTC collections; VdsSendStatus is Ok unless set.
    /// </summary>
    public class SimulatedList<T> : List<T>
    {
        public InternalSendStatus VdsSendStatus { get; set; }
    }

    public class SimulatedDtcCollection : SimulatedList<IDtc>, IDtcCollection
    {
    }

    public class SimulatedDtcErrorConditionCollection : SimulatedList<IDtcErrorCondition>, IDtcErrorConditionCollection
    {
    }

    public class SimulatedDtcInfoCollection : SimulatedList<IDtcInfo>, IDtcInfoCollection
    {
    }

    public class SimulatedDtc : IDtc
    {
        public string ErrorCode { get; set; }

        public string ErrorText { get; set; }

        public byte StatusOfDtc { get; set; }

        public byte[] RawErrorCode { get; set; }

        public string ShortName { get; set; }

        public string LongName { get; set; }

        public SimulatedDtcErrorConditionCollection ErrorConditions { get; } = new SimulatedDtcErrorConditionCollection();

        public SimulatedDtcInfoCollection SnapshotRecords { get; } = new SimulatedDtcInfoCollection();

        public SimulatedDtcInfoCollection ExtendedDataRecords { get; } = new SimulatedDtcInfoCollection();

        public IDtcErrorConditionCollection ReadErrorConditions()
        {
            return this.ErrorConditions;
        }

        public IDtcInfoCollection ReadSnapshotRecord()
        {
            return this.SnapshotRecords;
        }

        public IDtcInfoCollection ReadExtendedDataRecord()
        {
            return this.ExtendedDataRecords;
        }
    }

    public class SimulatedDtcErrorCondition : IDtcErrorCondition
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }

    public class SimulatedDtcInfo : IDtcInfo
    {
        public string Name { get; set; }

        public string RecordNumber { get; set; }

        public string Value { get; set; }

        public string Unit { get; set; }
    }
}
