/*
 * A VAT rate whose Value is a percent, since Product divides it by 100; 23 means 23%. Value may be
 * null.
 */
using System.Text.Json.Serialization;

namespace Common.Models.Product
{
    public class Vat
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public decimal? Value { get; set; }
        public string VatCode { get; set; }
    }
}
