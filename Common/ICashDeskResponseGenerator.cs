/*
 * Turns a result code plus one object or a list into a sequence of byte arrays.
 */
using System.Collections.Generic;


namespace Common
{
    public interface  ICashDeskResponseGenerator
    {
        IEnumerable<byte[]> SerializeObject<T>(int code, T obj);
        IEnumerable<byte[]> SerializeObject<T>(int code, IEnumerable<T> list);
    }
}
