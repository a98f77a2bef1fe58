/*
 * Placement of overlay text on a photo; System.Text.Json reads and writes member names, not
 * numbers, so renaming a member changes the JSON.
 */
using System.Text.Json.Serialization;

namespace Common.Models.Photo
{
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum PhotoOverlayTextGravity
    {
        Undefined = 0,
        Forget = 1,
        Northwest = 2,
        North = 3,
        Northeast = 4,
        West = 5,
        Center = 6,
        East = 7,
        Southwest = 8,
        South = 9,
        Southeast = 10,
    }

}
