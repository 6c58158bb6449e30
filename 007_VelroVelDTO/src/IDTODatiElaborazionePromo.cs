/*
 * COM dispatch contract that groups the PrendiM, PaghiN, PrezzoImposto and ScontoPercentuale
 * numbers with promotion, item and variant ids. It also carries barcode strings, CodicePaniere,
 * primaryHash and a per-magazzino quantity collection.
 */
using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// The fixed Guid pins the COM interface identifier across builds and registrations; changing
    /// it breaks clients bound to the old id.
    /// </summary>
    [Guid("85CD21A8-27A7-488B-8853-9FD18A3B8216")]
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTODatiElaborazionePromo
    {
        double PrendiM { get; set; }
        double PaghiN { get; set; }
        double PrezzoImposto { get; set; }
        double ScontoPercentuale { get; set; }
        int idTipoPromo { get; set; }
        int idPromo { get; set; }
        int idArticolo { get; set; }
        int idVariante1 { get; set; }
        int idVariante2 { get; set; }
        int idVariante3 { get; set; }
        string barcode { get; set; } 
        DateTime DataScadenza { get; set; }
        string BarcodePerAnalisiPromo { get; set; }
        string CodicePaniere { get; set; }

        /// <summary>
        /// TipoApplicazione is read-only here, while TipoApplicazionePromoForzato, of the same enum
        /// type, is settable.
        /// </summary>
        EnumeratoriDTO.TipoApplicazionePromo TipoApplicazione { get; }
        string primaryHash { get; set; }
        double QuantitaMassima { get; set; }

        ComCollDTOQtaPromozionataMagazzino cQuantitaPerMagazzino { get; set; }

        EnumeratoriDTO.TipoApplicazionePromo TipoApplicazionePromoForzato { get; set; }
    }
}
