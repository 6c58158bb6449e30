using VelroVel.DTO;
using VelroVel.DTO.Documenti;

namespace VelroVel.Service
{
    /// <summary>
    /// Interfaccia del servizio documento
    /// </summary>
    public interface IDocument
    {

        /// <summary>
        /// Aggiorna un documento e i corrispettivi legami in tabScadenza
        /// </summary>
        void AggiornaTotaliTestata(int idTestata);      

        int GetNewId();

        string CreaDocumentoFromCollo(DTOCreaDocumentoDaCollo dtoCreaDocumentoDaCollo);

        /// <summary>
        /// Carica le informazioni necessarie per caricare le informazioni necessarie per creare un documento
        /// </summary>
        DTOInfoCreaDocumento GetInfoPerCreaDocumento();
    }
}
