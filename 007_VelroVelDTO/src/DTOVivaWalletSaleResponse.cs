using System;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.DTO
{
    /// <summary>
    /// DTO da leggere con risposta di chiamata API di vendita al POS
    /// </summary>
    public class DTOVivaWalletSaleResponse
    {
        public DTOVivaWalletSaleResponse()
        {
        }
        public string clientTransactionId { get; set; }
        public string amount { get; set; }
        /// <summary>
        /// Treats amount as an integer count of hundredths: "1250" becomes 12.50 and is printed
        /// with the N2 format of the current culture, so the separator may be a comma. A null or
        /// empty amount is returned unchanged, and the receipt then omits the line; a non-integer
        /// string makes int.Parse throw.
        /// </summary>
        private string getFormattedAmount()
        {
            if(!String.IsNullOrEmpty(this.amount))
                return Math.Round((decimal)int.Parse(this.amount) / 100, 2).ToString("N2");
            else
                return this.amount;
        }
        public string tipAmount { get; set; }
        public string verificationMethod { get; set; }
        public string rrn { get; set; }
        public string cardType { get; set; }
        public string accountNumber { get; set; }
        public string referenceNumber { get; set; }
        public string authorisationCode { get; set; }
        public string tid { get; set; }
        public string orderCode { get; set; }
        public string shortOrderCode { get; set; }
        public string installments { get; set; }
        public string transactionDate { get; set; }
        public string transactionId { get; set; }
        public string ISV_amount { get; set; }
        public string ISV_clientId { get; set; }
        public string ISV_clientSecret { get; set; }
        public string ISV_sourceCode { get; set; }
        public string aid { get; set; }
        public string vatNumber { get; set; }
        public string address { get; set; }
        public string businessDescription { get; set; }
        public string printLogoOnMerchantReceipt { get; set; }
        public string merchantReceiptPAN { get; set; }
        public string cardholderReceiptPAN { get; set; }
        public string transactionReceiptAcquirerZone { get; set; }
        public string cardholderReceiptText { get; set; }
        public string merchantReceiptText { get; set; }
        public string cardholderName { get; set; }
        public string cardExpirationDate { get; set; }
        public string cardholderNameExpirationDateFlags { get; set; }
        public bool needsSignature { get; set; }
        public bool addQRCode { get; set; }
        public string terminalSerialNumber { get; set; }
        public string currency { get; set; }
        public string errorText { get; set; }
        public string applicationVersion { get; set; }
        public string oldBalance { get; set; }
        public string newBalance { get; set; }
        public string entryMode { get; set; }
        public string loyaltyMerchant { get; set; }
        public string loyaltyTerminal { get; set; }
        public string loyaltyPacketNo { get; set; }
        public string loyaltyTransactionNo { get; set; }
        public string loyaltyPaymentAmount { get; set; }
        public string loyaltyRedemptionAmount { get; set; }
        public string loyaltyFinalAmount { get; set; }
        public string loyaltyPointsCollected { get; set; }
        public string loyaltyPointsRedeemed { get; set; }
        public string loyaltyPointsPrevBalance { get; set; }
        public string loyaltyPointsNewBalance { get; set; }
        public string loyaltyExtraMessage { get; set; }
        public string loyaltyProgramId { get; set; }
        public string loyaltyLogoUrl { get; set; }

        /// <summary>
        /// Builds the receipt top to bottom in a fixed order. Each call adds zero or more
        /// CRLF-terminated lines, so fields that are null or empty leave no trace.
        /// </summary>
        public String GetTicketFromTransaction()
        {
            String toReturn = "";

            toReturn += this.concatPropertyNameValue("", this.businessDescription);
            toReturn += this.concatPropertyNameValue("", this.address);

            DateTime parsedDate = new DateTime();
            // The exact pattern expects seven fractional-second digits and a UTC offset. On a
            // match, the value is given in the machine's local time and printed with a DATA label
            // carrying a two-digit-year date, and the short time as the value. Any other format
            // falls back to the raw string under the TRANSACTIONDATE label.
            if(DateTime.TryParseExact(this.transactionDate, "yyyy-MM-ddTHH:mm:ss.fffffffzzz", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out parsedDate))
            {
                toReturn += this.concatPropertyNameValue("Data " + parsedDate.ToString("dd/MM/yy"), "Ora " + parsedDate.ToShortTimeString());
            }
            else
            {
                toReturn += this.concatPropertyNameValue("transactionDate", this.transactionDate);
            }
            
            toReturn += this.concatPropertyNameValue("V.M.", this.verificationMethod);
            toReturn += this.concatPropertyNameValue("rrn", this.rrn);
            toReturn += this.concatPropertyNameValue("C.T.", this.cardType);
            toReturn += this.concatPropertyNameValue("A.N.", this.accountNumber);
            toReturn += this.concatPropertyNameValue("STAN", this.referenceNumber);
            toReturn += this.concatPropertyNameValue("AUT.", this.authorisationCode);
            toReturn += this.concatPropertyNameValue("tid", this.tid);
            toReturn += this.concatPropertyNameValue("O.C.", this.orderCode);
            toReturn += this.concatPropertyNameValue("S.O.C.", this.shortOrderCode);
            toReturn += this.concatPropertyNameValue("T.I.", this.transactionId);
            toReturn += this.concatPropertyNameValue("aid", this.aid);
            toReturn += this.concatPropertyNameValue("PAN", this.cardholderReceiptPAN);
            toReturn += this.concatPropertyNameValue("VAT", this.vatNumber);
            // The currency code is part of the label, so it appears uppercased before the
            // formatted amount.
            toReturn += this.concatPropertyNameValue("amount " + this.currency, this.getFormattedAmount());
            toReturn += this.concatPropertyNameValue("R.A.Z.", this.transactionReceiptAcquirerZone);
            toReturn += this.concatPropertyNameValue("", this.cardholderReceiptText);
            toReturn += this.concatPropertyNameValue("", this.merchantReceiptText);
            // The label's trailing space is trimmed before the separator space is added, which
            // gives ERRORE: followed by the value.
            toReturn += this.concatPropertyNameValue("Errore: ", this.errorText);

            return toReturn;
        }
        /// <summary>
        /// Labels are uppercased, trimmed and followed by one space. A value that fits in the width
        /// left on the line is right-aligned, so the line is exactly 24 characters. A longer value
        /// is cut into pieces of that width: the first follows the label and the rest are indented
        /// by the label's length. Example: rrn gives "RRN " (4 characters), leaving 20; a
        /// 30-character value prints as RRN plus 20 characters, then 4 spaces plus the last 10.
        /// </summary>
        private String concatPropertyNameValue(String name, String value)
        {
            String toReturn = "";

            if(String.IsNullOrEmpty(value))
                return toReturn;

            String space = " ";
            int maxNumCaratteriRigaScontrino = 24;
            String nomeConSeparatore = "";
            if(!String.IsNullOrEmpty(name))
                nomeConSeparatore = name.ToUpper().Trim() + space;

            String valoreTrim = value.Trim(); ;
            int remainingMaxLengthOnFirstLine = maxNumCaratteriRigaScontrino - nomeConSeparatore.Length;
            if(valoreTrim.Length > remainingMaxLengthOnFirstLine)
            {
                var lines = ChunksUpto(valoreTrim, remainingMaxLengthOnFirstLine);

                foreach(string line in lines.ToList())
                {
                    if(String.IsNullOrEmpty(toReturn))
                        toReturn = nomeConSeparatore + line + "\r\n";
                    else
                        toReturn = toReturn + new String(' ', nomeConSeparatore.Length)+ line + "\r\n";
                }
            }
            else
            {
                toReturn = nomeConSeparatore + valoreTrim.PadLeft(remainingMaxLengthOnFirstLine) + "\r\n";
            }

            return toReturn;
        }
        /// <summary>
        /// Yields consecutive pieces of at most maxChunkSize characters, the last one shorter when
        /// the length is not a multiple; an empty string yields nothing.
        /// </summary>
        private static IEnumerable<String> ChunksUpto(String str, int maxChunkSize)
        {
            for (int i = 0; i < str.Length; i += maxChunkSize)
                yield return str.Substring(i, Math.Min(maxChunkSize, str.Length - i));
        }
    }
}
