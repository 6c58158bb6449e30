/*
 * Plain data class for a variant group with level, code, description, audit fields, a print
 * grouping id, a description id and a nullable long cloud id.
 */
namespace VelroVel.ORM
{
	public class tabAnagraficaGruppiVarianti
	{
		public int ID{get; set;}
		public int? Livello{get; set;}
		public string Sigla{get; set;}
		public string descrizione{get; set;}
		public System.DateTime? DataCreaz{get; set;}
		public System.DateTime? DataAgg{get; set;}
		public string UtenteUltimoAccesso{get; set;}
		public int? idRaggruppamentoStampa{get; set;}
		public int? DescriptionID{get; set;}
		public long? IdCloud { get; set; }
    }
}
