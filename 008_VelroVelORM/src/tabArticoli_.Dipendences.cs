/*
 * Plain data class linking an article to a supplier, with the supplier's article code, a default
 * flag, audit dates and times, an average delivery time, a maximum quantity per order, and virtual
 * navigations to tabArticoli and tabClienti.
 */
using System;

namespace VelroVel.ORM
{
	public   class TabArticoliFornitori
	{
		public int IdArticolo{get; set;}
		public int IdFornitore{get; set;}
		public string CodiceArticoloFornitore{get; set;}
		/// <summary>
		/// A non-nullable bool, so it is false when unset.
		/// </summary>
		public bool Predefinito{get; set;}
		public DateTime? DataCreaz{get; set;}
		public DateTime? OraCreaz{get; set;}
		public DateTime? DataAgg{get; set;}
		public DateTime? OraAgg{get; set;}
		public string descrizione{get; set;}
		public string UtenteUltimoAccesso{get; set;}
		public int? TempoMedioConsegna{get; set;}
		public decimal? QtaMaxEvadibileUnicoOF{get; set;}
		public long? IdCloud{get; set;}

		public virtual tabArticoli tabArticoli { get; set; }
		public virtual tabClienti tabClienti { get; set; }
	}
}
