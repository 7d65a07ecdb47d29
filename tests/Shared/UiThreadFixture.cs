using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;

namespace Enterprise.Tests
{
    /// <summary>
    /// A fixture whose forms live on one UI (STA) thread of their own; the test bodies are run there.
    /// Linked into each test project whose forms need it.
    /// </summary>
    public abstract class UiThreadFixture : IDisposable
    {
        readonly BlockingCollection<Action> _work = new BlockingCollection<Action>();

        protected UiThreadFixture()
        {
            Thread ui = new Thread(() => { foreach (Action a in _work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        /// <summary>Runs a test body on the UI thread and rethrows its failure.</summary>
        public void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                _work.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Pumps window messages until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> condition, int ms)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.UtcNow > end) return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        public virtual void Dispose()
        {
            _work.CompleteAdding();
        }
    }
}
