using System.Collections.Generic;

namespace VelroVel.DTO.Anagrafiche
{
	/// <summary>
	/// __________________________________________________________________________________
	/// CLASSE DI SERVIZIO PER IL TRASPORTO DELLE GIACENZE SUI MAGAZZINI PER DATO ARTICOLO.
	/// __________________________________________________________________________________
	/// </summary>
	public class DTOArticoloGiacenze
	{
		#region Costruttore
		//----------------------
		public DTOArticoloGiacenze()
		{
			DtoGiacenze = new List<DTOGiacenza>();
		}
		#endregion		 
		//----------------------

		#region Proprietà del DTO
		//__________________________
		/// <summary>
		/// Descrizione del prodotto in elaborazione.
		/// </summary>		
		public string DescrizioneArticolo { get; set; }

		/// <summary>
		/// Lista delle giacenze per singolo prodotto.
		/// </summary>		
		public List<DTOGiacenza> DtoGiacenze { get; set; }

		#endregion		 
		//__________________________
	}
}
