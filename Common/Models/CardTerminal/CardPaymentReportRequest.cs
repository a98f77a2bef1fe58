/*
 * Models a batch of card payment results sent in from the terminal side. One request names the Tid
 * and Mid and holds one item per transaction. Each item has the same property names and types as
 * Transaction.CardPaymentDetail, so values can be copied field by field. It also keeps what
 * CardPaymentDetailResponse drops: the result code, the read-ended flag and the offline spending
 * amount.
 */
namespace Common.Models.CardTerminal
{
    /// <summary>
    /// Request from Pay&Go
    /// </summary>
    [Serializable]
    public class CardPaymentReportRequest
    {
        public string Tid { get; set; }
        public string Mid { get; set; }
        /// <summary>
        /// Has no initialiser, so it is null unless the sender fills it; check it before looping.
        /// </summary>
        public IList<CardPaymentReportItemRequest> CardPaymentReportItems { get; set; }
    }

    [Serializable]
    public class CardPaymentReportItemRequest
    {
        public bool TransactionReadDataEnded { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// The only field here that records whether the payment succeeded;
        /// CardPaymentDetailResponse has no such field.
        /// </summary>
        public CardTerminalStatusTransaction ResultCode { get; set; }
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
        /// Non-nullable, so an item that leaves it unset holds the enum's default value instead of
        /// null.
        /// </summary>
        public PB_PAYAPP_CARD_HOLDER_AUTH_METHOD CardHolderAuth { get; set; }
        public string EMVCardTransaction { get; set; }
        public string EMVTransactionCryptogram { get; set; }
        public string EMVApplicationID { get; set; }
        public long Bonuspoints { get; set; }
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
        public long CashbackAmount { get; set; }

        /// <summary>
        /// Kept only on this item and on CardPaymentDetail; CardPaymentDetailResponse does not
        /// carry it.
        /// </summary>
        public long VisaAvaibleofflineSpendingAmount { get; set; }
        public string PaymentTitle { get; set; }

        public string DCCFee { get; set; }
        public string AddtionalFields { get; set; }
    }
}
