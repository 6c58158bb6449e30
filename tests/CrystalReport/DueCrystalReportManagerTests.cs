using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using VelroVel.CrystalReport;
using Xunit;

namespace VelroVel.Tests.CrystalReport
{
    public class DueCrystalReportManagerTests
    {
        private const string Formula = "{tabTestateDocumenti.idTestataDocumento} = 42";

        /// <summary>A report share with RPT\GaranziaCessione.rpt in the Crystal stand-in's text form.</summary>
        private static string MakeShare()
        {
            string share = Path.Combine(Path.GetTempPath(), "crystal-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(share, "RPT"));
            File.WriteAllText(Path.Combine(share, "RPT", "GaranziaCessione.rpt"),
                "Table=VelroVel.dbo.tabTestateDocumenti\nSubreport=Righe\nTable=VelroVel.dbo.tabDettaglioDocumenti\n");
            return share;
        }

        [Fact]
        public void ExportReport_WritesPdfNamingReportFormulaMarginsAndLogon()
        {
            string share = MakeShare();
            string pdf = Path.Combine(share, "out", "garanzia.pdf");

            Assert.True(new DueCrystalReportManager().ExportReport("GaranziaCessione.rpt", "127.0.0.1", "sa", "pwd", "VelroVel",
                Formula, "10;10;20;20", pdf, share));

            string text = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(pdf));
            Assert.StartsWith("%PDF-1.4", text);
            Assert.Contains("Report: GaranziaCessione", text);
            Assert.Contains("Selection formula: " + Formula, text);
            Assert.Contains("top 566, bottom 566, left 1133, right 1133", text);
            Assert.Contains("Table tabTestateDocumenti on 127.0.0.1/VelroVel", text);
            Assert.Contains("Righe: Table tabDettaglioDocumenti on 127.0.0.1/VelroVel", text);
        }

        [Fact]
        public void ExportReport_RefusesReportThatDoesNotExist()
        {
            string share = MakeShare();
            string pdf = Path.Combine(share, "out", "manca.pdf");

            var ex = Assert.Throws<Exception>(() => new DueCrystalReportManager().ExportReport("Manca.rpt", "127.0.0.1", "sa", "pwd",
                "VelroVel", Formula, "", pdf, share));
            Assert.Contains("Il report specificato non esiste", ex.Message);
            Assert.False(File.Exists(pdf));
        }

        /// <summary>On the X display of the environment (e.g. xvfb-run), else on a private Xvfb started here.</summary>
        [Fact]
        public void ShowReport_OpensPreviewWithTheReport()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
            {
                // Xvfb ends with this test process (a watchdog shell: the test host may be killed without exit events).
                string watch = "Xvfb -displayfd 1 -nolisten tcp & x=$!; while kill -0 " + Process.GetCurrentProcess().Id + " 2>/dev/null; do sleep 1; done; kill $x";
                var xvfb = Process.Start(new ProcessStartInfo("sh", "-c \"" + watch + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine().Trim());
            }
            Assert.True(new DueCrystalReportManager().ShowReport("GaranziaCessione.rpt", "127.0.0.1", "sa", "pwd", "VelroVel",
                Formula, "", MakeShare()));
            Application.DoEvents();

            var form = Application.OpenForms.OfType<frmReportPreveview>().Single();
            Assert.True(form.Visible);
            var viewer = form.Controls.OfType<CrystalReportViewer>().Single();
            Assert.Equal(Formula, ((ReportDocument)viewer.ReportSource).RecordSelectionFormula);
            using (var bitmap = new System.Drawing.Bitmap(viewer.Width, viewer.Height))
                viewer.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, viewer.Width, viewer.Height));
            form.Close();
        }
    }
}
