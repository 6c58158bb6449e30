namespace VelroVel.DTO
{
    /// <summary>
    /// Criteri di ricerca dei clienti (ClienteService.GetDTOViewClienteRicercaClienteByDTO): nessun criterio è
    /// ancora letto per nome dal codice.
    /// </summary>
    public class DTOSearchCliente
    {
    }
}
