/*
 * Four string fields for a policy's number, type, carrier and change, with no logic.
 */
namespace LinkToMyAgent.Classes
{
    public class Policy
    {
        public string Number { get; set; }
        public string Type { get; set; }
        public string Carrier { get; set; }
        public string Change { get; set; }
    }
}
