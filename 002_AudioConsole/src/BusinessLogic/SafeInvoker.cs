using System;
using System.Windows.Forms;

namespace AudioConsole.BusinessLogic
{
    /// <summary>
    /// This class can be used inside services and their consumers to prevent unwanted exceptions
    /// and to even allow services raise events on their own tasks/threads.
    /// </summary>
    internal static class SafeInvoker
    {
        #region Public Static Methods

        /// <summary>
        /// Invokes specific method on main thread if necessary to avoid cross-thread exceptions.
        /// </summary>
        /// <param name="ctrl">The control which owns <paramref name="cmd"/> to be invoked.</param>
        /// <param name="cmd">The method to invoke.</param>
        public static void SafeInvoke(Control ctrl, MethodInvoker cmd)
        {
            // Without this check, touching a control from a worker thread throws an
            // InvalidOperationException. Invoke blocks until the UI thread has run cmd.
            if (ctrl.InvokeRequired)
                ctrl.Invoke(cmd);
            else
                cmd();
        }

        /// <summary>
        /// Raises specific event on the caller's thread, if any handler is attached.
        /// </summary>
        /// <param name="sender">The logical sender of the event.</param>
        /// <param name="evnt">The event to raise.</param>
        public static void RaiseEvent(object sender, EventHandler evnt)
        {
            // The null check skips raising the event when no handler is attached, which would
            // otherwise throw a NullReferenceException.
            if (evnt != null)
                evnt(sender, EventArgs.Empty);
        }

        #endregion Public Static Methods
    }
}
