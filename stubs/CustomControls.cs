// Stand-in for the host agency system's custom controls (namespace CustomControls): the base of
// its grid controls, a grid bound to a binding source.
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// A user control filled by a grid that shows the rows of its binding source.
    /// </summary>
    public class BaseGridControl : UserControl
    {
        protected BindingSource bindingSource = new BindingSource();
        protected GridView gridView = new GridView();
        protected GridControl gridControl;

        public BaseGridControl()
        {
            gridControl = new GridControl { Dock = DockStyle.Fill, MainView = gridView, DataSource = bindingSource };
            Controls.Add(gridControl);
        }

        /// <summary>
        /// The rows: a list, or a type for an empty list of it.
        /// </summary>
        public object DataSource
        {
            get { return bindingSource.DataSource; }
            set { bindingSource.DataSource = value; }
        }

        /// <summary>
        /// The current row.
        /// </summary>
        public T Selected<T>()
        {
            return (T)bindingSource.Current;
        }
    }
}
