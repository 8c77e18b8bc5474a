/*
 * Plain holder that pairs integer Comprehensive and Collision values with Towing and Rental flags.
 */
namespace LinkToMyAgent.Classes
{
    public class Coverage
    {
        public int ID { get; set; }
        public int Comprehensive { get; set; }
        public int Collision { get; set; }
        public bool Towing { get; set; }
        public bool Rental { get; set; }
    }
}
