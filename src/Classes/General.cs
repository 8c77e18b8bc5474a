namespace LinkToMyAgent.Classes
{
    /// <summary>
    /// The requester's name, company, address and ways to reach them, all as sent.
    /// </summary>
    public class General
    {
        public string Company { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string PhoneDay { get; set; }
        public string PhoneEvening { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
    }
}
