/*
 * Data classes that JSON is read into or written from, with property names spelled as the JSON
 * keys. WebAppResponse is the envelope whose data holds a payload type such as the list wrapper,
 * assigned-coupon data or a boolean result. The GrdColAttr attributes on Coupon and TipoCoupon set
 * grid column visibility, captions, bold text and price formatting.
 */
using System.Collections.Generic;

namespace VelroVel.Service
{
    /// <summary>
    /// PlutoWebRequest returns only data, so status and message are never seen by its callers.
    /// </summary>
    public class WebAppResponse<T>
    {
        public int status { get; set; }
        public T data { get; set; }
        public string message { get; set; }
    }
    /// <summary>
    /// Used as T when the envelope's data is an object holding a list array.
    /// </summary>
    public class AvaiableCoupon<T>
    {
        public ICollection<T> list { get; set; }
    }
    public class AssignCouponToCustomer
    {
        /// <summary>
        /// creditAmount is nullable, so a request can be built without an amount.
        /// </summary>
        public int couponId { get; set; }
        public decimal? creditAmount { get; set; }
    }
    public class AssignedCouponData
    {
        public Coupon coupon { get; set; }
    }

    public class UseCoupon
    {
        public bool result { get; set; }
    }
    public class Coupon
    {
        [DTO.GrdColAttr(Visible = false)]
        public int id { get; set; }
        [DTO.GrdColAttr(Visible = true, Caption = "Barcode", FontBold = true)]
        public string barcode { get; set; }
        [DTO.GrdColAttr(Visible = false)]
        public int clienteId { get; set; }
        /// <summary>
        /// Dates are kept as the strings received and are not parsed here.
        /// </summary>
        [DTO.GrdColAttr(Visible = false, Caption = "Valido dal")]
        public string dataIniziovalidita { get; set; }
        [DTO.GrdColAttr(Visible = false, Caption = "Valido Al")]
        public string dataFinevalidita { get; set; }
        [DTO.GrdColAttr(Visible = false, Caption = "Emesso il")]
        public string dataEmissione { get; set; }
        [DTO.GrdColAttr(Visible = false, Caption = "Assegnato il")]
        public string dataAssegnazione { get; set; }
        [DTO.GrdColAttr(Visible = true, Caption = "Importo", FontBold = true, DataType = DTO.EnumeratoriDTO.TipoProprietaDTO.Prezzo)]
        public decimal creditoCaricato { get; set; }
        /// <summary>
        /// Holds the nested coupon type, and this column is hidden in the grid.
        /// </summary>
        [DTO.GrdColAttr(Visible = false)]
        public TipoCoupon coupon { get; set; }
    }
    public class TipoCoupon
    {
        [DTO.GrdColAttr(Visible = true, Caption = "Codice")]
        public int id { get; set; }
        [DTO.GrdColAttr(Visible = true, Caption = "Descrizione")]
        public string nome { get; set; }
        /// <summary>
        /// The discount is a decimal and is shown with price formatting.
        /// </summary>
        [DTO.GrdColAttr(Visible = true, Caption = "Importo sconto", DataType = DTO.EnumeratoriDTO.TipoProprietaDTO.Prezzo)]
        public decimal scontoPos { get; set; }
        [DTO.GrdColAttr(Visible = false)]
        public string img { get; set; }
    }
}
