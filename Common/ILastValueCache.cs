/*
 * Cache of objects grouped by topic, then key, with lookup, write, per-key removal, clearing a
 * topic and listing its keys.
 */
using System.Collections.Generic;

namespace Common
{
    public interface ILastValueCache
    {
        bool TryGet(string topic, string key, out object data);
        void AddOrUpdateOrRemove(string topic, string key, object data);
        void Remove(string topic, string key);
        void Clear(string topic);
        IEnumerable<string> AllKeys(string topic);
    }
}
