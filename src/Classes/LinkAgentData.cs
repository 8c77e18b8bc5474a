/*
 * Root object for one imported submission, grouping every section of the form into single objects
 * or lists. L2MAEntities reads FormData, GeneralSection, DriverSection and VehicleSection from it.
 */
using System.Collections.Generic;

namespace LinkToMyAgent.Classes
{
    public class LinkAgentData
    {
        public FormData FormData { get; set; }
        public General GeneralSection { get; set; }
        public Loss LossSection { get; set; }
        public Extra ExtraSection { get; set; }
        public Policy PolicySection { get; set; }
        public List<PriorCoverage> PriorCoverageSection { get; set; }
        public List<LifeContact> LifeContact { get; set; }
        public Home HomeSection { get; set; }
        /// <summary>
        /// L2MAEntities enumerates VehicleSection and DriverSection directly with foreach, so each
        /// must be a list, possibly empty, and not null when those methods run.
        /// </summary>
        public List<Vehicle> VehicleSection { get; set; }
        public List<Driver> DriverSection { get; set; }
        public List<Accident> AccidentSection { get; set; }
        public List<Aircraft> AircraftSection { get; set; }
        public List<Pilot> PilotSection { get; set; }
        public List<PilotLoss> PilotLossSection { get; set; }
        public Commercial CommercialSection { get; set; }
        public Acord AcordSection { get; set; }
        public Holder HolderSection { get; set; }
        public List<ImportUser> UserSection { get; set; }
        public List<ImportCarrier> CarrierSection { get; set; }
    }
}
