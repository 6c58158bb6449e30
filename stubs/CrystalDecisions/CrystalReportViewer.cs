// Stand-in for CrystalDecisions.Windows.Forms.CrystalReportViewer (the Crystal Reports WinForms viewer, which no
// package serves): a control that shows the stand-in's one-page rendering of its ReportSource.
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : Control
    {
        public object ReportSource { get; set; }
        public int ActiveViewIndex { get; set; }
        public BorderStyle BorderStyle { get; set; }

        public void RefreshReport()
        {
            (ReportSource as ReportDocument)?.Refresh();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
            var report = ReportSource as ReportDocument;
            if (report != null && report.IsLoaded)
                e.Graphics.DrawString(string.Join("\n", report.RenderLines()), Font, Brushes.Black, 10, 10);
        }
    }
}
