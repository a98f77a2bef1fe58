/*
 * Kinds of devices; string conversion goes through EnumDescriptionTypeConverter, which gives each
 * member's description text instead of its name.
 */
using Common.Helpers;
using System.ComponentModel;

namespace Common
{
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    public enum DeviceType
    {
        [Description("Kasa")]
        Kasa = 0,
        [Description("Aparat")]
        Camera = 1,
        [Description("Urządzenie do samoobsługi")]
        Self = 2,
        [Description("Wyświetlacz")]
        Display = 3
    }
}
