/*
 * Full invoice as sent to clients: header, customer and recipient data, totals, payment split,
 * issuing person, linked receipt, company data, items, payments and corrections. It is keyed by Id
 * as text. OriginalInvoice holds another InvoiceResponse, so one invoice can nest the invoice it
 * points to.
 */
using System;
using System.Collections.Generic;
using Common.Models.Receipt;

namespace Common.Models.Invoice;

public class InvoiceResponse : ResponseData
{
    public override string Key => Id.ToString();
    public long Id { get; set; }
    public string Number { get; set; }
    public DateTime CreatedAt { get; set; }
    public decimal TotalNetto { get; set; }
    public decimal TotalBrutto { get; set; }
    /// <summary>
    /// Nullable, so an unknown print state is kept apart from false.
    /// </summary>
    public bool? IsPrinted { get; set; }
    public decimal TotalDiscount { get; set; }
    public decimal VatValue { get; set; }
    public DateTime? RealizeDate { get; set; }
    public DateTime? PaymentTerm { get; set; }
    public PaymentMethods PaymentMethod { get; set; }
    public decimal AmountPayed { get; set; }

    public string CustomerTaxId { get; set; }

    public string CustomerName { get; set; }

    public string CustomerZip { get; set; }

    public string CustomerCity { get; set; }

    public string CustomerAddress { get; set; }
    
    /// <summary>
    /// Not nullable here, unlike TaxIdType in the customer request and response types.
    /// </summary>
    public TaxIdTypes CustomerTaxIdType { get; set; }

    public string CustomerCountry { get; set; }
    public bool HasOtherRecipment { get; set; }

    public string CustomerRecipmentName { get; set; }

    public string CustomerRecipmentAddress { get; set; }

    public string CustomerRecipmentZip { get; set; }

    public string CustomerRecipmentCity { get; set; }
    public string CustomerRecipmentCountry { get; set; }
    
    /// <summary>
    /// Nullable CashDeskId and ReceiptId allow invoices without a cash desk or a receipt.
    /// </summary>
    public int? CashDeskId { get; set; }
    public long SaleDocumentId { get; set; }
    public long? ReceiptId { get; set; }
    public long? OriginalInvoiceId { get; set; }
    public InvoiceResponse OriginalInvoice { get; set; }
    public InvoiceCorrectionType? CorrectionType { get; set; }
    public string Attentions { get; set; }
    /// <summary>
    /// These five amount fields are separate, and none is derived from another in this type;
    /// TotalAmountPayed is also stored, not computed.
    /// </summary>
    public decimal AmountPayedInCashByCash { get; set; }
    public decimal AmountPayedInCashByCard { get; set; }
    public decimal AmountPrePayedByBankTransfer { get; set; }
    public decimal AmountPayedByCash { get; set; }
    public decimal AmountPayedByCard { get; set; }
    /// <summary>
    /// CanEdit and CanEditHeader are plain flags set by whoever builds the response.
    /// </summary>
    public bool CanEdit { get; set; }
    public bool CanEditHeader { get; set; }
    public PersonResponse Person { get; set; }
    public ReceiptResponseData Receipt { get; set; }
    public IList<InvoiceBaseResponse> InvoiceCorrections { get; set; }
    public CompanyConfResponse CompanyConf { get; set; }
    public IList<InvoiceItemResponse> InvoiceItems { get; set; }
    public IList<InvoicePaymentResponse> InvoicePayments { get; set; }
    public decimal TotalAmountPayed { get; set; }
}
