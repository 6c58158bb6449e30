using System;

namespace VelroVel.DTO
{
    /// <summary>
    /// Attributo custom utile a gestire le annotazioni per esportazione csv dei dati delle proprietà di una class
    /// </summary>
    public class FormatoExportAttribute : Attribute
    {
        /// <summary>
        /// Indica se la stringa qualora sia minore di Lunghezza è da considerarsi fissa a quella lunghezza (es.record per righe cd INAIL)
        /// </summary>
        public bool IsFixed { get; set; }
        /// <summary>
        /// Colonna della riga CSV da cui inizia (considerare che eventuali separatori dei campi del CSV), considerare zero-based (il primo carattere è 0)
        /// </summary>
        public int IniziaDa { get; set; }
        /// <summary>
        /// Colonna della riga CSV fino alla quale arriva, considerare zero-based (il primo carattere è 0)
        /// </summary>
        public int FinisceA { get { return this.IniziaDa + this.Lunghezza - 1; } }
        /// <summary>
        /// Numero di caratteri di lunghezza che deve avere il campo nella riga
        /// </summary>
        public int Lunghezza { get; set; }
        /// <summary>
        /// Indicare il tipo di filler da inserire in caso di lunghezza del contenuto inferiore alla lunghezza totale indicata per il campo
        /// </summary>
        public enmFillerTypeTracciatoExport Tipo { get; set; }
        /// <summary>
        /// Cifre intera da considerare (se decimal su CSV lo 0 non è rappresentabile per cui è in grado di gestirlo bisogna definire in annotazione quante in totale)
        /// </summary>
        public int CifreIntere { get; set; }
        /// <summary>
        /// Cifre decimali da considerare (se decimal su CSV lo 0 non è rappresentabile per cui è in grado di gestirlo bisogna definire in annotazione quante in totale)
        /// </summary>
        public int CifreDecimali { get; set; }
        /// <summary>
        /// Indica il tipo di formattazione preferita
        /// </summary>
        public string Formattazione { get; set; }
    }
}
