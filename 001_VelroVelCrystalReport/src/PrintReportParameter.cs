/*
 * Holds one report request: file name, printer, selection formula, copy count, and margins in
 * millimetres (top, bottom, left, right).
 */
namespace VelroVel.CrystalReport
{
	public class PrintReportParameter
	{
		public string ReportName
		{
			get;
			set;
		}

		public string PrinterName
		{
			get;
			set;
		}

		public string RecordSelectionFormula
		{
			get;
			set;
		}

		public int NumberOfCopies
		{
			get;
			set;
		}

		public double[] Margins
		{
			get;
			set;
		} = new double[4];

	}
}
