/*
 * Turns objects into JSON text and back.
 */
namespace ZENVONEX.Infrastructure.Utils
{
    public interface IVXJsonSerializer
    {
        string Serialize(object value);
        T? Deserialize<T>(string json);
    }
}
