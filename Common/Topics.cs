/*
 * Numeric topic codes from 1 to 39 with no gaps, covering authorization, photo sessions, receipts
 * and invoices, reports, Self transactions and card refunds. No member is 0, so default(Topics) is
 * not a named topic. Every member has an explicit number, so reordering members leaves their
 * values unchanged.
 */
namespace Common
{
    public enum Topics : int
    {
        Authorize = 1,
        Photos = 2,
        Logout = 3,
        AuthorizeAparat = 4,
        NewPhotoSession = 5,
        SendPhotoChunk = 6,
        ProductCatalog = 7,
        CreateTransactionWithReceipt = 8,
        SetReceiptAsFiscalizedPrinted = 9,
        GetPhotoToPrint = 10,
        SetAsDownlodedToPrint = 11,
        SetPhotoAsPrinted = 12,
        SearchPhotoSessions = 13,
        CancelPhotoSession = 14,
        CreateTransactionWithInvoice = 15,
        ReceiptSearch = 16,
        GetReceipt = 17,
        CancelReceipt = 18,
        GetCashDisbursement = 19,
        GetImagePreview = 20,
        GetTicketForReceipt = 21,
        ReloadProductRequired = 22,
        NewPhotoSessions = 23,
        AuthorizeDisplay = 24,
        GetDailyReport = 25,
        GetMonthlyReport = 26,
        AuthorizeSelf = 27,
        SendToSelf = 28,
        NewSelfTransaction = 29,
        GetPhotoSelfTransaction = 30,
        SendReadyTransaction = 31,
        GetCartFromSelf = 32,
        CancelSelfTransaction = 33,
        CardTerminalCreateEodReport = 34,
        GetReceiptPayments = 35,
        RefundReceiptCash = 36,
        RefundCardPayment = 37,
        GetMediumPhotos = 38,
        DisplayPhotoSessions = 39        
    }
}
