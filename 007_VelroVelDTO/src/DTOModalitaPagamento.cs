/*
 * Describes a payment method: numeric id, description of up to 100 characters, the payment form
 * enum and its description, display and print order, currency symbol, exchange rate and an amount.
 */
using System.ComponentModel.DataAnnotations;
using VelroVel.ORM;


namespace VelroVel.DTO
{
    public class DTOModalitaPagamento
    {
        public DTOModalitaPagamento()
        {

        }

        public int ID { get; set; }

        [StringLength(100, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }

        public EnumeratoriDTO.EnumFormaDiPagamento IdFormaDiPagamento { get; set; }

        public string DescrizioneFormaDiPagamento { get; set; }

        public int OrdineDiVisualizzazione { get; set; }

        public int OrdineDiStampa { get; set; }

        public string SimboloValuta { get; set; }

        public decimal CambioValuta { get; set; }

        public decimal Importo { get; set; }
    }
}
