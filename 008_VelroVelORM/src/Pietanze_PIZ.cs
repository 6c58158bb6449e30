/*
 * Maps one row of a wide item table keyed by idPietanza, taken from the MetadataType buddy class
 * at the end. Besides codes, descriptions and display settings it holds sixty nullable double
 * price columns, built from three price levels crossed with base, Mezzo, Quarto, Terzo and four
 * Libero variants with their fractions. It also holds numbered text variants, stock values, font
 * and colore settings, and spare datoExtra slots. Every column except idPietanza can hold null, so
 * readers must handle null as well as zero.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_PIZ_tabPietanze))]
    public partial class PIZ_tabPietanze
    {
        /// <summary>
        /// This is the key and the only non-nullable column; a new instance holds 0 until it is
        /// set.
        /// </summary>
        public int idPietanza { get; set; }
        /// <summary>
        /// idTipoArticolo, idCategoria and idArticolo are plain nullable ints; no navigation
        /// property or foreign-key attribute ties them to other entities here.
        /// </summary>
        public Nullable<int> idTipoArticolo { get; set; }
        public Nullable<int> idCategoria { get; set; }
        public string Codice { get; set; }
        public string Descrizione { get; set; }
        public string UM { get; set; }
        /// <summary>
        /// AliquotaIVA is a nullable double, while CodiceIva and CodiceIva_Asporto further down are
        /// strings; this class keeps them as separate columns with no link between them.
        /// </summary>
        public Nullable<double> AliquotaIVA { get; set; }
        public string Immagine { get; set; }
        public string SchedaTecnica { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<int> NumColore { get; set; }
        public string Mnemonico { get; set; }
        /// <summary>
        /// Prezzo1 to Prezzo3 start the price grid; every later price column reuses this level
        /// number as its first part, e.g. Prezzo2_Libero3_Terzo is level 2 of Libero3 at Terzo.
        /// </summary>
        public Nullable<double> Prezzo1 { get; set; }
        public Nullable<double> Prezzo2 { get; set; }
        public Nullable<double> Prezzo3 { get; set; }
        public Nullable<bool> visibilePDA { get; set; }
        public Nullable<int> ordine { get; set; }
        public Nullable<bool> bloccata { get; set; }
        public Nullable<int> coloreSfondo { get; set; }
        public Nullable<int> coloreTesto { get; set; }
        public string descrizionePulsante { get; set; }
        public Nullable<int> idArticolo { get; set; }
        public Nullable<bool> gestitoConRicetta { get; set; }
        public Nullable<int> preferitaPDA { get; set; }
        public Nullable<int> preferitaPDA_PosPulsante { get; set; }
        public Nullable<bool> richiediPrezzo { get; set; }
        public Nullable<bool> inMenu { get; set; }
        /// <summary>
        /// These nine are grouped by suffix (Mezzo, Quarto, Terzo) and then by level, so
        /// Prezzo1_Mezzo, Prezzo2_Mezzo and Prezzo3_Mezzo come before the Quarto ones.
        /// </summary>
        public Nullable<double> Prezzo1_Mezzo { get; set; }
        public Nullable<double> Prezzo2_Mezzo { get; set; }
        public Nullable<double> Prezzo3_Mezzo { get; set; }
        public Nullable<double> Prezzo1_Quarto { get; set; }
        public Nullable<double> Prezzo2_Quarto { get; set; }
        public Nullable<double> Prezzo3_Quarto { get; set; }
        public Nullable<double> Prezzo1_Terzo { get; set; }
        public Nullable<double> Prezzo2_Terzo { get; set; }
        public Nullable<double> Prezzo3_Terzo { get; set; }
        /// <summary>
        /// Libero1 to Libero4 each get three levels here, twelve columns in all, ordered by Libero
        /// number and then level.
        /// </summary>
        public Nullable<double> Prezzo1_Libero1 { get; set; }
        public Nullable<double> Prezzo2_Libero1 { get; set; }
        public Nullable<double> Prezzo3_Libero1 { get; set; }
        public Nullable<double> Prezzo1_Libero2 { get; set; }
        public Nullable<double> Prezzo2_Libero2 { get; set; }
        public Nullable<double> Prezzo3_Libero2 { get; set; }
        public Nullable<double> Prezzo1_Libero3 { get; set; }
        public Nullable<double> Prezzo2_Libero3 { get; set; }
        public Nullable<double> Prezzo3_Libero3 { get; set; }
        public Nullable<double> Prezzo1_Libero4 { get; set; }
        public Nullable<double> Prezzo2_Libero4 { get; set; }
        public Nullable<double> Prezzo3_Libero4 { get; set; }
        /// <summary>
        /// Four numbered Descrizione variants and four descrizionePulsante variants sit beside the
        /// unnumbered originals; nothing here falls back from a null variant to the original.
        /// </summary>
        public string Descrizione_Lingua_1 { get; set; }
        public string Descrizione_Lingua_2 { get; set; }
        public string Descrizione_Lingua_3 { get; set; }
        public string Descrizione_Lingua_4 { get; set; }
        public string DescrizionePulsante_Lingua_1 { get; set; }
        public string DescrizionePulsante_Lingua_2 { get; set; }
        public string DescrizionePulsante_Lingua_3 { get; set; }
        public string DescrizionePulsante_Lingua_4 { get; set; }
        /// <summary>
        /// Thirty-six columns cross Libero1 to Libero4, three levels and Mezzo, Quarto, Terzo;
        /// unlike the block above, the order is Libero, then level, then suffix. Together with the
        /// earlier twenty-four, that makes sixty price columns.
        /// </summary>
        public Nullable<double> Prezzo1_Libero1_Mezzo { get; set; }
        public Nullable<double> Prezzo1_Libero1_Quarto { get; set; }
        public Nullable<double> Prezzo1_Libero1_Terzo { get; set; }
        public Nullable<double> Prezzo2_Libero1_Mezzo { get; set; }
        public Nullable<double> Prezzo2_Libero1_Quarto { get; set; }
        public Nullable<double> Prezzo2_Libero1_Terzo { get; set; }
        public Nullable<double> Prezzo3_Libero1_Mezzo { get; set; }
        public Nullable<double> Prezzo3_Libero1_Quarto { get; set; }
        public Nullable<double> Prezzo3_Libero1_Terzo { get; set; }
        public Nullable<double> Prezzo1_Libero2_Mezzo { get; set; }
        public Nullable<double> Prezzo1_Libero2_Quarto { get; set; }
        public Nullable<double> Prezzo1_Libero2_Terzo { get; set; }
        public Nullable<double> Prezzo2_Libero2_Mezzo { get; set; }
        public Nullable<double> Prezzo2_Libero2_Quarto { get; set; }
        public Nullable<double> Prezzo2_Libero2_Terzo { get; set; }
        public Nullable<double> Prezzo3_Libero2_Mezzo { get; set; }
        public Nullable<double> Prezzo3_Libero2_Quarto { get; set; }
        public Nullable<double> Prezzo3_Libero2_Terzo { get; set; }
        public Nullable<double> Prezzo1_Libero3_Mezzo { get; set; }
        public Nullable<double> Prezzo1_Libero3_Quarto { get; set; }
        public Nullable<double> Prezzo1_Libero3_Terzo { get; set; }
        public Nullable<double> Prezzo2_Libero3_Mezzo { get; set; }
        public Nullable<double> Prezzo2_Libero3_Quarto { get; set; }
        public Nullable<double> Prezzo2_Libero3_Terzo { get; set; }
        public Nullable<double> Prezzo3_Libero3_Mezzo { get; set; }
        public Nullable<double> Prezzo3_Libero3_Quarto { get; set; }
        public Nullable<double> Prezzo3_Libero3_Terzo { get; set; }
        public Nullable<double> Prezzo1_Libero4_Mezzo { get; set; }
        public Nullable<double> Prezzo1_Libero4_Quarto { get; set; }
        public Nullable<double> Prezzo1_Libero4_Terzo { get; set; }
        public Nullable<double> Prezzo2_Libero4_Mezzo { get; set; }
        public Nullable<double> Prezzo2_Libero4_Quarto { get; set; }
        public Nullable<double> Prezzo2_Libero4_Terzo { get; set; }
        public Nullable<double> Prezzo3_Libero4_Mezzo { get; set; }
        public Nullable<double> Prezzo3_Libero4_Quarto { get; set; }
        public Nullable<double> Prezzo3_Libero4_Terzo { get; set; }
        public Nullable<bool> nonFiscale { get; set; }
        public Nullable<bool> nonStampare { get; set; }
        public Nullable<bool> UseGiacenzaLight { get; set; }
        /// <summary>
        /// SogliaSegnalazione and Giacenza are nullable doubles, so both can be fractional and any
        /// comparison between them must first deal with null.
        /// </summary>
        public Nullable<double> SogliaSegnalazione { get; set; }
        public Nullable<double> Giacenza { get; set; }
        /// <summary>
        /// pietanzaPeso, nonConcorreAlConto, concorreAlBudgetMinimoTavolo and concorreServizio are
        /// nullable ints rather than bools, so any int, not just 0 or 1, can be stored.
        /// </summary>
        public Nullable<int> pietanzaPeso { get; set; }
        public Nullable<int> nonConcorreAlConto { get; set; }
        public Nullable<int> concorreAlBudgetMinimoTavolo { get; set; }
        public Nullable<int> concorreServizio { get; set; }
        public Nullable<bool> PietanzaAttiva { get; set; }
        public string CodicePietanza { get; set; }
        public string CodiceIva { get; set; }
        public Nullable<bool> isSpesaTrasporto { get; set; }
        /// <summary>
        /// The font settings are all optional: FontName may be null and FontSize is a nullable int,
        /// so code that reads them needs its own defaults.
        /// </summary>
        public string FontName { get; set; }
        public Nullable<int> FontSize { get; set; }
        public Nullable<bool> FontBold { get; set; }
        public Nullable<bool> FontItalic { get; set; }
        public Nullable<bool> FontUnderline { get; set; }
        public Nullable<bool> RichiediQta { get; set; }
        public Nullable<bool> AttivaTara { get; set; }
        /// <summary>
        /// Tara is stored apart from the AttivaTara switch above, so a value can be present while
        /// the switch is false or null.
        /// </summary>
        public Nullable<double> Tara { get; set; }
        public Nullable<bool> isPietanzaServizio { get; set; }
        public Nullable<bool> isPietanzaSconto { get; set; }
        public Nullable<bool> isEmettiTallon { get; set; }
        public Nullable<int> TipoPremio { get; set; }
        public Nullable<double> ValorePremio { get; set; }
        /// <summary>
        /// The three text and three id slots named datoExtra have no further constraint in this
        /// class.
        /// </summary>
        public string datoExtra_Testo1 { get; set; }
        public string datoExtra_Testo2 { get; set; }
        public string datoExtra_Testo3 { get; set; }
        public Nullable<int> datoExtra_Id1 { get; set; }
        public Nullable<int> datoExtra_Id2 { get; set; }
        public Nullable<int> datoExtra_Id3 { get; set; }
        public Nullable<bool> isMenuGiorno { get; set; }
        public string CodiceIva_Asporto { get; set; }
        public Nullable<bool> IsEmettiTallon_Riepilogativo { get; set; }
        public Nullable<bool> PremioFid_IsContributo { get; set; }
        public Nullable<bool> isIgnoraPrezziVariazioni { get; set; }
        public Nullable<bool> isEscludiDaInvioApp { get; set; }
        public Nullable<bool> IsEsplodiVariazioni { get; set; }
        /// <summary>
        /// IdCloud and IdCloudProdotto are nullable longs, the only 64-bit ids here, so copying
        /// them into the int id columns can overflow.
        /// </summary>
        public Nullable<long> IdCloud { get; set; }
        public Nullable<long> IdCloudProdotto { get; set; }
        public string CodiceJustEat { get; set; }
    }

    public class ItemRequestMetaData_PIZ_tabPietanze
    {
        /// <summary>
        /// The key attribute sits in this buddy class; it applies to the entity's idPietanza
        /// because the names match.
        /// </summary>
        [Key]
        public int idPietanza { get; set; }
    }
}
