/*
 * Payment methods numbered 0 to 5, with CashAndCard as a member of its own. String conversion
 * gives the description text through EnumDescriptionTypeConverter.
 */
using Common.Helpers;
using System.ComponentModel;

namespace Common
{
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    public enum PaymentMethods
    {
        [Description("Gotówka")]
        Cash = 0,
        [Description("Karta")]
        Card = 1,
        [Description("Online")]
        Online = 2,
        [Description("Przelew")]
        BankTransfer = 3,
        [Description("Gótówka/Karta")]
        CashAndCard = 4,
        [Description("Cashback")]
        Cashback = 5

    }
}
