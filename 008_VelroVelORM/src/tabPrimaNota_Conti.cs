/*
 * Maps one line of a prima nota entry, carrying idPrimaNota and a Riga number, that posts an
 * amount to an account with a description.
 */
namespace VelroVel.ORM
{
    using System;

    /// <summary>
    /// Classe dell'entità: tabPrimaNota_Conti
    /// </summary>
    public partial class tabPrimaNota_Conti
    {
        public int ID { get; set; }
        public Nullable<int> idPrimaNota { get; set; }
        public Nullable<int> Riga { get; set; }
        public Nullable<int> idImputazione { get; set; }
        public Nullable<int> idConto { get; set; }
        /// <summary>
        /// The account appears both as idConto and as the Mastro, Conto and SottoConto strings, all
        /// stored side by side.
        /// </summary>
        public string Mastro { get; set; }
        public string Conto { get; set; }
        public string SottoConto { get; set; }
        public string Descrizione { get; set; }
        public Nullable<double> Importo { get; set; }
        /// <summary>
        /// DareAvere is held as a string, while Importo above is a nullable double.
        /// </summary>
        public string DareAvere { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string DenominazioneConto { get; set; }
        public Nullable<int> idScadenza { get; set; }
        public Nullable<int> idCDC { get; set; }
    }
}
