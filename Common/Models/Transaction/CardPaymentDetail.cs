namespace Common.Models.Transaction
{
    /// <summary>
    /// Result of one card terminal payment. Amount fields are longs in the smallest currency unit,
    /// unlike the decimal amounts used for receipts and transactions.
    /// </summary>
    public class CardPaymentDetail
    {
        /// <summary>
        /// True if payment (lock ended
        /// </summary>
        public bool TransactionReadDataEnded { get; set; }

        /// <summary>
        /// Transaction type
        /// </summary>
        public string TransactionType { get; set; }

        /// <summary>
        /// Return code after payment: 0 - sucess, 1 - failed
        /// </summary>
        public CardTerminalStatusTransaction ResultCode { get; set; }

        /// <summary>
        /// Number of transaction in Ingenico
        /// </summary>
        public int TicketNumber { get; set; }

        /// <summary>
        /// Authoryzth code
        /// </summary>
        public string AuthCode { get; set; }

        /// <summary>
        /// Error Message from Bank
        /// </summary>
        public string ServerMsgError { get; set; }

        /// <summary>
        /// MERCHANT ID
        /// </summary>
        public string MerchantId { get; set; }

        /// <summary>
        /// Elements in transaction meaning paymetn
        /// Card number
        /// </summary>
        public string CardNumber { get; set; }

        /// <summary>
        /// Date and time payment
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// Payment card name: 
        /// </summary>
        public string CardSetName { get; set; }

        /// <summary>
        /// Cardholder identification method CVM Cardholder Verification Method
        /// 0 - online PIN
        /// 1 - offline Enciphered PIN, where PIN verification is performed by the ICC
        /// 2 - offline Plaintext PIN, where PIN verification is performed by the ICC
        /// 4 - Signature
        /// </summary>
        public string ReaderUsed { get; set; }
        /// <summary>
        /// Terminal identifier as reported by the card terminal.
        /// </summary>
        public string TerminalID { get; set; }

        /// <summary>
        /// Authoryzation wayr: 0 - offline, 1 - online
        /// </summary>
        public string AuthMode { get; set; }

        /// <summary>
        /// Authorisation request message text as returned by the terminal.
        /// </summary>
        public string AuthReqMesg { get; set; }
        /// <summary>
        /// Source of the authorisation code as returned by the terminal.
        /// </summary>
        public string AuthCodeSource { get; set; }

        /// <summary>
        /// Amount in smallest currency unit 
        /// </summary> 
        public long TransactionAmount { get; set; }

        /// <summary>
        /// Identification method CVM Cardholder Verification Method
        /// </summary>
        public PB_PAYAPP_CARD_HOLDER_AUTH_METHOD CardHolderAuth {get; set; }
        /// <summary>
        /// EMV fields are kept as the raw strings the terminal returns; no parsing is done in this
        /// model.
        /// </summary>
        public string EMVCardTransaction { get; set; }
        /// <summary>
        /// EMV transaction cryptogram as a raw string from the terminal.
        /// </summary>
        public string EMVTransactionCryptogram { get; set; }
        /// <summary>
        /// EMV application identifier as a raw string from the terminal.
        /// </summary>
        public string EMVApplicationID { get; set; }

        /// <summary>
        /// PuntyBonus points balance
        /// </summary>
        public long Bonuspoints { get; set; }

        /// <summary>
        /// Prohibited productst 
        /// Alco/Spirit/ Cig/ Tob
        /// </summary>
        public string DissallowedGoodsList { get; set; }
        /// <summary>
        /// UTRNO: unique transaction reference number
        /// </summary>
        public string TransactionReferenceNumber { get; set; }
        
        /// <summary>
        /// PAN: masked PAN number
        /// </summary>
        public string EncryptedPAN { get; set; }

        /// <summary>
        /// 9F34 Card Verification Result
        /// </summary>
        public string TVR { get; set; }

        /// <summary>
        /// Length and value in the form F_NNTTTTTTTTTTTTTTTT 
        /// F is the format. 
        /// 0 for binary based data 
        /// 1 for NII (National Interchange Information)
        /// NN is the number of bytes describing the trace. 
        /// For F = 1 this is 03. For F = 0 this is 08.
        /// TT is the TVR the trace information.
        /// </summary>
        public string TSI { get; set; }

        /// <summary>
        /// 9F44 Card Verification Result
        /// Format (value/length) = 9F44_01_03
        ///value: 1 + 1 digit, where ‘1’ stands for ICC currency exponent,
        ///followed by the exponent describing the number of decimal digits for ICC
        ///currency amounts.
        ///Example:
        ///‘1005’ describes 3 exponent digits of the currency code ‘978’ for
        ///transaction in EUR(exponent ‘2’) with Terminal Currency implicitly ‘EUR’.
        ///‘94D4’ describes 3 exponent digits of the currency code ‘978’ for
        ///transaction in EUR (exponent ‘2’) with Terminal Currency implicitly = USD.
        /// </summary>
        public string TerminalPrintingIndicator { get; set; }

        /// <summary>
        /// 9F42 Transaction currency (exponent)
        /// Example 9F42_02_0978
        /// 9F42_02_0840
        /// </summary>
        public string TransactionCurrency { get; set; }

        /// <summary>
        /// There is no 9F99 code in the arqC
        /// </summary>
        public string TerminalCurrency { get; set; }

        /// <summary>
        /// 9F02 Amount, Authorized (Numeric)
        /// </summary>
        public long TerminalAmount { get; set; }

        /// <summary>
        /// 9F99 Currency Converstion = currency code exchange
        /// for example 978_840_2762_2_0_3_1
        /// first Nubmer: Transaction currency 978
        /// second Nubmer: Terminal currency 840
        /// Third Nubmer: Exchange rate integer 2762 (described rate by 1 - 2.762)
        /// fourth Nubmer: MCP Rate source UsedExchange rate exponent (2.762). 
        /// 
        /// Fifth Nubmer: MCP Rate source UsedIndicates rate source: 
        /// - 0 = PMER (Prelevel Merchant exchange rate)
        /// - 1 = DMEV (Dynamic Merchant exchange rate)
        /// - 2 = CMCL (Card member currency selection)
        /// - 3 = BPCC (bin price currency conversion)
        /// - 4 = UPOP (Union pay off-posf currency conversion)
        /// - 5 = If not listed above.
        /// 
        /// Sixth Nubmer:  MCP Currency code phone recivedWhat phone device is connected with customer.(OPOS - request to device to select DCC or proceed transaction in pre-select currency)
        /// 0 = Prompt the Consumer (EMV AID 9F1E = ISO 9564-2 852x or 852B)
        /// 1 = Do not present the amounts in the card holder currency
        /// 2 = Do not provide a currency choice => Audio Indicator Optimization
        /// 
        /// Seventh Nubmer: MCP Ufirst authorised exchangeWhich currency was initially used for the initial authorisation exchange
        /// 0 = No authorisation exchange has been performed
        /// 1 = The first authorisation exchange was done in the transaction currency
        /// 2 = The first authorisation exchange was done in the card holder currency
        /// 3 = Reserved
        /// 
        /// In relation to the already posted values, new values have been defined, RFU has been deleted
        ///  	 	Value	Given name
        ///ISO 3166	0	Delegated to merchant
        ///ISOXXXX		1	Refusal of currency offer, explicit or implicit
        ///ISOXXXX		2	offering the transaction currency
        ///ISOXXXX		3	Offering the card holder currency
        ///ISOXXXX		4	Card not DCC Capable
        ///
        /// </summary> 
        public string CurrencyExchange { get; set; }

        /// <summary>
        /// 9F9B Exchange Rate, Source Used (optional)
        /// Format (value/length) = 9F9B_02_yyy
        ///  yy stands for the table number to identify the exchange rate source table
        ///  y stands for the source table’s sequence choice
        /// </summary>
        public string DCCTxt { get; set; }

        /// <summary>
        /// 9F43 Currency Conversion Table (optional)
        /// Format of the 5 byte binary 9F43:
        ///ttssrrrrrr
        ///tt - table number (one byte)
        ///ss - source, binary (one byte)
        ///rrrrrr - exchange rate, binary 4 byte
        /// </summary>
        public string DCCTxt2 { get; set; }

        /// <summary>
        /// 9F03 Amount, Other (Numeric)
        /// </summary>
        public long CashbackAmount { get; set; }

        /// <summary>
        /// 9F6C Visa Available offline Spending Amount
        /// </summary>
        public long VisaAvaibleofflineSpendingAmount { get; set; }

        /// <summary>
        /// Payment scheme (Card payment name) 
        /// </summary>
        public string PaymentTitle { get; set; }

        /// <summary>
        /// For Feature in Future
        /// </summary>
        public string DCCFee { get; set; }

        /// <summary>
        /// For Feature in Future
        /// </summary>
        public string AddtionalFields { get; set; }
    }
}
