/*
 * Maps the three RMI fields (incident code, incident date/time and incident type) to typed objects
 * that are built lazily. Each property's ExpectNext equals the number at the end of its name.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class RMI : BaseSegment
    {
        public RMI() : base("RMI")
        { }

        /// <summary>
        /// Stays null until RiskManagementIncidentCode_01 is first read, so a segment that never
        /// touches it allocates no CWE.
        /// </summary>
        private CWE riskManagementIncidentCode;
        /// <summary>
        /// Risk Management Incident Code.
        /// </summary>
        public CWE RiskManagementIncidentCode_01 => riskManagementIncidentCode ?? (riskManagementIncidentCode = new CWE { ExpectNext = 1, SegmentManager = Segment });
        private DTM dateTimeIncident;
        /// <summary>
        /// Date/Time of the Incident.
        /// </summary>
        public DTM DateTimeIncident_02 => dateTimeIncident ?? (dateTimeIncident = new DTM { ExpectNext = 2, SegmentManager = Segment });
        private CWE incidentTypeCode;
        /// <summary>
        /// Incident Type Code.
        /// </summary>
        public CWE IncidentTypeCode_03 => incidentTypeCode ?? (incidentTypeCode = new CWE { ExpectNext = 3, SegmentManager = Segment });
    }
}
