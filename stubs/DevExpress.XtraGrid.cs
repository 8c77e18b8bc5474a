// Stand-in for the DevExpress grid (namespaces DevExpress.XtraGrid and below), built on WinForms'
// DataGridView: it shows the view's visible columns over the bound rows, a lookup editor as a
// drop-down and a button editor as one button per editor button.
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// The grid; its columns are made from MainView when its initialization ends.
    /// </summary>
    public class GridControl : DataGridView, ISupportInitialize
    {
        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
        }

        public GridView MainView { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            RowHeadersVisible = MainView.OptionsView.ShowIndicator;
            foreach (GridColumn column in MainView.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                string header = string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption;
                if (column.ColumnEdit is RepositoryItemLookUpEdit lookUp)
                {
                    Columns.Add(new DataGridViewComboBoxColumn
                    {
                        CellTemplate = new LookUpCell(), HeaderText = header, DataPropertyName = column.FieldName, Tag = column, DataSource = lookUp.DataSource,
                        DisplayMember = lookUp.DisplayMember, ValueMember = lookUp.ValueMember
                    });
                }
                else if (column.ColumnEdit is RepositoryItemButtonEdit buttonEdit)
                {
                    // The glyphs are blank placeholders, so each button shows its Tag; the column's
                    // Tag is what a click on it does.
                    foreach (EditorButton button in buttonEdit.Buttons)
                        Columns.Add(new DataGridViewButtonColumn
                        {
                            HeaderText = header, Text = button.Tag as string, UseColumnTextForButtonValue = true,
                            Tag = (Action)(() => buttonEdit.RaiseButtonClick(button))
                        });
                }
                else
                {
                    Columns.Add(new DataGridViewTextBoxColumn { HeaderText = header, DataPropertyName = column.FieldName, Tag = column });
                }
            }
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            var column = Columns[e.ColumnIndex].Tag as GridColumn;
            e.Cancel = !MainView.OptionsBehavior.Editable || column?.OptionsColumn.AllowEdit == false;
            base.OnCellBeginEdit(e);
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            // A drop-down opens on its first item; a row with no listed value keeps no pick.
            if (e.Control is ComboBox box && (string)CurrentCell.FormattedValue == "")
                box.SelectedIndex = -1;
        }

        /// <summary>
        /// A button click makes its row the current one, then raises the editor's ButtonClick.
        /// </summary>
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (e.RowIndex >= 0 && Columns[e.ColumnIndex].Tag is Action click)
            {
                ((BindingSource)DataSource).Position = e.RowIndex;
                click();
            }
        }
    }

    /// <summary>
    /// A drop-down cell that shows the display text of its value, empty when the value is not in
    /// the list, and writes the value of the picked item.
    /// </summary>
    class LookUpCell : DataGridViewComboBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            object item = Items().FirstOrDefault(i => Equals(Member(i, ValueMember), value));
            return item == null ? "" : Member(item, DisplayMember);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            object item = Items().FirstOrDefault(i => Equals(Member(i, DisplayMember), formattedValue));
            // With no item picked, the row keeps its value.
            return item == null ? Value : Member(item, ValueMember);
        }

        private IEnumerable<object> Items()
        {
            return ((IList)ListBindingHelper.GetList(DataSource)).Cast<object>();
        }

        private static object Member(object item, string name)
        {
            return TypeDescriptor.GetProperties(item)[name].GetValue(item);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// A column of a grid view: the field it shows, its heading, place and editor.
    /// </summary>
    public class GridColumn
    {
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }

    /// <summary>
    /// Whether a column's cells can be edited.
    /// </summary>
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    /// <summary>
    /// A sort on one column.
    /// </summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Whether a view's cells can be edited.
    /// </summary>
    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// The columns of a grid and how it shows them.
    /// </summary>
    public class GridView : ISupportInitialize
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// How a view marks the focused cell and the selection.
    /// </summary>
    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }

    /// <summary>
    /// What a view draws around its rows.
    /// </summary>
    public class GridOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowGroupPanel { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public bool ShowIndicator { get; set; } = true;
    }
}
