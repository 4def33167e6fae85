/*
 * IVXJsonSerializer over System.Text.Json with its default options.
 */
using System.Text.Json;

namespace ZENVONEX.Infrastructure.Utils
{
    public class VXJsonSerializer : IVXJsonSerializer
    {
        public string Serialize(object value) => JsonSerializer.Serialize(value);

        public T? Deserialize<T>(string json) => JsonSerializer.Deserialize<T>(json);
    }
}
