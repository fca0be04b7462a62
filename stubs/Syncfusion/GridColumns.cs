// Stands in for the columns and the DataRow of Syncfusion's WinForms data grid (Syncfusion.WinForms.DataGrid):
// each column is a DataGridView column bound to the item's property named by MappingName.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.WinForms.DataGrid
{
    public abstract class GridColumn
    {
        internal readonly DataGridViewColumn Column;

        protected GridColumn(DataGridViewColumn column)
        {
            Column = column;
            AllowEditing = true;
        }

        public bool AllowDragging { get; set; }

        /// <summary>Cells of the column can be edited when the grid allows editing too.</summary>
        public bool AllowEditing { get; set; }

        public bool AllowFiltering { get; set; }

        public string HeaderText
        {
            get { return Column.HeaderText; }
            set { Column.HeaderText = value; }
        }

        /// <summary>Name of the item's property shown in the column; also the column's key in SfDataGrid.Columns.</summary>
        public string MappingName
        {
            get { return Column.DataPropertyName; }
            set
            {
                Column.DataPropertyName = value;
                Column.Name = value;
            }
        }

        public double Width
        {
            get { return Column.Width; }
            set { Column.Width = (int)value; }
        }
    }

    public class GridTextColumn : GridColumn
    {
        public GridTextColumn()
            : base(new DataGridViewTextBoxColumn())
        {
        }
    }

    public class GridDateTimeColumn : GridColumn
    {
        public GridDateTimeColumn()
            : base(new DataGridViewTextBoxColumn())
        {
        }

        public string Format
        {
            get { return Column.DefaultCellStyle.Format; }
            set { Column.DefaultCellStyle.Format = value; }
        }

        public DateTime MaxDateTime { get; set; }
    }

    public class GridButtonColumn : GridColumn
    {
        public GridButtonColumn()
            : base(new DataGridViewButtonColumn())
        {
        }

        /// <summary>Buttons show DefaultButtonText instead of the value of MappingName.</summary>
        public bool AllowDefaultButtonText
        {
            get { return ((DataGridViewButtonColumn)Column).UseColumnTextForButtonValue; }
            set { ((DataGridViewButtonColumn)Column).UseColumnTextForButtonValue = value; }
        }

        public string DefaultButtonText
        {
            get { return ((DataGridViewButtonColumn)Column).Text; }
            set { ((DataGridViewButtonColumn)Column).Text = value; }
        }

        public Size ButtonSize { get; set; }

        public Size ImageSize { get; set; }
    }

    public class GridComboBoxColumn : GridColumn
    {
        public GridComboBoxColumn()
            : base(new DataGridViewComboBoxColumn())
        {
        }

        /// <summary>The values offered in the cells' drop-down.</summary>
        public object DataSource
        {
            get { return ((DataGridViewComboBoxColumn)Column).DataSource; }
            set { ((DataGridViewComboBoxColumn)Column).DataSource = value; }
        }
    }

    /// <summary>A row of the grid; RowData is the item it shows.</summary>
    public class DataRow
    {
        public DataRow(object rowData)
        {
            RowData = rowData;
        }

        public object RowData { get; private set; }
    }
}
