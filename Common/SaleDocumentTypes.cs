using Common.Helpers;

namespace Common
{
    /// <summary>
    /// There is no TypeConverter here, so ToString gives the member name, not the comment.
    /// </summary>
    public enum SaleDocumentTypes
    {
        RECEIPT = 0, //Paragon
        INVOICE = 1, //Faktura
        ONLINE = 2, //Online
        KP = 3, //KP
        KW = 4, //KW
        WDB = 5, //WDB
        CORRECTION = 6, //Korygujący
        KWZ = 7,
        PLAT = 8,
        CB = 9 //Cashback
    }
}
