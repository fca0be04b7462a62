// Stands in for Syncfusion's WinForms data grid (Syncfusion.WinForms.DataGrid.SfDataGrid, Syncfusion.SfDataGrid.WinForms):
// a DataGridView showing the items of DataSource in the columns added, with the members the launcher's runtime
// and the server window call. New rows are added through an add-new bar shown where AddNewRowPosition says.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.WinForms.DataGrid.Events;

namespace Syncfusion.WinForms.DataGrid
{
    public class SfDataGrid : Control, ISupportInitialize
    {
        readonly DataGridView grid = new DataGridView();
        readonly BindingSource binding = new BindingSource();
        readonly Button addNewRow = new Button();
        bool allowEditing = true;
        Enums.RowPosition addNewRowPosition = Enums.RowPosition.None;

        public SfDataGrid()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.CellBeginEdit += grid_CellBeginEdit;
            grid.CellClick += grid_CellClick;
            grid.SelectionChanged += grid_SelectionChanged;
            // The add-new bar is a button docked at the top even when AddNewRowPosition is Bottom,
            // unlike Syncfusion, where the add-new row is a row of the grid placed at the top or
            // the bottom as that property says.
            addNewRow.Dock = DockStyle.Top;
            addNewRow.Text = "Click here to add new row";
            addNewRow.Visible = false;
            addNewRow.Click += addNewRow_Click;
            Controls.Add(grid);
            Controls.Add(addNewRow);
            Columns = new GridColumnCollection(grid);
            NewItemPlaceholderPosition = Syncfusion.Data.NewItemPlaceholderPosition.AtEnd;
        }

        public event CellButtonClickEventHandler CellButtonClick;

        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>Raised with the new item when the user adds a row, before the item goes into the list.</summary>
        public event AddNewRowInitiatingEventHandler AddNewRowInitiating;

        public GridColumnCollection Columns { get; private set; }

        public bool AllowDraggingColumns
        {
            get { return grid.AllowUserToOrderColumns; }
            set { grid.AllowUserToOrderColumns = value; }
        }

        public bool AllowEditing
        {
            get { return allowEditing; }
            set
            {
                allowEditing = value;
                ShowAddNewRow();
            }
        }

        public bool AllowDeleting
        {
            get { return grid.AllowUserToDeleteRows; }
            set { grid.AllowUserToDeleteRows = value; }
        }

        /// <summary>
        /// AllowFiltering is kept but never read, so no filter controls appear; in Syncfusion,
        /// setting it to true puts filter icons in the column headers.
        /// </summary>
        public bool AllowFiltering { get; set; }

        public bool AutoGenerateColumns
        {
            get { return grid.AutoGenerateColumns; }
            set { grid.AutoGenerateColumns = value; }
        }

        public bool ShowRowHeader
        {
            get { return grid.RowHeadersVisible; }
            set { grid.RowHeadersVisible = value; }
        }

        public Enums.RowPosition AddNewRowPosition
        {
            get { return addNewRowPosition; }
            set
            {
                addNewRowPosition = value;
                ShowAddNewRow();
            }
        }

        public Syncfusion.Data.NewItemPlaceholderPosition NewItemPlaceholderPosition { get; set; }

        /// <summary>The list of items shown (a List&lt;T&gt;).</summary>
        public object DataSource
        {
            get { return binding.DataSource; }
            set
            {
                binding.DataSource = value;
                grid.DataSource = null;
                grid.DataSource = binding;
                ShowAddNewRow();
            }
        }

        public object SelectedItem
        {
            get { return grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem; }
            set { SelectedIndex = binding.IndexOf(value); }
        }

        public int SelectedIndex
        {
            get { return grid.CurrentRow == null ? -1 : grid.CurrentRow.Index; }
            set
            {
                if (value >= 0 && value < binding.Count)
                    binding.Position = value;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        void ShowAddNewRow()
        {
            addNewRow.Visible = allowEditing && addNewRowPosition != Enums.RowPosition.None && binding.DataSource is IList;
        }

        void addNewRow_Click(object sender, EventArgs e)
        {
            IList list = (IList)binding.DataSource;
            object item = Activator.CreateInstance(ListBindingHelper.GetListItemType(list));
            if (AddNewRowInitiating != null)
                AddNewRowInitiating(this, new AddNewRowInitiatingEventArgs(item));
            int index = list.Count;
            if (NewItemPlaceholderPosition == Syncfusion.Data.NewItemPlaceholderPosition.AtBeginning)
                index = 0;
            list.Insert(index, item);
            binding.ResetBindings(false);
            binding.Position = index;
        }

        void grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridColumn column = Columns.Find(grid.Columns[e.ColumnIndex]);
            if (!allowEditing || (column != null && !column.AllowEditing))
                e.Cancel = true;
        }

        void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(grid.Columns[e.ColumnIndex] is DataGridViewButtonColumn))
                return;
            object item = grid.Rows[e.RowIndex].DataBoundItem;
            if (item != null && CellButtonClick != null)
                CellButtonClick(this, new CellButtonClickEventArgs(new DataRow(item)));
        }

        void grid_SelectionChanged(object sender, EventArgs e)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, new SelectionChangedEventArgs());
        }
    }

    /// <summary>The grid's columns: Add, and the column by its MappingName.</summary>
    public class GridColumnCollection
    {
        readonly DataGridView grid;
        readonly List<GridColumn> columns = new List<GridColumn>();

        internal GridColumnCollection(DataGridView grid)
        {
            this.grid = grid;
        }

        public GridColumn this[string mappingName]
        {
            get { return columns.Find(c => c.MappingName == mappingName); }
        }

        public void Add(GridColumn column)
        {
            columns.Add(column);
            grid.Columns.Add(column.Column);
        }

        internal GridColumn Find(DataGridViewColumn column)
        {
            return columns.Find(c => c.Column == column);
        }
    }
}
