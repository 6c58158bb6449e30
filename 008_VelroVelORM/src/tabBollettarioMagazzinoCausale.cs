/*
 * Join record tying a receipt book, a cause and a warehouse together by required integer ids, with
 * virtual navigations to each.
 */
namespace VelroVel.ORM
{
	public class tabBollettarioMagazzinoCausale
	{
		public int ID{get; set;}
		public int IdMagazzino{get; set;}
		public int IdCausale{get; set;}
		public int IdBollettario{get; set;}
		
		public virtual tabBollettari tabBollettari { get; set; }
		public virtual tabCausali tabCausali { get; set; }
		public virtual tabMagazzini tabMagazzini { get; set; }
	}
}
