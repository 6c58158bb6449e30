namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class tabBilance
    {
        [Key]
        public int id { get; set; }
        public Nullable<int> TipoBilancia { get; set; }
        public string Prefisso_Valore { get; set; }
        public Nullable<int> Prefisso_Inizio { get; set; }
        public Nullable<int> Prefisso_Lunghezza { get; set; }
        public Nullable<int> NumBilancia_Inizio { get; set; }
        public Nullable<int> NumBilancia_Lunghezza { get; set; }
        public Nullable<int> NumPesata_Inizio { get; set; }
        public Nullable<int> NumPesata_Lunghezza { get; set; }
        public Nullable<int> TotalePesata_Inizio { get; set; }
        public Nullable<int> TotalePesata_Lunghezza { get; set; }
        public Nullable<int> TotalePesata_CifreDecimali { get; set; }
        public string PercorsoFilesPesate { get; set; }
        public string FormatoNomeFilePesata { get; set; }
        public Nullable<int> Riga_Barcode_PosInizio { get; set; }
        public Nullable<int> Riga_Barcode_Lunghezza { get; set; }
        public Nullable<int> Riga_Plu_PosInizio { get; set; }
        public Nullable<int> Riga_Plu_Lunghezza { get; set; }
        public Nullable<int> Riga_Qta_PosInizio { get; set; }
        public Nullable<int> Riga_Qta_Lunghezza { get; set; }
        public Nullable<int> Riga_Prezzo_PosInizio { get; set; }
        public Nullable<int> Riga_Prezzo_Lunghezza { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
