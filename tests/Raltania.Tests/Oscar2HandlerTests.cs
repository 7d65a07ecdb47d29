/*
 * Runs the Oscar2 handler end to end in a temp folder per test instance. Each folder holds the
 * exe, a copy of the recorder file and a shared library that gcc builds from C source under
 * stubs/Oscar2Driver. Handler writes command.txt, runs the exe under mono in that folder and
 * returns its exit code; Result then reads result.txt. ScratchPad and ProgramCommand build the
 * base64 inputs of the programming command. Several tests program first and read back in a second
 * run, so they rely on what the first run left in the folder's recorder file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Raltania.Tests
{
    /// <summary>
    /// Runs Raltania.ExternalHandlers.Oscar2.exe as the ECG system starts it, in a folder of its own beside a
    /// freshly gcc-built driver stand-in (libo2dllprj_evvalin.so) and a copy of the recorder's data file.
    /// </summary>
    public class Oscar2HandlerTests : IDisposable
    {
        const string ExeName = "Raltania.ExternalHandlers.Oscar2.exe";
        /// <summary>
        /// xUnit creates a new instance per test, so each test gets its own GUID-named folder,
        /// which Dispose removes.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "oscar2-" + Guid.NewGuid().ToString("N"));

        public Oscar2HandlerTests()
        {
            Directory.CreateDirectory(dir);
            var stub = Path.Combine(RepoRoot(), "stubs", "Oscar2Driver");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ExeName), Path.Combine(dir, ExeName));
            File.Copy(Path.Combine(stub, "oscar2_recorder.txt"), Path.Combine(dir, "oscar2_recorder.txt"));
            // Compiled into the test folder. A non-zero gcc exit fails the constructor with gcc's
            // error output as the message.
            var gcc = Run("gcc", $"-shared -fPIC -o \"{Path.Combine(dir, "libo2dllprj_evvalin.so")}\" \"{Path.Combine(stub, "o2dllprj_evvalin.c")}\" -ldl");
            Assert.True(gcc.ExitCode == 0, gcc.StandardError.ReadToEnd());
        }

        public void Dispose() => Directory.Delete(dir, true);

        static string RepoRoot()
        {
            var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(d.FullName, "stubs", "Oscar2Driver"))) d = d.Parent;
            return d.FullName;
        }

        static Process Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            // Waits for the exit before returning, so callers can read ExitCode and StandardError
            // at once.
            p.WaitForExit();
            return p;
        }

        int Handler(string[] commandLines, params string[] args)
        {
            // Each call overwrites command.txt with one line per array element; the tests pass
            // that name as the first argument.
            File.WriteAllLines(Path.Combine(dir, "command.txt"), commandLines);
            // Arguments are joined with plain spaces and no quoting, so none may contain a space.
            var p = Process.Start(new ProcessStartInfo("mono", string.Join(" ", new[] { ExeName }.Concat(args)))
            { UseShellExecute = false, WorkingDirectory = dir });
            p.WaitForExit();
            return p.ExitCode;
        }

        /// <summary>
        /// Reads result.txt anew on each access, and throws if the handler wrote none.
        /// </summary>
        string[] Result => File.ReadAllLines(Path.Combine(dir, "result.txt"));

        /// <summary>A V5 scratchpad as the ECG system writes it: header, checksum, ID, names, birth date, gender, protection.</summary>
        static byte[] ScratchPad(string id, string first, string last, DateTime start = default(DateTime))
        {
            // Layout: header at 0, a 32-bit checksum at 0x40, UTF-16 ID at 0x44, first name at
            // 0x6e, last name at 0x98, 16-bit birth year at 0xc2, single bytes at 0xc4 to 0xc6, an
            // optional start time at 0xc7, protection text at 0xd2.
            var pad = new byte[256];
            Encoding.ASCII.GetBytes("\0\0\0Evvalin Ltd. Raltania?").CopyTo(pad, 0);
            Encoding.Unicode.GetBytes(id).CopyTo(pad, 0x44);
            Encoding.Unicode.GetBytes(first).CopyTo(pad, 0x6e);
            Encoding.Unicode.GetBytes(last).CopyTo(pad, 0x98);
            BitConverter.GetBytes((ushort)1961).CopyTo(pad, 0xc2);
            pad[0xc4] = 4; pad[0xc5] = 23; pad[0xc6] = 1;
            Encoding.ASCII.GetBytes("PR0TECT10N").CopyTo(pad, 0xd2);
            // start defaults to year 1, so start bytes are written only when a time is given: six
            // bytes at 0xc7, the year low byte first, then month, day, hour and minute.
            if (start.Year > 1) new byte[] { (byte)start.Year, (byte)(start.Year >> 8), (byte)start.Month, (byte)start.Day, (byte)start.Hour, (byte)start.Minute }.CopyTo(pad, 0xc7);
            // The checksum is the plain byte sum from 0x44 to the end, stored as 32 bits at 0x40.
            // It must come last so that it covers the start bytes.
            BitConverter.GetBytes((uint)pad.Skip(0x44).Sum(b => b)).CopyTo(pad, 0x40);
            return pad;
        }

        static string[] ProgramCommand()
        {
            // Of the 211 option bytes only the flag at 73 and the 16-bit value at 75 are set. On a
            // little-endian machine, 260 is stored as 0x04, 0x01.
            var options = new byte[211];
            options[73] = 0xff;                                   // scheduler_on
            BitConverter.GetBytes((ushort)260).CopyTo(options, 75); // max_pressure
            // Command lines: the name, the base64 scratchpad, the base64 options and a trailing
            // True.
            return new[] { "PROGRAM_RECORDER_AND_START_RECORD", Convert.ToBase64String(ScratchPad("P-1001", "Anna", "Kovacs")),
                           Convert.ToBase64String(options), "True" };
        }

        [Fact]
        public void StatusReportsRecorderSerialAndReadingCount()
        {
            // The last of the four result lines echoes the 3 passed as the third argument.
            Assert.Equal(0, Handler(new[] { "STATUS" }, "command.txt", "result.txt", "3"));
            Assert.Equal(new[] { "100", "RECORDER", "OS2-0417725", "3" }, Result);
        }

        [Fact]
        public void ProgramRecorderStoresScratchpadOptionsClockAndDither()
        {
            Assert.Equal(0, Handler(ProgramCommand(), "command.txt", "result.txt", "3"));
            // One True line for each of the four items the test name lists.
            Assert.Equal(new[] { "True", "True", "True", "True" }, Result);
            var memory = File.ReadAllLines(Path.Combine(dir, "oscar2_recorder.txt"));
            Assert.Contains("dither=1", memory);
            // The recorder file stores hex text. The stored scratchpad must start with the hex of
            // the header ScratchPad writes.
            Assert.Contains(memory, l => l.StartsWith("scratchpad=000000457676616c696e"));
            // After the eight-character options= prefix each byte takes two hex digits, so byte 73
            // starts at 8 + 146 = 154.
            Assert.Contains(memory, l => l.StartsWith("options=") && l.Substring(8 + 73 * 2, 2) == "ff");
            // An all-zero clock of 28 hex digits, 14 bytes, would mean no time was written.
            Assert.Contains(memory, l => l.StartsWith("clock=") && l != "clock=" + new string('0', 28));
        }

        [Fact]
        public void ReadAndStopRecordReturnsProgrammedPatientAndReadings()
        {
            Assert.Equal(0, Handler(ProgramCommand(), "command.txt", "result.txt", "3"));
            Assert.Equal(0, Handler(new[] { "READ_AND_STOP_RECORD" }, "command.txt", "result.txt", "3"));

            var lines = Result;
            // Lines run: scratchpad, options, serial, count, then readings. Seven lines in all
            // therefore means three readings, matching the count of 3.
            var pad = Convert.FromBase64String(lines[0]);
            // Names are read as 40 bytes, 20 UTF-16 characters, with trailing zero padding
            // trimmed.
            Assert.Equal("Anna", Encoding.Unicode.GetString(pad, 0x6e, 40).TrimEnd('\0'));
            Assert.Equal("Kovacs", Encoding.Unicode.GetString(pad, 0x98, 40).TrimEnd('\0'));
            Assert.Equal("PR0TECT10N", Encoding.ASCII.GetString(pad, 0xd2, 10));
            var options = Convert.FromBase64String(lines[1]);
            Assert.Equal(211, options.Length);
            Assert.Equal(0xff, options[73]);
            Assert.Equal(new[] { "OS2-0417725", "3" }, lines.Skip(2).Take(2));
            var firstReading = Convert.FromBase64String(lines[4]);
            Assert.Equal(128, BitConverter.ToInt16(firstReading, 0));
            Assert.Equal(7, lines.Length);
            // Recording stopped: the recorder's scheduler is off afterwards.
            Assert.Contains(File.ReadAllLines(Path.Combine(dir, "oscar2_recorder.txt")), l => l.StartsWith("options=") && l.Substring(8 + 73 * 2, 2) == "00");
        }

        [Fact]
        public void ReadAndStopRecordOfARecorderWithABlankScratchpad()
        {
            Assert.Equal(0, Handler(new[] { "READ_AND_STOP_RECORD" }, "command.txt", "result.txt", "3"));

            // With nothing programmed, serial and count must still appear, and there are still
            // seven lines.
            Assert.Equal(new[] { "OS2-0417725", "3" }, Result.Skip(2).Take(2));
            Assert.Equal(7, Result.Length);
        }

        [Fact]
        public void ReadAndStopRecordKeepsTheProgrammedStartTime()
        {
            var command = ProgramCommand();
            command[1] = Convert.ToBase64String(ScratchPad("P-1001", "Anna", "Kovacs", new DateTime(2024, 5, 6, 7, 8, 0)));
            Assert.Equal(0, Handler(command, "command.txt", "result.txt", "3"));
            Assert.Equal(0, Handler(new[] { "READ_AND_STOP_RECORD" }, "command.txt", "result.txt", "3"));

            // 2024 is 0x07e8, so it reads back as 0xe8 then 0x07, followed by 5, 6, 7 and 8.
            Assert.Equal(new byte[] { 0xe8, 0x07, 5, 6, 7, 8 }, Convert.FromBase64String(Result[0]).Skip(0xc7).Take(6));
        }

        [Fact]
        public void WrongArgumentCountWritesNothing()
        {
            // With only two arguments the exit code is 1 and no result.txt is created.
            Assert.Equal(1, Handler(new[] { "STATUS" }, "command.txt", "result.txt"));
            Assert.False(File.Exists(Path.Combine(dir, "result.txt")));
        }

        [Fact]
        public void FailingCommandWritesException()
        {
            // With COM3 as the third argument the command fails: exit code 2, and EXCEPTION as the
            // first result line.
            Assert.Equal(2, Handler(new[] { "STATUS" }, "command.txt", "result.txt", "COM3"));
            Assert.Equal("EXCEPTION", Result[0]);
        }
    }
}
