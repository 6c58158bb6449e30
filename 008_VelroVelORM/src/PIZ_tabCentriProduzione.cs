/*
 * Plain data class for a production centre: description, active and default flags, creation and
 * update dates, a maximum capacity, two language ids and several printer ids, plus delivery and
 * production-interval limits. Every field except id is nullable or a string.
 */
using System;

namespace VelroVel.ORM
{
  public class PIZ_tabCentriProduzione
  {
    public int id { get; set; }
    public string Descrizione { get; set; }
    public bool? Stato { get; set; }
    public bool? Predefinito { get; set; }
    public DateTime? DataCreaz { get; set; }
    public DateTime? DataAgg { get; set; }
    public double? portataMassima { get; set; }
    public bool? visualizzaSuAsporto { get; set; }
    public int? idLingua { get; set; }
    public int? idLingua1 { get; set; }
    public int? idStampante { get; set; }
    /// <summary>
    /// Three further printer ids beside idStampante, suffixed C1 to C3.
    /// </summary>
    public int? idStampante_C1 { get; set; }
    public int? idStampante_C2 { get; set; }
    public int? idStampante_C3 { get; set; }
    public int? LB_IdStampante { get; set; }
    public string LB_UltimaStampanteUsata { get; set; }
    public bool? ShowOnECO { get; set; }
    public int? NrMaxConsegneEffettuabili { get; set; }
    public int? IntervalloDiProduzione { get; set; }
    public string Sigla { get; set; }
    public string PathCR { get; set; }
  }
}
