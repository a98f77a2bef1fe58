/*
 * Kinds of change, Add, Remove or RefreshRequired, numbered 0 to 2.
 */
namespace Common
{
    public enum UpdateStreamStatus
    {
        Add = 0,
        Remove = 1,
        RefreshRequired = 2
    }
}
