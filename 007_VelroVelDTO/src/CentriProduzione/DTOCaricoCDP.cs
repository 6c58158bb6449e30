/*
 * Holds one time-slot row of load figures for a production center in a warehouse. It carries
 * delivery, pickup and pizza counts, zone lists and capacity limits as plain properties with no
 * logic. Most counts are nullable, so a missing figure stays distinct from zero and readers must
 * handle null.
 */
using System;

namespace VelroVel.DTO.CentriProduzione
{
    public class DTOCaricoCDP
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Slot bounds are plain DateTime values; nothing here checks that FasciaOrariaInizio comes
        /// before FasciaOraria.
        /// </summary>
        public DateTime FasciaOrariaInizio { get; set; }
        public DateTime FasciaOraria { get; set; }
        public int IdMagazzino { get; set; }

        public int IdCentroProduzione { get; set; }

        public string DescrizioneCentroProduzione { get; set; }
        public string SiglaCentroProduzione { get; set; }
        public Boolean? IsCDPPredefinito { get; set; }


        public int? IntervalloDiProduzione { get; set; }
        /// <summary>
        /// Each count comes as an _OraConsegna and an _OraProduzione variant; the two are
        /// independent values and no total is derived from them.
        /// </summary>
        public int? QtConsegne_OraConsegna { get; set; }
        public int? QtConsegne_OraProduzione { get; set; }

        public int? QtRitiri_oraConsegna { get; set; }
        public int? QtRitiri_OraProduzione { get; set; }

        public int? QtPizze_OraConsegna { get; set; }
        public int? QtPizze_OraProduzione { get; set; }
        /// <summary>
        /// F0 through F6 give seven separate pizza counts for each hour kind; the class does not
        /// tie them to QtPizze_OraConsegna or QtPizze_OraProduzione.
        /// </summary>
        public int? QtPizze_F0_OraConsegna { get; set; }
        public int? QtPizze_F0_OraProduzione { get; set; }
        public int? QtPizze_F1_OraConsegna { get; set; }
        public int? QtPizze_F1_OraProduzione { get; set; }
        public int? QtPizze_F2_OraConsegna { get; set; }
        public int? QtPizze_F2_OraProduzione { get; set; }
        public int? QtPizze_F3_OraConsegna { get; set; }
        public int? QtPizze_F3_OraProduzione { get; set; }
        public int? QtPizze_F4_OraConsegna { get; set; }
        public int? QtPizze_F4_OraProduzione { get; set; }
        public int? QtPizze_F5_OraConsegna { get; set; }
        public int? QtPizze_F5_OraProduzione { get; set; }
        public int? QtPizze_F6_OraConsegna { get; set; }
        public int? QtPizze_F6_OraProduzione { get; set; }
        /// <summary>
        /// Each zone list is a single string; nothing here splits or parses it.
        /// </summary>
        public string ListaZoneOraConsegna { get; set; }
        public string ListaZoneOraProduzione { get; set; }
        public int? MaxPietanzeProducibili { get; set; }
        public int? MaxConsegneEffettuabili { get; set; }
        public int? MaxPietanzeConsegnabili_Planner { get; set; }
        public int? MaxPietanzeConsegnabili_TuttiPony { get; set; }
        public bool? IsDND { get; set; }
        public DateTime? DataAgg { get; set; }
    }
}
