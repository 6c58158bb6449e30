namespace VelroVel.DTO
{
    /// <summary>
    /// Criteri di ricerca dei clienti (ClienteService.GetDTOViewClienteRicercaClienteByDTO): gli stessi della
    /// ricerca clienti (DTORicercaCliente), letti da ClienteService.GettabClientiByDTO.
    /// </summary>
    public class DTOSearchCliente : DTORicercaCliente
    {
    }
}
