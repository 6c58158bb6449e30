/*
 * Plain data class pairing a warehouse with a dish, holding an optional simplified stock count, a
 * warning threshold and audit dates.
 */
namespace VelroVel.ORM
{
    using System;

    public class PIZ_tabPietanzeGiacenzaLight
    {
        public int ID { get; set; }
        public int IdMagazzino { get; set; }
        public int IdPietanza { get; set; }
        public bool? UseGiacenzaLight { get; set; }
        public double? SogliaSegnalazione { get; set; }
        public double? Giacenza { get; set; }
        public DateTime? DataCreaz { get; set; }
        public DateTime? DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        /// <summary>
        /// A nullable flag; the class sets no default, so an unset value stays null.
        /// </summary>
        public bool? IsGiacenzaDaIngrCivetta { get; set; }
    }
}
