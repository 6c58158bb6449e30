/*
 * Describes the print options for one document type: a button label, and lists of printers,
 * reports and warehouses, each with a default. It also holds the permitted operation and a default
 * copy count. None of the lists is initialised here, so each stays null until set.
 */
using System.Collections.Generic;

namespace VelroVel.DTO
{
	public class DTOInfoCollo
	{
        public EnumeratoriDTO.TipoDocumento TipoDocumento { get; set; }

        public string EtichettaPulsante { get; set; }

		public List<DTOStampante> DTOStampanti { get; set; }

        public DTOStampante DTOStampantePredefinita { get; set; }

        public List<DTOReport> DTOReports { get; set; }


		public DTOReport DTOReportPredefinito { get; set; }

        public List<DTOMagazzino> DTOMagazzini { get; set; }

		public DTOMagazzino DTOMagazzinoPredefinito { get; set; }

		public EnumeratoriDTO.PermessiUtente Operazione { get; set; }

        public int NumeroCopiePredefinito { get; set; }

	}
}
