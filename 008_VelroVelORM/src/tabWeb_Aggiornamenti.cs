/*
 * Plain data class for one tabWeb_Aggiornamenti row: data and operation type ids, two code
 * strings, processing and change flags, error details, processing start and end times, deletion
 * info, a path and a website string.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabWeb_Aggiornamenti
    {
        public int id { get; set; }
        public Nullable<int> idTipoDato { get; set; }
        public string Codice1 { get; set; }
        public string Codice2 { get; set; }
        public string DescrizioneBreve { get; set; }
        /// <summary>
        /// Processato, errore, isAttivo and the other flags are nullable bools, so null, false and
        /// true are three distinct states any filter must handle.
        /// </summary>
        public Nullable<bool> Processato { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<bool> ChangedPDF { get; set; }
        public Nullable<bool> ChangedIMG { get; set; }
        public Nullable<bool> isAttivo { get; set; }
        public Nullable<int> idTipoOperazione { get; set; }
        public Nullable<int> idBatchAggiornamenti { get; set; }
        public Nullable<bool> errore { get; set; }
        public string descrizioneErrore { get; set; }
        /// <summary>
        /// Start and end are separate nullable values; nothing here requires the end to follow the
        /// start.
        /// </summary>
        public Nullable<System.DateTime> DataInizioElaborazione { get; set; }
        public Nullable<System.DateTime> DataFineElaborazione { get; set; }
        public Nullable<bool> alreadyResynchronized { get; set; }
        public Nullable<bool> entityDeleted { get; set; }
        public string deletedEntityInfo { get; set; }
        public string percorso { get; set; }
        public string website { get; set; }
    }
}
