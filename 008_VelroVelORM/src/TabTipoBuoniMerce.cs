namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class TabTipoBuoniMerce
    {
        [Key]
        public int idTipoBuono { get; set; }
        public Nullable<decimal> AliquotaIva { get; set; }
        public Nullable<bool> AttivazioneInvioSMS { get; set; }
        public Nullable<bool> AttivazionePerMagazzino { get; set; }
        public Nullable<bool> AzzeraSaldoFidelity { get; set; }
        public Nullable<bool> BuonoNonBruciabile { get; set; }
        public string BuonoNonBruciabileBarcode { get; set; }
        public string CodiceIva { get; set; }
        public Nullable<bool> Cumulabilita { get; set; }
        public string Descrizione { get; set; }
        public string DataScadenza1Fissa { get; set; }
        public string DataScadenza2Fissa { get; set; }
        public Nullable<System.DateTime> EmettibileAl { get; set; }
        public Nullable<System.DateTime> EmettibileDal { get; set; }
        public Nullable<double> EmissioneImportoFisso { get; set; }
        public Nullable<double> EmissioneImportoPercentuale { get; set; }
        public Nullable<int> ExtCouponId { get; set; }
        public Nullable<int> ExtPlatformId { get; set; }
        public Nullable<int> GiorniValidita { get; set; }
        public Nullable<int> IdPietanzaAssociata { get; set; }
        public Nullable<double> ImportoMinimoEmissione { get; set; }
        public Nullable<double> ImportoMinimoRientro { get; set; }
        public Nullable<bool> IsBuonoPercentuale { get; set; }
        public Nullable<bool> IsEmissioneImportoPercentualeConRegole { get; set; }
        public Nullable<bool> IsRichiestoBarcode { get; set; }
        public Nullable<bool> IsRientroConDeterminatiArticoli { get; set; }
        public Nullable<int> LimitaNumeroBuoniEmettibiliPerClienteA { get; set; }
        public string MessaggioStampato { get; set; }
        public Nullable<int> NumeroTransazioniConteggio { get; set; }
        public string pathImmaginePost { get; set; }
        public string pathImmaginePre { get; set; }
        public Nullable<bool> RichiestaCliente { get; set; }
        public Nullable<bool> Rigenerazione { get; set; }
        public Nullable<double> SogliaMinima { get; set; }
        public Nullable<bool> StampaSuFiscale { get; set; }
        public Nullable<bool> UsaSempreImporto { get; set; }
        public Nullable<System.DateTime> ValidoAl { get; set; }
        public Nullable<System.DateTime> ValidoDal { get; set; }
        public Nullable<int> Versione { get; set; }
    }
}
