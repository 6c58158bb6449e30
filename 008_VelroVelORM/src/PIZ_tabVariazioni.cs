/*
 * Holds one row keyed on idVariazione through the MetadataType link to
 * ItemRequestMetaData_PIZ_tabVariazioni. It carries codes, descriptions in a base form plus four
 * _Lingua_ variants, display and font settings, quantities and a large set of nullable double
 * prices. The prices form a grid of three levels (Prezzo1 to Prezzo3), crossed with a plain or dim
 * row and with the formats _Mezzo, _Quarto, _Terzo and _Libero1 to _Libero4, each as its own
 * property. Nothing here derives one price from another or falls back when one is null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_PIZ_tabVariazioni))]
    public class PIZ_tabVariazioni
    {


        
        /// <summary>
        /// This is the key property. As a plain int, it reads 0 on a new instance until set.
        /// </summary>
        public int idVariazione { get; set; }
        
        public Nullable<int> idTipoVariazione { get; set; }
        
        public string Codice { get; set; }
        
        public string Descrizione { get; set; }
        
        public Nullable<int> NumColore { get; set; }
        
        public Nullable<double> AliquotaIva { get; set; }
        
        public string mnemonico { get; set; }
        
        public string UM { get; set; }
        
        public Nullable<System.DateTime> DataCreaz { get; set; }
        
        public Nullable<System.DateTime> DataAgg { get; set; }
        
        /// <summary>
        /// Prezzo1 to Prezzo3 are the base row of the price grid. prezzo1Dim, Prezzo2Dim and
        /// Prezzo3Dim below are the matching dim row, with prezzo1Dim starting in lower case, so
        /// name-based access must match each spelling.
        /// </summary>
        public Nullable<double> Prezzo1 { get; set; }
        
        public Nullable<double> Prezzo2 { get; set; }
        
        public Nullable<double> Prezzo3 { get; set; }
        
        public Nullable<bool> visibilePDA { get; set; }
        
        public Nullable<int> coloreSfondo { get; set; }
        
        public Nullable<int> coloreTesto { get; set; }
        
        public string descrizionePulsante { get; set; }
        
        public Nullable<int> idArticolo { get; set; }
        
        public Nullable<int> tipoMovimento { get; set; }
        
        /// <summary>
        /// qtaVariazione is a single double. qtaVariazioneFormato1 to 4 further down are separate
        /// per-format quantities with no fallback to this one.
        /// </summary>
        public Nullable<double> qtaVariazione { get; set; }
        
        public Nullable<double> prezzo1Dim { get; set; }
        
        public Nullable<double> Prezzo2Dim { get; set; }
        
        public Nullable<double> Prezzo3Dim { get; set; }
        
        /// <summary>
        /// DescrizioneAggiunta and DescrizioneDiminuzione each pair with an AttivaAggiunta or
        /// AttivaDiminuzione flag and with four _Lingua_ variants, and all of them are set
        /// independently.
        /// </summary>
        public string DescrizioneAggiunta { get; set; }
        
        public string DescrizioneDiminuzione { get; set; }
        
        public Nullable<bool> AttivaAggiunta { get; set; }
        
        public Nullable<bool> AttivaDiminuzione { get; set; }
        
        public Nullable<int> ordine { get; set; }
        
        public string Descrizione_Lingua_1 { get; set; }
        
        public string Descrizione_Lingua_2 { get; set; }
        
        public string Descrizione_Lingua_3 { get; set; }
        
        public string Descrizione_Lingua_4 { get; set; }
        
        public string descrizionePulsante_Lingua_1 { get; set; }
        
        public string descrizionePulsante_Lingua_2 { get; set; }
        
        public string descrizionePulsante_Lingua_3 { get; set; }
        
        public string descrizionePulsante_Lingua_4 { get; set; }
        
        public string DescrizioneAggiunta_Lingua_1 { get; set; }
        
        public string DescrizioneAggiunta_Lingua_2 { get; set; }
        
        public string DescrizioneAggiunta_Lingua_3 { get; set; }
        
        public string DescrizioneAggiunta_Lingua_4 { get; set; }
        
        public string DescrizioneDiminuzione_Lingua_1 { get; set; }
        
        public string DescrizioneDiminuzione_Lingua_2 { get; set; }
        
        public string DescrizioneDiminuzione_Lingua_3 { get; set; }
        
        public string DescrizioneDiminuzione_Lingua_4 { get; set; }
        
        /// <summary>
        /// The 42 format-specific prices are declared in this order: _Mezzo, _Quarto, _Terzo,
        /// _Libero1 and _Libero2; then the dim versions of these; then _Libero3 and _Libero4 for
        /// both rows. The declaration order therefore does not follow the format numbering.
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
        
        public Nullable<double> Prezzo1_Libero1 { get; set; }
        
        public Nullable<double> Prezzo2_Libero1 { get; set; }
        
        public Nullable<double> Prezzo3_Libero1 { get; set; }
        
        public Nullable<double> Prezzo1_Libero2 { get; set; }
        
        public Nullable<double> Prezzo2_Libero2 { get; set; }
        
        public Nullable<double> Prezzo3_Libero2 { get; set; }
        
        public Nullable<double> Prezzo1dim_Mezzo { get; set; }
        
        public Nullable<double> Prezzo2dim_Mezzo { get; set; }
        
        public Nullable<double> Prezzo3dim_Mezzo { get; set; }
        
        public Nullable<double> Prezzo1dim_Quarto { get; set; }
        
        public Nullable<double> Prezzo2dim_Quarto { get; set; }
        
        public Nullable<double> Prezzo3dim_Quarto { get; set; }
        
        public Nullable<double> Prezzo1dim_Terzo { get; set; }
        
        public Nullable<double> Prezzo2dim_Terzo { get; set; }
        
        public Nullable<double> Prezzo3dim_Terzo { get; set; }
        
        public Nullable<double> Prezzo1dim_Libero1 { get; set; }
        
        public Nullable<double> Prezzo2dim_Libero1 { get; set; }
        
        public Nullable<double> Prezzo3dim_Libero1 { get; set; }
        
        public Nullable<double> Prezzo1dim_Libero2 { get; set; }
        
        public Nullable<double> Prezzo2dim_Libero2 { get; set; }
        
        public Nullable<double> Prezzo3dim_Libero2 { get; set; }
        
        public Nullable<double> Prezzo1_Libero3 { get; set; }
        
        public Nullable<double> Prezzo2_Libero3 { get; set; }
        
        public Nullable<double> Prezzo3_Libero3 { get; set; }
        
        public Nullable<double> Prezzo1_Libero4 { get; set; }
        
        public Nullable<double> Prezzo2_Libero4 { get; set; }
        
        public Nullable<double> Prezzo3_Libero4 { get; set; }
        
        public Nullable<double> Prezzo1dim_Libero3 { get; set; }
        
        public Nullable<double> Prezzo2dim_Libero3 { get; set; }
        
        public Nullable<double> Prezzo3dim_Libero3 { get; set; }
        
        public Nullable<double> Prezzo1dim_Libero4 { get; set; }
        
        public Nullable<double> Prezzo2dim_Libero4 { get; set; }
        
        public Nullable<double> Prezzo3dim_Libero4 { get; set; }
        
        public Nullable<double> qtaVariazioneFormato1 { get; set; }
        
        public Nullable<double> qtaVariazioneFormato2 { get; set; }
        
        public Nullable<double> qtaVariazioneFormato3 { get; set; }
        
        public Nullable<double> qtaVariazioneFormato4 { get; set; }
        
        /// <summary>
        /// nonStampareInConto is an int?, while NonStampareInComanda below is a bool?, so the two
        /// print switches are read with different types.
        /// </summary>
        public Nullable<int> nonStampareInConto { get; set; }
        
        public string FontName { get; set; }
        
        public Nullable<int> FontSize { get; set; }
        
        public Nullable<bool> FontBold { get; set; }
        
        public Nullable<bool> FontItalic { get; set; }
        
        public Nullable<bool> FontUnderline { get; set; }
        
        public Nullable<bool> NonStampareInComanda { get; set; }
        
        public Nullable<bool> IsSconto { get; set; }
        
        public Nullable<bool> isDescrizioneLibera { get; set; }
        
        /// <summary>
        /// isMaggiorazione is a plain bool, unlike the nullable IsSconto above it. It cannot be
        /// null and starts as false.
        /// </summary>
        public bool isMaggiorazione { get; set; }
        
        public Nullable<bool> IsVariazioneVeloce { get; set; }
        
        public Nullable<bool> IsHidePlusOrMinusIcon { get; set; }
        
        public Nullable<int> OrdineStampa { get; set; }
        
        public Nullable<bool> VariazioneAttiva { get; set; }
        
        /// <summary>
        /// UMRicetta and CoeffConvUmRicettaSuUm sit beside UM. The coefficient is a decimal, unlike
        /// the double prices, and no conversion is carried out in this class.
        /// </summary>
        public string UMRicetta { get; set; }
        
        public Nullable<decimal> CoeffConvUmRicettaSuUm { get; set; }
        
        public string CodiceIva { get; set; }
        
        public string CodiceJustEat { get; set; }
    }

    public class ItemRequestMetaData_PIZ_tabVariazioni
    {
        [Key]  //Specifies the Key Entry property for the table. 
        public int idVariazione { get; set; }
    }
}
