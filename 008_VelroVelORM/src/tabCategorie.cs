/*
 * Plain data class for an article category with name, lock text, separate creation and update date
 * and time fields, web and transcode ids and a cloud id. The constructor starts its article
 * collection empty.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.ORM
{
	public class tabCategorie
	{
		public int idCategoria{get; set;}
		public string NomeCategoria{get; set;}
		public string Locked{get; set;}
		public DateTime? DataCreaz{get; set;}
		public DateTime? OraCreaz{get; set;}
		public DateTime? DataAgg{get; set;}
		public DateTime? OraAgg{get; set;}
		public string UtenteUltimoAccesso{get; set;}
		public int? idCategoriaWeb{get; set;}
		public int? transcodeId{get; set;}
		public long? IdCloud { get; set; }
		public virtual ICollection<tabArticoli> tabArticoli { get; set; }
		public tabCategorie()
		{
			this.tabArticoli = new HashSet<tabArticoli>();
		}
	}
}
