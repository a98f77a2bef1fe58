/*
 * Converts objects to byte arrays and back, without any type argument.
 */
namespace Common
{
    public interface ISerializer
    {
        byte[] Serialize(object value);
        object Deserialize(byte[] bytes);
    }
}
