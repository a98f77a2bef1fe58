/*
 * Photo size levels, ordered from Small at 0 to Large at 2.
 */
namespace Common.Models.Photo
{
    public enum PhotoSize
    {
        Small = 0,
        Medium = 1,
        Large = 2
    }
}
