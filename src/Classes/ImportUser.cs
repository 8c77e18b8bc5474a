using System;

namespace LinkToMyAgent.Classes
{
    /// <summary>
    /// An imported user; IMS4ID is the agency contact picked for it, Guid.Empty until then.
    /// </summary>
    public class ImportUser
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Title { get; set; }
        public bool? Newsletter { get; set; }
        public Guid IMS4ID { get; set; }
    }
}
