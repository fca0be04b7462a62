/*
 * Turns a tag's readings into chart points: numeric readings of the last hours, optionally reduced
 * to one value per clock hour, plotted as minutes since the window start.
 * SCADAConnector.showchartform shows it modally and disposes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JalbeTra.MainForm;

namespace BririVex
{
    /// <summary>
    /// Charts a tag's readings of the last hours: each reading ("Raw") or the "Average", "Minimum" or "Maximum" of each hour.
    /// </summary>
    public class frmChart : Form
    {
        private Syncfusion.Windows.Forms.Chart.ChartControl chartControl1;
        private System.ComponentModel.IContainer components = null;

        public frmChart(TagDefinition def, List<TagHistory> list, string function, int hours)
        {
            InitializeComponent();
            DateTime from = DateTime.Now.AddHours(-hours);
            // A null TimeStamp compares false here and is dropped, so the cast below never meets
            // null; values that don't parse as double are dropped too.
            var readings = list.Where(h => h.TimeStamp >= from && double.TryParse(h.Value, out _))
                .Select(h => new { Time = (DateTime)h.TimeStamp, Value = double.Parse(h.Value) }).OrderBy(r => r.Time).ToList();
            if (function != "Raw")
            {
                // Keys each reading to the start of its hour: with now at 10:20 and hours 2, from
                // is 8:20, so an 8:30 reading lands at 8:00 and is plotted at -20 minutes.
                readings = readings.GroupBy(r => r.Time.Date.AddHours(r.Time.Hour))
                    .Select(g => new { Time = g.Key, Value = function == "Average" ? g.Average(r => r.Value) : function == "Minimum" ? g.Min(r => r.Value) : g.Max(r => r.Value) }).ToList();
            }
            chartControl1.Title = def.TagName + " (" + def.TagUnit + "), " + function + ", last " + hours + " hour(s)";
            chartControl1.SetPoints(readings.Select(r => new PointF((float)(r.Time - from).TotalMinutes, (float)r.Value)).ToList());
            this.Text = "Chart: " + def.TagName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.chartControl1 = new Syncfusion.Windows.Forms.Chart.ChartControl();
            this.SuspendLayout();
            // 
            // chartControl1
            // 
            this.chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.TabIndex = 0;
            // 
            // frmChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.chartControl1);
            this.Name = "frmChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chart";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
