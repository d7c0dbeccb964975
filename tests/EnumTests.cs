/*
 * Checks that SecurityAccessResult's names and values match fixed lists, and that the two
 * Semantics flags are nonzero and share no bit.
 */
namespace Tests
{
    using System;
    using System.Linq;
    using Vector.Diagnostics.Interfaces;
    using Xunit;

    public class EnumTests
    {
        /// <summary>
        /// Names and values both come in value order, so each name is checked against its value.
        /// </summary>
        [Fact]
        public void SecurityAccessResultCountsOnFromNoResult()
        {
            Assert.Equal(
                "Success EcuAlreadyUnlocked NoResult NoDiagChannelProvided InvalidSeedKeyDll InvalidVariant " +
                "InvalidSecurityLevel CommunicationError NegativeResponseRequestSeed NegativeResponseSendKey " +
                "DllNotFound BufferTooSmall SeedArrayTooLarge KeyBufferTooLarge KeyCalculationFailed " +
                "CreateRequestSeedMessageFailed CreateSendKeyMessageFailed Timeout Failure",
                string.Join(" ", Enum.GetNames<SecurityAccessResult>()));
            // Paired position by position with the names, this gives Success 0, NoResult 8 and
            // Failure 100; the values between the listed ones, such as 2 to 7, have no name.
            Assert.Equal(
                new[] { 0, 1, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 30, 31, 40, 100 },
                Enum.GetValues<SecurityAccessResult>().Select(result => (int)result));
        }

        [Fact]
        public void SemanticsFlagsAreSeparateBits()
        {
            Assert.Equal(0UL, (ulong)Semantics.None);
            Assert.NotEqual(Semantics.None, Semantics.Identification);
            Assert.NotEqual(Semantics.None, Semantics.VariantCoding);
            // A zero AND means the flags share no bit, and the NotEqual checks above show each has
            // at least one bit set.
            Assert.Equal(Semantics.None, Semantics.Identification & Semantics.VariantCoding);
        }
    }
}
