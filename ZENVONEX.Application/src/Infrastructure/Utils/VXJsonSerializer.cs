/*
 * The registered IVXJsonSerializer.
 */
namespace ZENVONEX.Infrastructure.Utils
{
    public class VXJsonSerializer : IVXJsonSerializer
    {
    }
}
