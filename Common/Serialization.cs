/*
 * WireSerializer turns objects into bytes and back with Hyperion through a memory stream.
 * TypeConfig groups four per-type strategies (key extractor, serializer, comparer and last-value
 * cache), which DefaultKeyExtractor, WireSerializer, DefaultComparer and DefaultLastValueCache
 * implement.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using Hyperion;

namespace Common;

public class WireSerializer : ISerializer
{
    private readonly Serializer _serializer = new Serializer(new SerializerOptions());

    public byte[] Serialize(object value)
    {
        using (var stream = new MemoryStream())
        {
            _serializer.Serialize(value, stream);
            return stream.ToArray();
        }
    }
    public object Deserialize(byte[] bytes)
    {
        try
        {
            using (var stream = new MemoryStream(bytes))
            {
                // Returns the result typed as object, so the caller must cast it.
                return _serializer.Deserialize<object>(stream);
            }
        }
        catch (Exception)
        {
            throw;
        }
    }
}

public class TypeConfig
{
    public IKeyExtractor KeyExtractor { get; set; }
    public ISerializer Serializer { get; set; }
    public System.Collections.IComparer Comparer { get; set; }
    public ILastValueCache LastValueCache { get; set; }
}
