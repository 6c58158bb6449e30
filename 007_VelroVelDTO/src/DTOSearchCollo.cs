/*
 * Filters for a parcel search: customer identifier, processed state, a date range and the
 * IsLoadColliAltriNegozi flag; the nullable filters may be left null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
	public class DTOSearchCollo
	{
		[StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
		public string IdentificativoCliente { get; set; }
		public bool? IsElaborato { get; set; }

		public DateTime? DataInizio { get; set; }

		public DateTime? DataFine { get; set; }

        public bool IsLoadColliAltriNegozi { get; set; }

	}
}
