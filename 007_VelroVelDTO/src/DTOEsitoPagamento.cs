/*
 * Reports a payment outcome as a success flag, an authorisation code, a ticket text and an error
 * text.
 */
namespace VelroVel.DTO
{
    using VelroVel.ORM;

    public class DTOEsitoPagamento
    {
        public DTOEsitoPagamento()
        {
        }

        public bool IsEsitoOk { get; set; }
        public string Ingenico_AuthCode { get; set; }
        public string Ingenico_Ticket { get; set; }
        public string Errore { get; set; }
    }
}
