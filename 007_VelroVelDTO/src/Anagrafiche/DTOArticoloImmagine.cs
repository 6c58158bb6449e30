using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.Anagrafiche
{
	/// <summary>
	/// Classe di trasporto dati relativa ad un'immagine di un articolo.
	/// </summary>
	public class DTOArticoloImmagine
	{
		/// <summary>
		/// Codice immagine (Identity - PK - int).
		/// </summary>
		[Required]
		public int IdImmagine { get; set; }

		/// <summary>
		/// Codice articolo.
		/// </summary>
		public int IdArticolo { get; set; }

		/// <summary>
		/// Codice Variante Prima Dimensione.
		/// </summary>
		public int IdVariante1 { get; set; }

		/// <summary>
		/// Codice Variante Seconda Dimensione.
		/// </summary>		
		public int IdVariante2 { get; set; }

		/// <summary>
		/// Codice Variante Terza Dimensione.
		/// </summary>
		public int IdVariante3 { get; set; }

		/// <summary>
		/// Percorso (UNC - Uniform Naming Convention) dell'immagine.
		/// </summary>
		[Required]
		public string PercorsoImmagine { get; set; }

		/// <summary>
		/// Nome del file di anteprima recuperabile attraverso il server FTP
		/// </summary>
		public string NomeFileAnteprima { get; set; }
	}
}
