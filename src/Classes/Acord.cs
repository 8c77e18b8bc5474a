/*
 * Carries six numbered form fields as strings and has no logic. LinkAgentData exposes it as
 * AcordSection.
 */
namespace LinkToMyAgent.Classes
{
    public class Acord
    {
        public string Form75 { get; set; }
        public string Form25 { get; set; }
        public string Form26 { get; set; }
        public string Form24 { get; set; }
        public string Form28 { get; set; }
        public string Form27 { get; set; }
    }
}
