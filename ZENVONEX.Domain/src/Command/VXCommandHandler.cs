/*
 * Tracks requests waiting for a reply and completes each one at most once, either with a result or
 * with an error. Add queues a callback under a command code. Execute completes the first queued
 * entry for a code. A timer calls Service every interval to age entries and fail the ones that
 * have run out. The list is shared between callers and the timer thread, so lookup and aging
 * happen under one lock, while callbacks run after it is released.
 */
namespace ZENVONEX.Domain.Command;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

public class VXCommandHandler
{
    public int Count => _handlerList.Count;

    private readonly List<VXHandlerEntry> _handlerList = new();
    private readonly object _requestLock = new();
    private readonly Timer _requestTimer;
    private readonly int _interval;

    public VXCommandHandler(int interval = 100)
    {
        _interval = interval;
        // The timer first fires after one interval and then repeats every interval on a
        // thread-pool thread; with the default 100, an entry with timeout 10000 expires after
        // about 100 ticks.
        _requestTimer = new Timer(_ => Service(), null, interval, interval);
    }

    public void Add(ushort command, int timeout, Action<VXCommandResult, object?>? handler)
    {
        // The first request already queued under this code is failed with Error before the new one
        // is added, so the earlier caller hears back instead of waiting out its timeout.
        Execute(command, VXCommandResult.Error);
        lock (_requestLock)
        {
            var entry = new VXHandlerEntry(command, handler, timeout);
            _handlerList.Add(entry);
        }
    }

    /// <summary>
    /// Removes the first entry whose command matches and returns whether one was found; false means
    /// no request was waiting, and the result and data are dropped.
    /// </summary>
    public bool Execute(ushort command, VXCommandResult result, object? data = null)
    {
        // -------------------------------------------------------
        // Get the handler and remove it from the queue
        //
        VXHandlerEntry? handler = null;
        lock (_requestLock)
        {
            for (var i = 0; i < _handlerList.Count; i++)
            {
                var entry = _handlerList[i];
                if (entry.Command != command)
                {
                    continue;
                }

                handler = entry;
                _handlerList.RemoveAt(i);
                break;
            }
        } // END lock(_requestLock)

        // The callback runs outside the lock, so a slow callback does not hold up the timer or
        // other callers; a missing entry or a null callback is skipped.
        handler?.Handler?.Invoke(result, data);

        return handler != null;
    }

    /// <summary>
    /// Completes the most recently added request with Error by looking it up through its command
    /// code.
    /// </summary>
    public void FailLastHandler()
    {
        VXHandlerEntry? handler;
        lock (_requestLock)
        {
            handler = _handlerList.LastOrDefault();
        }
        if (handler != null)
        {
            Execute(handler.Command, VXCommandResult.Error);
        }
    }

    /// <summary>
    /// Drops every pending request without calling its callback.
    /// </summary>
    public void Clear()
    { 
        lock (_requestLock)
        {
            _handlerList.Clear();
        }
    }

    private void Service()
    {
        var expired = new List<VXHandlerEntry>();
        lock (_requestLock)
        {
            for (var i = 0; i < _handlerList.Count; i++)
            {
                var entry = _handlerList[i];
                // Each tick subtracts the interval; with interval 100, a timeout of 250 goes 150,
                // 50, -50 and expires on the third tick.
                entry.Timeout -= _interval;
                if (entry.Timeout <= 0)
                {
                    expired.Add(entry);
                }
            }
        } // END lock(_requestLock)

        // Expired entries are failed after the lock is released, through Execute, which removes
        // each one and calls its callback with Error.
        foreach (var item in expired)
        {
            Common.VXDebug.WriteLine($"    : 0x{item.Command:X4} timed out");
            Execute(item.Command, VXCommandResult.Error);
        }
    }
}
