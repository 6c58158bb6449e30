/*
 * Maps a computed attendance total for a staff member, attendance type and DataCompetenza date,
 * split into ordinary, overtime, leave and other hours and minutes.
 */
namespace VelroVel.ORM
{
    using System;

    /// <summary>
    /// Classe dell'entità: tabPersonale_PresenzeCalcolate
    /// </summary>
    public partial class tabPersonale_PresenzeCalcolate
    {
        public int id { get; set; }
        public Nullable<int> IdPersonale { get; set; }
        public Nullable<int> idTipoPresenza { get; set; }
        public Nullable<System.DateTime> DataCompetenza { get; set; }
        public Nullable<int> OreOrdinario { get; set; }
        public Nullable<int> MinutiOrdinario { get; set; }
        public Nullable<int> OreStraordinario { get; set; }
        public Nullable<int> MinutiStraordinario { get; set; }
        public Nullable<int> OrePermessi { get; set; }
        public Nullable<int> MinutiPermessi { get; set; }
        /// <summary>
        /// Here OreAltro and MinutiAltro are int, while the same-named fields on
        /// tabPersonale_Presenze are double, so copying values between the two needs a conversion.
        /// </summary>
        public Nullable<int> OreAltro { get; set; }
        public Nullable<int> MinutiAltro { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
