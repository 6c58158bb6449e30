/*
 * Plain data class for a fidelity card tied to a customer by idCliente, with its code, activation
 * state and point and amount balances.
 */
namespace VelroVel.ORM
{
	public class Fidelity
	{
		public int ID{get; set;}
		public int idCliente{get; set;}
		public string Codice{get; set;}
		public bool? Attiva{get; set;}
		public System.DateTime? DataAttivazione{get; set;}
		public System.DateTime? DataDisattivazione{get; set;}
		public double? Saldo_Punti{get; set;}
		public double? Saldo_Importo{get; set;}
		public System.DateTime? DataAgg{get; set;}
	}
}
