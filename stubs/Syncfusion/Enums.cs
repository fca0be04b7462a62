// Stands in for the enums of Syncfusion's WinForms data grid (Syncfusion.SfDataGrid.WinForms, Syncfusion.Data.WinForms)
// that the launcher's runtime and the server window set.
namespace Syncfusion.Data
{
    /// <summary>Where an item added through the add-new row goes in the list.</summary>
    public enum NewItemPlaceholderPosition
    {
        AtBeginning,
        AtEnd
    }
}

namespace Syncfusion.WinForms.DataGrid.Enums
{
    /// <summary>Where the grid shows its add-new row (None: no add-new row).</summary>
    public enum RowPosition
    {
        None,
        Top
    }
}
