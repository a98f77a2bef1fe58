/*
 * Outcome of a card terminal transaction; only SUCCESS is explicit, so later members count up from
 * 1 to OTHER at 9.
 */
namespace Common.Models
{
    public enum CardTerminalStatusTransaction
    {
        SUCCESS = 0,
        REFUSED,
        NOCONNECTION,
        WRONGPIN,
        CARDNOTSUPPORTED,
        NOFUNDS,
        CARDNOTVALID,
        INTERRUPTEDBYUSER,
        TIMEOUT,
        OTHER
    }
}
