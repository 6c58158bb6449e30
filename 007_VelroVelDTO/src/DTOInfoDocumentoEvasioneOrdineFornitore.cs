/*
 * Groups option sets by document type. The wrapper holds a list of entries, and each entry pairs a
 * TipoDocumento and button label with lists of causali, bollettari, reports, printers and
 * warehouses, plus a default for each, an Operazione permission and a default copy count.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOInfoDocumentiEvasioneOrdineFornitore {

        /// <summary>
        /// The list starts empty rather than null, so entries can be added straight away.
        /// </summary>
        public DTOInfoDocumentiEvasioneOrdineFornitore() { 
            DTOInfoDocumentiEvasioneOrdiniFornitori = new List<DTOInfoDocumentoEvasioneOrdineFornitore>();
        }

        public List<DTOInfoDocumentoEvasioneOrdineFornitore> DTOInfoDocumentiEvasioneOrdiniFornitori { get; set; }
    }

    public class DTOInfoDocumentoEvasioneOrdineFornitore {
        public EnumeratoriDTO.TipoDocumento TipoDocumento { get; set; }
        public String EtichettaPulsante { get; set; }
        public List<DTOCausale> DTOCausali { get; set; }
        public List<DTOBollettario> DTOBollettari { get; set; }
        public List<DTOReport> DTOReports { get; set; }
        public List<DTOStampante> DTOStampanti { get; set; }
        public List<DTOMagazzino> DTOMagazzini { get; set; }

        /// <summary>
        /// The defaults are separate references, and nothing here checks that each one appears in
        /// its matching list.
        /// </summary>
        public DTOCausale DTOCausalePredefinita { get; set; }
        public DTOReport DTOReportPredefinito { get; set; }
        public DTOStampante DTOStampantePredefinita { get; set; }
        public DTOBollettario DTOBollettarioPredefinito { get; set; }
        public EnumeratoriDTO.PermessiUtente Operazione { get; set; }
        public int NumeroCopiePredefinito { get; set; }
    }
}
