/*
 * Pairs a user id with order ids; the list starts empty rather than null.
 */
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOLockOrdineCliente
    {
        public DTOLockOrdineCliente()
        {
            IdOrdiniClienti = new List<int>();
        }

        public ICollection<int> IdOrdiniClienti { get; set; }
        public int IdUtente { get; set; }
    }
}
