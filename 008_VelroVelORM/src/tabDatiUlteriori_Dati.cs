/*
 * Offers six typed value members, ValoreText, ValoreMemo, ValoreBoolean, ValoreDate, ValoreLong
 * and ValoreFloat, each nullable, beside ids, audit values and a reference to
 * tabDatiUlteriori_DefinizioneDati. Nothing in this class enforces that only one value member is
 * set, or says which one a reader should use.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabDatiUlteriori_Dati
    {
        public int id { get; set; }
        public Nullable<int> idRiferimento { get; set; }
        public Nullable<int> idTipoTabella { get; set; }
        public Nullable<int> idDefinizioneDatoUlteriore { get; set; }
        public string ValoreText { get; set; }
        public string ValoreMemo { get; set; }
        public Nullable<bool> ValoreBoolean { get; set; }
        public Nullable<System.DateTime> ValoreDate { get; set; }
        /// <summary>
        /// ValoreLong is a Nullable&lt;int&gt;, not a long, so values beyond the int range cannot
        /// be stored in it.
        /// </summary>
        public Nullable<int> ValoreLong { get; set; }
        public Nullable<double> ValoreFloat { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> DescriptionID { get; set; }
        public Nullable<int> Description2ID { get; set; }
        public string ImageURI { get; set; }
    
        public virtual tabDatiUlteriori_DefinizioneDati tabDatiUlteriori_DefinizioneDati { get; set; }
    }
}
