

namespace ZensaLor.Core.Hl7
{
    /// <summary>	
    /// Pharmacy/Treatment Route	
    /// </summary>
    public class RXR : BaseSegment
    {
        public RXR() : base("RXR") { }

        #region Properties

        private CWE route;
        public CWE Route_01 => route ?? (route = new CWE { gdc = 01, gde = Segment });

        private CWE administrationSite;
        public CWE AdministrationSite_02 => administrationSite ?? (administrationSite = new CWE { gdc = 02, gde = Segment });

        private CWE administrationDevice;
        public CWE AdministrationDevice_03 => administrationDevice ?? (administrationDevice = new CWE { gdc = 03, gde = Segment });

        private CWE administrationMethod;
        public CWE AdministrationMethod_04 => administrationMethod ?? (administrationMethod = new CWE { gdc = 04, gde = Segment });

        private CWE routingInstruction;
        public CWE RoutingInstruction_05 => routingInstruction ?? (routingInstruction = new CWE { gdc = 05, gde = Segment });

        private CWE administrationSiteModifier;
        public CWE AdministrationSiteModifier_06 => administrationSiteModifier ?? (administrationSiteModifier = new CWE { gdc = 06, gde = Segment });

        #endregion
    }
}
