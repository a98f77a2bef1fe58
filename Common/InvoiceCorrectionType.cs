/*
 * Kind of invoice correction, Header or Items, stored as 0 and 1.
 */
namespace Common
{
    public enum InvoiceCorrectionType
    {
        Header = 0,
        Items = 1
    }
}
