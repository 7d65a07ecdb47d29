/*
 * Command-line entry point: reads a command name from the first line of the input file, runs the
 * matching Utils operation on the port given as the third argument, and writes the returned text
 * to the output file. The exit code is 1 when the argument count is wrong and nothing is written.
 * It is 2 after an exception, with "EXCEPTION" and the details written on a best-effort basis. It
 * is 0 otherwise, and an unrecognized command produces an empty output file.
 */
using System;
using System.IO;
using Raltania.ExternalHandlers.Oscar2.Oscar2Utils;

namespace Raltania.ExternalHandlers.Oscar2
{
    class Program
    {
        public const string APPLICATION_NAME = "Raltania";
        public const string COMPANY_NAME = "Evvalin";

        static int Main(string[] args) // args: input file, output file, port
        {
            try
            {
                if (args.Length != 3)
                    return 1;

                using (StreamReader sr = new StreamReader(args[0]))
                {
                    string description = sr.ReadLine();

                    string result = string.Empty;
                    // A non-numeric port throws here and ends with exit code 2.
                    ushort port = Convert.ToUInt16(args[2]);

                    switch (description)
                    {
                        case "STATUS":
                            result = Utils.GetStatus(port);
                            break;
                        case "READ_AND_STOP_RECORD":
                            result = Utils.ReadAndStopRecord(port);
                            break;
                        case "PROGRAM_RECORDER_AND_START_RECORD":
                            string patientDataBase64 = sr.ReadLine();
                            string optionsBase64 = sr.ReadLine();
                            // Convert.ToBoolean accepts "True" or "False" in any case, and a
                            // missing line (null) gives false.
                            bool dither = Convert.ToBoolean(sr.ReadLine());
                            result = Utils.ProgramRecorderAndStartRecord(port, patientDataBase64, optionsBase64, dither);
                            break;
                    }

                    using (StreamWriter sw = new StreamWriter(args[1]))
                    {
                        sw.Write(result);
                    }
                }
            }
            catch (Exception ex)
            {
                // The inner try makes a failure to write the error file still return 2.
                try
                {
                    using (StreamWriter sw = new StreamWriter(args[1]))
                    {
                        sw.WriteLine("EXCEPTION");
                        sw.Write(ex.ToString());
                    }
                }
                catch { }

                return 2;
            }

            return 0;
        }
    }
}
