/*
 * Turns an event-based asynchronous completion into a Task: AsyncWrapper hands out a handler that
 * settles an internal TaskCompletionSource when the completed event fires, and callers await that
 * through Task. Cancellation cancels the task. An error does not fault the task: it is stored in
 * Exception and the task completes with the default result, so callers must check Exception after
 * awaiting.
 */
using System;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Reflection;

namespace Core.SL
{
    public class MyAsyncCompletedEventArgs : AsyncCompletedEventArgs
    {
        public object[] Result;
        public MyAsyncCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState)
        {
        }
    }
         
    internal class AsyncWrapper<TEventArgs, TResult> where TEventArgs : AsyncCompletedEventArgs
    {
        private readonly bool _haveResult;
        private readonly TaskCompletionSource<TResult> _taskCompletionSource;
        /// <summary>
        /// Created on the first read of Event and then reused, so the same delegate instance can be
        /// subscribed and later unsubscribed.
        /// </summary>
        private EventHandler<TEventArgs> _event;

        public Exception Exception { get; set; }

        public AsyncWrapper(bool haveResult = true)
        {

            _haveResult = haveResult;
            _taskCompletionSource = new TaskCompletionSource<TResult>();
        }

        public EventHandler<TEventArgs> Event
        {
            get
            {
                return _event ?? (_event = GenericAsyncEvent);
            }
        }

        /// <summary>
        /// Only the first outcome counts. If the event fires twice, the second SetResult throws
        /// InvalidOperationException, the catch calls TrySetException, which returns false, and the
        /// task keeps its first state.
        /// </summary>
        void GenericAsyncEvent(object sender, TEventArgs WebServiceCompletedEventArgs)
        {
            try
            {
                if (WebServiceCompletedEventArgs.Cancelled)
                {
                    _taskCompletionSource.SetCanceled();
                }
                else if (WebServiceCompletedEventArgs.Error != null)
                {
                    Exception = WebServiceCompletedEventArgs.Error;
                    _taskCompletionSource.SetResult(default(TResult));
                }
                else
                {
                    TResult result = default(TResult);
                    if (_haveResult)
                        result = (TResult)WebServiceCompletedEventArgs.GetType().GetTypeInfo().GetDeclaredProperty("Result").GetValue(WebServiceCompletedEventArgs, null);

                    _taskCompletionSource.SetResult(result);
                }
            }
            catch (Exception ex)
            {
                _taskCompletionSource.TrySetException(ex);
            }
        }

        public Task<TResult> Task
        {
            get
            {
                try
                {
                    return _taskCompletionSource.Task;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Passing false skips the Result lookup, so a successful call completes with null.
        /// </summary>
        public static AsyncWrapper<TArgs, object> FromVoidResult<TArgs>()
            where TArgs : AsyncCompletedEventArgs
        {
            return new AsyncWrapper<TArgs, object>(false);
        }
    }
}
