/*
 * Drives the carrier assignment grid as a user would. Each test signs in to a freshly loaded
 * store, binds two import carrier rows and fills the carrier drop-down, then picks a company and
 * clicks row buttons through Host. The checks read what was saved in the store and what is left in
 * the bound row list, which loses each row once it is handled.
 */
using Entities;
using LinkToMyAgent.Classes;
using LinkToMyAgent.Controls;
using Proxies;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LinkToMyAgent.Tests
{
    public class AssignCarrierUserControlTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from a freshly loaded
        /// store with its user signed in. This initializer runs before the constructor calls
        /// SetCarrierList.
        /// </summary>
        private readonly ThinDataService store = Host.SignIn();
        /// <summary>
        /// Row 0 is the one the tests act on, and row 1 is what should remain once it is handled.
        /// </summary>
        private readonly List<ImportCarrier> rows = new List<ImportCarrier>
        {
            new ImportCarrier { Carrier = "Northwind", RepName = "Lee Carter", RepPhone = "312-555-0110", RepEmail = "lee@example.com" },
            new ImportCarrier { Carrier = "Northwind West", RepName = "Pat Moreno", RepPhone = "312-555-0190", RepEmail = "pat@example.com" }
        };
        private readonly AssignCarrierUserControl control;

        public AssignCarrierUserControlTests()
        {
            control = new AssignCarrierUserControl { DataSource = rows };
            control.SetCarrierList();
        }

        [Fact]
        public void Add_makes_a_carrier_count_policy_and_a_rep_note()
        {
            using (Host.Show(control))
            {
                // The note built later names the row's own carrier text, "Northwind", not the text
                // of this picked item.
                Host.Pick(control, 0, "Northwind Mutual");
                Host.Click(control, 0, "Add");
            }

            Entities.Policy policy = store.Policies.Single();
            PolicyLine line = store.PolicyLines.Single();
            Assert.Equal("CarrierCount", line.DisplayName);
            Assert.False(line.Active);
            Assert.Equal(new[] { "*Carrier Count", "7db07ddc-c4f6-4866-92a1-93b34e6b9fd0", "997fbaed-5974-43ef-b3b4-69b74902ad29", "b6551b6f-6de1-47d2-835a-e68634701944", line.UID.ToString() },
                new[] { policy.PolicyNumber, policy.CustomerUID.ToString(), policy.AgencyUID.ToString(), policy.WritingCompanyUID.ToString(), policy.PolicyLineUID.ToString() });
            NoteHeader noteHeader = store.Notes.Single();
            Assert.Equal("Carrier Rep Info for: Northwind", noteHeader.Description);
            // Each label is padded to twelve characters, so every value starts in column 13.
            // TrimEnd lets the check pass whether lines end in \n or \r\n.
            Assert.Equal(new[] { "Carrier:    Northwind", "Rep Name:   Lee Carter", "Rep E-mail: lee@example.com", "Rep Phone:  312-555-0110" },
                noteHeader.Notes.Single().Text.Split('\n').Select(l => l.TrimEnd('\r')));
            Assert.Contains("Rep Phone:  312-555-0110", noteHeader.Notes.Single().RTF);
            // Assert.Same requires the note to carry the store's existing Carrier tag object
            // itself.
            Assert.Same(store.Tags.Single(t => t.DisplayName == "Carrier"), noteHeader.Tags.Single());
            Assert.Same(policy, noteHeader.Policies.Single());
            Assert.Equal("Northwind West", rows.Single().Carrier);
        }

        [Fact]
        public void Add_for_a_carrier_with_an_active_count_policy_saves_nothing_more()
        {
            using (Host.Show(control))
            {
                Host.Pick(control, 0, "Northwind Mutual");
                Host.Click(control, 0, "Add");
                // This second pick targets what was row 1, Northwind West, with the same company.
                // That row is removed, yet no second policy or note is saved.
                Host.Pick(control, 0, "Northwind Mutual");
                Host.Click(control, 0, "Add");
            }

            Assert.Single(store.Policies);
            Assert.Single(store.Notes);
            Assert.Empty(rows);
        }

        [Fact]
        public void Add_without_a_carrier_asks_for_one_and_Remove_drops_the_row()
        {
            using (Host.Show(control))
            {
                // With no carrier picked, Add shows a message box, so the caption is not null.
                // Both rows stay and no policy is saved.
                Assert.NotNull(Host.Click(control, 0, "Add"));
                Assert.Equal(2, rows.Count);
                Assert.Empty(store.Policies);

                Host.Click(control, 1, "Remove");
            }

            Assert.Equal("Northwind", rows.Single().Carrier);
        }
    }
}
