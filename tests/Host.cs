using Proxies;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SystemShared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LinkToMyAgent.Tests
{
    /// <summary>
    /// Does the host's part for a test: a fresh store, its user signed in, a window for a
    /// control, and a hand that closes message boxes and clicks grid buttons.
    /// </summary>
    static class Host
    {
        public static ThinDataService SignIn()
        {
            ProxyManager.ThinDataServiceProxy = ThinDataService.Load();
            SystemGlobals.User = ProxyManager.ThinDataServiceProxy.User;
            return ProxyManager.ThinDataServiceProxy;
        }

        public static Form Show(Control control)
        {
            Form form = new Form();
            form.Controls.Add(control);
            form.Show();
            return form;
        }

        public static DataGridView Grid(Control control)
        {
            return control.Controls.OfType<DataGridView>().Single();
        }

        /// <summary>
        /// Picks the item shown as text in a row's drop-down, then leaves the cell.
        /// </summary>
        public static void Pick(Control control, int row, string text)
        {
            DataGridView grid = Grid(control);
            grid.CurrentCell = grid.Rows[row].Cells.OfType<DataGridViewComboBoxCell>().Single();
            grid.BeginEdit(true);
            ComboBox box = (ComboBox)grid.EditingControl;
            box.SelectedIndex = box.FindStringExact(text);
            grid.CurrentCell = grid.Rows[row].Cells[0];
        }

        /// <summary>
        /// Clicks the button labelled text in a row, as a mouse click on it does, and closes the
        /// message box that the click shows; returns its caption, or null when none was shown.
        /// </summary>
        public static string Click(Control control, int row, string text)
        {
            DataGridView grid = Grid(control);
            int column = grid.Columns.OfType<DataGridViewButtonColumn>().Single(c => c.Text == text).Index;
            return CloseMessageBox(() => typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) }));
        }

        /// <summary>
        /// Runs action and closes the message box it shows; returns the box's caption, or null
        /// when none was shown.
        /// </summary>
        public static string CloseMessageBox(Action action)
        {
            string caption = null;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (box == null)
                        return;
                    caption = box.Text;
                    box.Close();
                };
                timer.Start();
                action();
            }
            return caption;
        }
    }
}
