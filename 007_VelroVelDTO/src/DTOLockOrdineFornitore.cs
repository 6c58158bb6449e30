/*
 * Pairs a user id with the ids of supplier orders; the constructor starts the collection as an
 * empty list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOLockOrdineFornitore
    {
        public DTOLockOrdineFornitore()
        {
            IdOrdiniFornitori = new List<int>();
        }

        public ICollection<int> IdOrdiniFornitori { get; set; }
        public int IdUtente { get; set; }
    }
}
