/*
 * Plain data class for an activity category: id, description, update date and user.
 */
using System;

namespace VelroVel.ORM
{
	public class tabCategorieAttivita
	{
		public int IdCategoriaAttivita{get; set;}
		public string descrizione{get; set;}
		public DateTime? DataAgg{get; set;}
		public string UtenteUltimoAccesso{get; set;}
	}
}
