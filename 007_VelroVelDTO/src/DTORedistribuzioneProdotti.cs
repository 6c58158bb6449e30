/*
 * Describes a stock redistribution for one item and its three variant ids within a session. It
 * holds stock and available amounts for the analysed warehouse and one detail row per destination
 * warehouse. Each detail row carries idTestata, a priority, stock and available amounts, a
 * theoretical quantity, minimum and maximum stock, a percentage and the resulting quantity.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.DTO {
    public class DTODettaglioRedistribuzioneProdotti {
        public DTODettaglioRedistribuzioneProdotti() {

        }

        public int Id { get; set; }
        public int idTestata { get; set; }
        public int idMagazzinoDestinazione { get; set; }
        public int Priorita { get; set; }
        public decimal Giacenza { get; set; }
        public decimal Disponibile { get; set; }
        public decimal QuantitaTeorica { get; set; }
        public decimal ScortaMinima { get; set; }
        public decimal ScortaMassima { get; set; }
        public decimal PercentualeRedistribuzione { get; set; }
        public decimal QuantitaRedistribuzione { get; set; }

    }
    public class DTORedistribuzioneProdotti {
        public DTORedistribuzioneProdotti() {
        }

        public int Id { get; set; }
        /// <summary>
        /// An unset Sessione is Guid.Empty, since Guid is a value type.
        /// </summary>
        public Guid Sessione { get; set; }
        public int idArticolo { get; set; }
        public int idVariante1 { get; set; }
        public int idVariante2 { get; set; }
        public int idVariante3 { get; set; }
        public string CodiceArticolo { get; set; }


        public int idMagazzinoAnalisi { get; set; }
        public decimal MagazzinoAnalisi_Giacenza { get; set; }
        public decimal MagazzinoAnalisi_Disponibile { get; set; }

        /// <summary>
        /// The constructor does not create Dettagli, so it starts null.
        /// </summary>
        public List<DTODettaglioRedistribuzioneProdotti> Dettagli { get; set; }
    }
}
