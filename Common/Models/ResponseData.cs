/*
 * Base for payloads: each defines Key, and instances order by ordinal comparison of Key.
 */
using System;

namespace Common.Models;

public abstract class ResponseData : IComparable<ResponseData>
{
    public abstract string Key { get; }

    public int CompareTo(ResponseData other)
    {
        return string.Compare(Key, other.Key, StringComparison.Ordinal);
    }
}
