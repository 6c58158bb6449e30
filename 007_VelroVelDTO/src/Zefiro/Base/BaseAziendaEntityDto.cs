using VelroVel.DTO.Zefiro.Anagrafiche;


namespace VelroVel.DTO.Zefiro.Base
{
    /// <summary>
    /// Classe BaseAzienda che espone proprietà di base e gestione stato di un entità su database.
    /// </summary>
    public class BaseAziendaEntityDto : BaseEntityDto
    {
        #region Base

        public string AziendaDescrizione { get; set; }
        public string AziendaDescrizioneAziendeNegozio { get; set; }
        public long AziendaId { get; set; }

        #endregion Base
    }
}
