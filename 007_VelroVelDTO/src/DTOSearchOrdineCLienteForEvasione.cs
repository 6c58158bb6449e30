/*
 * Holds four optional search values: two Magazzino ids and a start and an end date.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOSearchOrdineCLienteForEvasione
    {
        public int? idMagazzinoPartenza { get; set; }

        public int? idMagazzinoDestinazione { get; set; }

        public DateTime? DataInizioRicerca { get; set; }

        public DateTime? DataFineRicerca { get; set; }
    }
}
