/*
 * Declares an IDispatch-only COM contract for one barcode being acquired. It holds the current and
 * starting barcode, PLU, price, quantity, four discounts, VAT, article and price-list data, and
 * optional EAN-128, RT return, promo, envelope and voucher data, plus a bill-of-materials
 * collection.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// The fixed Guid keeps the interface IID the same across builds. COM clients bound to that IID
    /// depend on it staying unchanged.
    /// </summary>
    [Guid("15053C90-D28B-4F94-AC9F-96C2048BB1E9")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComDTOStrutturaAcquisizioneBarcode
    {
        int idReparto { get; set; }

        string Barcode { get; set; }

        string BarcodeDiPartenza { get; set; }

        string CodicePLU { get; set; }

        int IdRegolaScontoRicaricoAttiva { get; set; }

        double Prezzo { get; set; }

        double Quantita { get; set; }

        double Sconto1 { get; set; }

        double Sconto2 { get; set; }

        double Sconto3 { get; set; }

        double Sconto4 { get; set; }

        EnumeratoriDTO.EnumTipoBarcode Tipo { get; set; }

        string UserMessage { get; set; }

        VelroVel.DTO.DtoDatiEan128 DatiEan128 { get; set; }

        VelroVel.DTO.DtoDatiResoRT DatiResoRT { get; set; }

        /// <summary>
        /// Get-only, so COM clients can inspect the next transformation operation but cannot set
        /// it.
        /// </summary>
        VelroVel.DTO.DTOOperazioneTrasformazioneBarcode ProssimaOperazione { get; }

        int idListino { get; set; }

        bool ListinoGenerico { get; set; }

        double AliquotaIva { get; set; }

        string CodiceIva { get; set; }

        string Descrizione { get; set; }

        string UM { get; set; }

        string CodiceArticolo { get; set; }

        double Imponibile { get; set; }

        bool ArticoloDaStampare { get; set; }

        int idArticolo { get; set; }

        DTOOffertaPromozioneDettaglio DatiPromo { get; set; }

        DTODatiVenditaBusta DatiBusta { get; set; }

        DTODatiBuonoMerce DatiBuonoMerce { get; set; }

        int idRiferimento { get; set; }

        bool isPrezzoConfermato { get; set; }

        CollDTODistintaBaseArticolo CollDistintaBase { get; set; }

        /// <summary>
        /// Also get-only, so clients cannot assign the error state directly.
        /// </summary>
        bool inErrore { get; }

        int idBarcodePesoStruct { get; set; }
    }
}
