/*
 * Carries one order between layers: header data such as number, type, price list, room, table and
 * customer, plus its rows in DTOComandaDettagli. GetTotaleComanda adds up the rows' stored Totale
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO.Anagrafiche;

namespace VelroVel.DTO
{
    public class DTOComanda
    {
        public DTOComanda()
        {
            // The list starts empty so rows can be added at once; the setter can still replace it
            // with null.
            DTOComandaDettagli = new List<DTOComandaDettaglio>();
        }
        public int Id { get; set; }
        public int Numero { get; set; }
        public EnumeratoriDTO.EnumGruppoPrezzi? Listino { get; set; }
        public EnumeratoriDTO.EnumTipoComanda TipoComanda { get; set; }
        public DTOSala Sala { get; set; }
        public DTOTavolo Tavolo { get; set; }
        public DTOCliente Cliente { get; set; }
        public DTOAsporto DatiAsporto { get; set; }
        public DTOFidelityCard FidelityCard { get; set; }

        public DTOEmissioneConto DatiEmissioneConto { get; set; }

        public ICollection<DTOComandaDettaglio> DTOComandaDettagli { get; set; }

        /// <summary>
        /// Guid della comanda corrente
        /// </summary>
        public string GuidSession { get; set; }

        /// <summary>
        /// Somma dei totali delle righe.
        /// </summary>
        public decimal GetTotaleComanda()
        {
            // If the rows' Totale values are 2.50 and 4.00, the result is 6.50. An empty list
            // gives 0, and a null collection also gives 0 through ?. and ??.
            return DTOComandaDettagli?.Sum(x => x.Totale) ?? 0;
        }
    }
}
