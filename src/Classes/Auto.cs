/*
 * Groups vehicle, driver, accident and coverage lists with two limit strings. It has no behavior
 * of its own.
 */
using System.Collections.Generic;

namespace LinkToMyAgent.Classes
{
    public class Auto
    {
        public List<Vehicle> VehicleSection { get; set; }
        public List<Driver> DriverSection { get; set; }
        public List<Accident> AccidentSection { get; set; }
        public List<Coverage> CoverageSection { get; set; }
        public string LiabilityLimits { get; set; }
        public string UninsuredLimits { get; set; }
    }
}
