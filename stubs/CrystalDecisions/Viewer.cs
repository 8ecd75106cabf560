// Stand-in for the Crystal Reports runtime (a plain renderer): CrystalReportViewer shows the report's text objects,
// formula fields and data (one read-only grid per table) instead of rendering a .rpt layout.
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : Control
    {
        private object reportSource;
        private readonly TextBox header = new TextBox();
        private readonly TabControl tabs = new TabControl();

        public CrystalReportViewer()
        {
            header.Multiline = true;
            header.ReadOnly = true;
            header.ScrollBars = ScrollBars.Vertical;
            header.Dock = DockStyle.Top;
            header.Height = 120;
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
            Controls.Add(header);
        }

        public object ReportSource
        {
            get { return reportSource; }
            set { reportSource = value; }
        }

        public void RefreshReport()
        {
            header.Text = "";
            tabs.TabPages.Clear();
            ReportDocument rd = reportSource as ReportDocument;
            // A source other than a ReportDocument, such as a report file path string, leaves the
            // viewer blank in this stub, whereas the Crystal viewer loads and shows a report given
            // by path.
            if (rd == null) return;
            var lines = new List<string>();
            AddReport(rd, "", lines);
            header.Lines = lines.ToArray();
        }

        private void AddReport(ReportDocument rd, string prefix, List<string> lines)
        {
            if (rd.FileName != null) lines.Add(prefix + "Report: " + rd.FileName);
            foreach (Section s in rd.ReportDefinition.Sections)
                foreach (ReportObject o in s.ReportObjects)
                    if (o is TextObject) lines.Add(prefix + o.Name + ": " + ((TextObject)o).Text);
            foreach (FormulaFieldDefinition f in rd.DataDefinition.FormulaFields)
                lines.Add(prefix + "{@" + f.Name + "}: " + f.Text);

            var tables = new List<DataTable>(rd.DataTables);
            foreach (Table t in rd.Database.Tables) tables.AddRange(t.DataTables);
            foreach (DataTable dt in tables) AddGrid(prefix + dt.TableName, dt);

            foreach (ReportDocument sub in rd.Subreports)
                AddReport(sub, prefix + sub.Name + ".", lines);
        }

        private void AddGrid(string title, DataTable dt)
        {
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                DataSource = dt
            };
            var page = new TabPage(title);
            page.Controls.Add(grid);
            tabs.TabPages.Add(page);
        }
    }
}
