using System;

namespace Raltania.Integration.Utilities
{
    /// <summary>
    /// Base of the tool programs: Main runs the tool and makes its result the process exit code.
    /// </summary>
    public abstract class ToolsMain
    {
        public int Main(string[] args)
        {
            var result = ToolMain();
            Environment.ExitCode = result;
            return result;
        }

        protected abstract int ToolMain();
    }
}
