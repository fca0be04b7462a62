/*
 * Opens the example project from the test output folder in the runtime window with a Local
 * connector, the way the launcher does. It then checks that the first diagram is shown and that
 * its shapes carry their SCADA tag and command bindings. Teardown stops the connector and waits
 * for any read under way to finish before closing the window.
 */
using System.IO;
using System.Linq;
using Dataweb.NShape.Advanced;
using Dataweb.NShape.Designer;
using Dataweb.NShape.WinFormsUI;
using Xunit;

public class NShapeRuntimeTests
{
    [Fact]
    public void RuntimeOpensExampleProjectAndShowsItsFirstDiagram()
    {
        string path = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Example", "Plant.nspj");
        BririVex.SCADAConnector connector = new BririVex.SCADAConnector("Local");
        // Two prompts are answered, Yes and then OK.
        using (Ui.Answer("Yes", "OK"))
        {
            // as the launcher's openRuntime does
            frmRuntime runtime = new frmRuntime(path);
            try
            {
                // The connector is set before Show and LoadRuntime, in the launcher's order.
                runtime.setSCADAConnector(connector);
                runtime.Show();
                runtime.LoadRuntime(false);

                // display1 is private and is read through Ui.Field.
                Display display = Ui.Field<Display>(runtime, "display1");
                Assert.Equal("Overview", display.Diagram.Name);
                Assert.Contains(display.Diagram.Shapes.OfType<RectangleBase>(), s => s.Text_Scada_Tag_Text == "@TankLevel");
                // Some shape must carry a ChangeDiagram command to the diagram "Tank".
                Assert.Contains(display.Diagram.Shapes.OfType<RectangleBase>(), s => s.Text_Scada_Tag_Command_Type == RectangleBase.CommandType.ChangeDiagram && s.Text_Scada_Tag_Command == "Tank");
            }
            finally
            {
                // stop the reads, let one under way finish, then close as the launcher does
                connector.cleanup();
                // The condition is never true, so this only lets messages run for 300 ms; then it
                // waits up to 10 s for busy to clear.
                Ui.Pump(() => false, 300);
                Ui.Pump(() => !Ui.Field<bool>(runtime, "busy"), 10000);
                runtime.Close();
                runtime.Dispose();
            }
        }
    }
}
