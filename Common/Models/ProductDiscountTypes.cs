/*
 * Discount kinds, written to JSON as COUNT or CODE rather than 0 or 1.
 */
using System.Text.Json.Serialization;

namespace Common.Models
{
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum ProductDiscountTypes
    { 
        COUNT =0,
        CODE = 1
    }
}
