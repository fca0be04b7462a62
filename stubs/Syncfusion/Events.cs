// Stands in for the event arguments and handlers of Syncfusion's WinForms data grid (Syncfusion.WinForms.DataGrid.Events)
// that the launcher's runtime and the server window handle.
namespace Syncfusion.WinForms.DataGrid.Events
{
    public delegate void CellButtonClickEventHandler(object sender, CellButtonClickEventArgs e);

    /// <summary>A button cell was clicked; Record is the DataRow of the row.</summary>
    public class CellButtonClickEventArgs : System.EventArgs
    {
        public CellButtonClickEventArgs(object record)
        {
            Record = record;
        }

        public object Record { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>The selected row changed.</summary>
    public class SelectionChangedEventArgs : System.EventArgs
    {
    }

    public delegate void AddNewRowInitiatingEventHandler(object sender, AddNewRowInitiatingEventArgs e);

    /// <summary>The user asked for a new row; NewObject is the new item, before it goes into the list.</summary>
    public class AddNewRowInitiatingEventArgs : System.EventArgs
    {
        public AddNewRowInitiatingEventArgs(object newObject)
        {
            NewObject = newObject;
        }

        public object NewObject { get; private set; }
    }
}
