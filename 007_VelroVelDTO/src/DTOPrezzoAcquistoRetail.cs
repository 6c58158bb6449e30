using System;

namespace VelroVel.DTO
{
    /// <summary>
    /// Prezzo d'acquisto di un articolo (con le varianti) presso un fornitore: prezzo e sconti correnti e i cinque
    /// prezzi precedenti (_1 ... _5) di tabPrezziAcquisto.
    /// </summary>
    public class DTOPrezzoAcquistoRetail
    {
        public int IdFornitore { get; set; }

        public DTOFornitore DTOFornitore { get; set; }

        public string CodiceArticoloFornitore { get; set; }

        public string RifCatalogoFornitore { get; set; }

        public bool IsPredefinito { get; set; }

        public int IdArticolo { get; set; }

        public int IdVariante1 { get; set; }

        public int IdVariante2 { get; set; }

        public int IdVariante3 { get; set; }

        public DTOProdotto DTOProdotto { get; set; }

        public double? Imponibile { get; set; }

        public double? ImponibileConSconto { get; set; }

        public double? PrezzoAcquisto { get; set; }

        public double? PrezzoAcquistoConSconto { get; set; }

        public double? Sconto1 { get; set; }

        public double? Sconto2 { get; set; }

        public double? Sconto3 { get; set; }

        public double? Sconto4 { get; set; }

        public string CodiceIva { get; set; }

        public double? AIva { get; set; }

        public string Valuta { get; set; }

        public DateTime? DataCreaz { get; set; }

        public DateTime? OraCreaz { get; set; }

        public DateTime? DataAgg { get; set; }

        public double? Imponibile_1 { get; set; }

        public double? Sconto1_1 { get; set; }

        public double? Sconto2_1 { get; set; }

        public double? Sconto3_1 { get; set; }

        public double? Sconto4_1 { get; set; }

        public double? PrezzoAcquisto_1 { get; set; }

        public DateTime? DataCreaz_1 { get; set; }

        public DateTime? OraCreaz_1 { get; set; }

        public double? Imponibile_2 { get; set; }

        public double? Sconto1_2 { get; set; }

        public double? Sconto2_2 { get; set; }

        public double? Sconto3_2 { get; set; }

        public double? Sconto4_2 { get; set; }

        public double? PrezzoAcquisto_2 { get; set; }

        public DateTime? DataCreaz_2 { get; set; }

        public DateTime? OraCreaz_2 { get; set; }

        public double? Imponibile_3 { get; set; }

        public double? Sconto1_3 { get; set; }

        public double? Sconto2_3 { get; set; }

        public double? Sconto3_3 { get; set; }

        public double? Sconto4_3 { get; set; }

        public double? PrezzoAcquisto_3 { get; set; }

        public DateTime? DataCreaz_3 { get; set; }

        public DateTime? OraCreaz_3 { get; set; }

        public double? Imponibile_4 { get; set; }

        public double? Sconto1_4 { get; set; }

        public double? Sconto2_4 { get; set; }

        public double? Sconto3_4 { get; set; }

        public double? Sconto4_4 { get; set; }

        public double? PrezzoAcquisto_4 { get; set; }

        public DateTime? DataCreaz_4 { get; set; }

        public DateTime? OraCreaz_4 { get; set; }

        public double? Imponibile_5 { get; set; }

        public double? Sconto1_5 { get; set; }

        public double? Sconto2_5 { get; set; }

        public double? Sconto3_5 { get; set; }

        public double? Sconto4_5 { get; set; }

        public double? PrezzoAcquisto_5 { get; set; }

        public DateTime? DataCreaz_5 { get; set; }

        public DateTime? OraCreaz_5 { get; set; }
    }
}
