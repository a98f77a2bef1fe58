/*
 * Product kinds numbered 0 to 2; converting to string gives the description text, not the member
 * name.
 */
using Common.Helpers;
using System.ComponentModel;

namespace Common
{
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    public enum ProductType
    {
        [Description("Do drukowania")]
        Print = 0,
        [Description("Inny")]
        Other = 1,
        [Description("Online")]
        Online = 2
    }
}
