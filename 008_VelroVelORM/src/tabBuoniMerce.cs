namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class tabBuoniMerce
    {
        public string Barcode { get; set; }
        public Nullable<System.DateTime> dataEmissione { get; set; }
        public Nullable<System.DateTime> DataInizioValidita { get; set; }
        public Nullable<System.DateTime> dataRientro { get; set; }
        public Nullable<System.DateTime> DataScontrinoAcquisto { get; set; }
        public Nullable<System.DateTime> dataValidita { get; set; }
        [Key]
        public int idBuono { get; set; }
        public Nullable<int> idMagazzinoScontrinoAcquisto { get; set; }
        public Nullable<int> idCassaScontrinoAcquisto { get; set; }
        public Nullable<int> idCliente { get; set; }
        public Nullable<int> idTestataScontrino { get; set; }
        public Nullable<int> IdTipoBuono { get; set; }
        public Nullable<double> imponibileVendutoScontrino { get; set; }
        public Nullable<double> importo { get; set; }
        public Nullable<double> ImportoResiduo { get; set; }
        public Nullable<double> importoVendutoScontrino { get; set; }
        public Nullable<bool> IsBuonoPercentuale { get; set; }
        public string MotivazioneImportoSottoSoglia { get; set; }
        public Nullable<int> NumeroScontrinoAcquisto { get; set; }
        public Nullable<decimal> Percentuale { get; set; }
        public Nullable<int> ExtCouponId { get; set; }
    }
}
