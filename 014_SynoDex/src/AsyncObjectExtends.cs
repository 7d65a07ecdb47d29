/*
 * Blocks the calling thread on WinRT async operations by polling Status every 10 ms. The Wait
 * overloads return without throwing after roughly timeout milliseconds. GetObject polls until the
 * operation leaves Started and then returns its results.
 */
using System.Threading;
using Windows.Foundation;


namespace SynoDex
{

public static class AsyncObjectExtends
{
    /// <summary>Synchronously wait for aysnc objects</summary>
    public static void Wait<T>(this IAsyncOperation<T> async, int timeout = 1000)
    {
        for (int t = 0; t < timeout; t += 10)
        {
            if (async.Status == AsyncStatus.Completed) { break; }

            Thread.Sleep(10);
        }
    }

    public static void Wait(this IAsyncAction async, int timeout = 1000)
    {
        for (int t = 0; t < timeout; t += 10)
        {
            if (async.Status == AsyncStatus.Completed) { break; }

            Thread.Sleep(10);
        }
    }

    public static T GetObject<T>(this IAsyncOperation<T> async)
    {
        while (async.Status == AsyncStatus.Started) { Thread.Sleep(10); }

        return async.GetResults();
    }
}
}
