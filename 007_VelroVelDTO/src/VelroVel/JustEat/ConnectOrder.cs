using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace VelroVel.JustEat
{
    /// <summary>
    /// Nuova versione classe API JustEat per qualità
    /// </summary>
    public class ConnectOrder
    {
        /// <summary>
        /// Identificativo univoco dell'ordine
        /// </summary>
        public string Id { get; set; }

        public int CustomerOrderId { get; set; }

        /// <summary>
        /// Codice univoco leggibile dal ristoratore, in genere composto da 4 lettere seguite da 4 cifre e che rimane consistente per l'intero ciclo di vita dell'ordine.
        /// </summary>
        public string FriendlyOrderReference { get; set; }


        /// <summary>
        /// Codice ordine confermato da JustEat
        /// </summary>
        public string OrderReference { get; set; }


        /// <summary>
        /// Reference dell'ordine sul nostro sistema
        /// </summary>
        public string PartnerOrderId { get; set; }

        /// <summary>
        /// Dati dell'ordine
        /// </summary>
        public Order Order { get; set; }

        public Restaurant RestaurantInfo { get; set; }
        public Payment PaymentInfo { get; set; }
        public Customer CustomerInfo { get; set; }
        public Basket BasketInfo { get; set; }
        public bool IsAMiniFistPumpOrder { get; set; }
        public string CanBeFinalisedUntilDate { get; set; }
    }

   /// <summary>
   /// Dati dell'ordine
   /// </summary>
    public class Order
    {
        /// <summary>
        /// Note specifiche dell'ordine
        /// </summary>
        public string NoteToRestaurant { get; set; }

        /// <summary>
        /// Tipologia di servizio
        /// </summary>
        public string ServiceType { get; set; }

        /// <summary>
        /// Data e ora dell'ordine
        /// </summary>
        public string PlacedDate { get; set; }

        /// <summary>
        /// Data e ora di consegna prevista corretta con gli aggiustamenti di JustEat.
        /// </summary>
        public string DueDate { get; set; } //Revised

        public string DueDateWithUtcOffset { get; set; }

        public string RdsPickupTimeWithUtcOffset { get; set; }

        /// <summary>
        /// Data e ora di consegna inizialmente richiesta dal cliente.
        /// </summary>
        public string InitialDueDate { get; set; }

        public string InitialDueDateWithUtcOffset { get; set; }

        public string PickupNoticePeriod { get; set; }

        public bool PromptAsap { get; set; }
    }

    public class Payment
    {
        public List<PaymentLine> PaymentLines { get; set; }

        public double DriverTipValue { get; set; }

        public double Total { get; set; }

        public double TotalComplementary { get; set; }

        public string PaidDate { get; set; }

        public bool CashOnDelivery { get; set; }
    }

    public class PaymentLine
    {
        public string Type { get; set; }

        public double CardFee { get; set; }

        public double Value { get; set; }
    }

    public class Basket
    {
        public string BasketId { get; set; }
        
        public int MenuId { get; set; }

        public List<OfferDetails> Discounts { get; set; }

        public double SubTotal { get; set; }

        public double ToSpend { get; set; }

        public double MultiBuyDiscount { get; set; }

        public double Discount { get; set; }

        public double DeliveryCharge { get; set; }

        public double Total { get; set; }

        public List<GroupedBasketItem> GroupedBasketItems { get; set; }
    }

    public class OfferDetails
    {
        public int Id { get; set; }

        public double Discount { get; set; }

        public string DiscountType { get; set; }

        public double QualifyingValue { get; set; }
    }

    public class RequiredAccessory
    {
        public int RequiredAccessoryId { get; set; }

        public int GroupId { get; set; }

        public double UnitPrice { get; set; }

        public string Name { get; set; }
    }

    public class Discount
    {
        public double Amount { get; set; }

        public string DiscountType { get; set; }
    }

    public class MultiDiscount
    {
        public double Amount { get; set; }

        public string DiscountType { get; set; }

        public string OrderItemId { get; set; }

        public int ProductTypeId { get; set; }
    }
}
