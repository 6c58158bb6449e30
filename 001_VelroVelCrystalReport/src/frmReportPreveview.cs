/*
 * Window filled by a CrystalReportViewer that displays a given ReportDocument and comes to the
 * front on load. PrintReport.PreviewReport disposes the document once this window closes.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System.Drawing;
using System.Windows.Forms;

namespace VelroVel.CrystalReport
{
	public class frmReportPreveview : Form
	{
		private CrystalReportViewer crystalReportViewer1;

		public frmReportPreveview()
		{
			this.InitializeComponent();
			base.Load += this.FrmReportPreveview_Load;
		}

		private void FrmReportPreveview_Load(object sender, System.EventArgs e)
		{
			base.BringToFront();
		}

		/// <summary>
		/// Chaining to the parameterless constructor creates the viewer before ReportSource is set.
		/// </summary>
		public frmReportPreveview(ReportDocument report) : this()
		{
			this.crystalReportViewer1.ReportSource = report;
			this.crystalReportViewer1.RefreshReport();
		}

		private void InitializeComponent()
		{
			this.crystalReportViewer1 = new CrystalReportViewer();
			base.SuspendLayout();
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
			this.crystalReportViewer1.Cursor = Cursors.Default;
			this.crystalReportViewer1.Dock = DockStyle.Fill;
			this.crystalReportViewer1.Location = new Point(0, 0);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.Size = new Size(1008, 729);
			this.crystalReportViewer1.TabIndex = 0;
			base.ClientSize = new Size(1008, 729);
			base.Controls.Add(this.crystalReportViewer1);
			base.Name = "frmReportPreveview";
			base.ResumeLayout(false);
		}
	}
}
