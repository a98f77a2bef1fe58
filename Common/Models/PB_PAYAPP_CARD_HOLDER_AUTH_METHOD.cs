/*
 * Card holder authentication methods with uint values; 2 to 4 have no member.
 */
namespace Common.Models
{
    public enum PB_PAYAPP_CARD_HOLDER_AUTH_METHOD : uint
    {
        PB_CHAM_NOT_AUTHENTICATED = 0,
        PB_CHAM_PIN = 0x01,
        PB_CHAM_MANUAL_SIGNATURE = 0x05
    }
}
