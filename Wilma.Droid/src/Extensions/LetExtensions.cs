/*
 * Applies a function to any value and returns its result, so expressions can be chained inline.
 */
namespace Wilma.Droid.Extensions;

public static class LetExtensions
{
    public static TResult Let<T, TResult>(this T value, Func<T, TResult> block) => block(value);
}
