/*
 * Kind of overlay content, serialized to JSON by name; members are numbered implicitly from 0.
 */
using System.Text.Json.Serialization;

namespace Common.Models.Product
{
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum OverlayTextType
    {
        Text,
        Date,
        Image
    }
}
