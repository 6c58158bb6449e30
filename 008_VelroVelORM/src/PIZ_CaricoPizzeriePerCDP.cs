/*
 * Holds one row of load figures for one production centre in one time slot. It stores two slot
 * times, warehouse and centre ids and names, and counts named Consegne, Ritiri and Pizze, with
 * Pizze also split from F0 to F6. Each count comes once as _OraConsegna and once as
 * _OraProduzione. The row also holds two zone lists, four maximums and a flag. It only stores
 * values and computes nothing.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class PIZ_CaricoPizzeriePerCDP
    {
        /// <summary>
        /// ID is a Guid rather than an int, so a new object holds Guid.Empty until a value is
        /// assigned.
        /// </summary>
        public System.Guid ID { get; set; }
        /// <summary>
        /// FasciaOrariaInizio and FasciaOraria are both non-nullable DateTime, so each row always
        /// carries both times.
        /// </summary>
        public System.DateTime FasciaOrariaInizio { get; set; }
        public System.DateTime FasciaOraria { get; set; }
        public int IdMagazzino { get; set; }
        public int idCentroProduzione { get; set; }
        public string DescrizioneCentroProduzione { get; set; }
        public string SiglaCentroProduzione { get; set; }
        public Nullable<bool> isCDPPredefinito { get; set; }
        public Nullable<int> IntervalloDiProduzione { get; set; }
        /// <summary>
        /// All counts are nullable ints, and lifted arithmetic makes null + 3 yield null. A total
        /// that should read 3 therefore needs ?? 0 on each operand.
        /// </summary>
        public Nullable<int> QtConsegne_OraConsegna { get; set; }
        public Nullable<int> QtConsegne_OraProduzione { get; set; }
        /// <summary>
        /// QtRitiri_oraConsegna has a lower-case o, unlike its siblings, so any code that names
        /// properties by string must match that exact case.
        /// </summary>
        public Nullable<int> QtRitiri_oraConsegna { get; set; }
        public Nullable<int> QtRitiri_OraProduzione { get; set; }
        public Nullable<int> QtPizze_OraConsegna { get; set; }
        public Nullable<int> QtPizze_OraProduzione { get; set; }
        /// <summary>
        /// F0 to F6 give seven buckets, and each has both pair members, so there are fourteen
        /// nullable counts in all.
        /// </summary>
        public Nullable<int> QtPizze_F0_OraConsegna { get; set; }
        public Nullable<int> QtPizze_F0_OraProduzione { get; set; }
        public Nullable<int> QtPizze_F1_OraConsegna { get; set; }
        public Nullable<int> QtPizze_F1_OraProduzione { get; set; }
        public Nullable<int> QtPizze_F2_OraConsegna { get; set; }
        public Nullable<int> QtPizze_F2_OraProduzione { get; set; }
        public Nullable<int> QtPizze_F3_OraConsegna { get; set; }
        public Nullable<int> QtPizze_F3_OraProduzione { get; set; }
        public Nullable<int> QtPizze_F4_OraConsegna { get; set; }
        public Nullable<int> QtPizze_F4_OraProduzione { get; set; }
        public Nullable<int> QtPizze_F5_OraConsegna { get; set; }
        public Nullable<int> QtPizze_F5_OraProduzione { get; set; }
        public Nullable<int> QtPizze_F6_OraConsegna { get; set; }
        public Nullable<int> QtPizze_F6_OraProduzione { get; set; }
        /// <summary>
        /// Both zone lists are plain strings, so any structure inside them is left to the code that
        /// fills and reads them.
        /// </summary>
        public string ListaZoneOraConsegna { get; set; }
        public string ListaZoneOraProduzione { get; set; }
        /// <summary>
        /// The four Max fields are nullable, so null means no stored maximum, which is distinct
        /// from a maximum of 0.
        /// </summary>
        public Nullable<int> MaxPietanzeProducibili { get; set; }
        public Nullable<int> MaxConsegneEffettuabili { get; set; }
        public Nullable<int> MaxPietanzeConsegnabili_Planner { get; set; }
        public Nullable<int> MaxPietanzeConsegnabili_TuttiPony { get; set; }
        /// <summary>
        /// isDND is a nullable bool with three states, and DataAgg may likewise be null.
        /// </summary>
        public Nullable<bool> isDND { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
