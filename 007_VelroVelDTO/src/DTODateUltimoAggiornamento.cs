/*
 * Holds one last-update timestamp per catalogue area, such as dish categories, dishes, variations,
 * menu, rooms, tables, permissions and ingredients; DTOStatoGeneraleApp creates one in its
 * constructor.
 */
using System;

namespace VelroVel.DTO
{
    public class DTODateUltimoAggiornamento
    {
        public DTODateUltimoAggiornamento()
        {
        }

        /// <summary>
        /// Each timestamp is non-nullable, so a value never assigned reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime DataUltimoAggCategoriePietanze { get; set; }

        public DateTime DataUltimoAggPietanze { get; set; }

        public DateTime DataUltimoAggCategorieVariazioni { get; set; }

        public DateTime DataUltimoAggVariazioni { get; set; }

        public DateTime DataUltimoAggMenu { get; set; }

        public DateTime DataUltimoAggSale { get; set; }

        public DateTime DataUltimoAggTavoli { get; set; }

        public DateTime DataUltimoAggGruppiCategoria { get; set; }

        public DateTime DataUltimoAggGiacenzeLight { get; set; }

        public DateTime DataUltimoAggPermessi { get; set; }

        public DateTime DataUltimoAggIngredienti { get; set; }
    }
}
