/*
 * Gives supplier-order details for an article looked up by barcode: supplier, warehouse, order
 * number and dates, and arrived versus ordered quantities with their units.
 */
using System;

namespace VelroVel.DTO.OrdineFornitore
{
    public class DTOInfoArticoloOrdineFornitore
    {

        public String Barcode { get; set; }

        public DTOProdotto DtoProdotto { get; set; }

        public Int32? IdFornitore { get; set; }

        public String DescrizioneFornitore { get; set; }

        public Int32? IdMagazzino { get; set; }

        public String DescrizioneMagazzino { get; set; }

        public Int32? NumeroOrdine { get; set; }

        public DateTime? DataOrdine { get; set; }

        public DateTime? DataCreaz { get; set; }

        public DateTime? OraCreaz { get; set; }

        public DateTime? DataArrivo { get; set; }

        /// <summary>
        /// Arrivato is Double? while Ordinato and Ordinato2 are Decimal?, so comparing them needs
        /// an explicit conversion.
        /// </summary>
        public Double? Arrivato { get; set; }

        public Decimal? Ordinato { get; set; }

        public String UM { get; set; }

        public Decimal? Ordinato2 { get; set; }

        public String UM2 { get; set; }




    }
}
