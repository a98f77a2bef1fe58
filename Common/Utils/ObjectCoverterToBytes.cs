/*
 * Converts objects to UTF-8 JSON bytes and back with System.Text.Json.
 */
using System.Text.Json;

namespace Common.Utils;

public static class ObjectCoverterToBytes
{
    public static byte[] ObjectToByteArray(object obj)
    {
        if (obj == null)
            return null;

        // Uses the runtime type, so properties of derived classes are written.
        return JsonSerializer.SerializeToUtf8Bytes(obj, obj.GetType());
    }
    
    public static T ByteArrayToObject<T>(byte[] arrBytes)
    {
        Utf8JsonReader reader = new Utf8JsonReader(arrBytes);
        var data = JsonSerializer.Deserialize<T>(ref reader);
        return data;
    }
    
}
