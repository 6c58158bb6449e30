/*
 * Holds one category row as plain auto-properties with no logic, and links it through MetadataType
 * to a separate class that marks idCategoria as the key. Setters accept any value, and nothing
 * here checks ranges, cross-field consistency or the records the id fields point to. Properties
 * declared with Nullable<T> can report a missing value as null. The few plain int and bool
 * properties fall back to 0 or false on a new instance.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    /// <summary>
    /// This attribute is what ties the Key attribute on ItemRequestMetaData_PIZ_tabCategorie to
    /// this class. Code that reads attributes from PIZ_tabCategorie directly, without following
    /// this link, finds no key here.
    /// </summary>
    [MetadataType(typeof(ItemRequestMetaData_PIZ_tabCategorie))]
    public class PIZ_tabCategorie
    {




       
        /// <summary>
        /// This is the only property the metadata class marks as key. As a plain int, it holds 0 on
        /// an instance created in code until it is assigned.
        /// </summary>
        public int idCategoria { get; set; }
        
        public Nullable<int> idCentroProduzione { get; set; }
        
        public Nullable<int> Codice { get; set; }
        
        /// <summary>
        /// This is the base name. nomeCategoria_Lingua_1 to _Lingua_4 below are four separate
        /// properties, and nothing here falls back to this value when one of them is null or empty.
        /// </summary>
        public string nomeCategoria { get; set; }
        
        public string descrizioneShort { get; set; }
        
        public Nullable<bool> MaggiorazioneAsporto { get; set; }
        
        /// <summary>
        /// This amount is stored independently of the MaggiorazioneAsporto flag above, so it can be
        /// set while the flag is null or false.
        /// </summary>
        public Nullable<double> importoMaggiorazione { get; set; }
        
        public Nullable<System.DateTime> DataCreaz { get; set; }
        
        public Nullable<System.DateTime> DataAgg { get; set; }
        
        public Nullable<int> NumColore { get; set; }
        
        public Nullable<int> Ordinamento { get; set; }
        
        public Nullable<int> turnoConcorrente { get; set; }
        
        /// <summary>
        /// This and the PrezzoMassimo_* properties below form a grid of 20 nullable doubles. The
        /// grid has a plain value plus _Mezzo, _Terzo and _quarto variants, then
        /// FormatoPersonalizzato1 to 4, each with plain, _Mezzo, _Terzo and _Quarto variants.
        /// Casing differs between entries (prezzoMassimo, _quarto versus _Quarto), so name-based
        /// access must match each spelling exactly.
        /// </summary>
        public Nullable<double> prezzoMassimo { get; set; }
        
        public Nullable<bool> visibilePDA { get; set; }
        
        public Nullable<int> coloreSfondo { get; set; }
        
        public Nullable<int> coloreTesto { get; set; }
        
        public string descrizionePulsante { get; set; }
        
        /// <summary>
        /// ordine, Ordinamento and OrdineStampaDocumenti are three separate nullable ints, and none
        /// is derived from another.
        /// </summary>
        public Nullable<int> ordine { get; set; }
        
        public string nomeCategoria_Lingua_1 { get; set; }
        
        public string nomeCategoria_Lingua_2 { get; set; }
        
        public string nomeCategoria_Lingua_3 { get; set; }
        
        public string nomeCategoria_Lingua_4 { get; set; }
        
        public string descrizioneShort_Lingua_1 { get; set; }
        
        public string descrizioneShort_Lingua_2 { get; set; }
        
        public string descrizioneShort_Lingua_3 { get; set; }
        
        public string descrizioneShort_Lingua_4 { get; set; }
        
        public string descrizionePulsante_Lingua_1 { get; set; }
        
        public string descrizionePulsante_Lingua_2 { get; set; }
        
        public string descrizionePulsante_Lingua_3 { get; set; }
        
        public string descrizionePulsante_Lingua_4 { get; set; }
        
        public Nullable<int> idSuperCategoria { get; set; }
        
        public Nullable<double> PrezzoMassimo_Mezzo { get; set; }
        
        public Nullable<double> PrezzoMassimo_Terzo { get; set; }
        
        public Nullable<double> PrezzoMassimo_quarto { get; set; }
        
        public Nullable<double> PrezzoMassimoFormatoPersonalizzato1 { get; set; }
        
        public Nullable<double> PrezzoMassimoFormatoPersonalizzato2 { get; set; }
        
        public Nullable<double> PrezzoMassimoFormatoPersonalizzato3 { get; set; }
        
        public Nullable<double> PrezzoMassimoFormatoPersonalizzato4 { get; set; }
        
        public Nullable<double> PrezzoMassimoFormatoPersonalizzato1_Mezzo { get; set; }
        
        public Nullable<double> PrezzoMassimoFormatoPersonalizzato2_Mezzo { get; set; }
        
        public Nullable<double> PrezzoMassimoFormatoPersonalizzato3_Mezzo { get; set; }
        
        public Nullable<double> PrezzoMassimoFormatoPersonalizzato4_Mezzo { get; set; }
        
        public Nullable<double> PrezzoMassimoFormatoPersonalizzato1_Terzo { get; set; }
        
        public Nullable<double> PrezzoMassimoFormatoPersonalizzato2_Terzo { get; set; }
        
        public Nullable<double> PrezzoMassimoFormatoPersonalizzato3_Terzo { get; set; }
        
        public Nullable<double> PrezzoMassimoFormatoPersonalizzato4_Terzo { get; set; }
        
        public Nullable<double> PrezzoMassimoFormatoPersonalizzato1_Quarto { get; set; }
        
        public Nullable<double> PrezzoMassimoFormatoPersonalizzato2_Quarto { get; set; }
        
        public Nullable<double> PrezzoMassimoFormatoPersonalizzato3_Quarto { get; set; }
        
        public Nullable<double> PrezzoMassimoFormatoPersonalizzato4_Quarto { get; set; }
        
        public Nullable<int> OrdineStampaDocumenti { get; set; }
        
        public Nullable<bool> ConsegnatoCaffeAlTavolo { get; set; }
        
        /// <summary>
        /// turno is a plain int, unlike turnoConcorrente. It can never be null and reads 0 until
        /// set.
        /// </summary>
        public int turno { get; set; }
        
        public string FontName { get; set; }
        
        public Nullable<int> FontSize { get; set; }
        
        public Nullable<bool> FontBold { get; set; }
        
        public Nullable<bool> FontItalic { get; set; }
        
        public Nullable<bool> FontUnderline { get; set; }
        
        /// <summary>
        /// These four plain bools cannot be null and start as false on a new instance, unlike the
        /// Nullable&lt;bool&gt; flags around them.
        /// </summary>
        public bool isCategoriaSistema { get; set; }
        
        public bool isEscludiCalcoloScontoTotale { get; set; }
        
        public bool isEscludiCalcoloMaggiorazioneTotale { get; set; }
        
        public bool isVisualizzazioneElenco { get; set; }
        
        public Nullable<int> idGruppoCategoria { get; set; }
        
        public Nullable<int> idCategoriaSuccessiva { get; set; }
        
        public Nullable<bool> isApplicaFormati { get; set; }
        
        public Nullable<bool> isApplicaComposizioni { get; set; }
        
        public Nullable<bool> isConcorreTotNumPietAsp { get; set; }
        
        public Nullable<bool> isInviaSuApp { get; set; }
        
        public Nullable<bool> CategoriaAttiva { get; set; }
        
        /// <summary>
        /// Twenty flags form a grid of formats FtoNorm and Fto1 to Fto4 by Comp0 to Comp3. Each is
        /// its own nullable bool, so a reader has to pick the property by name and handle null
        /// separately for each one.
        /// </summary>
        public Nullable<bool> IsBloccatoSelfOrd_FtoNorm_Comp0 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_FtoNorm_Comp1 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_FtoNorm_Comp2 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_FtoNorm_Comp3 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_Fto1_Comp0 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_Fto1_Comp1 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_Fto1_Comp2 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_Fto1_Comp3 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_Fto2_Comp0 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_Fto2_Comp1 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_Fto2_Comp2 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_Fto2_Comp3 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_Fto3_Comp0 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_Fto3_Comp1 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_Fto3_Comp2 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_Fto3_Comp3 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_Fto4_Comp0 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_Fto4_Comp1 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_Fto4_Comp2 { get; set; }

        public Nullable<bool> IsBloccatoSelfOrd_Fto4_Comp3 { get; set; }
        
        /// <summary>
        /// IdCloud is a long while the local ids are int, so it can hold values outside the int
        /// range.
        /// </summary>
        public Nullable<long> IdCloud { get; set; }
        
        public Nullable<bool> IsEscludiStampaSuMarcia { get; set; }
    

    }

    /// <summary>
    /// The properties of this metadata class are matched to PIZ_tabCategorie by name. Renaming
    /// idCategoria in only one of the two classes drops the key mapping.
    /// </summary>
    public class ItemRequestMetaData_PIZ_tabCategorie
    {
        [Key]  //Specifies the Key Entry property for the table. 
        public int idCategoria { get; set; }
    }
}
