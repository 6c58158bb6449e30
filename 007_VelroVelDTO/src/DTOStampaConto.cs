/*
 * Gathers what printing a bill for a table needs: the table id, the closing data, the order lines,
 * the closing form and the payment methods.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using VelroVel.ORM;

namespace VelroVel.DTO
{
    public class DTOStampaConto
    {
        /// <summary>
        /// DTOModalitaChiusuraConto is the one reference not created here, so it stays null until
        /// set.
        /// </summary>
        public DTOStampaConto()
        {
            DTOComandaDettagli = new List<DTOComandaDettaglio>();
            DTOChiusuraConto = new DTOChiusuraConto();
            DTOModalitaPagamenti = new List<DTOModalitaPagamento>();
        }

        public int IdTavolo { get; set; }

        public DTOChiusuraConto DTOChiusuraConto { get; set; }
        public ICollection<DTOComandaDettaglio> DTOComandaDettagli { get; set; }
        public DTOModalitaChiusuraConto DTOModalitaChiusuraConto { get; set; }
        public ICollection<DTOModalitaPagamento> DTOModalitaPagamenti { get; set; }

    }

}
