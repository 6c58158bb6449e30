/*
 * Describes one invoice line as a flat set of properties with no behaviour: ids linking it to
 * header, warehouse, article and account, then quantities, prices, four discount slots, tax, cost
 * and margin figures, and audit stamps. Every numeric and date field is nullable, so an unset
 * value stays distinct from zero. The StringLength limits are checked only when something
 * validates the object, for example the DataAnnotations Validator. Assigning a longer string is
 * neither rejected nor truncated.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOFatturaDettaglio
    {
         /// <summary>
         /// [Key] marks IdDettaglio as the identity for tools that read DataAnnotations. It is the
         /// only non-nullable value in the class, so a new line holds 0 until one is assigned.
         /// </summary>
         [Key]
        public int IdDettaglio { get; set; }

         public Nullable<int> IdTestata { get; set; }

         public Nullable<int> IdDettaglioMagazzino { get; set; }

        /// <summary>
        /// MinimumLength 0 lets empty strings pass and null is not checked, so the field is never
        /// required. On failure {0} becomes the property name and {1} the limit, so 26 characters
        /// give 'DocumentoRiferimento -&gt; Lunghezza massima 25'.
        /// </summary>
        [StringLength(25, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
         public string DocumentoRiferimento { get; set; }

        /// <summary>
        /// This date is held as text, so only its length is checked; any format, or no date at all,
        /// passes validation.
        /// </summary>
        [StringLength(25, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
         public string DataDocumentoRiferimento { get; set; }

         public Nullable<int> IdArticolo { get; set; }

         public Nullable<int> IdMagazzino { get; set; }

        [StringLength(30, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
         public string BarCode { get; set; }

        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
         public string Descrizione { get; set; }
        
         [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
         public string UM { get; set; }

         public Nullable<double> Quantita { get; set; }

         public Nullable<double> PrezzoVendita { get; set; }

         public Nullable<double> PrezzoVenditaNettoIva { get; set; }

         public Nullable<double> AliquotaIva { get; set; }

         public Nullable<double> Totale { get; set; }

         /// <summary>
         /// The four discount values sit side by side with no logic joining them. ImportoSconto and
         /// TotaleNettoSconto below are not computed from them here, so they hold whatever the
         /// caller set.
         /// </summary>
         public Nullable<double> Sconto1 { get; set; }

         public Nullable<double> Sconto2 { get; set; }

         public Nullable<double> Sconto3 { get; set; }

         public Nullable<double> Sconto4 { get; set; }

         public Nullable<double> ImportoSconto { get; set; }

         public Nullable<double> TotaleNettoSconto { get; set; }

         public Nullable<double> Imponibile { get; set; }

         public Nullable<double> Iva { get; set; }

         public Nullable<System.DateTime> DataCreaz { get; set; }

         public Nullable<System.DateTime> OraCreaz { get; set; }

        [StringLength(3000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
         public string Note { get; set; }

         public Nullable<int> Riga { get; set; }

         public Nullable<int> IdConto { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
         public string DescrizioneConto { get; set; }

        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
         public string CodiceIva { get; set; }

        /// <summary>
        /// UM2 accepts only 8 characters while UM accepts 50, so a unit copied from UM can fail
        /// validation here.
        /// </summary>
        [StringLength(8, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UM2 { get; set; }

         public Nullable<double> Quantita2 { get; set; }

         public Nullable<System.DateTime> DataAgg { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
         public string UtenteUltimoAccesso { get; set; }

        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
         public string Annotazioni { get; set; }

         public Nullable<double> ProvvigionePercentuale { get; set; }

         public Nullable<double> ProvvigioneImporto { get; set; }

         public Nullable<bool> IsVuoto { get; set; }

         public Nullable<int> IdRifDettaglioVuoto { get; set; }

         public Nullable<int> IdMultiRow { get; set; }

         public Nullable<double> CostoImponibile { get; set; }

         public Nullable<double> CostoImporto { get; set; }

        /// <summary>
        /// Limited to 10 characters, against 100 for CodiceIva, so a code copied from CodiceIva may
        /// fail validation here.
        /// </summary>
        [StringLength(10, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
         public string CostoCodiceIva { get; set; }

         public Nullable<double> CostoSconto1 { get; set; }

         public Nullable<double> CostoSconto2 { get; set; }

         public Nullable<double> CostoSconto3 { get; set; }

         public Nullable<double> CostoSconto4 { get; set; }

         public Nullable<double> CostoTotaleImponibile { get; set; }

         public Nullable<double> CostoTotaleIva { get; set; }

         public Nullable<double> CostoTotaleImporto { get; set; }

         public Nullable<double> MarginalitaEuro { get; set; }

         public Nullable<double> MarginalitaPercen { get; set; }

         public Nullable<System.DateTime> DataCompetenzaDa { get; set; }

         public Nullable<System.DateTime> DataCompetenzaA { get; set; }

         public Nullable<double> Volume { get; set; }

         public Nullable<double> Peso { get; set; }

         public Nullable<int> IdPietanza { get; set; }

         public Nullable<int> IdUtente_Comanda { get; set; }

         public Nullable<int> IsSconto { get; set; }

         public Nullable<bool> IsOmaggio { get; set; }

         public Nullable<double> ImportoOmaggio { get; set; }

         public Nullable<double> TotaleScontoRigaEasypos { get; set; }

         public Nullable<int> IdDettaglioMagazzinoContoVendita { get; set; }

         public Nullable<int> IdDettaglio_RifMPF { get; set; }

         public Nullable<int> TipoRiga { get; set; }

    }
}
