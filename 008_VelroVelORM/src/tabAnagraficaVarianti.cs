/*
 * Plain data class for a variant with level, code, group id, ordering, image URI and cloud id,
 * plus three collections of barcodes. The constructor starts each collection as an empty HashSet,
 * so code can add to them without null checks.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.ORM
{
	public class tabAnagraficaVarianti
	{
		public int ID{get; set;}
		public int? Livello{get; set;}
		public string Sigla{get; set;}
		public string descrizione{get; set;}
		public int? idGruppo{get; set;}
		public DateTime? DataCreaz{get; set;}
		public DateTime? DataAgg{get; set;}
		public string UtenteUltimoAccesso{get; set;}
		public int? Ordinamento{get; set;}
		public string ImageURI{get; set;}
		public int? DescriptionID{get; set;}
		public int? IdAttributeValue{get; set;}
		public long? IdCloud { get; set; }
		
		/// <summary>
		/// The collections are virtual so that Entity Framework can substitute proxies for lazy
		/// loading or change tracking.
		/// </summary>
		public virtual ICollection<tabBarcode> tabBarcode { get; set; }
        public virtual ICollection<tabBarcode> tabBarcode1 { get; set; }
        public virtual ICollection<tabBarcode> tabBarcode2 { get; set; }
	    public tabAnagraficaVarianti()
	    {
            this.tabBarcode = new HashSet<tabBarcode>();
            this.tabBarcode1 = new HashSet<tabBarcode>();
            this.tabBarcode2 = new HashSet<tabBarcode>();
        }
	}
}
