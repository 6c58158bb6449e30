/*
 * Describes how a bill is closed: the closing form, one entry per payment method with an optional
 * amount, and an optional printer id. The payment list starts empty.
 */
using System.Collections.Generic;
using VelroVel.ORM;

namespace VelroVel.DTO
{
    public class DTOChiusuraConto
    {
        public DTOChiusuraConto()
        {
            Pagamento = new List<DTOChiusuraContoPagamento>();
        }

        public EnumeratoriDTO.EnumFormaDiChiusuraConto Id { get; set; }
        
        public List<DTOChiusuraContoPagamento> Pagamento { get; set; }

        public int? IdStampante { get; set; }
    }


    public class DTOChiusuraContoPagamento
    {
        public DTOChiusuraContoPagamento()
        {
        }

        public int IdFormaDiPagamento { get; set; }

        public decimal? Importo { get; set; }
    }


}
