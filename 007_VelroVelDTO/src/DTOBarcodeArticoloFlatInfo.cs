/*
 * Flat view of one barcode joined with its article, four classification levels, units of measure,
 * up to three variants and on-hand quantity. It uses plain properties with no validation.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOBarcodeArticoloFlatInfo
    {
        /// <summary>
        /// Linked ids are nullable, so each classification level or variant can be absent on its
        /// own.
        /// </summary>
        public string Barcode { get; set; }
        public DateTime? DataScadenza { get; set; }
        //Articolo
        public int? IdArticolo { get; set; }
        public string CodiceArticolo { get; set; }
        public string DescrizioneArticolo { get; set; }
        //famiglia
        public int? IdFamiglia { get; set; }
        public string Famiglia { get; set; }
        //sottofamiglia
        public int? IdSottofamiglia { get; set; }
        public string Sottofamiglia { get; set; }
        //categoria
        public int? IdCategoria { get; set; }
        public string Categoria { get; set; }
        //sottocategoria
        public int? IdSottocategoria { get; set; }
        public string Sottocategoria { get; set; }

        //UM
        public string UMArticolo { get; set; }        
        public string UM2Articolo { get; set; }        
        /// <summary>
        /// TipoUmMag, TipoUmAcq and TipoUmVen are raw nullable ints with no range enforced here.
        /// </summary>
        public int? TipoUmMag { get; set; }        
        public int? TipoUmAcq { get; set; }        
        public int? TipoUmVen { get; set; }        
        
        //Variante1
        public int? IdVariante1 { get; set; }
        public string Variante1 { get; set; }
        /// <summary>
        /// The sort orders are non-nullable, so a missing variant reports 0 here while its
        /// IdVariante is null.
        /// </summary>
        public int OrdinamentoVariante1 { get; set; }

        //Variante2
        public int? IdVariante2 { get; set; }
        public string Variante2 { get; set; }
        public int OrdinamentoVariante2 { get; set; }

        //Variante3
        public int? IdVariante3 { get; set; }
        public string Variante3 { get; set; }
        public int OrdinamentoVariante3 { get; set; }

        //info qta
        public decimal? QtaGiacenza { get; set; }       

    }
}
