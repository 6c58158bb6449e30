/*
 * Plain data class for an article-variant combination keyed by the article and three required
 * variant ids, with minimum and maximum stock, reorder lot, audit fields, and cloud ids for the
 * combination and for each of its three variant details.
 */
using System;

namespace VelroVel.ORM
{
	public class tabarticoli_varianti
	{
		public int idArticolo{get; set;}
		public int idVariante1{get; set;}
		public int idVariante2{get; set;}
		public int idVariante3{get; set;}
		public int? idStatoVariante{get; set;}
		public double? ScortaMinima{get; set;}
		public double? ScortaMassima{get; set;}
		public double? LottoRiordino{get; set;}
		public DateTime? DataCreaz{get; set;}
		public DateTime? DataAgg{get; set;}
		public string UtenteUltimoAccesso{get; set;}
		public long? IdCloud{get; set;}
		public long? IdCloudCombinazione{get; set;}
		public long? IdCloudCombinazioneDettaglioVariante1{get; set;}
		public long? IdCloudCombinazioneDettaglioVariante2{get; set;}
		public long? IdCloudCombinazioneDettaglioVariante3{get; set;}
	}
}
