/*
 * Calls a one- or two-argument delegate repeatedly until it returns or a deadline passes, sleeping
 * RetryTime milliseconds after each failure. Overloads without a timeout use DefaultTimeout. With
 * the defaults of 5000 and 500, a call that fails instantly is tried about ten times.
 */
using System;
using System.Threading;

namespace pl.gov.ksef
{
    public class PoolingExecutor
    {
        /// <summary>
        /// Both values are in milliseconds.
        /// </summary>
        public int DefaultTimeout { get; set; } = 5000;
        public int RetryTime { get; set; } = 500;

        

        public TResult RunDelegate<T1, TResult>(Func<T1, TResult> action, T1 args)
        {
            return RunDelegate(this.DefaultTimeout, action, args);
        }

        public TResult RunDelegate<T, TResult>(int timeout, Func<T, TResult> action, T args)
        {
            // Only the start of an attempt is checked against the deadline, so a slow final call
            // can run past the timeout.
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            Exception error = null;

            while(end> DateTime.Now)
            {
                try
                {
                    return action(args);
                }
                catch (Exception ex)
                {
                    error = ex;
                    // The sleep is skipped once the deadline has passed, so the loop ends without
                    // a useless wait.
                    if(end> DateTime.Now)
                        System.Threading.Thread.Sleep(this.RetryTime);
                }
            }
            // Only the most recent exception is thrown; earlier failures are discarded.
            throw error;
        }

        public TResult RunDelegate<T1,T2, TResult>(Func<T1,T2, TResult> action, T1 args , T2 param2)
        {
            return RunDelegate(this.DefaultTimeout, action, args,param2);
        }

        public TResult RunDelegate<T1, T2, TResult>(int timeout, Func<T1, T2, TResult> action, T1 args, T2 param2)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            Exception error = null;

            while (end > DateTime.Now)
            {
                try
                {
                    return action(args,param2);
                }
                catch (Exception ex)
                {
                    error = ex;
                    
                    if(end> DateTime.Now)
                        System.Threading.Thread.Sleep(this.RetryTime);
                }
            }
            throw error;
        }
    }
}
