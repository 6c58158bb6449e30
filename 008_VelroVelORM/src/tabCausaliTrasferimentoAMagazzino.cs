/*
 * Plain data class for a warehouse transfer rule with required source and target warehouse ids and
 * optional cause and customer ids. It has two tabMagazzini navigations beside the cause and
 * customer navigations.
 */
namespace VelroVel.ORM
{
	public class tabCausaliTrasferimentoAMagazzino
	{
		public int Id{get; set;}
		public int idMagazzinoPartenza{get; set;}
		public int idMagazzinoArrivo{get; set;}
		public int? idCausale{get; set;}
		public int? idCliente{get; set;}
		public virtual tabCausali tabCausali { get; set; }
		public virtual tabMagazzini tabMagazzini { get; set; }
		public virtual tabMagazzini tabMagazzini1 { get; set; }
		public virtual tabClienti tabClienti { get; set; }
	}
}
