using System.Collections.Generic;
using Dataweb.NShape.Advanced;

namespace Dataweb.NShape.Designer
{
    /// <summary>
    /// Fills the shapes of the runtime diagrams with the values of their SCADA tags.
    /// </summary>
    public static class ReadSCADA
    {
        /// <summary>
        /// Every shape whose Text_Scada_Tag_Text names a tag ("@Name") shows the tag's current value.
        /// In a modular popup the tag read is the modular tag followed by the shape's tag name
        /// (modular "Tank1", shape "@_Level": tag "Tank1_Level").
        /// </summary>
        public static void executereadscada(BririVex.SCADAConnector connector, IEnumerable<Diagram> diagrams, Project project, string modularTag)
        {
            foreach (Diagram diagram in diagrams)
            {
                foreach (Shape shape in diagram.Shapes)
                {
                    RectangleBase rb = shape as RectangleBase;
                    // Only RectangleBase shapes carry the SCADA tag fields.
                    if (rb == null) continue;
                    // the tag text of a modular popup button names the module, not a tag
                    if (rb.Text_Scada_Tag_Command_Type == RectangleBase.CommandType.PopupModular) continue;
                    string tag = rb.Text_Scada_Tag_Text;
                    // Shapes with no tag, or a tag without "@", are skipped and keep their current
                    // text.
                    if (string.IsNullOrEmpty(tag) || !tag.StartsWith("@")) continue;
                    // Substring(1) drops the "@" before the modular prefix is added. There is one
                    // remote call per tagged shape on each pass.
                    rb.Text = connector.getTagValueRemote(modularTag + tag.Substring(1), true);
                }
            }
        }

        /// <summary>
        /// Gives back the command and the command type of the double clicked shape.
        /// </summary>
        public static void performdoubleclick(BririVex.SCADAConnector connector, Shape shape, out string command, out RectangleBase.CommandType commandType)
        {
            // The outputs are set first so that a shape that isn't a RectangleBase gives an empty
            // command and NoType.
            command = "";
            commandType = RectangleBase.CommandType.NoType;
            RectangleBase rb = shape as RectangleBase;
            if (rb == null) return;
            command = rb.Text_Scada_Tag_Command;
            commandType = rb.Text_Scada_Tag_Command_Type;
        }
    }
}
