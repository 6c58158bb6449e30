/*
 * Flat shape of one article for marketplace exchange. A single object holds the article's
 * identity, descriptions, classification names, VAT, sale and purchase prices with up to four
 * discounts, stock quantities, three variant slots, extra attributes and images. Four small nested
 * types hold the list entries. Every member is a plain auto-property with no behaviour, so the
 * lists start as null and each nullable number stays null until a caller sets it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOArticoloFlatMarketplace
    {
        public bool IsOnline { get; set; }        
        /// <summary>
        /// Nullable, so an unset id stays distinct from a real one. The non-nullable value fields
        /// (IsOnline and the OrdinamentoVariante ones) default to false or 0 instead.
        /// </summary>
        public int? ArticoloId { get; set; }
        public string ArticoloBarcode { get; set; }
        public string ArticoloCodice { get; set; }                
        public string ArticoloCodiceAlternativo { get; set; }
        public string ArticoloDescrizione { get; set; }
        public string ArticoloDescrizioneWeb { get; set; }
        public string ArticoloDescrizioneWebHTML { get; set; }
        public string ArticoloCodiceFornitore { get; set; }
        public string FornitoreRagioneSociale1 { get; set; }
        public string ArticoloUnitaMisura { get; set; }        
        public string ArticoloNomeReparto { get; set; }
        public string ArticoloNomeSottoreparto { get; set; }
        public string ArticoloNomeCategoria { get; set; }
        public string ArticoloNomeSottocategoria { get; set; }
        /// <summary>
        /// Prices, rates and discounts here are double?, while the stock quantities below are
        /// decimal?. Arithmetic that mixes the two groups needs an explicit conversion in C#.
        /// </summary>
        public double? AliquotaIva { get; set; }
        public string ProduttoreCodice { get; set; }
        public string ProduttoreDescrizione { get; set; }
        public double? PrezzoVenditaConIvaESconti { get; set; }
        public double? PrezzoVenditaConIva{ get; set; }
        public double? Sconto1{ get; set; }
        public double? Sconto2 { get; set; }
        public double? Sconto3 { get; set; }
        public double? Sconto4 { get; set; }
        public double? PrezzoAcquistoImponibile { get; set; }
        public double? PrezzoAcquisto { get; set; }
        public double? PrezzoAcquistoSconto1 { get; set; }
        public double? PrezzoAcquistoSconto2 { get; set; }
        public double? PrezzoAcquistoSconto3 { get; set; }
        public double? PrezzoAcquistoSconto4 { get; set; }
        public string ArticoloAnno { get; set; }
        public string ArticoloStagione { get; set; }
        public decimal? Giacenza { get; set; }
        public decimal? ScortaMinima { get; set; }
        public decimal? Ordinato { get; set; }
        public decimal? Impegnato { get; set; }
        public decimal? Disponibile { get; set; }
        public decimal? Venduto1 { get; set; }
        public decimal? Venduto2 { get; set; }
        public double? ArticoloPeso { get; set; }
        public int? ArticoloIdCategoriaWeb { get; set; }
        /// <summary>
        /// Neither this list nor the other list properties is initialised, so readers must handle
        /// null as well as empty.
        /// </summary>
        public List<int> ArticoloIdCategorieWebCollegate { get; set; }
        public List<ArticoloCorrelato> ArticoliCorrelati { get; set; }
        
        /// <summary>
        /// The three variant slots share one pattern: a nullable id, its text, a non-nullable sort
        /// order that reads 0 when unset, and a group name.
        /// </summary>
        public int? IdVariante1 { get; set; }
        public string Variante1 { get; set; }
        public int OrdinamentoVariante1 { get; set; }
        public string GruppoVariante1 { get; set; }
        public int? IdVariante2 { get; set; }
        public string Variante2 { get; set; }
        public int OrdinamentoVariante2 { get; set; }
        public string GruppoVariante2 { get; set; }
        public int? IdVariante3 { get; set; }
        public string Variante3 { get; set; }
        public int OrdinamentoVariante3 { get; set; }
        public string GruppoVariante3 { get; set; }
        public List<DatoAggiuntivo> DatoAggiuntivi { get; set; }
        public string ArticoloImmagineCopertina { get; set; }
        public List<ArticoloImmagine> ArticoloImmagini { get; set; }
        /// <summary>
        /// Each entry ties an image to one combination of the three variant ids.
        /// </summary>
        public List<ArticoloImmagineVariante> ArticoloImmagineVarianti { get; set; }
    }


    /// <summary>
    /// Entry of ArticoliCorrelati: the linked article's id and its position, both nullable.
    /// </summary>
    public class ArticoloCorrelato
    {
        public int? ArticoloCorrelatoId { get; set; }
        public int? Ordinamento { get; set; }
    }

    /// <summary>
    /// One extra attribute as three free strings (group, field and value), with no typing or
    /// validation.
    /// </summary>
    public class DatoAggiuntivo
    {
        public string Gruppo { get; set; }
        public string Campo { get; set; }
        public string Valore { get; set; }
    }

    public class ArticoloImmagine
    {
        public int IdImmagine { get; set; }
        public string PercorsoImmagine { get; set; }
    }

    /// <summary>
    /// Its variant ids are plain int, unlike IdVariante1 to 3 on the article, so an empty slot
    /// arrives as 0 rather than null.
    /// </summary>
    public class ArticoloImmagineVariante
    {
        public int IdImmagine { get; set; }
        public string PercorsoImmagine { get; set; }
        public int IdVariante1 { get; set; }
        public int IdVariante2 { get; set; }
        public int IdVariante3 { get; set; }
    }

}
