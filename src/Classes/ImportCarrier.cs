using System;

namespace LinkToMyAgent.Classes
{
    /// <summary>
    /// An imported carrier with its rep; IMS4ID is the agency carrier picked for it, Guid.Empty
    /// until then.
    /// </summary>
    public class ImportCarrier
    {
        public string Carrier { get; set; }
        public string RepName { get; set; }
        public string RepPhone { get; set; }
        public string RepEmail { get; set; }
        public Guid IMS4ID { get; set; }
    }
}
