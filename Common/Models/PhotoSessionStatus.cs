/*
 * States of a photo session. Through EnumDescriptionTypeConverter, converting a value to string
 * gives its description text, so the displayed words come from the attributes, not the member
 * names.
 */
using Common.Helpers;
using System.ComponentModel;

namespace Common.Models
{
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    public enum PhotoSessionStatus
    {
        [Description("Nowa")]
        New = 0,
        [Description("Sprzedana")]
        Sold = 1,
        [Description("Anulowana")]
        Canceled = 2,
        [Description("WYsłana na monitor")]
        SendToSelf = 3,
        [Description("Nowa odebrana")]
        Received = 4,
        [Description("Odebrana z monitora")]
        ReceivedFromSelf = 5
    }
}
