/*
 * Supplies a fixed title, module and report path, and passes the title and remesa id as report
 * parameters. The data source comes from RemesaDAL: it reads the remesa's documents and copies
 * them by reflection into one DataTable named RemesaReportDocument inside a new DataSet. IdRemesa
 * must be set before GenerateDataSource runs, and ClearFields puts it back to -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Controls
{
    /// <summary>Report of one remesa (the consolidated notice, "aviso consolidado") that AttachedFileBLL.GetAvisoConsolidado,
    /// ImpresionDocumentos ("RR") and Prepedimento's remesa grid print: the remesa's documents (RemesaDAL.SelectRemesaReportDocument)
    /// as the data source of the Crystal report.</summary>
    public partial class ReportRemesa : ReportControl
    {
        private int idRemesa = -1;

        public int IdRemesa
        {
            get { return idRemesa; }
            set { idRemesa = value; }
        }

        public override ReportModule Module
        {
            get { return ReportModule.Prepedimento; }
        }

        public override string ReportTitle
        {
            get { return "Remesa"; }
        }

        public override string ReportVirtualPath
        {
            get { return "~/Reportes/Remesa.rpt"; }
        }

        /// <summary>The report has no filter fields besides the remesa it is given.</summary>
        public override void ClearFields()
        {
            this.IdRemesa = -1;
        }

        public override IDictionary<string, object> GenerateParameters()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("ReportTitle", this.ReportTitle);
            parameters.Add("IdRemesa", this.IdRemesa);
            return parameters;
        }

        public override DataSet GenerateDataSource()
        {
            IList<RemesaReportDocument> documents = new RemesaDAL().SelectRemesaReportDocument(new Remesa() { IdRemesa = this.IdRemesa });
            DataTable table = new DataTable("RemesaReportDocument");
            // Columns and row values are both built from this one property array, so each value
            // lands in the column of the same name and order.
            PropertyInfo[] properties = typeof(RemesaReportDocument).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            // DataTable columns cannot be Nullable<T>, so nullable properties are unwrapped; for
            // example, a DateTime? property becomes a DateTime column.
            foreach (PropertyInfo property in properties)
                table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            // A null list from the DAL still yields a table with all its columns and no rows.
            if (documents != null)
                foreach (RemesaReportDocument document in documents)
                {
                    DataRow row = table.NewRow();
                    // A DataRow rejects a plain null, so null property values are stored as
                    // DBNull.Value.
                    foreach (PropertyInfo property in properties)
                        row[property.Name] = property.GetValue(document, null) ?? DBNull.Value;
                    table.Rows.Add(row);
                }
            DataSet data = new DataSet();
            data.Tables.Add(table);
            return data;
        }
    }
}
