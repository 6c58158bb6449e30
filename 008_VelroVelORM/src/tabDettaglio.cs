/*
 * Holds one detail row as public auto-properties plus a reference to a tabTestate object, with no
 * methods, so nothing here computes or checks totals. Most numeric members are double? and follow
 * lifted arithmetic: any null operand makes the result null. The tabTestate reference and
 * IdTestata are separate members, and this class does not keep them in step; setting one leaves
 * the other as it was.
 */
using System;

namespace VelroVel.ORM
{
    public class tabDettaglio
    {
        public int idDettaglio { get; set; }
        public Nullable<int> IdTestata { get; set; }
        public Nullable<int> IdCausale { get; set; }
        public Nullable<int> IdListino { get; set; }
        public string BarCode { get; set; }
        public string Descrizione { get; set; }
        /// <summary>
        /// Prezzo and Quantita are double?, so Prezzo 2.5 times Quantita 4 gives 10.0, but if
        /// either is null the product is null, not 0; use GetValueOrDefault() where a missing value
        /// should count as zero.
        /// </summary>
        public Nullable<double> Prezzo { get; set; }
        public Nullable<double> Quantita { get; set; }
        public Nullable<double> Aiva { get; set; }
        public Nullable<double> Totale { get; set; }
        /// <summary>
        /// The four Sconto slots are independent of one another; ImportoSconto, TotaleNettoSconto,
        /// Imponibile and Iva below are stored values and are not recalculated when these change.
        /// </summary>
        public Nullable<double> Sconto1 { get; set; }
        public Nullable<double> Sconto2 { get; set; }
        public Nullable<double> Sconto3 { get; set; }
        public Nullable<double> Sconto4 { get; set; }
        public Nullable<double> ImportoSconto { get; set; }
        public Nullable<double> TotaleNettoSconto { get; set; }
        public Nullable<double> Imponibile { get; set; }
        public Nullable<double> Iva { get; set; }
        /// <summary>
        /// FlagExport and ListinoGenerico are non-nullable bools that default to false, so an unset
        /// value cannot be told apart from an explicit false.
        /// </summary>
        public bool FlagExport { get; set; }
        public bool ListinoGenerico { get; set; }
        public string CodiceIva { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public Nullable<int> IdReparto { get; set; }
        public string TipoSconto { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> idBuono { get; set; }
        public Nullable<System.DateTime> dataFineValidita_Buono { get; set; }
        public Nullable<bool> isOmaggio { get; set; }
        public Nullable<int> IdModoPunti { get; set; }
        public Nullable<double> Fid_PuntiArticolo { get; set; }
        public Nullable<double> Fid_ImportoArticolo { get; set; }
        public Nullable<bool> ScontriniNonStampare { get; set; }
        public string CodiceArticolo { get; set; }
        public Nullable<int> idCausaleMagazzino { get; set; }
        public Nullable<int> idRiferimento { get; set; }
        /// <summary>
        /// isBackorder is an int?, not a bool, so any integer is accepted; code reading it has to
        /// decide how values other than 0 and 1 are treated.
        /// </summary>
        public Nullable<int> isBackorder { get; set; }
        public Nullable<double> QtaOrdine { get; set; }
        public Nullable<double> QtaSaldo { get; set; }
        public Nullable<int> idStatoRiga { get; set; }
        /// <summary>
        /// Ten independent nullable flags; nothing here links them to idStatoRiga, and each may be
        /// true, false or null.
        /// </summary>
        public Nullable<bool> CheckStatoRiga_1 { get; set; }
        public Nullable<bool> CheckStatoRiga_2 { get; set; }
        public Nullable<bool> CheckStatoRiga_3 { get; set; }
        public Nullable<bool> CheckStatoRiga_4 { get; set; }
        public Nullable<bool> CheckStatoRiga_5 { get; set; }
        public Nullable<bool> CheckStatoRiga_6 { get; set; }
        public Nullable<bool> CheckStatoRiga_7 { get; set; }
        public Nullable<bool> CheckStatoRiga_8 { get; set; }
        public Nullable<bool> CheckStatoRiga_9 { get; set; }
        public Nullable<bool> CheckStatoRiga_10 { get; set; }
        public Nullable<int> idTipoBuono { get; set; }
        public Nullable<double> ImportoBuonoDaStampare { get; set; }
        public Nullable<double> Busta_Numero { get; set; }
        public string note { get; set; }
        public Nullable<int> idPromoAttivata { get; set; }
        public Nullable<int> idTipoPromoAttivata { get; set; }
        public Nullable<double> PromoExPrezzo { get; set; }
        public Nullable<double> PromoExSconto1 { get; set; }
        public Nullable<double> PromoExSconto2 { get; set; }
        public Nullable<double> PromoExSconto3 { get; set; }
        public Nullable<double> PromoExSconto4 { get; set; }
        public Nullable<bool> priceManuallyChanged { get; set; }
        public Nullable<double> StoricoImportoRegolaSconto { get; set; }
        public Nullable<double> StoricoSc1RegolaSconto { get; set; }
        public Nullable<double> StoricoSc2RegolaSconto { get; set; }
        public Nullable<double> StoricoSc3RegolaSconto { get; set; }
        public Nullable<double> StoricoSc4RegolaSconto { get; set; }
        public Nullable<double> StoricoImportoListino { get; set; }
        public Nullable<double> StoricoSc1Listino { get; set; }
        public Nullable<double> StoricoSc2Listino { get; set; }
        public Nullable<double> StoricoSc3Listino { get; set; }
        public Nullable<double> StoricoSc4Listino { get; set; }
        public Nullable<int> idtabRegolePrezziVendita { get; set; }
        public Nullable<int> idOperatore_Riga { get; set; }
        public string BarcodePerAnalisiPromo { get; set; }
        public Nullable<System.DateTime> DataScadenza { get; set; }
        public Nullable<int> idtabAccontiClienti { get; set; }
        public bool isBarcodeFeFo { get; set; }
        /// <summary>
        /// idCartaLavoro is a plain int, so unlike the nullable keys around it, it reads 0 when
        /// never assigned.
        /// </summary>
        public int idCartaLavoro { get; set; }
        /// <summary>
        /// idDettaglioPromo is a string while the other id members are ints, so matching it against
        /// an int key needs a parse or a ToString call.
        /// </summary>
        public string idDettaglioPromo { get; set; }
        public bool isPromoAQtaMax { get; set; }
        public Nullable<int> idChiaveUnionePromo { get; set; }
        public Nullable<int> ResoRt_NumScontrino { get; set; }
        public Nullable<int> ResoRt_NumChiusura { get; set; }
        public Nullable<System.DateTime> ResoRt_DataScontrino { get; set; }
        public string ResoRt_MatricolaFiscale { get; set; }
        public Nullable<int> idDettaglioBackoffice { get; set; }
    
        /// <summary>
        /// Declared virtual, unlike every other member, so a derived class can override its getter
        /// and setter; it stays null until assigned.
        /// </summary>
        public virtual tabTestate tabTestate { get; set; }
    }
}
