/*
 * Describes one trouble code with its code, text, status byte and names, and reads its conditions,
 * snapshot and extended data records.
 */
namespace Vector.Diagnostics.Interfaces.FaultMemory
{
    public interface IDtc
    {
        string ErrorCode { get; }
        string ErrorText { get; }
        byte StatusOfDtc { get; }

        byte[] RawErrorCode { get; }

        string ShortName { get; }
        string LongName { get; }

        IDtcErrorConditionCollection ReadErrorConditions();
        IDtcInfoCollection ReadSnapshotRecord();
        IDtcInfoCollection ReadExtendedDataRecord();
    }
}
