/*
 * Runs a callback once, after a delay, on a thread-pool timer that disposes itself after firing.
 */
namespace ZENVONEX.Shared.Common
{
    public static class VXTimeout
    {
        public static void Run(int timeoutMs, Action handler)
        {
            if (handler == null)
                throw new ArgumentNullException(nameof(handler));

            // The one-argument Timer constructor makes the new timer its own callback state, so
            // the finally block disposes this same timer even when the handler throws.
            var t = new System.Threading.Timer(_ =>
            {
                try { handler?.Invoke(); }
                finally { (_ as System.Threading.Timer)?.Dispose(); }
            });

            // Arms the timer to fire once after timeoutMs; an infinite period means it never
            // repeats.
            t.Change(timeoutMs, Timeout.Infinite);
        }
    }
}
