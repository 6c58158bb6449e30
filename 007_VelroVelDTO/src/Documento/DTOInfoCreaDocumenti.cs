/*
 * Wraps a list of document-creation requests in one object.
 */
using System.Collections.Generic;
using VelroVel.DTO.Documenti;

namespace VelroVel.DTO.Documento
{
    public class DTOInfoCreaDocumenti
    {
        public DTOInfoCreaDocumenti()
        {
            // Starting with an empty list lets callers add items without a null check; the public
            // setter can still replace it.
            DtoInfoCreaDocumenti = new List<DTOInfoCreaDocumento>(); 
        }

        public List<DTOInfoCreaDocumento> DtoInfoCreaDocumenti { get;  set;  }

    }
}
