/*
 * Payment types start at 1, so the default value 0 has no member and converts to an empty string.
 */
using Common.Helpers;
using System.ComponentModel;

namespace Common
{
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    public enum PaymentTypes
    {
        [Description("Gotówka")]
        Cash = 1,
        [Description("Karta")]
        Card = 2,
        [Description("Przelew")]
        Transfer = 3
    }

}
