/*
 * Checks how L2MAEntities turns a LinkAgentData request into store records. CreateCustomerL2MA
 * saves the customer with its primary contact first. CreateNoteL2MA, CreateContactL2MA and
 * CreateAutoQuoteL2MA then take that customer and add a note with a task, a contact for each
 * driver, or a quote whose risks are the vehicles. Customer creation checks the signed-in user's
 * defaults and saves nothing when one is missing. The static helpers for cutting text and reading
 * dates are tested on their own.
 */
using Entities;
using Entities.Quotes;
using LinkToMyAgent.Classes;
using Proxies;
using System;
using System.Collections.Generic;
using System.Linq;
using SystemShared;
using Xunit;

namespace LinkToMyAgent.Tests
{
    public class L2MAEntitiesTests
    {
        private readonly ThinDataService store = Host.SignIn();
        /// <summary>
        /// It is declared after store, so sign-in has run before it is built.
        /// </summary>
        private readonly L2MAEntities entities = new L2MAEntities();

        private static LinkAgentData Request(int formID)
        {
            // In these tests FormID 3 yields a personal customer and 7 a commercial one. PhoneDay
            // is left unset, so only the evening phone and the fax are present.
            return new LinkAgentData
            {
                FormData = new FormData { FormID = formID, FormType = "Personal Auto" },
                GeneralSection = new General
                {
                    Company = "Acme Roofing", FirstName = "Dana", LastName = "Whitfield", Address = "418 Orchard Lane",
                    City = "Springfield", State = "IL", Zip = "62704", PhoneEvening = "555-0178", Fax = "555-0199", Email = "dana@example.com"
                }
            };
        }

        [Fact]
        public void Personal_request_makes_customer_with_primary_contact()
        {
            Customer customer = entities.CreateCustomerL2MA(Request(3));

            Assert.Same(customer, store.Customers.Single(c => c.UID == customer.UID));
            // A personal customer is named "Last, First" and gets line "P".
            Assert.Equal("Whitfield, Dana", customer.DisplayName);
            Assert.Equal("P", customer.CustomerLine);
            Assert.Equal(customer.UID, customer.PersonalCustomer.CustomerUID);
            Assert.Equal(store.User.DefaultAgencyUID, customer.AgencyUID);
            Contact contact = customer.PrimaryContact;
            Address address = contact.Addresses.Single();
            // The one mailing address, of type "M", also serves as the location and billing
            // address.
            Assert.Equal(new[] { "M", "418 Orchard Lane", "Springfield", "IL", "62704" },
                new[] { address.AddressType, address.Street1, address.City, address.State, address.Zip });
            Assert.Equal(address.UID, contact.LocationAddress);
            Assert.Equal(address.UID, contact.BillingAddress);
            // No day phone: the evening phone is 1 and the fax 2.
            Assert.Equal(new[] { "555-0178 O 1", "555-0199 F 2" },
                contact.PhoneNumbers.Select(p => p.PhoneNumber1 + " " + p.PhoneType + " " + p.SequenceNumber));
            Assert.Equal("P", contact.EmailAddresses.Single().EmailType);
        }

        [Fact]
        public void Commercial_request_is_named_after_the_company_with_business_email()
        {
            LinkAgentData request = Request(7);
            // With a day phone added, the contact gets three numbers, sequenced 1, 2 and 3.
            request.GeneralSection.PhoneDay = "555-0142";

            Customer customer = entities.CreateCustomerL2MA(request);

            // A commercial customer takes the company name and has no PersonalCustomer record.
            Assert.Equal("Acme Roofing", customer.DisplayName);
            Assert.Equal("C", customer.CustomerLine);
            Assert.Null(customer.PersonalCustomer);
            Assert.Equal(new[] { 1, 2, 3 }, customer.PrimaryContact.PhoneNumbers.Select(p => p.SequenceNumber));
            Assert.Equal("B", customer.PrimaryContact.EmailAddresses.Single().EmailType);
        }

        [Fact]
        public void User_missing_a_default_gets_a_box_and_nothing_is_saved()
        {
            // Host.SignIn put the store's own User object into SystemGlobals.User, so this clears
            // the default on the user the store holds.
            SystemGlobals.User.DefaultCSRUID = null;
            Customer customer = null;

            // The call runs inside CloseMessageBox because it shows a message box that must be
            // closed before it returns.
            string caption = Host.CloseMessageBox(() => customer = entities.CreateCustomerL2MA(Request(3)));

            Assert.Equal("User Setup Error", caption);
            Assert.Null(customer);
            // Only the customer the store started with remains.
            Assert.Single(store.Customers);
        }

        [Fact]
        public void Note_keeps_request_text_with_rtf_and_a_task_due_tomorrow()
        {
            Customer customer = entities.CreateCustomerL2MA(Request(3));

            entities.CreateNoteL2MA(customer, Request(3), "Form_ID: 3 request text");

            NoteHeader noteHeader = store.Notes.Single();
            Assert.Equal(customer.UID, noteHeader.EntityUID);
            // The description is a leading space, "Link To My Agent: " and the request's FormType.
            Assert.Equal(" Link To My Agent: Personal Auto", noteHeader.Description);
            Note note = noteHeader.Notes.Single();
            Assert.Equal("Form_ID: 3 request text", note.Text);
            Assert.StartsWith(@"{\rtf", note.RTF);
            Assert.Contains("Form_ID: 3 request text", note.RTF);
            // DateTime.Today is midnight, so the task is due at the start of the next day. It is
            // assigned to the signed-in user as primary user and only resource.
            Assert.Equal(DateTime.Today.AddDays(1), noteHeader.Task.DueDate);
            Assert.Equal(store.User.UID, noteHeader.Task.PrimaryUserUID);
            Assert.Equal(store.User.UID, noteHeader.Task.TaskResources.Single().UserUID);
        }

        [Fact]
        public void Each_driver_becomes_a_contact_of_the_customer()
        {
            Customer customer = entities.CreateCustomerL2MA(Request(3));
            LinkAgentData request = Request(3);
            // The first driver has a parseable birth date, a license and Married set. The second
            // has an unparseable date and the distant student flag.
            request.DriverSection = new List<Classes.Driver>
            {
                new Classes.Driver { FirstName = "Dana", LastName = "Whitfield", DateOfBirth = "1984-05-17", DL = "W413", Married = true },
                new Classes.Driver { FirstName = "Riley", LastName = "Whitfield", DateOfBirth = "not a date", DistanctStudentDriver = true }
            };

            entities.CreateContactL2MA(customer, request);

            List<Contact> drivers = store.Contacts.Where(c => c.CustomerUID == customer.UID).ToList();
            Assert.Equal(new[] { "Dana Whitfield", "Riley Whitfield" }, drivers.Select(c => c.DisplayName));
            Assert.Equal(new DateTime(1984, 5, 17), drivers[0].DateOfBirth);
            Assert.Equal("W413", drivers[0].LicenseNumber);
            // Married true maps to "M". The second driver, with Married unset, gets null.
            Assert.Equal("M", drivers[0].AL3MaritalStatus);
            Assert.Null(drivers[0].Driver);
            // "not a date" gives a null birth date instead of an error.
            Assert.Null(drivers[1].DateOfBirth);
            Assert.Null(drivers[1].AL3MaritalStatus);
            Assert.True(drivers[1].Driver.PersonalDriver.DistantStudent);
        }

        [Fact]
        public void Auto_quote_carries_the_vehicles_as_risks()
        {
            Customer customer = entities.CreateCustomerL2MA(Request(3));
            LinkAgentData request = Request(3);
            request.VehicleSection = new List<Classes.Vehicle>
            {
                new Classes.Vehicle { VIN = "1HGCM82633A004352-EXTRA-CHARS", Make = "Mercedes-Benz Sprinter", Model = "", Year = "" },
                new Classes.Vehicle { VIN = "", Make = "Honda", Model = "Accord", Year = "2019" },
                new Classes.Vehicle { VIN = "", Make = "Ford", Model = "Ranger", Year = "late 90s" }
            };

            Quote quote = entities.CreateAutoQuoteL2MA(customer, request);

            Assert.Same(quote, store.Quotes.Single());
            Assert.Equal(customer.UID, quote.CustomerUID);
            // The VIN is cut to 25 characters and the make to 20 ("Mercedes-Benz Sprint"). Empty
            // VIN or model becomes "None Provided", and an empty or non-numeric year becomes 0.
            Assert.Equal(new[] { "5VEH 1HGCM82633A004352-EXTRA-C Mercedes-Benz Sprint None Provided 0", "5VEH None Provided Honda Accord 2019", "5VEH None Provided Ford Ranger 0" },
                quote.QuoteLines.Single().Risks.Select(r => $"{r.RiskType} {r.Vehicle.VIN} {r.Vehicle.Make} {r.Vehicle.Model} {r.Vehicle.Year}"));
        }

        [Fact]
        public void Text_is_trimmed_only_when_it_is_cut()
        {
            // "ab " fits in 3, so it comes back whole with its space. "ab cd" is cut to "ab " and
            // then trimmed to "ab".
            Assert.Equal("ab ", L2MAEntities.ProcessStringWithLimitedLength("ab ", 3));
            Assert.Equal("ab", L2MAEntities.ProcessStringWithLimitedLength("ab cd", 3));
        }

        [Fact]
        public void Missing_date_gives_the_fallback()
        {
            // A null date string returns the fallback argument unchanged.
            Assert.Equal(DateTime.MinValue, L2MAEntities.ReturnDateTime(null, DateTime.MinValue));
        }
    }
}
