using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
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

        /// <summary>Copies a folder with its subfolders (a child program's own output folder).</summary>
        public static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string sub in Directory.GetDirectories(from))
                CopyFolder(sub, Path.Combine(to, Path.GetFileName(sub)));
        }

        /// <summary>
        /// Writes runner.exe into the folder: a program whose Main hands its arguments to the given
        /// static method (Mono takes Application.StartupPath from the main assembly).
        /// </summary>
        public static void WriteRunner(string dir, MethodInfo entry)
        {
            AssemblyBuilder runner = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("runner"), AssemblyBuilderAccess.Save, dir);
            MethodBuilder main = runner.DefineDynamicModule("runner.exe", "runner.exe").DefineType("Runner", TypeAttributes.Public)
                .DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), new[] { typeof(string[]) });
            ILGenerator il = main.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Call, entry);
            il.Emit(OpCodes.Ret);
            ((TypeBuilder)main.DeclaringType).CreateType();
            runner.SetEntryPoint(main, PEFileKinds.WindowApplication);
            runner.Save("runner.exe");
        }

        /// <summary>
        /// Runs a child program to its end; returns "" when it exits with 0, else what it wrote to its
        /// error output (also when it does not end in time, and is killed). The child takes the fonts
        /// through the program's fonts.conf in its working folder, as the README's start does.
        /// </summary>
        public static string RunChild(ProcessStartInfo psi, int ms)
        {
            psi.EnvironmentVariables["FONTCONFIG_FILE"] = Path.Combine(psi.WorkingDirectory, "fonts.conf");
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            psi.RedirectStandardOutput = true;
            using (Process child = Process.Start(psi))
            {
                StringBuilder errors = new StringBuilder();
                child.OutputDataReceived += (s, e) => { };
                child.ErrorDataReceived += (s, e) => { lock (errors) errors.AppendLine(e.Data); };
                child.BeginOutputReadLine();
                child.BeginErrorReadLine();
                if (!child.WaitForExit(ms)) { child.Kill(); child.WaitForExit(); return "the child did not end: " + errors; }
                child.WaitForExit();
                return child.ExitCode == 0 ? "" : "exit code " + child.ExitCode + ": " + errors;
            }
        }

        public virtual void Dispose()
        {
            _work.CompleteAdding();
        }
    }
}
