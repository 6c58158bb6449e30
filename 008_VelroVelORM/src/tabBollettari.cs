/*
 * Plain data class for a receipt book with code, accounting code and description, holding the
 * warehouse and cause links that use it. The constructor starts that collection as an empty
 * HashSet.
 */
using System.Collections.Generic;

namespace VelroVel.ORM
{
	public class tabBollettari
	{
		public int ID{get; set;}
		public string Bollettario{get; set;}
		public string UtenteUltimoAccesso{get; set;}
		public System.DateTime? DataAgg{get; set;}
		public string CodiceContabilita{get; set;}
		public string Descrizione{get; set;}
		public long? IdCloud { get; set; }

		public virtual ICollection<tabBollettarioMagazzinoCausale> tabBollettarioMagazzinoCausale { get; set; }
		public tabBollettari()
		{
			this.tabBollettarioMagazzinoCausale = new HashSet<tabBollettarioMagazzinoCausale>();
		}
	}
}
