/*
 * Derives a string key from any object; the rules belong to implementations.
 */
namespace Common
{
    public interface IKeyExtractor
    {
        string Extract(object value);
    }
}
