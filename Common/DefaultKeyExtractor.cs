/*
 * Compiles a key expression into a delegate once and applies it to values, typed or passed as
 * object.
 */
using System;
using System.Linq.Expressions;

namespace Common;

public class DefaultKeyExtractor<TValue> : IKeyExtractor
{
    private readonly Func<TValue, string> _keyExtractorFunc;

    public DefaultKeyExtractor(Expression<Func<TValue, string>> keyExtractorExpression)
    {
        _keyExtractorFunc = keyExtractorExpression.Compile();
    }

    public string Extract(TValue value)
    {
        return _keyExtractorFunc.Invoke(value);
    }

    public string Extract(object value)
    {
        // Casts first, so a value of another type throws InvalidCastException.
        return Extract((TValue)value);
    }
}
