/*
 * Which outputs a connection signals: on success, on error, or both.
 */
namespace ZENVONEX.Domain.Connection;

public enum VXConnectionOutputType
{
    OK = 0,
    Error = 1,
    Both = 2,
}
