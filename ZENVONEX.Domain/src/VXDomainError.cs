/*
 * Gateway error codes, with 254 for a timeout and 255 for an unknown error.
 */
namespace ZENVONEX.Domain;

public enum VXDomainError : int
{
    NoError = 0,
    UnknownCommand = 1,
    FrameStructure = 2,
    Busy = 7,
    BadIndex = 8,
    NotAuthenticated = 12,
    Timeout = 254,
    Unknown = 255
}
