namespace VelroVel.DTO
{
    /// <summary>
    /// Riga dell'esportazione CSV di clienti e destinazioni (GetClientiDestinazioniCsv): le colonne sono le
    /// proprietà, nessuna ancora nominata dal codice.
    /// </summary>
    public class DTOClienteDestinazioneView
    {
    }
}
