/*
 * Adapts IComparable<T> ordering to both the generic and the non-generic comparer interfaces.
 */
using System;
using System.Collections.Generic;

namespace Common;

public class DefaultComparer<T> : IComparer<T>, System.Collections.IComparer where T : IComparable<T>
{
    public int Compare(T x, T y)
    {
        // A null x compares equal to anything, including a non-null y.
        return x is null ? 0 : x.CompareTo(y);
    }

    public int Compare(object x, object y)
    {
        return Compare((T)x, (T)y);
    }
}
