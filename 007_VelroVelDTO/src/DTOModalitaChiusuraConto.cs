/*
 * Describes one bill-closing form: its enum id, description, the payment methods allowed for it
 * and the printers available. Both lists start empty.
 */
using System.Collections.Generic;
using VelroVel.ORM;

namespace VelroVel.DTO
{
    public class DTOModalitaChiusuraConto
    {
        public DTOModalitaChiusuraConto()
        {
            PagamentiPermessi = new List<DTOModalitaPagamento>();
            Stampanti = new List<DTOStampante>();
        }


        public EnumeratoriDTO.EnumFormaDiChiusuraConto Id { get; set; }

        public string Descrizione { get; set; }

        public List<DTOModalitaPagamento> PagamentiPermessi { get; set; }

        public List<DTOStampante> Stampanti { get; set; }
    }
}
