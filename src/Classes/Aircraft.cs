/*
 * Plain data holder for one entry in LinkAgentData.AircraftSection. Apart from the integer ID,
 * every field is kept as unparsed text.
 */
namespace LinkToMyAgent.Classes
{
    public class Aircraft
    {
        public int ID { get; set; }
        public string Applicant { get; set; }
        public string ApplicantOther { get; set; }
        public string FAANo { get; set; }
        public string Model { get; set; }
        public string Year { get; set; }
        /// <summary>
        /// Year, TotalSeats and Value are strings, so any arithmetic or comparison needs explicit
        /// parsing first, and an empty or null value has to be allowed for.
        /// </summary>
        public string TotalSeats { get; set; }
        public string Value { get; set; }
        public string LastAnnualInspection { get; set; }
        public string TotalEngineTimeSinceOverhaul { get; set; }
        public string AircraftIsBasedAt { get; set; }
        public string AircraftStorage { get; set; }
        public string IFRApprovedGPS { get; set; }
        public string AutopilotWithAltitudeHold { get; set; }
        public string PanelMountedMovingMapDisplay { get; set; }
        public string WeatherAvoidance { get; set; }
        public string TrafficAvoidance { get; set; }
        public string InflatableRestraints { get; set; }
    }
}
