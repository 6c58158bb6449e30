/*
 * Runs a call, pausing and retrying when it throws, and rethrows every collected failure once the
 * attempts run out.
 */
using System;

namespace VelroVel.Service
{
    /// <summary>
    /// Device per gestire il riprova di una chiamata a un metodo.
    /// </summary>
    public static class ServiceMethodRetry
    {

        /// <summary>
        /// Adapts the action to the generic overload by returning null.
        /// </summary>
        public static void Do(Action action, TimeSpan retryInterval, int maxAttemptCount = 3)
        {
            Do<object>(() =>
            {
                action();
                return null;
            }, retryInterval, maxAttemptCount);
        }

        public static T Do<T>(Func<T> action, TimeSpan retryInterval, int maxAttemptCount = 3)
        {
            var exceptions = new System.Collections.Generic.List<Exception>();

            for (int attempted = 0; attempted < maxAttemptCount; attempted++)
            {
                try
                {
                    // There is no pause before the first try: with 3 attempts at 2 seconds,
                    // failing twice and then succeeding waits about 4 seconds.
                    if (attempted > 0)
                    {
                        System.Threading.Thread.Sleep(retryInterval);
                    }
                    return action();
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                }
            }
            // With maxAttemptCount zero or less the loop never runs and this throws an empty
            // aggregate.
            throw new AggregateException(exceptions);
        }
    }
}
