namespace LinkToMyAgent.Classes
{
    /// <summary>
    /// One vehicle of an auto request; Year stays text until it becomes a risk.
    /// </summary>
    public class Vehicle
    {
        public string VIN { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Year { get; set; }
    }
}
