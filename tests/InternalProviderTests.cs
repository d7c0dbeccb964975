/*
 * Tests that InternalProvider returns what each matching host delegate gives, and that a null
 * delegate fails only when its own method is called. The constructor gives every test a fresh
 * SimulatedHost holding Engine and then Gateway.
 */
namespace Tests
{
    using System;
    using Stubs;
    using Vector.Diagnostics.Interfaces;
    using Xunit;

    public class InternalProviderTests
    {
        private readonly SimulatedHost mHost = new SimulatedHost();

        public InternalProviderTests()
        {
            this.mHost.Ecus.Add(new SimulatedEcu { Qualifier = "Engine", LogicalLink = "LL_Engine" });
            this.mHost.Ecus.Add(new SimulatedEcu { Qualifier = "Gateway", LogicalLink = "LL_Gateway" });
        }

        [Fact]
        public void EachLookupIsRoutedToTheHost()
        {
            // The wait delegate records its argument instead of sleeping, so the test runs without
            // delay and can check that 25 arrives.
            UInt64 waited = 0;
            var provider = new InternalProvider(this.mHost.GetEcu, this.mHost.GetEcuByQualifier,
                this.mHost.GetEcuByLogicalLink, this.mHost.GetFaultMemory, duration => waited = duration);

            // Assert.Same checks identity, so the provider must hand back the host's own ECU
            // objects.
            Assert.Same(this.mHost.Ecus[0], provider.GetEcu());
            Assert.Same(this.mHost.Ecus[1], provider.GetEcuByQualifier("Gateway"));
            Assert.Same(this.mHost.Ecus[1], provider.GetEcuByLogicalLink("LL_Gateway"));
            Assert.Equal("Gateway", provider.GetFaultMemory(this.mHost.Ecus[1]).EcuQualifier);
            provider.Wait(25);
            Assert.Equal(25UL, waited);
        }

        [Fact]
        public void NullDelegateThrowsOnlyWhenItsMethodIsCalled()
        {
            // Construction accepts five null delegates; only the calls are expected to throw
            // NullReferenceException.
            var empty = new InternalProvider(null, null, null, null, null);
            Assert.Throws<NullReferenceException>(() => empty.GetEcu());
            Assert.Throws<NullReferenceException>(() => empty.GetEcuByQualifier("Engine"));
            Assert.Throws<NullReferenceException>(() => empty.GetEcuByLogicalLink("LL_Engine"));
            Assert.Throws<NullReferenceException>(() => empty.GetFaultMemory(this.mHost.Ecus[0]));
            Assert.Throws<NullReferenceException>(() => empty.Wait(1));

            // The methods whose delegates are set still work while the others are null.
            var provider = new InternalProvider(null, this.mHost.GetEcuByQualifier, null, this.mHost.GetFaultMemory, null);
            Assert.Throws<NullReferenceException>(() => provider.GetEcu());
            Assert.Same(this.mHost.Ecus[0], provider.GetEcuByQualifier("Engine"));
            Assert.Equal("Engine", provider.GetFaultMemory(this.mHost.Ecus[0]).EcuQualifier);
        }
    }
}
