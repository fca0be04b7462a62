// Stands in for Syncfusion's WinForms chart (Syncfusion.Windows.Forms.Chart.ChartControl): a plain control that draws
// the points it is given as a line, scaled to its size, with the title above and the value range at the left.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartControl : Control
    {
        readonly List<PointF> points = new List<PointF>();
        string title = "";

        public ChartControl()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                Invalidate();
            }
        }

        /// <summary>The points drawn, in the order given (X: e.g. minutes, Y: value).</summary>
        public IList<PointF> Points
        {
            get { return points; }
        }

        /// <summary>Replaces the points drawn.</summary>
        public void SetPoints(IList<PointF> points)
        {
            this.points.Clear();
            this.points.AddRange(points);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.DrawString(title, Font, Brushes.Black, 4, 4);
            Rectangle area = new Rectangle(60, 24, Width - 70, Height - 34);
            if (area.Width <= 0 || area.Height <= 0)
                return;
            g.DrawRectangle(Pens.Gray, area);
            if (points.Count == 0)
                return;
            float minX = points.Min(p => p.X), maxX = points.Max(p => p.X);
            float minY = points.Min(p => p.Y), maxY = points.Max(p => p.Y);
            if (maxX == minX)
                maxX = minX + 1;
            if (maxY == minY)
                maxY = minY + 1;
            g.DrawString(maxY.ToString("0.##"), Font, Brushes.Black, 2, area.Top);
            g.DrawString(minY.ToString("0.##"), Font, Brushes.Black, 2, area.Bottom - Font.Height);
            PointF[] line = points.Select(p => new PointF(
                area.Left + (p.X - minX) / (maxX - minX) * area.Width,
                area.Bottom - (p.Y - minY) / (maxY - minY) * area.Height)).ToArray();
            if (line.Length == 1)
                g.FillEllipse(Brushes.Blue, line[0].X - 2, line[0].Y - 2, 4, 4);
            else
                g.DrawLines(Pens.Blue, line);
        }
    }
}
