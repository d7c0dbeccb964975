/*
 * Bundles five host-supplied delegates and forwards each call unchanged: three ways to obtain an
 * ECU, fault memory for a given ECU, and a wait in milliseconds. The delegates are fixed at
 * construction and never checked.
 */
namespace Vector.Diagnostics.Interfaces
{
    using Vector.Diagnostics.Interfaces.FaultMemory;

    using System;

    public class InternalProvider
    {
        private readonly GetEcuDelegate mGetEcu;

        private readonly GetEcuByQualifierDelegate mGetEcuByQualifier;

        private readonly GetEcuByLogicalLinkDelegate mGetEcuByLogicalLink;

        private readonly GetFaultMemoryDelegate mGetFaultMemory;

        private readonly WaitDelegate mWait;

        /// <summary>
        /// Arguments are stored as given; a null delegate only fails later, with
        /// NullReferenceException, when its wrapper method is called.
        /// </summary>
        public InternalProvider(GetEcuDelegate getEcu,
            GetEcuByQualifierDelegate getEcuByQualifier, 
            GetEcuByLogicalLinkDelegate getEcuByLogicalLinkLink,
            GetFaultMemoryDelegate getFaultMemory,
            WaitDelegate wait)
        {
            this.mGetEcu = getEcu;
            this.mGetEcuByQualifier = getEcuByQualifier;
            this.mGetEcuByLogicalLink = getEcuByLogicalLinkLink;
            this.mGetFaultMemory = getFaultMemory;
            this.mWait = wait;
        }

        public IInternalEcu GetEcu()
        {
            return this.mGetEcu.Invoke();
        }

        public IInternalEcu GetEcuByQualifier(string ecuQualifier)
        {
            return this.mGetEcuByQualifier.Invoke(ecuQualifier);
        }

        public IInternalEcu GetEcuByLogicalLink(string logicalLink)
        {
            return this.mGetEcuByLogicalLink.Invoke(logicalLink);
        }

        /// <summary>
        /// The ECU argument is passed through unchanged, so any validation belongs to the supplied
        /// delegate.
        /// </summary>
        public IFaultMemory GetFaultMemory(IInternalEcu vdsEcu)
        {
            return this.mGetFaultMemory.Invoke(vdsEcu);
        }

        /// <summary>
        /// The duration is an unsigned 64-bit count of milliseconds, so negative waits cannot be
        /// expressed.
        /// </summary>
        public void Wait(UInt64 durationInMillisec)
        {
            this.mWait.Invoke(durationInMillisec);
        }
    }

    public delegate IInternalEcu GetEcuDelegate();

    public delegate IInternalEcu GetEcuByQualifierDelegate(string ecuQualifier);

    public delegate IInternalEcu GetEcuByLogicalLinkDelegate(string logicalLink);

    public delegate IFaultMemory GetFaultMemoryDelegate(IInternalEcu vdsEcu);

    public delegate void WaitDelegate(UInt64 durationInMillisec);
}
