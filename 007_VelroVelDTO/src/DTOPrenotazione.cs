/*
 * Carries one DTOPrenotazione record whose turn, origin and state use enumerations from
 * EnumeratoriDTO, imported statically.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Principal;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.DTO
{
	public class DTOPrenotazione
	{
		public int Id { get; set; }
		public int? IdFascia { get; set; }
		public int IdMasterPrenotazione { get; set; }
		public int? IdTavolo { get; set; }
		public int IdCliente { get; set; }
		/// <summary>
		/// Nominativo is limited to 100 characters and Note to 1000, whereas Cellulare, EMail and
		/// the other strings have no length attribute.
		/// </summary>
		[StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
		public string Nominativo { get; set; }
		public string Cellulare { get; set; }
		public DateTime DataOraPrenotazione { get; set; }
		public TurniPrenotazione Turno { get; set; }
		public int Durata { get; set; }
		public int NumeroPersone { get; set; }
		public int? NumeroBambini { get; set; }
		/// <summary>
		/// As a non-nullable DateTime, DataOraNotifica holds DateTime.MinValue when never set, and
		/// so do the other plain DateTime fields. OraPopup and the other nullable ones read null
		/// instead.
		/// </summary>
		public DateTime DataOraNotifica { get; set; }
		public DateTime? OraPopup { get; set; }
		public bool IsConfermata { get; set; }
		[StringLength(1000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
		public string Note { get; set; }
		public OriginePrenotazione Origine { get; set; }
		public StatiPrenotazione Stato { get; set; }
		public int? PagamentoId { get; set; }
		public decimal? PagamentoRichiesto { get; set; }
		public decimal? PagamentoImporto { get; set; }
		public DateTime? PagamentoEffettuatoIl { get; set; }
		public string PagamentoNote { get; set; }
		public DateTime DataCreaz { get; set; }
		public DateTime DataAgg { get; set; }
		public string EMail { get; set; }
		public string NoteConfermataDa { get; set; }
		public string PagerCode { get; set; }
		public DateTime? DataOraChiamataPager { get; set; }
		public int? IdAcconto { get; set; }
		/// <summary>
		/// The empty constructor leaves every field at its type default: 0, false, null, or the
		/// first enum member value.
		/// </summary>
		public DTOPrenotazione() { }
	}
}
