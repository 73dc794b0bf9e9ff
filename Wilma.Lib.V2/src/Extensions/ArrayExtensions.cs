/*
 * Lets callers enumerate an array that may be null; a null array yields an empty sequence.
 */
namespace Wilma.Lib.V2.Extensions;

public static class ArrayExtensions
{
    public static IEnumerable<T> EmptyIfNull<T>(this T[] originalArray) where T : class
    {
        return originalArray == null ? [] : originalArray.AsEnumerable();
    }
}
