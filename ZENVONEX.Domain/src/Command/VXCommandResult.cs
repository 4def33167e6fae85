/*
 * Outcome codes handed to request callbacks; timeouts and superseded requests report Error.
 */
namespace ZENVONEX.Domain.Command;

public enum VXCommandResult
{
    OK = 0,
    Error = 1,
    Payload = 2,
    NoContact = 3,
    WrongSystemKey = 4,
    ProgramComplete = 5
}
