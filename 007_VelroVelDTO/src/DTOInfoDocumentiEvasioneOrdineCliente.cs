/*
 * Wraps a list of per-document info entries; the constructor starts it empty, so a new instance
 * never holds null.
 */
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOInfoDocumentiEvasioneOrdineCliente
    {
        public DTOInfoDocumentiEvasioneOrdineCliente()
        {
            DTOInfoDocumentiEvasioneOrdiniClienti = new List<DTOInfoDocumentoEvasioneOrdineCliente>();
        }

        public List<DTOInfoDocumentoEvasioneOrdineCliente> DTOInfoDocumentiEvasioneOrdiniClienti { get; set; }
    }
}
