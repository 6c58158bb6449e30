/*
 * Plain data class for a customer bank record keyed by customer and bank ids, holding name,
 * branch, ABI, CAB, CIN, account, IBAN, SIA and Swift codes, and blocked and default flags.
 */
using System;

namespace VelroVel.ORM
{
	public class tabBancheClienti
	{
		public int IdCliente{get; set;}
		public int IdBanca{get; set;}
		public string NomeBanca{get; set;}
		public string FilialeBanca{get; set;}
		public string ABI{get; set;}
		public string CAB{get; set;}
		public string ContoCorrente{get; set;}
		public string CIN{get; set;}
		public string SIA{get; set;}
		public string Locked{get; set;}
		public DateTime? dataAgg{get; set;}
		public string UtenteUltimoAccesso{get; set;}
		public string IBAN{get; set;}
		public bool? Bloccata{get; set;}
		public bool? Predefinita{get; set;}
		public int? CodiceBanca{get; set;}
		public string Swift{get; set;}

	}
}
