// Written for the build: MELTEMEX.SupplyTrack.Clases.clsObtenDS, the data helper the reports and BLLs call (no
// first-commit file holds it). Stored procedures and functions run through System.Data.SqlClient on the connection
// string given (SQL Server, as the other SqlConnection code of the project); XML files read into DataSets; lists fill
// drop-downs.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MELTEMEX.SupplyTrack.Clases
{
    public partial class clsObtenDS
    {
        /// <summary>The stored procedure's command with its parameters read from the database (@RETURN_VALUE first).</summary>
        public IDbCommand Comando(string storedProcedure, string connectionString)
        {
            SqlCommand command = new SqlCommand(storedProcedure, new SqlConnection(connectionString)) { CommandType = CommandType.StoredProcedure };
            command.Connection.Open();
            try { SqlCommandBuilder.DeriveParameters(command); }
            finally { command.Connection.Close(); }
            return command;
        }

        /// <summary>Runs the stored procedure with the values in the order of its parameters and returns its result sets.</summary>
        public DataSet LeerSPEnDataSet(string storedProcedure, string connectionString, object[] values)
        {
            // run on the database the program uses (MariaDB), as SqlHelper runs the procedures: the procedure's parameters
            // in their order take the values, those left over NULL
            DataTable names = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(connectionString, CommandType.Text,
                "SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND PARAMETER_MODE = 'IN' ORDER BY ORDINAL_POSITION",
                new SqlParameter("@name", storedProcedure.Replace("dbo.", ""))).Tables[0];
            SqlParameter[] parameters = new SqlParameter[names.Rows.Count];
            for (int v = 0; v < parameters.Length; v++)
                parameters[v] = new SqlParameter("@" + names.Rows[v][0], values != null && v < values.Length && values[v] != null ? values[v] : (object)DBNull.Value);
            return Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(connectionString, CommandType.StoredProcedure, storedProcedure, parameters);
        }

        /// <summary>The value of the scalar function called with the three values.</summary>
        public object executeScalarFunction(string function, string connectionString, int value1, int value2, int value3)
        {
            // run on the database the program uses (MariaDB), as SqlHelper runs the procedures
            return Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteScalar(connectionString, CommandType.Text, "SELECT dbo." + function + "(@p1, @p2, @p3)",
                new SqlParameter("@p1", value1), new SqlParameter("@p2", value2), new SqlParameter("@p3", value3));
        }

        public DataSet LeerXMLEnDataSet(string path)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(path);
            return ds;
        }

        /// <summary>Binds the list to the drop-down; with addEmpty an empty first item (value -1) comes before the rows.</summary>
        public void LlenaDropDown(DropDownList list, object source, string valueField, string textField, bool addEmpty)
        {
            list.DataSource = source;
            list.DataValueField = valueField;
            list.DataTextField = textField;
            list.DataBind();
            if (addEmpty) list.Items.Insert(0, new ListItem(string.Empty, "-1"));
        }

        public void LlenaDropDown(HtmlSelect list, object source, string valueField, string textField, bool addEmpty)
        {
            list.DataSource = source;
            list.DataValueField = valueField;
            list.DataTextField = textField;
            list.DataBind();
            if (addEmpty) list.Items.Insert(0, new ListItem(string.Empty, "-1"));
        }
    }
}
