/*
 * Error kinds for a request, from none through length, checksum and protocol faults.
 */
namespace ZENVONEX.Domain.Command;

public enum VXCommandError
{
    None = 0,
    Length = 1,
    Checksum = 2,
    ClientID = 3,
    Protocol = 4,
    Event = 5,
    Unknown = 6
}
