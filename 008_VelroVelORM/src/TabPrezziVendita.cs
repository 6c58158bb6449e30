/*
 * Holds one row identified by IdListino, IdArticolo and three variant ids, with navigation
 * properties to a tabArticoli and a TabTipoListini object. After the current values come four
 * numbered groups, Storico1 to Storico4, each with eleven nullable fields. The class only stores
 * values: copying current figures into a group, or shifting groups along, has to be done field by
 * field by the calling code.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabPrezziVendita
    {
        /// <summary>
        /// Non-nullable, so these five ids default to 0 rather than null.
        /// </summary>
        public int IdListino { get; set; }
        public int IdArticolo { get; set; }
        public int idVariante1 { get; set; }
        public int idVariante2 { get; set; }
        public int idVariante3 { get; set; }
        public Nullable<double> Imponibile { get; set; }
        public Nullable<double> PrezzoVendita { get; set; }
        public Nullable<double> Sconto1 { get; set; }
        public Nullable<double> Sconto2 { get; set; }
        public Nullable<double> Sconto3 { get; set; }
        public Nullable<double> Sconto4 { get; set; }
        public Nullable<double> PrezzoImposto { get; set; }
        /// <summary>
        /// Creation and update each use a pair of DateTime? properties, DataCreaz/OraCreaz and
        /// DataAgg/OraAgg, which nothing here combines.
        /// </summary>
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<System.DateTime> OraAgg { get; set; }
        public Nullable<int> idListinoAcq { get; set; }
        /// <summary>
        /// Each group n holds idListinoStoricon and idArticoloStoricon, then seven value fields
        /// suffixed Storicon, then idListinoAcqn and DataStoricon. So idListinoAcq1 belongs to
        /// group 1 even though it lacks the Storico suffix.
        /// </summary>
        public Nullable<int> idListinoStorico1 { get; set; }
        public Nullable<int> idArticoloStorico1 { get; set; }
        public Nullable<double> ImponibileStorico1 { get; set; }
        public Nullable<double> PrezzoVenditaStorico1 { get; set; }
        public Nullable<double> Sconto1Storico1 { get; set; }
        public Nullable<double> Sconto2Storico1 { get; set; }
        public Nullable<double> Sconto3Storico1 { get; set; }
        public Nullable<double> Sconto4Storico1 { get; set; }
        public Nullable<double> PrezzoImpostoStorico1 { get; set; }
        public Nullable<int> idListinoAcq1 { get; set; }
        public Nullable<System.DateTime> DataStorico1 { get; set; }
        public Nullable<int> idListinoStorico2 { get; set; }
        public Nullable<int> idArticoloStorico2 { get; set; }
        public Nullable<double> ImponibileStorico2 { get; set; }
        public Nullable<double> PrezzoVenditaStorico2 { get; set; }
        public Nullable<double> Sconto1Storico2 { get; set; }
        public Nullable<double> Sconto2Storico2 { get; set; }
        public Nullable<double> Sconto3Storico2 { get; set; }
        public Nullable<double> Sconto4Storico2 { get; set; }
        public Nullable<double> PrezzoImpostoStorico2 { get; set; }
        public Nullable<int> idListinoAcq2 { get; set; }
        public Nullable<System.DateTime> DataStorico2 { get; set; }
        public Nullable<int> idListinoStorico3 { get; set; }
        public Nullable<int> idArticoloStorico3 { get; set; }
        public Nullable<double> ImponibileStorico3 { get; set; }
        public Nullable<double> PrezzoVenditaStorico3 { get; set; }
        public Nullable<double> Sconto1Storico3 { get; set; }
        public Nullable<double> Sconto2Storico3 { get; set; }
        public Nullable<double> Sconto3Storico3 { get; set; }
        public Nullable<double> Sconto4Storico3 { get; set; }
        public Nullable<double> PrezzoImpostoStorico3 { get; set; }
        public Nullable<int> idListinoAcq3 { get; set; }
        public Nullable<System.DateTime> DataStorico3 { get; set; }
        public Nullable<int> idListinoStorico4 { get; set; }
        public Nullable<int> idArticoloStorico4 { get; set; }
        public Nullable<double> ImponibileStorico4 { get; set; }
        public Nullable<double> PrezzoVenditaStorico4 { get; set; }
        public Nullable<double> Sconto1Storico4 { get; set; }
        public Nullable<double> Sconto2Storico4 { get; set; }
        public Nullable<double> Sconto3Storico4 { get; set; }
        public Nullable<double> Sconto4Storico4 { get; set; }
        public Nullable<double> PrezzoImpostoStorico4 { get; set; }
        public Nullable<int> idListinoAcq4 { get; set; }
        public Nullable<System.DateTime> DataStorico4 { get; set; }
        /// <summary>
        /// Locked is a string while PrezzoBloccato is a three-state bool?. A test such as
        /// PrezzoBloccato == true treats null the same as false.
        /// </summary>
        public string Locked { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<bool> PrezzoBloccato { get; set; }
        public string CodiceIva { get; set; }
    
        /// <summary>
        /// Nothing in this class assigns these navigation properties or keeps them matched to
        /// IdArticolo and IdListino.
        /// </summary>
        public virtual tabArticoli tabArticoli { get; set; }
        public virtual TabTipoListini TabTipoListini { get; set; }
    }
}
