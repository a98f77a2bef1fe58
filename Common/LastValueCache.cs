/*
 * Keeps the latest value per key for a fixed set of topics, with one concurrent map per topic, and
 * reports each write or removal to an optional callback. Topics are fixed in the constructor, and
 * later calls only read the outer dictionary.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Common;

public class DefaultLastValueCache<TValue> : ILastValueCache
{
    readonly Dictionary<string, ConcurrentDictionary<string, TValue>> _cache = new();
    readonly Action<string, string, TValue> _postUpdateAction;

    public DefaultLastValueCache(IEnumerable<string> topics, Action<string, string, TValue> postUpdateAction = null)
    {
        _postUpdateAction = postUpdateAction;
        foreach (var t in topics)
        {
            // Dictionary.Add throws on a duplicate topic.
            _cache.Add(t, new ConcurrentDictionary<string, TValue>());
        }
    }

    public IEnumerable<string> AllKeys(string topic)
    {
        // Unlike the other methods, an unknown topic throws KeyNotFoundException here and in All.
        return _cache[topic].Keys;
    }

    public IEnumerable<TValue> All(string topic)
    {
        return _cache[topic].Values;
    }

    public bool TryGet(string topic, string key, out object data)
    {
        TValue val = default;
        // Leaves data as default(TValue) when the topic or the key is missing.
        var res = _cache.TryGetValue(topic, out var dic) && dic.TryGetValue(key, out val);
        data = val;
        return res;
    }

    public void AddOrUpdateOrRemove(string topic, string key, object data)
    {
        // A null payload is routed to Remove.
        if (data == null)
        {
            Remove(topic, key);
            return;
        }
        if (_cache.TryGetValue(topic, out var dic))
        {
            var tData = (TValue)data;

            dic[key] = tData;
            _postUpdateAction?.Invoke(topic, key, tData);
        }
    }

    public void Clear(string topic)
    {
        if (_cache.TryGetValue(topic, out var dic))
        {
            // Clears without invoking the callback.
            dic.Clear();
        }
    }

    public void Remove(string topic, string key)
    {
        if (_cache.TryGetValue(topic, out var dic))
        {
            dic.TryRemove(key, out var removedValue);
            // Called even when the key was absent, and then with default(TValue).
            _postUpdateAction?.Invoke(topic, key, removedValue);
        }
    }
}
