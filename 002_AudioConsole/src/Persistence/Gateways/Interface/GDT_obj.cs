using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Persistence.Gateways.Interface
{
    /// <summary>
    /// One GDT field: its 4-digit field id and its value.
    /// </summary>
    public class GDTData
    {
        public string GdtId;
        public string GdtValue;

        public GDTData(string gdtId, string gdtValue)
        {
            GdtId = gdtId;
            GdtValue = gdtValue;
        }
    }

    /// <summary>
    /// Date and time of a test as read from GDT fields 6200 (DDMMYYYY) and 6201 (HHMMSS).
    /// </summary>
    public class GDTDateTime
    {
        public int day;
        public int month;
        public int year;
        public int hour;
        public int minute;
        public int second;
    }

    /// <summary>
    /// Collects the fields of a GDT result record and writes them to the output file of the GDT
    /// interface settings. Each line is a 3-digit line length (counting the length itself, the
    /// field id, the value and CR LF), the 4-digit field id and the value. Field 8100 holds the
    /// length of the whole record; the placeholder given for it is replaced on writing.
    /// </summary>
    public class GDT_obj
    {
        private List<GDTData> _fields = new List<GDTData>();

        public void insertData(string gdtId, string gdtValue)
        {
            _fields.Add(new GDTData(gdtId, gdtValue ?? ""));
        }

        public void GdtWriteToFile()
        {
            GenericInterfaceSettings settings = (GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["GDT"];
            GdtWriteToFile(settings.OutputFilename);
        }

        public void GdtWriteToFile(string filename)
        {
            Encoding encoding = Encoding.Default;

            // The record length in 8100 has a fixed width of 5 digits, so the total is the same
            // whatever number is put in.
            int total = 0;
            foreach (GDTData field in _fields)
                total += FormatLine(field.GdtId, field.GdtId == "8100" ? "00000" : field.GdtValue).Length;

            StringBuilder record = new StringBuilder();
            foreach (GDTData field in _fields)
                record.Append(FormatLine(field.GdtId, field.GdtId == "8100" ? total.ToString("00000") : field.GdtValue));

            string directory = Path.GetDirectoryName(filename);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            File.WriteAllText(filename, record.ToString(), encoding);
        }

        /// <summary>
        /// Lengths are counted in characters, as GDTInterfaceGateway.GdtParser reads them back.
        /// </summary>
        private static string FormatLine(string gdtId, string gdtValue)
        {
            int length = 3 + 4 + gdtValue.Length + 2;
            return length.ToString("000") + gdtId + gdtValue + "\r\n";
        }
    }
}
