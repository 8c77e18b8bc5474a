/*
 * Holds the commercial section of a submission as strings only, including the category fields, the
 * coverage-line fields and the Other/OtherValue and TypeOther/TypeOtherValue pairs. Nothing here
 * validates or converts values. LinkAgentData exposes it as CommercialSection.
 */
namespace LinkToMyAgent.Classes
{
    public class Commercial
    {
        public string Type { get; set; }
        public string YearStarted { get; set; }
        public string FullTime { get; set; }
        public string PartTime { get; set; }
        public string Apartments { get; set; }
        public string Condominiums { get; set; }
        public string Contractor { get; set; }
        public string Office { get; set; }
        public string Restaurant { get; set; }
        public string Retail { get; set; }
        public string Service { get; set; }
        public string Wholesale { get; set; }
        public string Other { get; set; }
        public string OtherValue { get; set; }
        public string Operations { get; set; }
        public string Bond { get; set; }
        public string Agricultural { get; set; }
        public string Auto { get; set; }
        public string Property { get; set; }
        public string Umbrella { get; set; }
        public string DirectorsOfficers { get; set; }
        public string Disability { get; set; }
        public string CommercialGeneralLiability { get; set; }
        public string GroupHealth { get; set; }
        public string GroupLife { get; set; }
        public string ProfessionalLiability { get; set; }
        public string SpecialEvents { get; set; }
        public string WorkersCompensation { get; set; }
        public string TypeOther { get; set; }
        public string TypeOtherValue { get; set; }
        public string Comment { get; set; }

        /// <summary>
        /// The empty constructor leaves every property null until something sets it. Code that
        /// reads these fields must therefore handle null for anything the sender left out, and must
        /// parse text such as YearStarted or FullTime before using it as a number.
        /// </summary>
        public Commercial()
        { }
    }
}
