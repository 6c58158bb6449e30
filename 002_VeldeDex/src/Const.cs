/*
 * Holds the constant strings used for the Excel, CSV and PDF formats.
 */
namespace VeldeDex
{
  public static class Const
  {
    public const string Excel = "EXCEL";
    public const string Csv = "CSV";
    public const string Pdf = "PDF";
  }
}
