// Stand-in for the WinRT Windows.Foundation members that 008 and 014 call: IAsyncOperation<T>,
// IAsyncAction, AsyncStatus and TypedEventHandler. Operations run on the thread pool; GetResults
// throws while an operation is still running and rethrows its error, as WinRT does.
using System;
using System.Threading.Tasks;

namespace Windows.Foundation
{
    public enum AsyncStatus
    {
        Started = 0,
        Completed = 1,
        Canceled = 2,
        Error = 3
    }

    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);

    public interface IAsyncOperation<TResult>
    {
        AsyncStatus Status { get; }
        TResult GetResults();
    }

    public interface IAsyncAction
    {
        AsyncStatus Status { get; }
    }

    /// <summary>Runs one piece of work on the thread pool.</summary>
    internal sealed class AsyncWork<TResult> : IAsyncOperation<TResult>, IAsyncAction
    {
        private readonly Task<TResult> task;

        internal AsyncWork(Func<TResult> work)
        {
            task = Task.Run(work);
        }

        public AsyncStatus Status
        {
            get
            {
                if (!task.IsCompleted) return AsyncStatus.Started;
                if (task.IsCanceled) return AsyncStatus.Canceled;
                return task.IsFaulted ? AsyncStatus.Error : AsyncStatus.Completed;
            }
        }

        public TResult GetResults()
        {
            if (!task.IsCompleted)
            {
                throw new InvalidOperationException("A method was called at an unexpected time.");
            }
            return task.GetAwaiter().GetResult();
        }
    }
}
