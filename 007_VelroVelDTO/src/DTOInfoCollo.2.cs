/*
 * Gathers print settings for one document type: a button label, the available printers, reports
 * and warehouses each with a default, an Operazione value and a default copy count. Unlike
 * DTOInfoColli, its lists are not created here, so they stay null until assigned.
 */
using System.Collections.Generic;
using VelroVel.DTO.Annotations;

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
