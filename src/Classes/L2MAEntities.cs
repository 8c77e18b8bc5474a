/*
 * Turns an imported LinkAgentData submission into saved records through
 * ProxyManager.ThinDataServiceProxy, stamping each with the current user from SystemGlobals.User.
 * CreateCustomerL2MA runs first: it checks the user's defaults, builds a customer with a primary
 * contact, address, phones and email, saves it and returns it. CreateNoteL2MA, CreateContactL2MA
 * and CreateAutoQuoteL2MA then take that customer and attach records through its UID, so they need
 * a non-null customer. The static helpers convert plain text to RTF, parse optional dates and cut
 * strings to a maximum length.
 */
using Entities;
using Entities.Quotes;
using Entities.Risks;
using Proxies;
using System;
using System.Linq;
using System.Windows.Forms;
using LinkToMyAgent.Classes;
using SystemShared;
using DevExpress.XtraRichEdit;


namespace LinkToMyAgent.Classes
{
    /// <summary>
    /// Holds no fields, so each call works only from its arguments and SystemGlobals.User.
    /// </summary>
    public class L2MAEntities
    {
        /// <summary>
        /// Returns null after showing one error box if the user lacks any of the agency, CSR or
        /// producer defaults. All missing items are listed together; for example, missing agency
        /// and producer adds two lines under the heading. Callers must check for null before
        /// calling the other Create methods.
        /// </summary>
        public Customer CreateCustomerL2MA(LinkAgentData agentData)
        {
            string errMsg = "The current user is missing:";
            bool error = false;

            if (!SystemGlobals.User.DefaultAgencyUID.HasValue)
            {
                errMsg += Environment.NewLine + "Default Agency Info";
                error = true;
            }

            if (!SystemGlobals.User.DefaultCSRUID.HasValue)
            {
                errMsg += Environment.NewLine + "Default CSR Info";
                error = true;
            }

            if (!SystemGlobals.User.DefaultProducerUID.HasValue)
            {
                errMsg += Environment.NewLine + "Default Producer Info";
                error = true;
            }

            if (error)
            {
                MessageBox.Show(errMsg, "User Setup Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            Customer customer = ProxyManager.ThinDataServiceProxy.NewCustomer(); // Create entity with default entities instantiated               
            // The UID is assigned here, before the customer is saved. The commercial or personal
            // sub-entity and the contact code below rely on this UID already being set.
            customer.UID = Guid.NewGuid();
            customer.Active = true;
            customer.CustomerType = "P";
            customer.CustomerSince = DateTime.Today;
            customer.AgencyUID = SystemGlobals.User.DefaultAgencyUID.Value;
            customer.CSRUID = SystemGlobals.User.DefaultCSRUID.Value;
            customer.ProducerUID = SystemGlobals.User.DefaultProducerUID.Value;

            // FormID 7 produces a commercial customer named after the company. Any other ID
            // produces a personal customer named "Last, First", for example "Smith, Jane".
            if (agentData.FormData.FormID == 7)
            {
                // Commercial Customer 
                customer.DisplayName = agentData.GeneralSection.Company;
                customer.CustomerLine = "C";
                customer.CommercialCustomer = new CommercialCustomer() { CustomerUID = customer.UID };
            }
            else
            {
                // Personal Customer
                customer.DisplayName = agentData.GeneralSection.LastName + ", " + agentData.GeneralSection.FirstName;
                customer.CustomerLine = "P";
                customer.PersonalCustomer = new PersonalCustomer() { CustomerUID = customer.UID };
            }

            // DisplayName is set above, before the primary contact is filled, because the contact
            // copies it. The contact is added before SaveCustomer so that the customer and the
            // contact are saved in one call.
            AppendPrimaryContact(customer, agentData);
            ProxyManager.ThinDataServiceProxy.SaveCustomer(customer, SystemGlobals.User.UID, true);

            return customer;
        }

        private void AppendPrimaryContact(Customer customer, LinkAgentData agentData)
        {
            // Reuses the PrimaryContact that NewCustomer already created rather than adding a new
            // one. The company name is copied for personal customers too.
            Contact contact = customer.PrimaryContact;
            contact.UID = Guid.NewGuid();
            contact.FirstName = agentData.GeneralSection.FirstName;
            contact.LastName = agentData.GeneralSection.LastName;
            contact.DisplayName = customer.DisplayName;
            contact.CompanyName = agentData.GeneralSection.Company;
            AddAddressToContact(contact, agentData);
            AddPhoneNumberToContact(contact, agentData);
            AddEmailToContact(contact, agentData);
        }

        /// <summary>
        /// Adds a single address of type "M", even when every field is blank. Its UID serves as
        /// both the location address and the billing address.
        /// </summary>
        private void AddAddressToContact(Contact contact, LinkAgentData agentData)
        {
            Address address = new Address();
            address.UID = Guid.NewGuid();
            address.AddressType = "M";
            address.Street1 = agentData.GeneralSection.Address;
            address.City = agentData.GeneralSection.City;
            address.State = agentData.GeneralSection.State;
            address.Zip = agentData.GeneralSection.Zip;
            contact.Addresses.Add(address);
            contact.LocationAddress = address.UID;
            contact.BillingAddress = address.UID;
        }

        /// <summary>
        /// Sequence numbers are given out in a row only to numbers that are present. For example,
        /// if the day phone is blank but the evening phone and fax are filled, the evening phone
        /// gets 1 and the fax gets 2. The day and evening phones both use type "O".
        /// </summary>
        private void AddPhoneNumberToContact(Contact contact, LinkAgentData agentData)
        {
            int sequenceNumber = 1;
            if (!string.IsNullOrEmpty(agentData.GeneralSection.PhoneDay))
            {
                PhoneNumber phone1 = new PhoneNumber();
                phone1.UID = Guid.NewGuid();
                phone1.PhoneNumber1 = agentData.GeneralSection.PhoneDay;
                phone1.PhoneType = "O";
                phone1.SequenceNumber = sequenceNumber;
                contact.PhoneNumbers.Add(phone1);
                sequenceNumber++;
            }

            if (!string.IsNullOrEmpty(agentData.GeneralSection.PhoneEvening))
            {
                PhoneNumber phone2 = new PhoneNumber();
                phone2.UID = Guid.NewGuid();
                phone2.PhoneNumber1 = agentData.GeneralSection.PhoneEvening;
                phone2.PhoneType = "O";
                phone2.SequenceNumber = sequenceNumber;
                contact.PhoneNumbers.Add(phone2);
                sequenceNumber++;
            }

            if (!string.IsNullOrEmpty(agentData.GeneralSection.Fax))
            {
                PhoneNumber fax = new PhoneNumber();
                fax.UID = Guid.NewGuid();
                fax.PhoneNumber1 = agentData.GeneralSection.Fax;
                fax.PhoneType = "F";
                fax.SequenceNumber = sequenceNumber;
                contact.PhoneNumbers.Add(fax);
            }
        }

        /// <summary>
        /// A blank email adds nothing. Otherwise one address is added with sequence 1, of type "B"
        /// for FormID 7 and "P" for any other form.
        /// </summary>
        private void AddEmailToContact(Contact contact, LinkAgentData agentData)
        {
            if (string.IsNullOrEmpty(agentData.GeneralSection.Email))
                return;

            EmailAddress email = new EmailAddress();
            email.UID = Guid.NewGuid();
            email.Email = agentData.GeneralSection.Email;
            email.SequenceNumber = 1;
            email.EmailType = agentData.FormData.FormID == 7 ? "B" : "P";
            contact.EmailAddresses.Add(email);
        }

        /// <summary>
        /// Saves a note whose description keeps the leading space before "Link To My Agent:". The
        /// source text is stored both as plain text and as RTF in the first Notes entry from
        /// NewNote. A task that starts today and is due tomorrow is attached, with the current user
        /// as both its primary user and its only resource.
        /// </summary>
        public void CreateNoteL2MA(Customer customer, LinkAgentData agentData, string source)
        {
            NoteHeader noteHeader = ProxyManager.ThinDataServiceProxy.NewNote(customer.UID);
            Note noteDetail = noteHeader.Notes[0];
            noteHeader.Description = " Link To My Agent: " + agentData.FormData.FormType;
            noteDetail.Text = source;
            noteDetail.RTF = ReturnRtfText(noteDetail.Text);

            Task task = new Task();
            TaskResource resource = new TaskResource();
            noteHeader.Task = task;
            task.StartDate = DateTime.Today;
            task.DueDate = DateTime.Today.AddDays(1);
            task.Priority = "N";
            task.Status = "N";
            task.PrimaryUserUID = SystemGlobals.User.UID;
            resource.UserUID = SystemGlobals.User.UID;
            task.TaskResources.Add(resource);

            ProxyManager.ThinDataServiceProxy.SaveNote(noteHeader, SystemGlobals.User.UID, true);
        }

        /// <summary>
        /// Creates and saves one contact per driver, one call at a time. If a save throws partway
        /// through, the drivers before it stay saved. Only non-empty fields are copied. Dates that
        /// do not parse become null, and an unmarried driver leaves the marital status unset.
        /// </summary>
        public void CreateContactL2MA(Customer customer, LinkAgentData agentData)
        {
            foreach (Driver driver in agentData.DriverSection)
            {
                Contact contact = ProxyManager.ThinDataServiceProxy.NewContact(customer.UID);
                contact.UID = Guid.NewGuid();
                contact.DisplayName = driver.FirstName + " " + driver.LastName;
                contact.Active = true;

                contact.FirstName = driver.FirstName;
                contact.LastName = driver.LastName;
                if (!string.IsNullOrEmpty(driver.DateOfBirth))
                {
                    contact.DateOfBirth = ReturnDateTime(driver.DateOfBirth, null);
                }

                if (!string.IsNullOrEmpty(driver.SSN))
                    contact.SSN = driver.SSN;

                if (!string.IsNullOrEmpty(driver.DL))
                    contact.LicenseNumber = driver.DL;

                if (!string.IsNullOrEmpty(driver.DLState))
                    contact.LicenseState = driver.DLState;

                if (!string.IsNullOrEmpty(driver.DLDate))
                    contact.LicenseExpirationDate = ReturnDateTime(driver.DLDate, null);

                if (driver.Married)
                    contact.AL3MaritalStatus = "M";

                if (!string.IsNullOrEmpty(driver.RelationToDriver))
                    contact.RelationToPrimaryDescription = driver.RelationToDriver;

                // driver info
                if (driver.DistanctStudentDriver)
                {
                    contact.AssignDriver();
                    contact.Driver.AssignPersonalDriver();
                    contact.Driver.PersonalDriver.DistantStudent = true;
                }

                ProxyManager.ThinDataServiceProxy.SaveContact(contact, SystemGlobals.User.UID, false);
            }
        }

        /// <summary>
        /// Creates the quote, adds vehicle risks to it in memory and then saves it once. The saved
        /// quote is returned.
        /// </summary>
        public Quote CreateAutoQuoteL2MA(Customer customer, LinkAgentData agentData)
        {
            Quote quote = ProxyManager.ThinDataServiceProxy.NewQuote(customer.UID);

            CreateVehicleL2MA(customer, agentData, quote);

            ProxyManager.ThinDataServiceProxy.SaveQuote(quote, SystemGlobals.User.UID, false);

            return quote;
        }

        /// <summary>
        /// Vehicle text is cut to 25 characters for VIN and 20 for make and model; blank values
        /// become "None Provided" and a blank or non-numeric year becomes 0.
        /// </summary>
        public void CreateVehicleL2MA(Customer customer, LinkAgentData agentData, Quote quote)
        {
            foreach (Vehicle vehicle in agentData.VehicleSection)
            {
                // The entity type is written with its full namespace to tell it apart from the
                // imported Vehicle type used by the loop. For example, a 30-character VIN keeps
                // its first 25 characters, and a year of "n/a" becomes 0.
                Risk risk = new Risk
                {
                    UID = Guid.NewGuid(),
                    RiskType = "5VEH",
                    Vehicle = new Entities.Risks.Vehicle
                    {
                        VIN = string.IsNullOrEmpty(vehicle.VIN) ? "None Provided" : ProcessStringWithLimitedLength(vehicle.VIN,25),
                        Make = string.IsNullOrEmpty(vehicle.Make) ? "None Provided" : ProcessStringWithLimitedLength(vehicle.Make, 20),
                        Model = string.IsNullOrEmpty(vehicle.Model) ? "None Provided" : ProcessStringWithLimitedLength(vehicle.Model, 20),
                        Year = int.TryParse(vehicle.Year, out int year) ? year : 0
                    }
                };

                // Every risk goes to the quote's first line. If the quote has no lines, the
                // vehicle is not added, and the quote is still saved.
                QuoteLine quoteLine = quote.QuoteLines.FirstOrDefault();
                if (quoteLine != null)
                    quoteLine.Risks.Add(risk);

            }
        }

        /// <summary>
        /// Places the text into a RichEditControl and reads back its RTF form. This creates a new
        /// control on every call.
        /// </summary>
        public static string ReturnRtfText(string originalText)
        {
            RichEditControl richEditControl = new RichEditControl();
            richEditControl.Text = originalText;

            return richEditControl.RtfText;
        }

        /// <summary>
        /// Accepts any object and parses its ToString() result with DateTime.TryParse. A null input
        /// or text that does not parse returns defaultDateTime, so "13/45/2020" with a null default
        /// gives null.
        /// </summary>
        public static DateTime? ReturnDateTime(object dateTime, DateTime? defaultDateTime)
        {
            if (dateTime == null) return defaultDateTime;

            DateTime dtValue;
            return (DateTime.TryParse(dateTime.ToString(), out dtValue)) ? dtValue : defaultDateTime;

        }

        /// <summary>
        /// Null, empty or short-enough strings come back unchanged and untrimmed. A longer string
        /// is cut to the given length and then trimmed, so the result can be shorter than the
        /// limit: with a limit of 5, "abcd efg" becomes "abcd" (4 characters).
        /// </summary>
        public static string ProcessStringWithLimitedLength(string stringToBeProcessed, int length)
        {
            return (string.IsNullOrEmpty(stringToBeProcessed) || stringToBeProcessed.Length <= length) ? stringToBeProcessed :
                stringToBeProcessed.Substring(0, length).Trim();
        }

    }
}
