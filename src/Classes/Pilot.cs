/*
 * Plain data holder for one entry in LinkAgentData.PilotSection. Apart from the integer ID, every
 * field is a string, including DOB, TotalTime and the fields from Student through AMEL. Dates,
 * hours and answers therefore arrive unparsed and must be converted before any date or numeric
 * use.
 */
namespace LinkToMyAgent.Classes
{
    public class Pilot
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string DOB { get; set; }
        public string Student { get; set; }
        public string Recreational { get; set; }
        public string LightSport { get; set; }
        public string Private { get; set; }
        public string Commercial { get; set; }
        public string ATP { get; set; }
        public string Instrument { get; set; }
        public string ASEL { get; set; }
        public string AMEL { get; set; }
        public string LastBFR { get; set; }
        public string LastMed { get; set; }
        public string TotalTime { get; set; }
        public string RetractableGear { get; set; }
        public string Tailwheel { get; set; }
        public string MultiEngine { get; set; }
        public string MakeModel { get; set; }
        public string LastMonths { get; set; }
        public string LastFAAWings { get; set; }
        public string Schools { get; set; }
    }
}
