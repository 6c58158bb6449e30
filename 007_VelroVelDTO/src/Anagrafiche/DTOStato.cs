using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.Anagrafiche
{
	/// <summary>
	///  Classe di trasporto dati relativa a uno stato (gli stati servono per la ricerca delle tratte storiche).
	/// </summary>
	public class DTOStato
	{
		/// <summary>
		/// Id descrizione stato (identity PK - int).
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// Descrizione dello stato.
		/// </summary>
		[StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
		public string Descrizione { get; set; }

		/// <summary>
		/// Codice ISO dello stato.
		/// </summary>
		public string CodiceISO { get; set; }
	}
}
