/*
 * Carries the stored details of one card payment back to a caller, keyed by its numeric Id.
 * ReceiptPaymentItemResponse embeds it for card payments. Its fields mirror the terminal report
 * item in CardPaymentReportRequest, with three differences: an Id is added, ResultCode,
 * TransactionReadDataEnded and VisaAvaibleofflineSpendingAmount are left out, and CardHolderAuth,
 * Bonuspoints and CashbackAmount are nullable.
 */
namespace Common.Models.CardTerminal
{
    public class CardPaymentDetailResponse : ResponseData
    {
        public long Id { get; set; }
        public string TransactionType { get; set; }
        public int TicketNumber { get; set; }
        public string AuthCode { get; set; }
        public string ServerMsgError { get; set; }
        public string MerchantId { get; set; }
        public string CardNumber { get; set; }
        public DateTime Time { get; set; }
        public string CardSetName { get; set; }
        public string ReaderUsed { get; set; }
        public string TerminalID { get; set; }
        public string AuthMode { get; set; }
        public string AuthReqMesg { get; set; }
        public string AuthCodeSource { get; set; }
        public long TransactionAmount { get; set; }
        /// <summary>
        /// Nullable here, unlike the report item, so a payment with no recorded method comes out as
        /// null rather than the enum's default value.
        /// </summary>
        public PB_PAYAPP_CARD_HOLDER_AUTH_METHOD? CardHolderAuth { get; set; }
        public string EMVCardTransaction { get; set; }
        public string EMVTransactionCryptogram { get; set; }
        public string EMVApplicationID { get; set; }
        /// <summary>
        /// Null means no balance is known, whereas the report item's non-nullable long reads 0 when
        /// it is never set.
        /// </summary>
        public long? Bonuspoints { get; set; }

        public string DissallowedGoodsList { get; set; }
        public string TransactionReferenceNumber { get; set; }
        public string EncryptedPAN { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        public string TerminalPrintingIndicator { get; set; }
        public string TransactionCurrency { get; set; }
        public string TerminalCurrency { get; set; }
        public long TerminalAmount { get; set; }
        public string CurrencyExchange { get; set; }
        /// <summary>
        /// tekst z 9F9B
        /// Exchange Rate, Source Used
        /// </summary>
        public string DCCTxt { get; set; }

        /// <summary>
        /// text 9F43
        /// Currency Conversion Table
        /// </summary>
        public string DCCTxt2 { get; set; }


        /// <summary>
        /// OtherAmount: Complementary amount (value, length include '9F03_06') - Płatność w Terminalu tylko u Sprzedawcy
        /// </summary>
        public long? CashbackAmount { get; set; }
        public string PaymentTitle { get; set; }

        public string DCCFee { get; set; }
        public string AddtionalFields { get; set; }

        /// <summary>
        /// Built from Id, so an Id of 1205 gives the key "1205", and two responses with the same Id
        /// share a key.
        /// </summary>
        public override string Key => Id.ToString();
    }
}
