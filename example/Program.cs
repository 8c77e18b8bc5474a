// The host's part, as a short example: signs in the stand-in's user, imports the request named on
// the command line and opens both assign screens.
using Entities;
using LinkToMyAgent.Classes;
using LinkToMyAgent.Controls;
using Newtonsoft.Json;
using Proxies;
using System;
using System.IO;
using System.Windows.Forms;
using SystemShared;

namespace LinkToMyAgent.Example
{
    /// <summary>
    /// Imports one request file, then shows the users and carriers to assign.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            SystemGlobals.User = ProxyManager.ThinDataServiceProxy.User;
            string source = File.ReadAllText(args[0]);
            LinkAgentData agentData = JsonConvert.DeserializeObject<LinkAgentData>(source);

            L2MAEntities entities = new L2MAEntities();
            Customer customer = entities.CreateCustomerL2MA(agentData);
            if (customer != null)
            {
                entities.CreateNoteL2MA(customer, agentData, source);
                if (agentData.DriverSection?.Count > 0)
                    entities.CreateContactL2MA(customer, agentData);
                if (agentData.VehicleSection?.Count > 0)
                    entities.CreateAutoQuoteL2MA(customer, agentData);
            }

            AssignCustomerGridControl users = new AssignCustomerGridControl { Dock = DockStyle.Top, DataSource = agentData.UserSection };
            users.SetContactList(new Guid("7db07ddc-c4f6-4866-92a1-93b34e6b9fd0"));
            AssignCarrierUserControl carriers = new AssignCarrierUserControl { Dock = DockStyle.Fill, DataSource = agentData.CarrierSection };
            carriers.SetCarrierList();

            Form form = new Form { Text = "Link To My Agent", ClientSize = new System.Drawing.Size(920, 520) };
            form.Controls.Add(carriers);
            form.Controls.Add(users);
            Application.Run(form);
        }
    }
}
