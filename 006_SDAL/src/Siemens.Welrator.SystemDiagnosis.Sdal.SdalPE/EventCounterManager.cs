using System.Threading;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// Counts the events sent to the clients of the ACFs. A counter runs from 1 to int.MaxValue and
    /// starts again at 1; the counter is shared by the threads that deliver events.
    /// </summary>
    internal static class EventCounterManager
    {
        public static void IncrementEventCounter(ref int eventCounter)
        {
            int current;
            int next;
            do
            {
                current = eventCounter;
                // int.MaxValue wraps to 1, never to 0 or a negative value. The loop retries when
                // another thread changed the counter between the read and the swap.
                next = (current == int.MaxValue) ? 1 : current + 1;
            }
            while (Interlocked.CompareExchange(ref eventCounter, next, current) != current);
        }
    }
}
