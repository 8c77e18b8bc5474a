/*
 * Plain data holder for one accident. DriverID is text while ID is an integer, and Injury is a
 * flag.
 */
namespace LinkToMyAgent.Classes
{
    public class Accident
    {
        public int ID { get; set; }
        public string DriverID { get; set; }
        public string Date { get; set; }
        public string Description { get; set; }
        public bool Injury { get; set; }
        public string Loss { get; set; }
    }
}
