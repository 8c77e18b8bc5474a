namespace LinkToMyAgent.Classes
{
    /// <summary>
    /// One driver of an auto request; dates stay text and are parsed when the contact is made.
    /// </summary>
    public class Driver
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string DateOfBirth { get; set; }
        public string SSN { get; set; }
        public string DL { get; set; }
        public string DLState { get; set; }
        public string DLDate { get; set; }
        public string RelationToDriver { get; set; }
        public bool Married { get; set; }
        public bool DistanctStudentDriver { get; set; }
    }
}
