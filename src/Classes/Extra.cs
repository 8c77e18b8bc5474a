/*
 * Holds two free-text fields, Reason and Comment, and has no logic.
 */
namespace LinkToMyAgent.Classes
{
    public class Extra
    {
        public string Reason { get; set; }
        public string Comment { get; set; }
    }
}
