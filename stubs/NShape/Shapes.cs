// Stands in for NShape's shapes: Dataweb.NShape.Shape, Advanced.RectangleBase (with the SCADA fields), Advanced.TextBase,
// and the concrete GeneralShapes.Box and GeneralShapes.Label.
using System;
using System.Drawing;

namespace Dataweb.NShape
{
    public abstract class Shape
    {
        public Rectangle Bounds { get; set; }

        /// <summary>
        /// Raised, on the thread that made the change, when what the shape shows changes.
        /// </summary>
        internal event EventHandler Changed;

        protected void OnChanged()
        {
            EventHandler changed = Changed;
            if (changed != null) changed(this, EventArgs.Empty);
        }

        internal Shape Clone()
        {
            Shape copy = (Shape)MemberwiseClone();
            copy.Changed = null;
            return copy;
        }
    }
}

namespace Dataweb.NShape.Advanced
{
    public abstract class RectangleBase : Shape
    {
        public enum CommandType
        {
            NoType,
            ChangeDiagram,
            PreviousDiagram,
            PopupDiagram,
            PopupModular,
            ChartData
        }

        public enum SecurityType
        {
            USER,
            OPERATOR,
            ADMIN
        }

        private string text = "";

        public string Text
        {
            get { return text; }
            set
            {
                if (text == value) return;
                text = value;
                OnChanged();
            }
        }

        public string Text_Scada_Tag_Text { get; set; } = "";
        public string Text_Scada_Tag_Command { get; set; } = "";
        public CommandType Text_Scada_Tag_Command_Type { get; set; }
        public SecurityType Text_Scada_Tag_Security { get; set; }
    }

    public abstract class TextBase : RectangleBase
    {
    }
}

namespace Dataweb.NShape.GeneralShapes
{
    /// <summary>
    /// A framed rectangle with its text.
    /// </summary>
    public class Box : Dataweb.NShape.Advanced.RectangleBase
    {
    }

    /// <summary>
    /// A text without frame.
    /// </summary>
    public class Label : Dataweb.NShape.Advanced.TextBase
    {
    }
}
