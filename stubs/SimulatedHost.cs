// Stand-in for the diagnostics host and its ECUs, not part of the library.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Vector.Diagnostics.Interfaces;
    using Vector.Diagnostics.Interfaces.FaultMemory;

    public class SimulatedHost
    {
        public List<SimulatedEcu> Ecus { get; } = new List<SimulatedEcu>();

        public IInternalEcu GetEcu()
        {
            return this.Ecus.FirstOrDefault();
        }

        public IInternalEcu GetEcuByQualifier(string ecuQualifier)
        {
            return this.Ecus.Find(ecu => ecu.Qualifier == ecuQualifier);
        }

        public IInternalEcu GetEcuByLogicalLink(string logicalLink)
        {
            return this.Ecus.Find(ecu => ecu.LogicalLink == logicalLink);
        }

        public IFaultMemory GetFaultMemory(IInternalEcu vdsEcu)
        {
            return new SimulatedFaultMemory((SimulatedEcu)vdsEcu);
        }

        public void Wait(UInt64 durationInMillisec)
        {
            Thread.Sleep(TimeSpan.FromMilliseconds(durationInMillisec));
        }
    }
}
