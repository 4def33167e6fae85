/*
 * One pending request: its command code, its callback, and a timeout in milliseconds that the
 * command handler counts down until it reaches zero.
 */
namespace ZENVONEX.Domain.Command;

using System;

internal sealed class VXHandlerEntry
{
    public ushort Command { get; set; }
    public Action<VXCommandResult, object?>? Handler { get; set; }
    public int Timeout { get; set; }

    public VXHandlerEntry(ushort command, Action<VXCommandResult, object?>? handler, int timeout)
    {
        Command = command;
        Handler = handler;
        // Any timeout under 100, including zero or a negative value, becomes 10000; for example 50
        // becomes 10000, while 100 is kept.
        if (timeout < VXCommand.TIMEOUT_100)
        {
            timeout = VXCommand.TIMEOUT_10000;
        }
        Timeout = timeout;
    }
}
