/*
 * Plain data class for a category group with description, update date and last-access user.
 */
using System;

namespace VelroVel.ORM
{
	public class PIZ_tabGruppiCategorie
	{
		public int id{get; set;}
		public string Descrizione{get; set;}
		public DateTime? DataAgg{get; set;}
		public string UtenteUltimoAccesso{get; set;}
	}
}
