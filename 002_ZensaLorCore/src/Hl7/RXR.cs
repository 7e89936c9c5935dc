

/*
 * Wraps the RXR segment so each of its six fields can be reached as a typed CWE object through a
 * numbered property. Each property builds its wrapper only on first read, tags it with its field
 * number and the inherited Segment, and keeps that same instance for every later read.
 */
namespace ZensaLor.Core.Hl7
{
    /// <summary>	
    /// Pharmacy/Treatment Route	
    /// </summary>
    public class RXR : BaseSegment
    {
        /// <summary>
        /// The "RXR" string goes to the BaseSegment constructor, so it runs before any property can
        /// read the inherited Segment.
        /// </summary>
        public RXR() : base("RXR") { }

        #region Properties

        private CWE route;
        /// <summary>
        /// On the first read the field is null, so the assignment runs and its value (the new CWE
        /// with Index 1) is returned. Later reads return that cached object.
        /// </summary>
        public CWE Route_01 => route ?? (route = new CWE { Index = 01, Segment = Segment });

        private CWE administrationSite;
        public CWE AdministrationSite_02 => administrationSite ?? (administrationSite = new CWE { Index = 02, Segment = Segment });

        private CWE administrationDevice;
        public CWE AdministrationDevice_03 => administrationDevice ?? (administrationDevice = new CWE { Index = 03, Segment = Segment });

        private CWE administrationMethod;
        public CWE AdministrationMethod_04 => administrationMethod ?? (administrationMethod = new CWE { Index = 04, Segment = Segment });

        private CWE routingInstruction;
        public CWE RoutingInstruction_05 => routingInstruction ?? (routingInstruction = new CWE { Index = 05, Segment = Segment });

        private CWE administrationSiteModifier;
        public CWE AdministrationSiteModifier_06 => administrationSiteModifier ?? (administrationSiteModifier = new CWE { Index = 06, Segment = Segment });

        #endregion
    }
}
