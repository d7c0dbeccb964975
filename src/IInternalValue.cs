/*
 * Typed access to a parameter value through conversions, raw bytes, a Set that returns bool, and a
 * ValueType tag.
 */
namespace Vector.Diagnostics.Interfaces
{
    public enum ValueType
    {
        Byte,
        ByteArray,
        UInt16,
        Int16,
        UInt32,
        Int32,
        Double,
        String,
        NotSupported
    }

    public interface IInternalValue
    {
        string ToString();

        int ToInt32();

        uint ToUInt32();

        double ToDouble();

        byte[] GetBytes();

        bool Set(byte[] valueBytes);

        ValueType GetValueType();
    }
}
