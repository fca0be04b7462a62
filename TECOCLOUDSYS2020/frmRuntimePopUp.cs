/*
 * Window showing a renamed clone of a named diagram, so the clone's shape texts can differ from
 * the original's. The caller assigns cachedRepository1 (this form does not create it),
 * SCADAConnector and optionally SCADAModularTag, then calls initPopUp to clone, insert and load
 * the diagram. After that, ExecuteReadScada refreshes only the clone.
 */
using System.Windows.Forms;
using Dataweb.NShape.WinFormsUI;

namespace Dataweb.NShape.Designer
{
    /// <summary>
    /// Popup window of the runtime: shows a copy of a diagram of the runtime's project with its own values.
    /// </summary>
    public class frmRuntimePopUp : Form
    {
        #region Variables
        public Dataweb.NShape.Project project1;
        public XmlStore xmlStore1;
        public Dataweb.NShape.Advanced.CachedRepository cachedRepository1;
        public Dataweb.NShape.Controllers.DiagramSetController diagramSetController1;
        public Display display1;
        public string SCADAModularTag = "";
        public BririVex.SCADAConnector SCADAConnector = null;
        public Diagram diagrampop;
        private string DiagramName;
        /// <summary>
        /// Static, so the count runs across all popups and every clone gets a distinct name; the
        /// third popup of "Pump" is named "Pump (Popup 3)".
        /// </summary>
        private static int popupcounter = 0;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public frmRuntimePopUp(string diagram)
        {
            InitializeComponent();
            DiagramName = diagram;
            this.Text = "Popup: " + diagram;
        }

        /// <summary>
        /// Shows a copy of the diagram, inserted into the repository under its own name.
        /// </summary>
        public void initPopUp()
        {
            Diagram diagram = this.cachedRepository1.GetDiagram(DiagramName);
            diagrampop = diagram.Clone();
            popupcounter++;
            diagrampop.Name = DiagramName + " (Popup " + popupcounter.ToString() + ")";
            // LoadDiagram is given only the name, so the clone is inserted into the repository
            // first.
            this.cachedRepository1.Insert(diagrampop);
            this.display1.LoadDiagram(diagrampop.Name);
            if (SCADAModularTag != "") this.Text = "Popup: " + DiagramName + " - " + SCADAModularTag;
            // Replaces the designer's 745 by 507 with the diagram's own size.
            this.ClientSize = new System.Drawing.Size(diagrampop.Width, diagrampop.Height);
        }

        /// <summary>
        /// Fills the values of the popup's diagram.
        /// </summary>
        public void ExecuteReadScada()
        {
            // An empty SCADAModularTag makes each "@Name" tag read as plain "Name"; a modular tag
            // "Tank1" turns "@_Level" into "Tank1_Level".
            ReadSCADA.executereadscada(SCADAConnector, new Diagram[] { diagrampop }, project1, SCADAModularTag);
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
            this.components = new System.ComponentModel.Container();
            this.display1 = new Dataweb.NShape.WinFormsUI.Display();
            this.SuspendLayout();
            // 
            // display1
            // 
            this.display1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.display1.IsGridVisible = false;
            this.display1.IsSheetVisible = false;
            this.display1.Location = new System.Drawing.Point(0, 0);
            this.display1.Name = "display1";
            this.display1.Size = new System.Drawing.Size(745, 507);
            this.display1.TabIndex = 0;
            // 
            // frmRuntimePopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(745, 507);
            this.Controls.Add(this.display1);
            this.Name = "frmRuntimePopUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ALTAVIA SCADA System Runtime - Popup Screen";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
