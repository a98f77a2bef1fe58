/*
 * Kind of tax identifier; string conversion returns the description text through
 * EnumDescriptionTypeConverter.
 */
using Common.Helpers;
using System.ComponentModel;

namespace Common.Models
{
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    public enum TaxIdTypes
    {
        [Description("Nip")]
        NIP = 0,
        [Description("Brak")]
        None = 1,
        [Description("Inny")]
        Other = 2
    }
}
