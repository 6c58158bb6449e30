/*
 * Plain data class for a message attachment: message id, file path, attachment id and user.
 */
namespace VelroVel.ORM
{
	public class tabAllegatiMessaggi
	{
		public int idMessaggio{get; set;}
		public string PathAllegato{get; set;}
		public string UtenteUltimoAccesso{get; set;}
		public int idAllegato{get; set;}
	}
}
