// Written for the build: no first-commit file holds TablasGenericasBLL. Its only caller, the Excel exports of
// Pag_DataMassLoading (src/Forms/Pag_DataMassLoading.2.aspx.cs), asks existeCampo(<client system path><tenant>port.config,
// "tipocarga_id", "ultima_carga", "SQLServerConnection"): whether the table of the tenant's database holds the column,
// the database being the one of the connection string of that name in the tenant's configuration file.
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class TablasGenericasBLL
    {
        private readonly LoginInfo li;

        public TablasGenericasBLL(LoginInfo li)
        {
            this.li = li;
        }

        /// <summary>
        /// "1" when the table holds the column in the database of the connection string connectionName of the configuration
        /// file (connectionStrings/add or appSettings/add), "0" when it does not or the file or the connection string is
        /// missing.
        /// </summary>
        public string existeCampo(string configFile, string column, string table, string connectionName)
        {
            string connectionString = ConnectionString(configFile, connectionName);
            if (string.IsNullOrEmpty(connectionString))
                return "0";

            object count = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteScalar(connectionString, CommandType.Text,
                "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @Table AND COLUMN_NAME = @Column",
                new SqlParameter("@Table", table), new SqlParameter("@Column", column));
            return count != null && count != DBNull.Value && Convert.ToInt32(count) > 0 ? "1" : "0";
        }

        private static string ConnectionString(string configFile, string name)
        {
            if (string.IsNullOrEmpty(configFile) || !File.Exists(configFile))
                return null;

            XmlDocument config = new XmlDocument();
            config.Load(configFile);
            foreach (XmlElement add in config.SelectNodes("//connectionStrings/add"))
                if (add.GetAttribute("name") == name)
                    return add.GetAttribute("connectionString");
            foreach (XmlElement add in config.SelectNodes("//appSettings/add"))
                if (add.GetAttribute("key") == name)
                    return add.GetAttribute("value");
            return null;
        }
    }
}
