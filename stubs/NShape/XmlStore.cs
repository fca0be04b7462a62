// Stands in for NShape's Dataweb.NShape.XmlStore: reads a project file <name>.nspj, a plain XML file:
//   <project>
//     <diagram name="Overview" width="800" height="500">
//       <shape type="Box|Label" x="" y="" width="" height="" text="" tag="@Tag" command="" commandType="NoType" security="USER" />
//     </diagram>
//   </project>
// Diagrams and shapes come in file order; tag, command, commandType and security are the four SCADA fields.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml.Linq;
using Dataweb.NShape.Advanced;
using Dataweb.NShape.GeneralShapes;

namespace Dataweb.NShape
{
    public class XmlStore : Component
    {
        public enum ImageFileLocation
        {
            Directory
        }

        public string DirectoryName { get; set; }
        public string FileExtension { get; set; }
        public string DesignFileName { get; set; }
        /// <summary>
        /// ImageLocation is stored but nothing here reads it; in NShape it decides whether images
        /// are saved as files in a directory or embedded in the XML.
        /// </summary>
        public ImageFileLocation ImageLocation { get; set; }
        public string ProjectFilePath { get; set; }
        public string ProjectName { get; set; }

        internal List<Diagram> Load(string projectName)
        {
            string extension = FileExtension.StartsWith(".") ? FileExtension : "." + FileExtension;
            string path = Path.Combine(DirectoryName ?? "", projectName + extension);
            List<Diagram> diagrams = new List<Diagram>();
            foreach (XElement d in XDocument.Load(path).Root.Elements("diagram"))
            {
                Diagram diagram = new Diagram((string)d.Attribute("name"));
                diagram.Width = (int)d.Attribute("width");
                diagram.Height = (int)d.Attribute("height");
                foreach (XElement s in d.Elements("shape"))
                {
                    RectangleBase shape;
                    if ((string)s.Attribute("type") == "Label") shape = new Label();
                    else if ((string)s.Attribute("type") == "Box") shape = new Box();
                    else throw new InvalidDataException("Unknown shape type in " + path + ": " + (string)s.Attribute("type"));
                    shape.Bounds = new Rectangle((int)s.Attribute("x"), (int)s.Attribute("y"), (int)s.Attribute("width"), (int)s.Attribute("height"));
                    shape.Text = (string)s.Attribute("text") ?? "";
                    shape.Text_Scada_Tag_Text = (string)s.Attribute("tag") ?? "";
                    shape.Text_Scada_Tag_Command = (string)s.Attribute("command") ?? "";
                    shape.Text_Scada_Tag_Command_Type = (RectangleBase.CommandType)Enum.Parse(typeof(RectangleBase.CommandType), (string)s.Attribute("commandType") ?? "NoType");
                    shape.Text_Scada_Tag_Security = (RectangleBase.SecurityType)Enum.Parse(typeof(RectangleBase.SecurityType), (string)s.Attribute("security") ?? "USER");
                    diagram.Shapes.Add(shape);
                }
                diagrams.Add(diagram);
            }
            return diagrams;
        }
    }
}
