/*
 * The JSON serializer service that VXMainForm is handed; no caller uses a member of it yet.
 */
namespace ZENVONEX.Infrastructure.Utils
{
    public interface IVXJsonSerializer
    {
    }
}
