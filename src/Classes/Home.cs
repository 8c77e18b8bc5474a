/*
 * Holds the home section of a submission as strings only, whether the field is a count, a size or
 * a presence answer, and is reached through LinkAgentData.HomeSection. Several fields sit next to
 * related detail fields, for example GarageHave with Cars and GarageSize, and PoolHave with the
 * pool fields.
 */
namespace LinkToMyAgent.Classes
{
    public class Home
    {
        public string Yearbuilt { get; set; }
        /// <summary>
        /// SquareFootage and the room counts are text, so they must be parsed before any numeric
        /// use. Any of them may be empty or null when the sender omitted it.
        /// </summary>
        public string SquareFootage { get; set; }
        public string NoOfBedrooms { get; set; }
        public string NoOfBathrooms { get; set; }
        public string NoOfFireplaces { get; set; }
        public string Occupancy { get; set; }
        public string HomeType { get; set; }
        public string Construction { get; set; }
        public string GarageHave { get; set; }
        public string Cars { get; set; }
        public string GarageSize { get; set; }
        public string BasementHave { get; set; }
        public string Finished { get; set; }
        public string BasementSize { get; set; }
        public string Smoke { get; set; }
        public string Security { get; set; }
        public string Electrical { get; set; }
        public string ElectricalUpdated { get; set; }
        public string Heating { get; set; }
        public string HeatingUpdated { get; set; }
        public string PlumbingUpdated { get; set; }
        public string Roof { get; set; }
        public string RoofUpdated { get; set; }
        public string PoolHave { get; set; }
        public string PoolType { get; set; }
        public string DivingBoard { get; set; }
        public string Slide { get; set; }
        public string PoolFenced { get; set; }
    }
}
