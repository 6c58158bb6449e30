using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.Anagrafiche
{
	/// <summary>
	/// DTO che contiene i dati del tipo di pagamento.
	/// </summary>
	public class DTOTipoPagamento
	{
		/// <summary>
		/// Id di accesso per tipo pagamento (identity PK - int).
		/// </summary>
		public int IdPagamento { get; set; }

		/// <summary>
		/// Codice univoco per il tipo pagamento.
		/// </summary>
		[StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
		public string CodicePagamento { get; set; }

		/// <summary>
		/// Codice ID tipologia pagamento.
		/// </summary>
		public int? IdTipologiaPagamento { get; set; }

		/// <summary>
		/// Classe di tipologia di pagamento.
		/// </summary>
		public DTOTipologiaPagamento DTOTipologiaPagamento { get; set; }

		/// <summary>
		/// Massimo 2 caratteri.
		/// Informazioni riguardanti:
		/// .- ContoCorrente;
		/// .- PagamentoPostale;
		/// .- Continuativo;
		/// .- RimessaDiretta;
		/// .- BonificoBancario;
		/// .- RBImmediata;
		/// .- RBSb salvo buon fine;
		/// .- DaGestire.
		/// ~ Visto che la property era stata già inizializzata con 1 carattere, prevediamo anche i campi vuoti.
		/// </summary>
		[StringLength(2, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
		public string ModPag_Tipo { get; set; }

		/// <summary>
		/// Descrizione del pagamento.
		/// </summary>
		[StringLength(160, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
		public string DescrizionePagamento { get; set; }

		/// <summary>
		/// Prevede se il pagamento sarà saldato o no.
		/// NULLABLE se Vuoto.
		/// </summary>
		public bool? SaldaScadenza { get; set; }

		/// <summary>
		/// Utente che ha effettuato l'ultimo accesso.
		/// </summary>
		[StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
		public string UtenteUltimoAccesso { get; set; }

		/// <summary>
		/// Giorni di spostamento legati al tipo pagamento (esempio: Rimessa Diretta 0. Poi dipendente dalla configurazione).
		/// </summary>
		public int? GgSpostamento { get; set; }

		/// <summary>
		/// Giorno di spostamento legato al tipo pagamento.
		/// </summary>
		public int? GiornoPagamento { get; set; }

		/// <summary>
		/// Spese di incasso legato al tipo pagamento.
		/// </summary>
		public double? SpeseIncasso { get; set; }

		/// <summary>
		/// Spese di bollo legato al tipo pagamento.
		/// </summary>
		public double? SpeseBollo { get; set; }

		/// <summary>
		/// Mesi da escludere nella gestione dei pagamenti.
		/// </summary>
		[StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
		public string MesiEsclusi { get; set; }

		/// <summary>
		/// Modalità di calcolo del fine mese. XX= 30^, ^=26^.
		/// </summary>
		[StringLength(2, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
		public string ModPag_fm { get; set; }

		/// <summary>
		/// Giorni di dilazione del 1 pagamento.
		/// </summary>
		public int? ModPag_dsc1 { get; set; }

		/// <summary>
		/// Percentuale di incidenza del 1 pagamento.
		/// </summary>
		public double? ModPag_psc1 { get; set; }

		/// <summary>
		/// Giorni di dilazione del 2 pagamento.
		/// </summary>
		public int? ModPag_dsc2 { get; set; }

		/// <summary>
		/// Cifra percentuale del 2 pagamento.
		/// </summary>
		public double? ModPag_psc2 { get; set; }

		/// <summary>
		/// Giorni di dilazione del 3 pagamento.
		/// </summary>
		public int? ModPag_dsc3 { get; set; }

		/// <summary>
		/// Cifra percentuale del 3 pagamento.
		/// </summary>
		public double? ModPag_psc3 { get; set; }

		/// <summary>
		/// Giorni di dilazione del 4 pagamento.
		/// </summary>
		public int? ModPag_dsc4 { get; set; }

		/// <summary>
		/// Cifra percentuale del 4 pagamento.
		/// </summary>
		public double? ModPag_psc4 { get; set; }

		/// <summary>
		/// Giorni di dilazione del 5 pagamento.
		/// </summary>
		public int? ModPag_dsc5 { get; set; }

		/// <summary>
		/// Cifra percentuale del 5 pagamento.
		/// </summary>
		public double? ModPag_psc5 { get; set; }

		/// <summary>
		/// Giorni di dilazione del 6 pagamento.
		/// </summary>
		public int? ModPag_dsc6 { get; set; }

		/// <summary>
		/// Cifra percentuale del 6 pagamento.
		/// </summary>
		public double? ModPag_psc6 { get; set; }

		/// <summary>
		/// Aliquota iva relativa al 1 pagamento (esempio: 22).
		/// </summary>
		public double? ModPag_iva1 { get; set; }

		/// <summary>
		/// Aliquota iva relativa al 2 pagamento (esempio: 4).
		/// </summary>
		public double? ModPag_iva2 { get; set; }

		/// <summary>
		/// Aliquota iva relativa al 3 pagamento (esempio: 10).
		/// </summary>
		public double? ModPag_iva3 { get; set; }

		/// <summary>
		/// Aliquota iva relativa al 4 pagamento (esempio: 0.0001).
		/// </summary>
		public double? ModPag_iva4 { get; set; }

		/// <summary>
		/// Aliquota iva relativa al 5 pagamento (esempio: 21.00).
		/// </summary>
		public double? ModPag_iva5 { get; set; }

		/// <summary>
		/// Aliquota iva relativa al 6 pagamento (esempio: 0.01).
		/// </summary>
		public double? ModPag_iva6 { get; set; }

		/// <summary>
		/// Data di ultima modifica del record.
		/// </summary>
		public DateTime? DataAgg { get; set; }

		/// <summary>
		/// Codice della contabilità dell'elemento.
		/// </summary>
		[StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
		public string CodiceContabilita { get; set; }

		/// <summary>
		/// Primo elemento: tipo pagamento 1.
		/// </summary>
		public int? IdTipologiaPagamento1 { get; set; }

		/// <summary>
		/// Secondo elemento: tipo pagamento 2.
		/// </summary>
		public int? IdTipologiaPagamento2 { get; set; }

		/// <summary>
		/// Terzo elemento: tipo pagamento 3.
		/// </summary>
		public int? IdTipologiaPagamento3 { get; set; }

		/// <summary>
		/// Quarto elemento: tipo pagamento 4.
		/// </summary>
		public int? IdTipologiaPagamento4 { get; set; }

		/// <summary>
		/// Quinto elemento: tipo pagamento 5.
		/// </summary>
		public int? IdTipologiaPagamento5 { get; set; }

		/// <summary>
		/// Sesto elemento: tipo pagamento 6.
		/// </summary>
		public int? IdTipologiaPagamento6 { get; set; }

		/// <summary>
		/// ID_TipoPagamento relativo al backoffice.
		/// </summary>
		public int? IdTipoPagamentoBackoffice { get; set; }

		/// <summary>
		/// Fine Mese.
		/// </summary>
		public bool IsFineMese { get; set; }
	}
}
