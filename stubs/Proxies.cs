// Stand-in for the host agency system's data service (namespace Proxies): an in-memory store
// seeded from data.json. New calls make entities, Save calls keep them and print them, Get calls
// and IMSEntities read them back. Nothing is sent to a server.
using Entities;
using Entities.Quotes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SystemShared;

namespace Proxies
{
    /// <summary>
    /// Hands out the data service the host works with.
    /// </summary>
    public static class ProxyManager
    {
        public static ThinDataService ThinDataServiceProxy { get; set; } = ThinDataService.Load();
    }

    /// <summary>
    /// The data service: its lists are the store, filled from data.json.
    /// </summary>
    public class ThinDataService
    {
        private static readonly JsonSerializerSettings printSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        public User User { get; set; }
        public List<Customer> Customers { get; set; } = new List<Customer>();
        public List<Contact> Contacts { get; set; } = new List<Contact>();
        public List<Carrier> Carriers { get; set; } = new List<Carrier>();
        public List<NoteHeader> Notes { get; set; } = new List<NoteHeader>();
        public List<Quote> Quotes { get; set; } = new List<Quote>();
        public List<Policy> Policies { get; set; } = new List<Policy>();
        public List<PolicyLine> PolicyLines { get; set; } = new List<PolicyLine>();
        public List<Tag> Tags { get; set; } = new List<Tag>();

        /// <summary>
        /// A new store holding only what data.json holds.
        /// </summary>
        public static ThinDataService Load()
        {
            using (var reader = new StreamReader(typeof(ThinDataService).Assembly.GetManifestResourceStream("data.json")))
                return JsonConvert.DeserializeObject<ThinDataService>(reader.ReadToEnd());
        }

        public Customer NewCustomer()
        {
            return new Customer { UID = Guid.NewGuid(), PrimaryContact = new Contact { UID = Guid.NewGuid() } };
        }

        public Contact NewContact(Guid customerUID)
        {
            return new Contact { UID = Guid.NewGuid(), CustomerUID = customerUID };
        }

        public NoteHeader NewNote(Guid entityUID)
        {
            var noteHeader = new NoteHeader { UID = Guid.NewGuid(), EntityUID = entityUID };
            noteHeader.Notes.Add(new Note());
            return noteHeader;
        }

        public Quote NewQuote(Guid customerUID)
        {
            var quote = new Quote { UID = Guid.NewGuid(), CustomerUID = customerUID };
            quote.QuoteLines.Add(new QuoteLine());
            return quote;
        }

        public PolicyTransaction SynchronizePolicy(Guid entityUID)
        {
            var policy = new Policy { UID = Guid.NewGuid(), CustomerUID = entityUID, Active = true };
            return new PolicyTransaction { PolicyTerm = new PolicyTerm { Policy = policy } };
        }

        public PolicyLine NewPolicyLine()
        {
            return new PolicyLine { UID = Guid.NewGuid(), ChangeTracker = new ObjectChangeTracker { ChangeTrackingEnabled = true } };
        }

        public Tag NewTag()
        {
            return new Tag { UID = Guid.NewGuid() };
        }

        public void SaveCustomer(Customer customer, Guid userUID, bool hostOption)
        {
            Put(Customers, customer, c => c.UID == customer.UID);
        }

        public void SaveContact(Contact contact, Guid userUID, bool hostOption)
        {
            StoreNewTags(contact.Tags);
            Put(Contacts, contact, c => c.UID == contact.UID);
        }

        public void SaveNote(NoteHeader noteHeader, Guid userUID, bool hostOption)
        {
            StoreNewTags(noteHeader.Tags);
            Put(Notes, noteHeader, n => n.UID == noteHeader.UID);
        }

        public void SaveQuote(Quote quote, Guid userUID, bool hostOption)
        {
            Put(Quotes, quote, q => q.UID == quote.UID);
        }

        public void SavePolicyTransaction(PolicyTransaction transaction, Guid userUID, bool hostOption)
        {
            Policy policy = transaction.PolicyTerm.Policy;
            Put(Policies, policy, p => p.UID == policy.UID);
        }

        public void SavePolicyLine(PolicyLine policyLine)
        {
            Put(PolicyLines, policyLine, p => p.UID == policyLine.UID);
        }

        public List<Carrier> GetCarriersLookupList()
        {
            return Carriers.ToList();
        }

        public Carrier GetCarrier(Guid carrierUID)
        {
            return Carriers.FirstOrDefault(c => c.UID == carrierUID);
        }

        public List<ContactSummaryView> GetContacts(Guid customerUID, bool hostOption)
        {
            return Contacts.Where(c => c.CustomerUID == customerUID)
                .Select(c => new ContactSummaryView { UID = c.UID, DisplayName = c.DisplayName }).ToList();
        }

        public Contact GetContact(Guid contactUID, bool hostOption)
        {
            return Contacts.FirstOrDefault(c => c.UID == contactUID);
        }

        public Policy GetPolicy(Guid policyUID, bool hostOption)
        {
            return Policies.FirstOrDefault(p => p.UID == policyUID);
        }

        /// <summary>
        /// A tag made with NewTag is stored by the save of whatever carries it.
        /// </summary>
        private void StoreNewTags(List<Tag> tags)
        {
            Tags.AddRange(tags.Where(t => !Tags.Any(stored => stored.UID == t.UID)).ToList());
        }

        private static void Put<T>(List<T> list, T item, Predicate<T> sameUID)
        {
            list.RemoveAll(sameUID);
            list.Add(item);
            Console.WriteLine("Saved " + typeof(T).Name + ": " + JsonConvert.SerializeObject(item, printSettings));
        }
    }
}
