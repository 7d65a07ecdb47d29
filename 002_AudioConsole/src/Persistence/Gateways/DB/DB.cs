/*
 * Two enums: a field's name versus header, and the database engine kinds.
 */
namespace AudioConsole.Persistence.Gateways.DB
{
    public enum DBField { ColumnName, ColumnHeader }

    public enum RDBMS { MSSQL, ACCESS, SQLite }
}
