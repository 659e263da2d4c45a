/*
 * Builds the mass-loading grid at runtime for three record kinds and loads CSV files into SQL
 * Server. Each Fill method clears and redefines the shared grdDataMassLoading columns, sets its
 * data keys, optionally filters the list with a case-insensitive substring search, and binds it.
 * Per-row controls come from two nested ITemplate classes: a status image with a hidden record id,
 * a log label, and a delete checkbox enabled from CanDeleted under a select-all header.
 * ReadCsvToDataTable shapes a DataTable from staging-table metadata and fills it from the CSV, and
 * BulkInsert copies such a table to SQL by matching column names one to one.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.IO;
using SupplyTrack.Tools;
using System.Text;
using System.Web.Services;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {
        //_____________________________________________________________________________________________
        //_______________________  GRIDVIEW population  ___________________________
        //_____________________________________________________________________________________________
        #region GRIDVIEW POPULATIONS

        private void FillIdentificadoresXFraccion(IList<DataMassLoading_IdentificadoresXFraccion> lstDataMassLoading_IdentificadoresXFraccion, string search)
        {
            // Rebuilds the grid for identifier-per-fraction rows. DataKeyNames comes first so each
            // row keeps IdProcessingFile, its record id and Status as keys; these must be property
            // names on the item type or binding fails.
            grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoading_IdentificadoresXFraccion", "Status" };
            // The same grid is reused by all three Fill methods, so old columns are dropped here;
            // without this, columns from an earlier call would pile up beside the new ones.
            grdDataMassLoading.Columns.Clear();

            // Each BoundField's DataField must match a property of
            // DataMassLoading_IdentificadoresXFraccion, and its header text comes from the
            // resource file.
            BoundField gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "ClaveIdentificador";
            gridcol.HeaderText = Resources.SupplyTrack.ClaveIdentificador;
            DataControlField BoundColumn1 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn1);

            gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "Fraccion";
            gridcol.HeaderText = Resources.SupplyTrack.Fraction;
            DataControlField BoundColumn2 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn2);

            gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "ClavePedimento";
            gridcol.HeaderText = Resources.SupplyTrack.ClavePedimento;
            DataControlField BoundColumn3 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn3);

            gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "TipoOperacion";
            gridcol.HeaderText = Resources.SupplyTrack.OperationType;
            DataControlField BoundColumn4 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn4);

            // status
            TemplateField templateField = new TemplateField();
            // Status column: the template shows an image whose URL is the row's Status value, plus
            // a hidden field holding the id named by the second argument.
            templateField.HeaderText = Resources.SupplyTrack.Status;
            (grdDataMassLoading.Columns).Add(templateField);
            // The ItemTemplate is set after the field is added to Columns. It is still in place
            // before DataBind at the end of the method, when the rows are created.
            templateField.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_IdentificadoresXFraccion");
           
            // LOG MESSAGE
            TemplateField templateFieldLog = new TemplateField();
            templateFieldLog.HeaderText = Resources.SupplyTrack.Log;
            (grdDataMassLoading.Columns).Add(templateFieldLog);
            // The log column renders the row's LogMessage text in a label. It uses the same record
            // id argument as the status column.
            templateFieldLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_IdentificadoresXFraccion");

            //Checkbox de Borrado
            TemplateField templateField2 = new TemplateField();
            // Delete column: the header holds a plain HTML select-all input. Each row gets a
            // hidden IdProcessingFile and a checkbox that is enabled only when CanDeleted is true.
            templateField2.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate itemField2 = new GridViewGralTemplate("CanDeleted");
            templateField2.ItemTemplate = itemField2;
            grdDataMassLoading.Columns.Add(templateField2);

            // A null, empty or whitespace-only search binds the full list. Otherwise a row is kept
            // when any of the four text fields contains the search, comparing upper-cased copies,
            // so "ab" matches "XAB-1". Null fields never match.
            if (!(string.IsNullOrWhiteSpace(search) || string.IsNullOrEmpty(search)))
            {
                // ToList runs the filter once here, so the grid binds a finished list rather than
                // a deferred query.
                grdDataMassLoading.DataSource = lstDataMassLoading_IdentificadoresXFraccion.Where(c =>
                         (c.ClaveIdentificador != null && c.ClaveIdentificador.ToUpper().Contains(search.ToUpper()))
                      || (c.Fraccion != null && c.Fraccion.ToUpper().Contains(search.ToUpper()))
                      || (c.ClavePedimento != null && c.ClavePedimento.ToUpper().Contains(search.ToUpper()))
                      || (c.TipoOperacion != null && c.TipoOperacion.ToUpper().Contains(search.ToUpper()))).ToList();
            }
            else
            {
                grdDataMassLoading.DataSource = lstDataMassLoading_IdentificadoresXFraccion;
            }

            // DataBind creates the rows, which instantiates the templates and fires their
            // DataBinding handlers while each row's DataItem is set.
            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Follows the same steps as FillIdentificadoresXFraccion for norms-per-fraction records,
        /// with nine bound columns and a search that spans all nine text fields.
        /// </summary>
        private void FillNormasXFraccion(IList<DataMassLoading_NormasXFraccion> lstDataMassLoading_NormasXFraccion, string search)
        {
            // The second key is this record type's own id, so the row keys identify a
            // NormasXFraccion record.
            grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoading_NormasXFraccion", "Status" };
            grdDataMassLoading.Columns.Clear();

            BoundField gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "Fraccion";
            gridcol.HeaderText = Resources.SupplyTrack.Fraction;
            DataControlField BoundColumn1 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn1);

            gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "ClavePermiso";
            gridcol.HeaderText = Resources.SupplyTrack.PermissionCode;
            DataControlField BoundColumn2 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn2);

            gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "NumeroPermiso";
            gridcol.HeaderText = Resources.SupplyTrack.PermissionNumber;
            DataControlField BoundColumn3 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn3);

            gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "ClaveIdentificador";
            gridcol.HeaderText = Resources.SupplyTrack.ClaveIdentificador;
            DataControlField BoundColumn4 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn4);

            gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "Complemento1";
            gridcol.HeaderText = Resources.SupplyTrack.Complement1;
            DataControlField BoundColumn5 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn5);
            
            gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "Complemento2";
            gridcol.HeaderText = Resources.SupplyTrack.Complement2;
            DataControlField BoundColumn6 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn6);

            gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "Complemento3";
            gridcol.HeaderText = Resources.SupplyTrack.complement3;
            DataControlField BoundColumn7 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn7);


            gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "ClavePedimento";
            gridcol.HeaderText = Resources.SupplyTrack.ClavePedimento;
            DataControlField BoundColumn8 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn8);

            gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "TipoOperacion";
            gridcol.HeaderText = Resources.SupplyTrack.OperationType;
            DataControlField BoundColumn9 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn9);

            // status
            TemplateField templateField = new TemplateField();
            templateField.HeaderText = Resources.SupplyTrack.Status;
            (grdDataMassLoading.Columns).Add(templateField);
            // The second argument must match this type's id property, because the hidden field
            // reads it by that name.
            templateField.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_NormasXFraccion");

            // LOG MESSAGE
            TemplateField templateFieldLog = new TemplateField();
            templateFieldLog.HeaderText = Resources.SupplyTrack.Log;
            (grdDataMassLoading.Columns).Add(templateFieldLog);
            templateFieldLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_NormasXFraccion");

            //Checkbox de Borrado
            TemplateField templateField2 = new TemplateField();
            templateField2.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate itemField2 = new GridViewGralTemplate("CanDeleted");
            templateField2.ItemTemplate = itemField2;
            grdDataMassLoading.Columns.Add(templateField2);

            // A row is kept when any of the nine fields contains the upper-cased search. For
            // example, "nom" matches a Complemento2 of "NOM-050" even when every other field is
            // null.
            if (!(string.IsNullOrWhiteSpace(search) || string.IsNullOrEmpty(search)))
            {
                grdDataMassLoading.DataSource = lstDataMassLoading_NormasXFraccion.Where(c =>
                          (c.Fraccion != null && c.Fraccion.ToUpper().Contains(search.ToUpper()))
                        || (c.ClavePermiso != null && c.ClavePermiso.ToUpper().Contains(search.ToUpper()))
                        || (c.NumeroPermiso != null && c.NumeroPermiso.ToUpper().Contains(search.ToUpper()))
                        || (c.ClaveIdentificador != null && c.ClaveIdentificador.ToUpper().Contains(search.ToUpper()))
                        || (c.Complemento1 != null && c.Complemento1.ToUpper().Contains(search.ToUpper()))
                        || (c.Complemento2 != null && c.Complemento2.ToUpper().Contains(search.ToUpper()))
                        || (c.Complemento3 != null && c.Complemento3.ToUpper().Contains(search.ToUpper()))
                        || (c.ClavePedimento != null && c.ClavePedimento.ToUpper().Contains(search.ToUpper()))
                        || (c.TipoOperacion != null && c.TipoOperacion.ToUpper().Contains(search.ToUpper()))).ToList();
            }
            else
            {
                grdDataMassLoading.DataSource = lstDataMassLoading_NormasXFraccion;
            }

            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Follows the same steps for material-to-fraction records, with MaterialNumber, Type, HTS
        /// and Country columns, and the search runs over those four fields.
        /// </summary>
        private void FillFraccionesxMateriales(IList<DataMassLoading_FraccionesxMateriales> lstDataMassLoading_FraccionesxMateriales, string search)
        {
            grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoading_FraccionesxMateriales", "Status" };
            grdDataMassLoading.Columns.Clear();

            BoundField gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "MaterialNumber";
            gridcol.HeaderText = Resources.SupplyTrack.Material;
            DataControlField BoundColumn1 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn1);

            gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "Type";
            gridcol.HeaderText = Resources.SupplyTrack.Type;
            DataControlField BoundColumn2 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn2);

            gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "HTS";
            gridcol.HeaderText = Resources.SupplyTrack.FraccionHTS;
            DataControlField BoundColumn3 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn3);

            gridcol = new System.Web.UI.WebControls.BoundField();
            gridcol.DataField = "Country";
            gridcol.HeaderText = Resources.SupplyTrack.Country;
            DataControlField BoundColumn4 = gridcol;
            grdDataMassLoading.Columns.Add(BoundColumn4);

            // status
            TemplateField templateField = new TemplateField();
            templateField.HeaderText = Resources.SupplyTrack.Status;
            (grdDataMassLoading.Columns).Add(templateField);
            // The hidden id field reads IdDataMassLoading_FraccionesxMateriales from each row.
            templateField.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_FraccionesxMateriales");

            // LOG MESSAGE
            TemplateField templateFieldLog = new TemplateField();
            templateFieldLog.HeaderText = Resources.SupplyTrack.Log;
            (grdDataMassLoading.Columns).Add(templateFieldLog);
            templateFieldLog.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_FraccionesxMateriales");

            //Checkbox de Borrado
            TemplateField templateField2 = new TemplateField();
            templateField2.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate itemField2 = new GridViewGralTemplate("CanDeleted");
            templateField2.ItemTemplate = itemField2;
            grdDataMassLoading.Columns.Add(templateField2);
            
            // With a non-blank search, rows are filtered on the four fields with the same
            // upper-case Contains test as the other Fill methods.
            if (!(string.IsNullOrWhiteSpace(search) || string.IsNullOrEmpty(search)))
            {
                grdDataMassLoading.DataSource = lstDataMassLoading_FraccionesxMateriales.Where(c =>
                          (c.MaterialNumber != null && c.MaterialNumber.ToUpper().Contains(search.ToUpper()))
                       || (c.Type != null && c.Type.ToUpper().Contains(search.ToUpper()))
                       || (c.HTS != null && c.HTS.ToUpper().Contains(search.ToUpper()))
                       || (c.Country != null && c.Country.ToUpper().Contains(search.ToUpper()))).ToList();
            }
            else
            {
                grdDataMassLoading.DataSource = lstDataMassLoading_FraccionesxMateriales;
            }

            grdDataMassLoading.DataBind();
        }
        #endregion
        //_____________________________________________________________________________________________
        //_______________________  TEMPLATES PARA GRIDVIEW _______________________________
        //_____________________________________________________________________________________________
        #region TEMPLATES PARA GRIDVIEW
        //_______________________________________________________________________________________
        // TEMPLATES ITEM PARA LOS GRIDVIEW
        public class GridViewItemTemplate : ITemplate
        {
            /// <summary>
            /// columnName chooses which controls InstantiateIn creates and is also the data field
            /// they display; columnNameType names the field that the hidden field reads.
            /// </summary>
            private string columnName;
            private string columnNameType;
            public GridViewItemTemplate(string columnName, string columnNameType)
            {
                this.columnName = columnName;
                this.columnNameType = columnNameType;
            }
            /// <summary>
            /// This is called for each data row of the column. A columnName other than "Status" or
            /// "LogMessage" adds no controls, so the cell stays empty.
            /// </summary>
            public void InstantiateIn(System.Web.UI.Control container)
            {
                switch (columnName)
                {
                    case "Status":
                        Image img = new Image();
                        // The handlers only run when the row is data-bound, which is the point at
                        // which row.DataItem holds the record.
                        img.DataBinding += new EventHandler(imgStatus_DataBinding);
                        container.Controls.Add(img);

                        HiddenField hf = new HiddenField();
                        hf.DataBinding += new EventHandler(hdnId_DataBinding);
                        container.Controls.Add(hf);
                        break;
                    case "LogMessage":
                        Label lbl = new Label();
                        lbl.DataBinding += new EventHandler(lblLogMessage_DataBinding);
                        container.Controls.Add(lbl);
                        break;
                }
            }
            //Status
            private void imgStatus_DataBinding(object sender, EventArgs e)
            {
                Image img = (Image)sender;

                // The template controls sit inside a cell of a GridViewRow, and that row is their
                // naming container, so the cast gives access to the bound item.
                GridViewRow row = (GridViewRow)img.NamingContainer;

                // DataBinder.Eval reads the property by name through reflection. A null Status
                // makes ToString throw here.
                string statusValue = DataBinder.Eval(row.DataItem, columnName).ToString();

                // The status value is used as the image path as it stands, so the data must
                // already hold a URL.
                img.ImageUrl = statusValue;
            }

            private void hdnId_DataBinding(object sender, EventArgs e)
            {
                HiddenField hf = (HiddenField)sender;

                GridViewRow row = (GridViewRow)hf.NamingContainer;

                // This reads the id field passed as columnNameType, such as
                // IdDataMassLoading_NormasXFraccion, so postback code can find which record a row
                // shows.
                string value = DataBinder.Eval(row.DataItem, columnNameType).ToString();

                hf.Value = value;
            }

            private void lblLogMessage_DataBinding(object sender, EventArgs e)
            {
                Label lbl = (Label)sender;

                GridViewRow row = (GridViewRow)lbl.NamingContainer;

                // columnName is "LogMessage" here, so the label text is the row's log message as
                // stored.
                string logMessage = DataBinder.Eval(row.DataItem, columnName).ToString();

                lbl.Text = logMessage;
            }
        }
        //_______________________________________________________________________________________

        // TEMPLATES GENÉRICOS
        public class GridViewGralTemplate : ITemplate
        {
            /// <summary>
            /// "CanDeleted" builds the row cell and "chkAll" builds the header cell; any other
            /// value adds nothing.
            /// </summary>
            private string columnName;
            public GridViewGralTemplate(string columnName)
            {
                this.columnName = columnName;
            }
            public void InstantiateIn(System.Web.UI.Control container)
            {
                switch (columnName)
                {
                    case "CanDeleted":
                        HiddenField hdnIdPT = new HiddenField();
                        hdnIdPT.DataBinding += new EventHandler(hdnIdPT_DataBinding);
                        container.Controls.Add(hdnIdPT);

                        CheckBox check = new CheckBox();
                        check.DataBinding += new EventHandler(check_DataBinding);
                        container.Controls.Add(check);
                        break;
                    case "chkAll":
                        // HtmlGenericControl("checkbox") renders as a <checkbox> element wrapping
                        // raw input markup. The input's fixed id and its onclick call to the
                        // client-side SelectAllChkBox are written as literal HTML.
                        HtmlGenericControl chkAll = new HtmlGenericControl("checkbox");
                        chkAll.InnerHtml = "<input id='chkBoxSelectAll' type='checkbox' name='SelectAllToDelete' onclick='javascript:SelectAllChkBox();'>";
                        container.Controls.Add(chkAll);
                        break;
                }
            }

            private void check_DataBinding(object sender, EventArgs e)
            {
                CheckBox check = (CheckBox)sender;
                // Every row's checkbox gets the same ID. The ID is unique within the row's naming
                // container, so each rendered client id still differs by its row prefix.
                check.ID = "chkCanDeleted";
                GridViewRow row = (GridViewRow)check.NamingContainer;

                // columnName is "CanDeleted" here. Boolean.Parse accepts "True" or "False" in any
                // case, and any other text, or a null value, throws.
                string value = DataBinder.Eval(row.DataItem, columnName).ToString();

                // A false CanDeleted leaves the checkbox shown but disabled, so that row cannot be
                // ticked for deletion.
                check.Enabled = Boolean.Parse(value);
            }

            void chkHeader_CheckedChanged(object sender, EventArgs e)
            {
                CheckBox chk = (CheckBox)sender;

                var script = @"<script type='text/javascript'>
                            chkAll();
                        </script>";

                ScriptManager.RegisterStartupScript(chk, typeof(System.Web.UI.Page), "chkAll", script, true);
            }

            private void hdnIdPT_DataBinding(object sender, EventArgs e)
            {
                HiddenField hdnIdPT = (HiddenField)sender;

                GridViewRow row = (GridViewRow)hdnIdPT.NamingContainer;

                // The field name is fixed as IdProcessingFile rather than taken from columnName,
                // so the hidden value always holds the row's processing-file id.
                string value = DataBinder.Eval(row.DataItem, "IdProcessingFile").ToString();

                hdnIdPT.Value = value;
            }
        }
        #endregion

        #region CSV TO DATATABLE

        /// <summary>
        /// Reads the CSV by position: the i-th field of a line goes into the i-th metadata column.
        /// The header line is skipped rather than matched by name, so the file's column order must
        /// follow the order SelectStagingTable returns.
        /// </summary>
        private DataTable ReadCsvToDataTable(string filePath, string stagingTable)
        {
            DataTable dataTable = new DataTable();

            ProcessingFilesBLL oProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo()); 
            IList<DataMassLoadingStagingTable> colList = oProcessingFilesBLL.SelectStagingTable(stagingTable);

            // Without column metadata there is no table shape to build, so a missing or empty list
            // stops the load before the file is opened.
            if (colList == null || colList.Count == 0)
                throw new Exception(string.Format("No se encontraron columnas para la tabla staging '{0}'.", stagingTable));

            // Crear columnas dinámicamente
            foreach (var col in colList)
            {
                // Names are trimmed so they line up with SQL column names in BulkInsert's by-name
                // mapping. Each type comes from the SQL type text.
                dataTable.Columns.Add(col.StagingDColumn.Trim(), GetDotNetTypeFromSqlType(col.SqlDataType));
            }

            // Leer el CSV
            using (StreamReader reader = new StreamReader(filePath))
            {
                // Saltar encabezado
                if (!reader.EndOfStream)
                    reader.ReadLine();

                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    // Blank or whitespace-only lines are skipped and create no row.
                    if (string.IsNullOrWhiteSpace(line))
                        continue;

                    // ParseCsvLine works on one physical line, so a quoted field cannot span a
                    // line break.
                    string[] values = ParseCsvLine(line);

                    DataRow row = dataTable.NewRow();

                    for (int i = 0; i < dataTable.Columns.Count; i++)
                    {
                        // Extra fields beyond the metadata columns are ignored, and missing or
                        // blank fields become DBNull. With three columns, the line "a," gives "a",
                        // DBNull and DBNull.
                        if (i >= values.Length || string.IsNullOrWhiteSpace(values[i]))
                        {
                            row[i] = DBNull.Value;
                        }
                        else
                        {
                            try
                            {
                                // Each value is trimmed before conversion, so " 12 " parses as 12
                                // for an int column.
                                row[i] = ConvertValue(values[i].Trim(), dataTable.Columns[i].DataType);
                            }
                            catch (Exception ex)
                            {
                                // The reported row is Rows.Count + 2: one for the header and one
                                // for counting from one, so a failure in the first data row reads
                                // "fila 2". Skipped blank lines are not counted.
                                throw new Exception(string.Format(
                                    "Error en fila {0}, columna {1}: '{2}' -> {3}",
                                    dataTable.Rows.Count + 2,
                                    dataTable.Columns[i].ColumnName,
                                    values[i],
                                    ex.Message));
                            }
                        }
                    }

                    dataTable.Rows.Add(row);
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Opens its own connection and streams every row of the table into destinationTable. The
        /// connection and the bulk copy are disposed when the block ends.
        /// </summary>
        private void BulkInsert(DataTable data, string destinationTable)
        {
            using (SqlConnection conn = new SqlConnection(ApplicationSettings.ConnectionString))
            {
                conn.Open();

                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn))
                {
                    // Batch size and timeout come from app settings. For SqlBulkCopy, a BatchSize
                    // of 0 sends all rows as one batch and a timeout of 0 means no time limit.
                    int batchSize = new AppSettingsBLL(getLoginInfo()).GetValueInt("BulkBatchSize");
                    int timeout = new AppSettingsBLL(getLoginInfo()).GetValueInt("BulkCopyTimeout");

                    bulkCopy.DestinationTableName = destinationTable;
                    bulkCopy.BatchSize = batchSize;
                    bulkCopy.BulkCopyTimeout = timeout;

                    // Mapea automáticamente las columnas del DataTable a las de SQL
                    foreach (DataColumn col in data.Columns)
                    {
                        // Columns are mapped by identical name, so each DataTable column must
                        // exist in the destination table; a name with no match makes WriteToServer
                        // fail. Destination columns left unmapped get their defaults or null.
                        bulkCopy.ColumnMappings.Add(col.ColumnName, col.ColumnName);
                    }

                    // No transaction is passed in, so each batch commits on its own, and batches
                    // already written stay in the table if a later batch fails.
                    bulkCopy.WriteToServer(data);
                }
            }
        }

        /// <summary>
        /// Matches the SQL type name regardless of case. Any unlisted type, for example varchar,
        /// smallint or uniqueidentifier, maps to string, and a null sqlType throws.
        /// </summary>
        private Type GetDotNetTypeFromSqlType(string sqlType)
        {
            switch (sqlType.ToLower())
            {
                case "bit":
                    return typeof(bool);
                case "int":
                    return typeof(int);
                case "bigint":
                    return typeof(long);
                case "decimal":
                case "numeric":
                case "money":
                    return typeof(decimal);
                case "float":
                    return typeof(double);
                case "datetime":
                case "datetime2":
                case "date":
                    return typeof(DateTime);
                default:
                    return typeof(string);
            }
        }

        private object ConvertValue(string value, Type targetType)
        {
            // Only "1" or "true" in any case gives true. Every other text, such as "yes" or "0",
            // gives false without an error.
            if (targetType == typeof(bool)) return value == "1" || value.ToLower() == "true";
            // int.Parse and long.Parse use the current culture and throw on text like "1.5" or on
            // values out of range. ReadCsvToDataTable wraps that error with the row and column.
            if (targetType == typeof(int)) return int.Parse(value);
            if (targetType == typeof(long)) return long.Parse(value);
            // Decimal and double use the invariant culture, so the decimal separator is always a
            // dot: "1234.50" parses, while "1234,50" is rejected by decimal.Parse.
            if (targetType == typeof(decimal)) return decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            if (targetType == typeof(double)) return double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            // DateTime.Parse uses the server's current culture, so the order of day and month in
            // the file must follow that culture.
            if (targetType == typeof(DateTime)) return DateTime.Parse(value);
            return value;
        }

        /// <summary>
        /// Splits one line on commas outside double quotes; quote characters themselves are
        /// dropped. Example: a,"b,c","d""e" gives three fields, a, b,c and d"e. A trailing comma
        /// yields a final empty field.
        /// </summary>
        private string[] ParseCsvLine(string line)
        {
            List<string> values = new List<string>();
            StringBuilder current = new StringBuilder();
            bool inQuotes = false;

            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];

                if (c == '"')
                {
                    // Maneja comillas dobles escapadas ("")
                    if (inQuotes && i + 1 < line.Length && line[i + 1] == '"')
                    {
                        current.Append('"');
                        i++; // saltar siguiente
                    }
                    else
                    {
                        // A quote in the middle of an unquoted field also switches quoting on, so
                        // commas after it join that field until the next quote.
                        inQuotes = !inQuotes;
                    }
                }
                else if (c == ',' && !inQuotes)
                {
                    values.Add(current.ToString());
                    current.Clear();
                }
                else
                {
                    current.Append(c);
                }
            }

            // The text after the last comma is always added, so even an empty line returns one
            // empty field.
            values.Add(current.ToString()); // último campo
            return values.ToArray();
        }
        #endregion
    }
}
