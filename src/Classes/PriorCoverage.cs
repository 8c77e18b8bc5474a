/*
 * One entry in PriorCoverageSection. HadPriorCoverage and ExpDate stay as unparsed text.
 */
namespace LinkToMyAgent.Classes
{
    public class PriorCoverage
    {
        public string HadPriorCoverage { get; set; }
        public string Carrier { get; set; }
        public string PolicyNumber { get; set; }
        public string ExpDate { get; set; }
    }
}
