/*
 * Drives the customer import grid, whose rows are ImportUser records, after its contact drop-down
 * is loaded for one customer UID. New saves a contact from a row, Assign copies a row onto the
 * contact picked in its drop-down, and Remove drops a row. The checks read the contacts and tags
 * in the store, the IMS4ID written back when a contact is picked, and the rows left in the bound
 * list.
 */
using Entities;
using LinkToMyAgent.Classes;
using LinkToMyAgent.Controls;
using Proxies;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace LinkToMyAgent.Tests
{
    public class AssignCustomerGridControlTests
    {
        /// <summary>
        /// The drop-down's contacts are loaded for this customer UID, and contacts made by New take
        /// it as their CustomerUID.
        /// </summary>
        private static readonly Guid agencyEntity = new Guid("7db07ddc-c4f6-4866-92a1-93b34e6b9fd0");
        private readonly ThinDataService store = Host.SignIn();
        /// <summary>
        /// Jordan declines the newsletter and Morgan takes it, which decides whether the No News
        /// tag is set.
        /// </summary>
        private readonly List<ImportUser> rows = new List<ImportUser>
        {
            new ImportUser { FirstName = "Jordan", LastName = "Pike", Email = "jordan@example.com", Newsletter = false },
            new ImportUser { FirstName = "Morgan", LastName = "Hale", Email = "morgan@example.com", Newsletter = true }
        };
        private readonly AssignCustomerGridControl control;

        public AssignCustomerGridControlTests()
        {
            control = new AssignCustomerGridControl { DataSource = rows };
            control.SetContactList(agencyEntity);
        }

        [Fact]
        public void New_makes_a_contact_that_the_drop_down_then_offers()
        {
            using (Host.Show(control))
            {
                Host.Click(control, 0, "New");

                // Last() is used because the store already holds contacts, and the one New saved
                // comes after them.
                Contact contact = store.Contacts.Last();
                Assert.Equal(new[] { "7db07ddc-c4f6-4866-92a1-93b34e6b9fd0", "Jordan", "Pike", "Jordan Pike" },
                    new[] { contact.CustomerUID.ToString(), contact.FirstName, contact.LastName, contact.DisplayName });
                EmailAddress email = contact.EmailAddresses.Single();
                Assert.Equal("jordan@example.com B", email.Email + " " + email.EmailType);
                // The contact's EmailAddress field holds the UID of its one email record.
                Assert.Equal(email.UID, contact.EmailAddress);
                Assert.Equal("No News", contact.Tags.Single().DisplayName);
                Assert.Equal("Morgan", rows.Single().FirstName);

                // Row 0 is now Morgan's row. Picking the new contact in its drop-down writes that
                // contact's UID into the row's IMS4ID.
                Host.Pick(control, 0, "Jordan Pike");
                Assert.Equal(contact.UID, rows[0].IMS4ID);
            }
        }

        [Fact]
        public void No_News_tag_is_made_once_and_only_for_users_not_taking_the_newsletter()
        {
            // Three New clicks on row 0 handle Jordan (false), Alex (null) and Morgan (true) in
            // that order.
            rows.Insert(1, new ImportUser { FirstName = "Alex", LastName = "Ruiz", Newsletter = null });
            using (Host.Show(control))
            {
                for (int i = 0; i < 3; i++)
                    Host.Click(control, 0, "New");
            }

            // A single tag after two tagged contacts shows that the second contact reused the
            // first one's No News tag.
            Tag tag = store.Tags.Single();
            Assert.Equal("No News", tag.DisplayName);
            // Skip(3) passes over the three contacts the store starts with. The expected 1, 1, 0
            // shows that a null Newsletter is tagged like a decline.
            Assert.Equal(new[] { 1, 1, 0 }, store.Contacts.Skip(3).Select(c => c.Tags.Count(t => t == tag)));
        }

        [Fact]
        public void Assign_renames_the_picked_contact_and_sets_its_No_News_tag()
        {
            Contact ann = store.GetContact(new Guid("0256ef57-fb3a-44ed-8fcc-dee393c4f183"), false);
            using (Host.Show(control))
            {
                Host.Pick(control, 0, "Ann Baker");
                // Assign copies Jordan's row onto Ann, adds No News because Jordan declines the
                // newsletter, and removes the row.
                Host.Click(control, 0, "Assign");

                Assert.Equal("Jordan Pike", ann.DisplayName);
                Assert.Equal("No News", ann.Tags.Single().DisplayName);
                Assert.Equal("Morgan", rows.Single().FirstName);

                // Assigning Morgan to the same contact overwrites the names and appends a second
                // business email, which EmailAddress then points at. It also drops No News,
                // because Morgan takes the newsletter.
                Host.Pick(control, 0, "Jordan Pike");
                Host.Click(control, 0, "Assign");
            }

            Assert.Equal(new[] { "Morgan", "Hale", "Morgan Hale" }, new[] { ann.FirstName, ann.LastName, ann.DisplayName });
            Assert.Equal(new[] { "jordan@example.com B", "morgan@example.com B" }, ann.EmailAddresses.Select(e => e.Email + " " + e.EmailType));
            Assert.Equal(ann.EmailAddresses[1].UID, ann.EmailAddress);
            Assert.Empty(ann.Tags);
            Assert.Empty(rows);
        }

        [Fact]
        public void Assign_without_a_contact_asks_for_one_and_Remove_drops_the_row()
        {
            using (Host.Show(control))
            {
                // With no contact picked, Assign shows a message box and changes nothing. The
                // store still holds its three starting contacts.
                Assert.NotNull(Host.Click(control, 0, "Assign"));
                Assert.Equal(2, rows.Count);
                Assert.Equal(3, store.Contacts.Count);

                Host.Click(control, 1, "Remove");
            }

            Assert.Equal("Jordan", rows.Single().FirstName);
        }
    }
}
