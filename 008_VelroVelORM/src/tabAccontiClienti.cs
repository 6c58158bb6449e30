/*
 * Plain data class for a customer deposit with amount, VAT code and rate, links to an invoice
 * detail and to its reversal, and a reference to a document type and header.
 */
namespace VelroVel.ORM
{
	public class tabAccontiClienti
	{
		public int id{get; set;}
		public string DescrizioneAcconto{get; set;}
		public int? IdCliente{get; set;}
		public int? IdDettaglioFattura{get; set;}
		public int? IdDettaglioFatturaStorno{get; set;}
		public double? ImportoAcconto{get; set;}
		public System.DateTime? DataCreaz{get; set;}
		public System.DateTime? DataAgg{get; set;}
		public string UtenteUltimoAccesso{get; set;}
		public int? idDestinazione{get; set;}
		public string CodiceIva{get; set;}
		public decimal? AliquotaIva{get; set;}
		public int? RiferitoA_TipoDoc{get; set;}
		public int? RiferitoA_idTestata{get; set;}
	
		/// <summary>
		/// Virtual navigation to the related customer, which Entity Framework can override for lazy
		/// loading.
		/// </summary>
		public virtual tabClienti tabClienti { get; set; }
		public tabAccontiClienti()
		{
		}
	}
}
