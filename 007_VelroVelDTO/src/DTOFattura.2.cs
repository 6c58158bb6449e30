/*
 * Describes an invoice header as a flat set of properties and carries its lines in
 * DTOFatturaDettagli. The constructor creates an empty line list, so lines can be added to a new
 * instance at once. Header and lines are joined only by sitting in that collection. Nothing here
 * copies IdTestata onto the lines, and no total is recomputed from them, so every figure holds
 * what the filling code set. As on the lines, the StringLength limits apply only when the object
 * is validated, and most numbers and dates are nullable so unset differs from zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOFattura
    {
        /// <summary>
        /// Starting with an empty List keeps DTOFatturaDettagli non-null on a fresh instance. The
        /// public setter can still replace it with another collection or with null.
        /// </summary>
        public DTOFattura()
        {
            DTOFatturaDettagli = new List<DTOFatturaDettaglio>();
        }


		/// <summary>
		/// IsFromDDT, ScontoTotale and Stampato are plain bool rather than bool?, so an unset value
		/// reads false and cannot be told apart from an explicit false.
		/// </summary>
		public bool IsFromDDT {get;set;}

        /// <summary>
        /// [Key] marks IdTestata as the header's identity for tools that read DataAnnotations; when
        /// unset it reads 0.
        /// </summary>
        [Key]
        public int IdTestata { get; set; }

        public Nullable<int> IdTestataMovimentoMagazzino { get; set; }

        public Nullable<int> IdCausale { get; set; }

        public Nullable<int> IdCausaleSecondaria { get; set; }

        public Nullable<int> IdMagazzinoPartenza { get; set; }

        public Nullable<int> IdBanca { get; set; }

        public Nullable<int> IdPagamento { get; set; }

        public Nullable<int> IdCliente { get; set; }

        /// <summary>
        /// A limit of 1 allows at most one character. Null and empty also pass because
        /// MinimumLength is 0, so no value is enforced.
        /// </summary>
        [StringLength(1, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string TipoFattura { get; set; }

        public Nullable<int> NumeroDocumento { get; set; }

        public Nullable<System.DateTime> DataDocumento { get; set; }

        /// <summary>
        /// On failure the message puts the property name in {0} and the limit in {1}: an
        /// 81-character RagioneSociale1 gives 'RagioneSociale1 -&gt; Lunghezza massima 80'.
        /// </summary>
        [StringLength(80, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RagioneSociale1 { get; set; }

        [StringLength(80, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RagioneSociale2 { get; set; }

        [StringLength(150, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Indirizzo { get; set; }

        [StringLength(40, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Paese { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CAP { get; set; }

        [StringLength(4, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Provincia { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Stato { get; set; }

        [StringLength(200, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Referente { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string PartitaIva { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceFiscale { get; set; }

        [StringLength(80, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizionePagamento { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Banca { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Agenzia { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ABI { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CAB { get; set; }

        public bool ScontoTotale { get; set; }

        public Nullable<double> ValoreSconto { get; set; }

        public bool Stampato { get; set; }

        public Nullable<System.DateTime> DataRegistrazione { get; set; }

        public Nullable<int> Protocollo { get; set; }

        [StringLength(3000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Note { get; set; }

        public Nullable<System.DateTime> DataCreaz { get; set; }

        public Nullable<System.DateTime> OraCreaz { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Locked { get; set; }

        [StringLength(3000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Oggetto { get; set; }

        /// <summary>
        /// TotImponibile, TotIva and TotIvato are stored values, not derived. Nothing in this class
        /// sums DTOFatturaDettagli into them, so they change only when assigned and can drift from
        /// the lines if those are edited.
        /// </summary>
        public Nullable<double> TotImponibile { get; set; }

        public Nullable<double> TotIva { get; set; }

        public Nullable<double> TotIvato { get; set; }

        [StringLength(20, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ContoCorrente { get; set; }

        [StringLength(1, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Cin { get; set; }

        public Nullable<double> SpeseIncasso { get; set; }

        public Nullable<double> SpeseTrasporto { get; set; }

        public Nullable<double> SpeseBollo { get; set; }

        public Nullable<double> Ritenuta1 { get; set; }

        public Nullable<double> Ritenuta2 { get; set; }

        /// <summary>
        /// The flag and the rate are separate fields with no link enforced here, so AIvaForzata may
        /// hold a value while IsAIvaForzata is false or null.
        /// </summary>
        public Nullable<bool> IsAIvaForzata { get; set; }

        public Nullable<double> AIvaForzata { get; set; }

        /// <summary>
        /// These flags are independent of Ritenuta1 and Ritenuta2 above; this class does not clear
        /// either amount when its flag is off.
        /// </summary>
        public Nullable<bool> IsAttiva_Ritenuta1 { get; set; }

        public Nullable<bool> IsAttiva_Ritenuta2 { get; set; }

		public Nullable<int> IdListino {get;set;}
		
		/// <summary>
		/// Typed by the ScontoRicarico enum, so it holds one of that enum's values, or null when
		/// unset.
		/// </summary>
		public Nullable<EnumeratoriDTO.ScontoRicarico> IdScontoListini { get; set; }

        /// <summary>
        /// The header keeps the same four discount slots as each line, but nothing here copies them
        /// onto DTOFatturaDettagli, so lines keep their own Sconto1 to Sconto4.
        /// </summary>
        public Nullable<double> Sconto1 { get; set; }

        public Nullable<double> Sconto2 { get; set; }

        public Nullable<double> Sconto3 { get; set; }

        public Nullable<double> Sconto4 { get; set; }

        public Nullable<bool> ForzaListinoTestata { get; set; }

        public Nullable<int> IdDichiarazioneIntento { get; set; }

        public Nullable<bool> IsAttivaDichiarazioneIntento { get; set; }

        [StringLength(10, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Bollettario { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NumeroDocumentoFornitore { get; set; }

        public Nullable<System.DateTime> DataDocumentoFornitore { get; set; }

        public Nullable<System.DateTime> DataAgg { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }

        public Nullable<int> IdCausaleContabile { get; set; }

        public Nullable<bool> DocumentoBloccato { get; set; }

        public Nullable<bool> Contabilizzato { get; set; }

        /// <summary>
        /// Limited to 4 characters, against 255 for the CodiceIvaSpese fields below, so a code that
        /// fits there can fail validation here.
        /// </summary>
        [StringLength(4, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceIvaForzata { get; set; }

        public Nullable<int> IdAgente { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string IBAN { get; set; }

        public Nullable<double> TotNonImponibile { get; set; }

        public Nullable<System.DateTime> DataCreaz_Stampa { get; set; }

        public Nullable<System.DateTime> DataAgg_Stampa { get; set; }

        public Nullable<System.DateTime> DataCreaz_Mail { get; set; }

        public Nullable<System.DateTime> DataAgg_Mail { get; set; }

        public Nullable<int> IdDestinazioneCantiere { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ReferenteCantiere { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ResponsabileCantiere1 { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ResponsabileCantiere2 { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ResponsabileCantiere3 { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ResponsabileCantiere4 { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ResponsabileCantiere5 { get; set; }

        public Nullable<bool> IsExported { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RifNumeroDocumento { get; set; }

        /// <summary>
        /// This reference date is text of at most 10 characters, unlike DataDocumento which is a
        /// DateTime, so its format is not checked.
        /// </summary>
        [StringLength(10, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RifDataDocumento { get; set; }

        public Nullable<bool> IsRigheZero { get; set; }

        public Nullable<double> TotaleFiniDoganali { get; set; }

        public Nullable<bool> IsAccorpaSconti { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceIvaSpeseIncasso { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceIvaSpeseTrasporto { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceIvaSpeseBollo { get; set; }

        [StringLength(254, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Swift { get; set; }

        public Nullable<int> IdZona { get; set; }

        public Nullable<int> IdPony { get; set; }

        public Nullable<System.DateTime> OraConsegna { get; set; }

        public Nullable<int> TipoAsporto { get; set; }

        public Nullable<int> IdTessera { get; set; }

        public Nullable<double> SaldoTessera { get; set; }

        public Nullable<double> SaldoTessera_iniziale { get; set; }

        public Nullable<int> IdTransazioneFidelity { get; set; }

        public Nullable<int> IdUtente_Creazione { get; set; }

        public Nullable<int> Cassa { get; set; }

        public Nullable<int> IdSala { get; set; }

        public Nullable<int> IdTavolo { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Sala { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Tavolo { get; set; }

        public Nullable<System.DateTime> DataChiusura { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Valuta2 { get; set; }

        public Nullable<double> ImportoValuta2 { get; set; }

        public Nullable<double> CambioValuta2 { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ValutaTotDoc2 { get; set; }

        public Nullable<double> ImportoValutaTotDoc2 { get; set; }

        public Nullable<double> CambioValutaTotDoc2 { get; set; }

        public Nullable<int> IdIndirizzoFatturazione { get; set; }

        public Nullable<int> IdDestinazione { get; set; }

        public Nullable<int> NumeroComanda { get; set; }

        public Nullable<double> SplitPayment { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Ingenico_AuthCode { get; set; }

        /// <summary>
        /// Carries no StringLength attribute, so validation leaves its length unbounded, while the
        /// code just above is capped at 50.
        /// </summary>
        public string Ingenico_Ticket { get; set; }

        public Nullable<int> Ingenico_CardType { get; set; }

        public Nullable<int> IdComanda { get; set; }

        public Nullable<int> IdContoComanda { get; set; }

        /// <summary>
        /// Peso here is decimal while each line's Peso is double, so adding up line weights into it
        /// needs an explicit conversion.
        /// </summary>
        public Nullable<decimal> Peso { get; set; }

        /// <summary>
        /// A plain int, not nullable like most ids here, so an unset value reads 0 rather than
        /// null.
        /// </summary>
        public int IdEsportazioneSAP { get; set; }

        public Nullable<decimal> NumPietanzeAsporto { get; set; }

        public Nullable<bool> AsportoIncassatoInAnticipo { get; set; }

        public Nullable<System.DateTime> DataScontrino { get; set; }

        public Nullable<System.DateTime> NumeroScontrino { get; set; }

        public Nullable<int> IdCassa { get; set; }

        /// <summary>
        /// Likewise a plain int whose unset value is 0, not null.
        /// </summary>
        public int IdTestataChiusura { get; set; }

        /// <summary>
        /// Declared as ICollection, so any collection type can be assigned. Setting it replaces the
        /// list made by the constructor rather than adding to it.
        /// </summary>
        public ICollection<DTOFatturaDettaglio> DTOFatturaDettagli { get; set; }
    }
}
