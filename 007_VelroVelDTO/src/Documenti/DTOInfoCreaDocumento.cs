/*
 * Options for creating a document of a TipoDocumento: lists of DTOCausale, DTOBollettario,
 * DTOReport, DTOStampante, DTOTipoPagamento, DTOBanca, DTOPortoSpedizione, DTOVettore and
 * DTOAspettoBene choices. Four of them, causale, report, stampante and bollettario, also carry a
 * predefined entry. Flags mark customer or supplier documents, alongside a button label, a
 * PermessiUtente value and a default copy count.
 */
using VelroVel.DTO.Anagrafiche;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace VelroVel.DTO.Documenti
{
    using VelroVel.DTO.Anagrafiche;
    using static EnumeratoriDTO;

    public class DTOInfoCreaDocumento
    {
        public TipoDocumento TipoDocumento { get; set; }
        /// <summary>
        /// IsDocumentoCliente and IsDocumentoFornitore are independent flags; nothing here keeps
        /// them exclusive.
        /// </summary>
        public bool IsDocumentoCliente { get; set; }
        public bool IsDocumentoFornitore { get; set; }
        public string EtichettaPulsante { get; set; }
        public List<DTOCausale> DTOCausali { get; set; }
        public List<DTOBollettario> DTOBollettari { get; set; }
        public List<DTOReport> DTOReports { get; set; }
        public List<DTOStampante> DTOStampanti { get; set; }
        public List<DTOTipoPagamento> DTOTipiPagamenti { get; set; }
        public List<DTOBanca> DTOBanche { get; set; }
        public PermessiUtente Operazione { get; set; }
        public DTOCausale DTOCausalePredefinita { get; set; }
        public DTOReport DTOReportPredefinito { get; set; }
        public DTOStampante DTOStampantePredefinita { get; set; }
        public DTOBollettario DTOBollettarioPredefinito { get; set; }
        /// <summary>
        /// Plain int, so it is 0 when not set.
        /// </summary>
        public int NumeroCopiePredefinito { get; set; }
        public List<DTOPortoSpedizione> DTOPortiSpedizioni { get; set; }
        public List<DTOVettore> DTOVettori { get; set; }
        public List<DTOAspettoBene> DTOAspettoBeni { get; set; }
    }
}
