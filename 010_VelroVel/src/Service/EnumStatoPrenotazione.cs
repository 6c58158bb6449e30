namespace VelroVel.Service
{
    /// <summary>
    /// Stato di una prenotazione (PIZ_tabPrenotazioni.idStato): 1 in attesa, come legge StatoGeneraleAppService.
    /// </summary>
    public enum EnumStatoPrenotazione
    {
        INATTESA = 1
    }
}
