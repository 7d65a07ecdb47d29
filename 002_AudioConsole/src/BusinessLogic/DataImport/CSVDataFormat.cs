/*
 * Internal tag for a CSV file's format; UNDETERMINED is 0, the default.
 */
using System.Data.OleDb;

namespace AudioConsole.BusinessLogic.DataImport
{
    internal enum CSVDataFormat
    {
        UNDETERMINED,
        AUDIOCONSOLE_401,
        AUDITBASE_52
    }
}
