/*
 * Transaction states numbered from New at 0 to Finished at 4; converting to string gives each
 * member's description text through EnumDescriptionTypeConverter.
 */
using Common.Helpers;
using System.ComponentModel;

namespace Common
{
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    public enum SelfTransactionStatus
    {
        [Description("Nowa")]
        New = 0,
        [Description("Anulowana")]
        Canceled= 1,
        [Description("W trakcie")]
        InProgress = 2,
        [Description("Gotowa")]
        Ready = 3,
        [Description("Zakończona")]
        Finished = 4
    }
}
