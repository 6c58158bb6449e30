/*
 * Plain data class for a license record with description, public code, key and terminal, plus
 * three one-letter string fields.
 */
namespace VelroVel.ORM
{
  public class PIZ_tabLicenzePDA
  {
    public int id { get; set; }
    public string descrizione { get; set; }
    public string publicCode { get; set; }
    public string licenseKey { get; set; }
    public string terminal { get; set; }
    public string c { get; set; }
    public string m { get; set; }
    public string d { get; set; }
  }
}
