/*
 * Plain data class for an activity with description, external code, separate date and time fields
 * for creation and update, a script id, a sender mail and a category id.
 */
using System;

namespace VelroVel.ORM
{
	public class tabAttivita
	{
		public int IdAttivita{get; set;}
		public string Descrizione{get; set;}
		public string CodiceAttivitaCC{get; set;}
		public DateTime? DataCreaz{get; set;}
		public DateTime? OraCreaz{get; set;}
		public DateTime? DataAgg{get; set;}
		public DateTime? OraAgg{get; set;}
		public int? idScript{get; set;}
		public string UtenteUltimoAccesso{get; set;}
		public string mailMittente{get; set;}
		public int? idCategoriaAttivita{get; set;}

	}
}
