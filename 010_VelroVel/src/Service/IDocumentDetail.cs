using VelroVel.DTO;

namespace VelroVel.Service
{
    /// <summary>
    /// Servi8izio di gestione dei dettagli dei documenti (fatture e autofatture).
    /// </summary>
    public interface IDocumentDetail 
    {
        int GetMaxRiga(int idTestata);

        void RemoveByIdTestata(int idTestata);
    }
}
