/*
 * Status of an available photo, stored as the fixed integers 0 to 3.
 */
namespace Common
{
    public enum AvailablePhotoStatus
    {
        Closed = 0,
        Active = 1,
        Blocked = 2,
        New = 3
    }
}
