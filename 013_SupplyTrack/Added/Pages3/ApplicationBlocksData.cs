// Written for the build: no first-commit file holds the ApplicationBlocks.Data namespace the upload of
// Pag_DataMassLoading (src/SupplyTrack_Temp_WebSite/WEB/Forms) imports from inside namespace SupplyTrack.WEB.Forms:
// SqlHelper (the processing-file row, ST_InsertDataMassLoading_ProcessingFiles) and Bulk (the CSV read into a DataTable
// and handed, row by row, to the staging procedure ST_DataMassLoading_* of the process).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text;

namespace SupplyTrack.ApplicationBlocks.Data
{
    /// <summary>The data helper of the mass loading: the application's SqlHelper (Microsoft.ApplicationBlocks.Data).</summary>
    public static class SqlHelper
    {
        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(connectionString, commandType, commandText, commandParameters);
        }
    }

    /// <summary>
    /// Bulk load of a mass-loading file: the CSV (first line: header) read into a DataTable with the columns of the process
    /// (name, SQL type), and its rows handed to the staging procedure of the process.
    /// </summary>
    public static class Bulk
    {
        /// <summary>Reads the CSV at path into a table with the columns given (name, SQL type); the header line is skipped,
        /// empty values are DBNull, numbers are read in the invariant culture.</summary>
        public static DataTable ReadCsvToDataTable(string path, List<Tuple<string, string>> columns)
        {
            DataTable table = new DataTable();
            foreach (Tuple<string, string> column in columns)
                table.Columns.Add(table.Columns.Contains(column.Item1.Trim()) ? column.Item1.Trim() + table.Columns.Count : column.Item1.Trim(), ClrType(column.Item2));

            using (StreamReader reader = new StreamReader(path))
            {
                if (!reader.EndOfStream)
                    reader.ReadLine();

                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    if (string.IsNullOrWhiteSpace(line))
                        continue;

                    string[] values = ParseCsvLine(line);
                    DataRow row = table.NewRow();
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        if (i >= values.Length || string.IsNullOrWhiteSpace(values[i]))
                        {
                            row[i] = DBNull.Value;
                            continue;
                        }
                        try
                        {
                            row[i] = ConvertValue(values[i].Trim(), table.Columns[i].DataType);
                        }
                        catch (FormatException ex)
                        {
                            throw new FormatException(string.Format(CultureInfo.InvariantCulture, "Row {0}, column {1}: '{2}' ({3})",
                                table.Rows.Count + 2, table.Columns[i].ColumnName, values[i], ex.Message), ex);
                        }
                    }
                    table.Rows.Add(row);
                }
            }
            return table;
        }

        /// <summary>Hands every row of data to the staging procedure, one call per row, each column (those of the process
        /// and the ones added to the table, as IdProcessingFile) as the parameter of its name.</summary>
        public static void BulkInsert(DataTable data, string procedure, List<Tuple<string, string>> columns)
        {
            foreach (DataRow row in data.Rows)
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                foreach (DataColumn column in data.Columns)
                {
                    SqlParameter parameter = new SqlParameter("@" + column.ColumnName, SqlType(column.ColumnName, column.DataType, columns));
                    parameter.Value = row[column];
                    parameters.Add(parameter);
                }
                Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                    CommandType.StoredProcedure, procedure, parameters.ToArray());
            }
        }

        private static Type ClrType(string sqlType)
        {
            switch ((sqlType ?? string.Empty).Trim().ToLowerInvariant())
            {
                case "bit": return typeof(bool);
                case "int": return typeof(int);
                case "bigint": return typeof(long);
                case "decimal":
                case "numeric":
                case "money": return typeof(decimal);
                case "float": return typeof(double);
                case "datetime":
                case "datetime2":
                case "date": return typeof(DateTime);
                default: return typeof(string);
            }
        }

        private static SqlDbType SqlType(string columnName, Type clrType, List<Tuple<string, string>> columns)
        {
            foreach (Tuple<string, string> column in columns)
            {
                if (!string.Equals(column.Item1.Trim(), columnName, StringComparison.OrdinalIgnoreCase)) continue;
                switch (column.Item2.Trim().ToLowerInvariant())
                {
                    case "char": return SqlDbType.Char;
                    case "varchar": return SqlDbType.VarChar;
                }
                break;
            }
            if (clrType == typeof(bool)) return SqlDbType.Bit;
            if (clrType == typeof(int)) return SqlDbType.Int;
            if (clrType == typeof(long)) return SqlDbType.BigInt;
            if (clrType == typeof(decimal)) return SqlDbType.Decimal;
            if (clrType == typeof(double)) return SqlDbType.Float;
            if (clrType == typeof(DateTime)) return SqlDbType.DateTime;
            return SqlDbType.VarChar;
        }

        private static object ConvertValue(string value, Type type)
        {
            if (type == typeof(bool)) return value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
            if (type == typeof(int)) return int.Parse(value, CultureInfo.InvariantCulture);
            if (type == typeof(long)) return long.Parse(value, CultureInfo.InvariantCulture);
            if (type == typeof(decimal)) return decimal.Parse(value, NumberStyles.Any, CultureInfo.InvariantCulture);
            if (type == typeof(double)) return double.Parse(value, NumberStyles.Any, CultureInfo.InvariantCulture);
            if (type == typeof(DateTime)) return DateTime.Parse(value, CultureInfo.CurrentCulture);
            return value;
        }

        /// <summary>The fields of a CSV line: comma-separated, a field in double quotes may hold commas, "" is a quote.</summary>
        private static string[] ParseCsvLine(string line)
        {
            List<string> values = new List<string>();
            StringBuilder current = new StringBuilder();
            bool inQuotes = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"')
                {
                    if (inQuotes && i + 1 < line.Length && line[i + 1] == '"') { current.Append('"'); i++; }
                    else inQuotes = !inQuotes;
                }
                else if (c == ',' && !inQuotes)
                {
                    values.Add(current.ToString());
                    current.Clear();
                }
                else current.Append(c);
            }
            values.Add(current.ToString());
            return values.ToArray();
        }
    }
}
