/*
 * Serializes any object with Newtonsoft.Json's default settings.
 */
using Newtonsoft.Json;

namespace Wilma.Lib.V2.Utils;

public static class WilmaJsonSerializer
{
    public static string SerializeObject(object value) => JsonConvert.SerializeObject(value);
}
