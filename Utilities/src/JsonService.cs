/*
 * Passes each call straight to JsonConvert with its default settings, adding only the indentation
 * choice (off unless wciecia is true). DeserializeAnonymousType uses wzor only for its type, so
 * json can fill an anonymous shape.
 */
using Newtonsoft.Json;

namespace Utilities
{
    /// <summary>
    /// Thin wrappers over Newtonsoft.Json used across the program.
    /// </summary>
    public static class JsonService
    {
        public static string SerializeObject(object o, bool wciecia = false)
        {
            return JsonConvert.SerializeObject(o, wciecia ? Formatting.Indented : Formatting.None);
        }

        public static T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static T DeserializeAnonymousType<T>(string json, T wzor)
        {
            return JsonConvert.DeserializeAnonymousType(json, wzor);
        }
    }
}
