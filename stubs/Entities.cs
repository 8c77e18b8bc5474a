// Stand-in for the host agency system's entity library (namespaces Entities, Entities.Quotes and
// Entities.Risks): plain classes holding only the members this project uses.
using Proxies;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Entities
{
    /// <summary>
    /// A customer of the agency; the agency itself is stored as one too.
    /// </summary>
    public class Customer
    {
        public Guid UID { get; set; }
        public bool Active { get; set; }
        public string CustomerType { get; set; }
        public DateTime CustomerSince { get; set; }
        public Guid AgencyUID { get; set; }
        public Guid CSRUID { get; set; }
        public Guid ProducerUID { get; set; }
        public string DisplayName { get; set; }
        public string CustomerLine { get; set; }
        public CommercialCustomer CommercialCustomer { get; set; }
        public PersonalCustomer PersonalCustomer { get; set; }
        public Contact PrimaryContact { get; set; }
    }

    /// <summary>
    /// Marks a customer as commercial.
    /// </summary>
    public class CommercialCustomer
    {
        public Guid CustomerUID { get; set; }
    }

    /// <summary>
    /// Marks a customer as personal.
    /// </summary>
    public class PersonalCustomer
    {
        public Guid CustomerUID { get; set; }
    }

    /// <summary>
    /// A person of a customer, with addresses, phone numbers, e-mail addresses and tags.
    /// </summary>
    public class Contact
    {
        public Guid UID { get; set; }
        public Guid CustomerUID { get; set; }
        public bool Active { get; set; }
        public string DisplayName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string SSN { get; set; }
        public string LicenseNumber { get; set; }
        public string LicenseState { get; set; }
        public DateTime? LicenseExpirationDate { get; set; }
        public string AL3MaritalStatus { get; set; }
        public string RelationToPrimaryDescription { get; set; }
        public Guid? LocationAddress { get; set; }
        public Guid? BillingAddress { get; set; }
        public Guid? EmailAddress { get; set; }
        public List<Address> Addresses { get; set; } = new List<Address>();
        public List<PhoneNumber> PhoneNumbers { get; set; } = new List<PhoneNumber>();
        public List<EmailAddress> EmailAddresses { get; set; } = new List<EmailAddress>();
        public List<Tag> Tags { get; set; } = new List<Tag>();
        public Driver Driver { get; set; }

        public void AssignDriver()
        {
            Driver = new Driver();
        }
    }

    /// <summary>
    /// Driver details of a contact.
    /// </summary>
    public class Driver
    {
        public PersonalDriver PersonalDriver { get; set; }

        public void AssignPersonalDriver()
        {
            PersonalDriver = new PersonalDriver();
        }
    }

    /// <summary>
    /// Personal auto details of a driver.
    /// </summary>
    public class PersonalDriver
    {
        public bool DistantStudent { get; set; }
    }

    /// <summary>
    /// A postal address of a contact.
    /// </summary>
    public class Address
    {
        public Guid UID { get; set; }
        public string AddressType { get; set; }
        public string Street1 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
    }

    /// <summary>
    /// A phone number of a contact.
    /// </summary>
    public class PhoneNumber
    {
        public Guid UID { get; set; }
        public string PhoneNumber1 { get; set; }
        public string PhoneType { get; set; }
        public int SequenceNumber { get; set; }
    }

    /// <summary>
    /// An e-mail address of a contact.
    /// </summary>
    public class EmailAddress
    {
        public Guid UID { get; set; }
        public string Email { get; set; }
        public string EmailType { get; set; }
        public int SequenceNumber { get; set; }
    }

    /// <summary>
    /// A note on an entity: its child notes, an optional task, linked policies and tags.
    /// </summary>
    public class NoteHeader
    {
        public Guid UID { get; set; }
        public Guid EntityUID { get; set; }
        public string Description { get; set; }
        public List<Note> Notes { get; set; } = new List<Note>();
        public Task Task { get; set; }
        public List<Policy> Policies { get; set; } = new List<Policy>();
        public List<Tag> Tags { get; set; } = new List<Tag>();
    }

    /// <summary>
    /// The text of a note, plain and RTF.
    /// </summary>
    public class Note
    {
        public string Text { get; set; }
        public string RTF { get; set; }
        public Guid EntryUserUID { get; set; }
    }

    /// <summary>
    /// A task attached to a note.
    /// </summary>
    public class Task
    {
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
        public string Priority { get; set; }
        public string Status { get; set; }
        public Guid PrimaryUserUID { get; set; }
        public List<TaskResource> TaskResources { get; set; } = new List<TaskResource>();
    }

    /// <summary>
    /// A user a task is given to.
    /// </summary>
    public class TaskResource
    {
        public Guid UserUID { get; set; }
    }

    /// <summary>
    /// A tag that contacts and notes carry.
    /// </summary>
    public class Tag
    {
        public Guid UID { get; set; }
        public bool Active { get; set; }
        public string DisplayName { get; set; }
        public string ShortName { get; set; }
        public bool ShowInCustomers { get; set; }
        public bool ShowInContacts { get; set; }
    }

    /// <summary>
    /// An insurance carrier with its writing companies.
    /// </summary>
    public class Carrier
    {
        public Guid UID { get; set; }
        public string DisplayName { get; set; }
        public List<WritingCompany> WritingCompanies { get; set; } = new List<WritingCompany>();
    }

    /// <summary>
    /// A company that writes a carrier's policies.
    /// </summary>
    public class WritingCompany
    {
        public Guid UID { get; set; }
    }

    /// <summary>
    /// One row of a customer's contact list.
    /// </summary>
    public class ContactSummaryView
    {
        public Guid UID { get; set; }
        public string DisplayName { get; set; }
    }

    /// <summary>
    /// A policy transaction with its term.
    /// </summary>
    public class PolicyTransaction
    {
        public DateTime EffectiveDate { get; set; }
        public PolicyTerm PolicyTerm { get; set; }
    }

    /// <summary>
    /// A term of a policy.
    /// </summary>
    public class PolicyTerm
    {
        public Policy Policy { get; set; }
        public DateTime EffectiveDate { get; set; }
        public DateTime ExpirationDate { get; set; }
        public string BillingMethod { get; set; }
        public string BillingCycle { get; set; }
    }

    /// <summary>
    /// A policy of a customer on one writing company and policy line.
    /// </summary>
    public class Policy
    {
        public Guid UID { get; set; }
        public Guid CustomerUID { get; set; }
        public Guid AgencyUID { get; set; }
        public Guid WritingCompanyUID { get; set; }
        public Guid PolicyLineUID { get; set; }
        public string PolicyNumber { get; set; }
        public DateTime OriginalEffectiveDate { get; set; }
        public int TermLength { get; set; }
        public bool Active { get; set; }
    }

    /// <summary>
    /// A line of business that policies belong to.
    /// </summary>
    public class PolicyLine
    {
        public Guid UID { get; set; }
        public bool Active { get; set; }
        public string DisplayName { get; set; }
        public string ShortName { get; set; }
        public string AL3Line { get; set; }
        public string PolicyType { get; set; }
        public ObjectChangeTracker ChangeTracker { get; set; }
    }

    /// <summary>
    /// Change tracking switch of an entity.
    /// </summary>
    public class ObjectChangeTracker
    {
        public bool ChangeTrackingEnabled { get; set; }
    }

    /// <summary>
    /// Queries over the data service's store.
    /// </summary>
    public class IMSEntities : IDisposable
    {
        private readonly ThinDataService store = ProxyManager.ThinDataServiceProxy;

        public IQueryable<Policy> Policies => store.Policies.AsQueryable();
        public IQueryable<Customer> MainEntities => store.Customers.AsQueryable();
        public IQueryable<PolicyLine> PolicyLines => store.PolicyLines.AsQueryable();
        public IQueryable<Tag> Tags => store.Tags.AsQueryable();

        public void Dispose()
        {
        }
    }
}

namespace Entities.Quotes
{
    /// <summary>
    /// A quote for a customer, made of quote lines.
    /// </summary>
    public class Quote
    {
        public Guid UID { get; set; }
        public Guid CustomerUID { get; set; }
        public List<QuoteLine> QuoteLines { get; set; } = new List<QuoteLine>();
    }

    /// <summary>
    /// One line of a quote with its risks.
    /// </summary>
    public class QuoteLine
    {
        public List<Entities.Risks.Risk> Risks { get; set; } = new List<Entities.Risks.Risk>();
    }
}

namespace Entities.Risks
{
    /// <summary>
    /// An insured risk; vehicle risks carry a Vehicle.
    /// </summary>
    public class Risk
    {
        public Guid UID { get; set; }
        public string RiskType { get; set; }
        public Vehicle Vehicle { get; set; }
    }

    /// <summary>
    /// The vehicle of a vehicle risk.
    /// </summary>
    public class Vehicle
    {
        public string VIN { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public int Year { get; set; }
    }
}
