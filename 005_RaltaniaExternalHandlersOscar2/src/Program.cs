/*
 * Command-line entry point taking the input file path, output file path and COM port number. The
 * first input line names the command, and the matching Utils method's text is written to the
 * output file. Exit codes are 1 for a wrong argument count (no file is written), 2 when any
 * exception occurs (the output holds "EXCEPTION" and details), and 0 otherwise.
 */
using Raltania.ExternalHandlers.Oscar2.Oscar2Utils;
using System;

namespace Raltania.ExternalHandlers.Oscar2
{
    internal class Program
    {
        public const string APPLICATION_NAME = "Raltania";
        public const string COMPANY_NAME = "Evvalin";

        static int Main(string[] args)
        {
            try
            {
                if (args.Length != 3)
                {
                    return 1;
                }

                using (var inputStream = new System.IO.StreamReader(args[0]))
                {
                    string command = inputStream.ReadLine();
                    string response = string.Empty;
                    // Non-numeric or out-of-range port text throws, which ends in exit code 2.
                    ushort portNumber = System.Convert.ToUInt16(args[2]);

                    // An unrecognised command leaves response empty, so an empty output file is
                    // written and the exit code is 0.
                    switch (command)
                    {
                        case "STATUS":
                            response = Utils.GetStatus(portNumber);
                            break;

                        case "READ_AND_STOP_RECORD":
                            response = Utils.ReadAndStopRecord(portNumber);
                            break;

                        case "PROGRAM_RECORDER_AND_START_RECORD":
                            // This command reads three more lines: scratchpad base64, options
                            // base64 and the dither flag. Convert.ToBoolean accepts "True" or
                            // "False", gives false when the line is missing, and throws on other
                            // text.
                            var scratchPadBase64 = inputStream.ReadLine();
                            var optionsBase64 = inputStream.ReadLine();
                            var dither = System.Convert.ToBoolean(inputStream.ReadLine());
                            response = Utils.ProgramRecorderAndStartRecord(portNumber, scratchPadBase64, optionsBase64, dither);
                            break;
                    }

                    // The output file is opened only after the command finishes, so a failing
                    // command writes nothing here.
                    using (var outputStream = new System.IO.StreamWriter(args[1]))
                    {
                        outputStream.Write(response);
                    }
                }

                return 0;
            }
            catch (Exception Ex)
            {
                //We'll add an EXCEPTION command to our return file in case of exceptions
                //Doing so will result in this exception being logged to the main process's log file.
                try
                {
                    // Overwrites the output file, replacing any earlier content.
                    using (var outputStream = new System.IO.StreamWriter(args[1]))
                    {
                        outputStream.WriteLine("EXCEPTION");
                        outputStream.Write(Ex.ToString());
                    }
                }
                catch { }       //No need to handle exceptions here.

                return 2;
            }
        }
    }
}
