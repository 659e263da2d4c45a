// Written for the build: runs commands through SqlHelper and shapes the DataSets of the reports
// (its 340 callers in 007 and 013 use the members below; no first-commit file holds it).
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.Tools
{
    public static class DataSetHelper
    {
        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(connectionString, commandType, commandText, parameters);
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteNonQuery(connectionString, commandType, commandText, parameters);
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(connectionString, commandType, commandText, parameters);
        }

        /// <summary>Runs the SQL text on the application's database with the parameters given.</summary>
        public static DataSet ExecuteDateSet(string sql, params SqlParameter[] parameters)
        {
            return ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, sql, parameters);
        }

        /// <summary>Runs the SQL text with parameters given as pairs {name, value}.</summary>
        public static DataSet ExecuteDateSet(string sql, object[,] parameters)
        {
            return ExecuteDateSet(sql, ToParameters(parameters));
        }

        public static DataTable ExecuteDataTable(string sql, object[,] parameters)
        {
            DataSet ds = ExecuteDateSet(sql, parameters);
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
        }

        /// <summary>True when the data set has no table or no row in any table.</summary>
        public static bool IsEmpty(DataSet ds)
        {
            if (ds == null)
                return true;
            foreach (DataTable table in ds.Tables)
                if (table.Rows.Count > 0)
                    return false;
            return true;
        }

        public static void RemoveColumns(DataTable table, string[] columnNames)
        {
            foreach (string name in columnNames)
                if (table.Columns.Contains(name))
                    table.Columns.Remove(name);
        }

        /// <summary>Renames the columns {old, new} of every table.</summary>
        public static void ReplaceColumnNames(DataSet ds, string[,] names)
        {
            foreach (DataTable table in ds.Tables)
                for (int i = 0; i < names.GetLength(0); i++)
                    if (table.Columns.Contains(names[i, 0]))
                        table.Columns[names[i, 0]].ColumnName = names[i, 1];
        }

        /// <summary>Keeps only the columns {name, caption} given, in that order, renamed to their captions.</summary>
        public static void SetColumns(DataTable table, string[,] columns)
        {
            for (int i = table.Columns.Count - 1; i >= 0; i--)
            {
                bool keep = false;
                for (int j = 0; j < columns.GetLength(0); j++)
                    keep |= string.Equals(table.Columns[i].ColumnName, columns[j, 0], StringComparison.OrdinalIgnoreCase);
                if (!keep)
                    table.Columns.RemoveAt(i);
            }
            int ordinal = 0;
            for (int j = 0; j < columns.GetLength(0); j++)
                if (table.Columns.Contains(columns[j, 0]))
                {
                    DataColumn column = table.Columns[columns[j, 0]];
                    column.SetOrdinal(ordinal++);
                    column.ColumnName = columns[j, 1];
                }
        }

        /// <summary>Names the tables "name", "name1", "name2"...</summary>
        public static void SetTableNames(DataSet ds, string name)
        {
            for (int i = 0; i < ds.Tables.Count; i++)
                ds.Tables[i].TableName = i == 0 ? name : name + i;
        }

        private static SqlParameter[] ToParameters(object[,] parameters)
        {
            if (parameters == null)
                return new SqlParameter[0];
            SqlParameter[] result = new SqlParameter[parameters.GetLength(0)];
            for (int i = 0; i < result.Length; i++)
                result[i] = new SqlParameter(Convert.ToString(parameters[i, 0]), parameters[i, 1] ?? DBNull.Value);
            return result;
        }
    }
}
