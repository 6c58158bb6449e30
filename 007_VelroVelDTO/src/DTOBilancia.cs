/*
 * Configures how one scale's data is read. It holds start positions and lengths for the prefix,
 * scale number, weighing number and total, plus the total's decimal digit count. It also holds the
 * folder and the file name format for weighing files, and start and length pairs for barcode, PLU,
 * quantity and price within each file line.
 */
namespace VelroVel.DTO
{
    using VelroVel.ORM;
    using System;

    public class DTOBilancia
    {
        public int ID { get; set; }
        /// <summary>
        /// TipoBilancia is not nullable, so an unset record carries the enum's zero value.
        /// </summary>
        public EnumeratoriDTO.enmTipoBilancia TipoBilancia { get; set; }
        public string Prefisso_Valore { get; set; }
        public int Prefisso_Inizio { get; set; }
        public int Prefisso_Lunghezza { get; set; }
        public int NumBilancia_Inizio { get; set; }
        public int NumBilancia_Lunghezza { get; set; }
        public int NumPesata_Inizio { get; set; }
        public int NumPesata_Lunghezza { get; set; }
        public int TotalePesata_Inizio { get; set; }
        public int TotalePesata_Lunghezza { get; set; }
        public int TotalePesata_CifreDecimali { get; set; }
        public string PercorsoFilesPesate { get; set; }
        public string FormatoNomeFilePesata { get; set; }
        public int Riga_Barcode_PosInizio { get; set; }
        public int Riga_Barcode_Lunghezza { get; set; }
        public int Riga_Plu_PosInizio { get; set; }
        public int Riga_Plu_Lunghezza { get; set; }
        public int Riga_Qta_PosInizio { get; set; }
        public int Riga_Qta_Lunghezza { get; set; }
        public int Riga_Prezzo_PosInizio { get; set; }
        public int Riga_Prezzo_Lunghezza { get; set; }

        /// <summary>
        /// Both timestamps are nullable, so a new record may carry neither.
        /// </summary>
        public Nullable<DateTime> DataCreaz { get; set; }
        public Nullable<DateTime> DataAgg { get; set; }
    }
}
