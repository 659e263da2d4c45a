/*
 * Shows the results of one saved custom query, chosen by the Id query string, as a grid with one
 * row per result table and a nested grid inside each. The query id lives in hdnIdCustomQuery
 * across postbacks, and loadCustomQueryResult stores the column list in ViewState so header
 * binding and CSV export can swap each column's PrivateCode for its PublicCode. Export re-runs the
 * query and streams one table as CSV. A separate path takes an uploaded file and keeps its server
 * path in Session. btnUpdateR_Click then parses that file as CSV, validates it, applies the
 * modifications and shows per-row results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Web.Script.Serialization;
using SupplyTrack.Tools;
using System.IO;
using SupplyTrack.WEB.UserControls;
using System.Data;
using obout.ComboBox;
using static SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired;
using System.Web.UI.HtmlControls;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CustomQueryResults : SupplyTrackPage
    {
       
        /// <summary>
        /// Handed to QueryResults and then saved in ViewState under "lstColumns"; the field itself
        /// is new on every request, so later postbacks read the ViewState copy instead.
        /// </summary>
        IList<DDColumn> lstColumns = new List<DDColumn>();
        /// <summary>
        /// Set by Permissions on every request and used only to hide buttons.
        /// </summary>
        bool canCreateQueries;
        bool canViewQueries; 
        bool canEditQueries;
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Permissions runs on every request, including postbacks, so button visibility is
                // set again each time.
                Permissions();

                if (!IsPostBack)
                {
                    // On first load only, a user without view rights is redirected;
                    // Response.Redirect ends the response by default, so nothing below runs for
                    // that user.
                    CustomQueryBLL bll = new CustomQueryBLL(getLoginInfo());
                    bool _CanviewQueries = bll.CanViewQueries();
                    if (!_CanviewQueries)
                        Response.Redirect("~/formas/noacceso.aspx?");

                    // Without an Id the page loads with no query title, description or results.
                    if (Request.QueryString["Id"] != null)
                    {
                        hdnIdCustomQuery.Value = Request.QueryString["Id"];
                        loadQueryInfo();
                        loadCustomQueryResult();
                    }
                }

                // Upload request: when a file arrives with a non-empty name it is saved under the
                // temp folder with that name, and its full path goes into Session["file"], where
                // btnUpdateR_Click picks it up. A later upload replaces the stored path.
                if (Request.Files.Count > 0)
                {
                    var chunk = Request["chunk"] != null ? int.Parse(Request["chunk"]) : 0;
                    var name = Request["name"] != null ? Request["name"] : string.Empty;

                    if (name != null && name != string.Empty)
                    {
                        string relativePath = ApplicationSettings.FolderTempFiles;
                        string path = MapPath(relativePath + name);
                        HttpPostedFile fileContent = Request.Files[0];
                        fileContent.SaveAs(path);
                        Session.Add("file", path);
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // A validation error from the loads shows its message, relabels the edit button
                // and hides refresh; other exception types are not caught here.
                lblError.Text = getSupplyTrackErrorMessage(ex.Message);
                btnEdit.Text = "go back";
                btnRefresh.Visible = false;

            }
        }
        /// <summary>
        /// Loads the query information.
        /// </summary>
        private void loadQueryInfo()
        {
            LoginInfo login = getLoginInfo();
            var bll = new CustomQueryBLL(login);
            var customQuery = new CustomQuery();

            // The hidden field holds the Id copied from the query string; int.Parse throws
            // FormatException on a non-numeric Id, which the Page_Load handler does not catch.
            int id = int.Parse(hdnIdCustomQuery.Value);
            customQuery = bll.Select(id);
            lblTitulo.InnerText = customQuery.DisplayName; 
            lblDescription.Text = customQuery.Description;

        }

        /// <summary>
        /// Loads the custom query result dataSet into GridView (nested detail view)
        /// </summary>
        private void loadCustomQueryResult()
        {
            LoginInfo login = getLoginInfo();
            CustomQueryBLL bll = new CustomQueryBLL(login);
            DataSet resultSet = new DataSet();

            string conn = ApplicationSettings.ConnectionString;
            int idCustomQuery = int.Parse(hdnIdCustomQuery.Value);

            // QueryResults receives lstColumns along with the query id; the list is stored in
            // ViewState right after and before binding, because the header-binding handler reads
            // it during DataBind.
            resultSet = bll.QueryResults(conn, idCustomQuery,lstColumns);

            this.ViewState.Add("lstColumns", lstColumns);
            LoadGrid(resultSet);
        }

        /// <summary>
        /// Handles the Click event of the btnRefresh control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            // Re-runs the query and rebinds, which also refreshes the stored column list.
            loadCustomQueryResult();
        }

        /// <summary>
        /// Handles the Click event of the btnEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnEdit_Click(object sender, EventArgs e)
        {
             int idCustomQuery = int.Parse(hdnIdCustomQuery.Value);
             // Passes the same Id so the edit page opens this query.
             Response.Redirect("Pag_CustomQueryEdit.aspx?Id=" + idCustomQuery);
        }

        /// <summary>
        /// Handles the Click event of the btnSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_CustomQuery.aspx");
        }

        /// <summary>
        /// Handles the Click event of the btnNew control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_CustomQueryEdit.aspx");
        }

        /// <summary>
        /// Handles the RowDataBound event of the grdMainResult control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        protected void grdMainResult_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // DataItem is one of the CustomQuery wrappers built in LoadGrid, each carrying one
                // result table.
                DataTable table = ((CustomQuery)e.Row.DataItem).table;

                Label lblCount = (Label)e.Row.FindControl("lblCount");

                // The count shows the full row total even when the child grid shows fewer rows.
                lblCount.Text = Resources.SupplyTrack.ResultsFound + " " + table.Rows.Count.ToString();

                Button btnExport = (Button)e.Row.FindControl("btnExport");

                btnExport.Text = Resources.SupplyTrack.Export;

                GridView childGirdvView = (GridView)e.Row.FindControl("grdResult");

                // Binding is capped at the first 10,000 rows, copied into a new table; for 25,000
                // rows the label says 25000 but the grid shows 10,000. Export re-runs the query
                // and is not limited by this cap.
                if (table.Rows.Count > 10000)
                {

                    DataTable newDataTable = table.AsEnumerable().Take(10000).CopyToDataTable();

                    childGirdvView.DataSource = newDataTable;
                }
                else
                    childGirdvView.DataSource = table;
                childGirdvView.DataBind();

            }

        }

        /// <summary>
        /// Grid the result_ row data bound.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        protected void grdResult_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            // Reads the mapping saved by loadCustomQueryResult; on each header cell whose text
            // equals a column's PrivateCode, the text becomes its PublicCode, and cells with no
            // match keep their text.
            IList<DDColumn> lstColumns = (IList<DDColumn>)ViewState["lstColumns"];

            if (row.RowType == DataControlRowType.Header)
            {
                foreach (TableCell cell in row.Cells)
                {
                    foreach (DDColumn item in lstColumns)
                    {
                        if (cell.Text == item.PrivateCode)
                            cell.Text = item.PublicCode;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the grid.
        /// </summary>
        /// <param name="ds">The ds.</param>
        private void LoadGrid(DataSet ds)
        {
            List<object> lstTable = new List<object>();
            List<DataTable> queryList = new List<DataTable>();
            IList<CustomQuery> lstCustomQuery = new List<CustomQuery>();

            CustomQuery customQuery;

            int i = 0;

            // The index is the table's position in ds.Tables, counted from 0, so wrapper i stands
            // for ds.Tables[i].
            foreach(DataTable table in ds.Tables)
            {
                customQuery = new CustomQuery();

                customQuery.table = table;
                customQuery.indexTable = i;

                lstCustomQuery.Add(customQuery);

                i++;
            }

            grdMainResult.DataSource = lstCustomQuery;
            grdMainResult.DataBind();
        }

        protected void btnExport_Click(object sender, EventArgs e)
        {
            LoginInfo login = getLoginInfo();
            CustomQueryBLL bll = new CustomQueryBLL(login);

            Button btn = (Button)sender;
            // CommandArgument is taken as the position of the table in the result set.
            int indexCollection = int.Parse(btn.CommandArgument);

            DataTable resultDataTable = new DataTable();
            DataSet resultSet = new DataSet();

            string conn = ApplicationSettings.ConnectionString;
            int idCustomQuery = int.Parse(hdnIdCustomQuery.Value);

            // The query is run again, this time without the column list, and the table at that
            // position is taken; this relies on the query returning its tables in the same order
            // as when the grid was bound.
            resultSet = bll.QueryResults(conn, idCustomQuery);

            resultDataTable = resultSet.Tables[indexCollection];

            ExportTableToCsvString(resultDataTable,true);
        }

        /// <summary>
        /// Exports the table to CSV string.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="printHeaders">if set to <c>true</c> [print headers].</param>
        private void ExportTableToCsvString(DataTable table, bool printHeaders)
        {
            // Columns are renamed from PrivateCode to PublicCode in place on the given table,
            // using the mapping stored in ViewState, before the headers are written.
            IList<DDColumn> lstColumns = (IList<DDColumn>)ViewState["lstColumns"];

            foreach (DataColumn column in table.Columns)
            {
                foreach (DDColumn item in lstColumns)
                {
                    if (column.ColumnName == item.PrivateCode)
                        column.ColumnName = item.PublicCode;
                }
            }

            string attachment = "attachment; filename="+ "QueryResult" +".csv";
            // Whatever was already buffered is cleared so the response carries only the CSV, sent
            // as a download named QueryResult.csv.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ClearHeaders();
            HttpContext.Current.Response.ClearContent();
            HttpContext.Current.Response.AddHeader("content-disposition", attachment);
            HttpContext.Current.Response.ContentType = "text/csv";
            HttpContext.Current.Response.AddHeader("Pragma", "public");
            CsvStreamWriter w = new CsvStreamWriter(HttpContext.Current.Response.Output);

            string headers = string.Empty;
            int index = 1;

            // index runs one ahead of i, so only the last column gets no trailing comma; columns
            // A, B and C give "A,B,C", which is split back into three header entries.
            for (int i = 0; i < table.Columns.Count; i++)
            {
                
                if(index == table.Columns.Count)
                    headers += table.Columns[i].ColumnName;
                else
                headers = headers + table.Columns[i].ColumnName+",";

                index++;
            }

            string[] headersEntries = headers.Split(',');
            w.WriteRow(headersEntries);
            
            // Each row is written from its ItemArray, in the same column order as the headers.
            foreach (DataRow row in table.Rows)
            {
                w.WriteRow(row.ItemArray);
            }
            w.Dispose();


            // Response.End stops the request here so no page markup follows the CSV.
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Permissionses this instance.
        /// </summary>
        protected void Permissions()
        {
            // Hides New, Search and Edit when the matching right is missing; nothing here sets
            // them visible again.
            CustomQueryBLL customBLL = new CustomQueryBLL(getLoginInfo());

            canCreateQueries = customBLL.CanCreateQueries();
            canViewQueries = customBLL.CanViewQueries();
            canEditQueries = customBLL.CanEditQueries();

            if (!canCreateQueries)
                btnNew.Visible = false;
            if (!canViewQueries)
                btnSearch.Visible = false;
            if (!canEditQueries)
                btnEdit.Visible = false;
        }

        [System.Web.Services.WebMethod]
        public static string insertLoad()
        {
            // Returns an empty string to any caller.
            string script = string.Empty;

            return script;
        }

        /// <summary>
        /// Handles the Click event of the btnUpdateR control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnUpdateR_Click(object sender, EventArgs e)
        {
            // Uses the path saved by the upload branch of Page_Load; it also drops the
            // "nombreReporte" session entry.
            string path = (string)Session["file"];
            Session.Remove("nombreReporte");

            StreamReader sr = File.OpenText(path);

            // The whole file is read into a CsvTable and the reader is closed before any
            // validation, so the file is no longer held open when it is deleted further down.
            CsvTable table = new CsvTable(sr);

            sr.Close();

            CustomQueryBLL customBLL = new CustomQueryBLL(getLoginInfo());
            IList<string> errorMessages = new List<string>();
            lblError.Text = string.Empty;

            try
            {
                // ValidateFile checks only the ending of the path; a failure is raised as a
                // validation exception and shown in lblError.
                if (!ValidateFile(path))
                    throw new SupplyTrackValidationException(Resources.SupplyTrack.InvalidCSVFile);

                // ValidateModificationsCSV appends its problems to errorMessages; any message
                // stops the update, and all messages are listed one per line.
                DataTable columnValidations = customBLL.ValidateModificationsCSV(table, errorMessages);

                if (errorMessages.Count > 0)
                {
                    foreach (string item in errorMessages)
                    {
                        lblError.Text += item + "<br />";
                    }
                }
                else
                {
                    

                    IList<int> lstIDDDTable = new List<int>();
                    IList<int> lstIdDDColumn = new List<int>();

                    DataTable resultDataTable = new DataTable();

                    // Only columns marked CanSelect are collected: each selectable column's id is
                    // added, while its table id is added only the first time it appears, so
                    // columns from tables 4, 4 and 7 give table ids 4 and 7.
                    foreach (DataRow item in columnValidations.Rows)
                    {
                        DDTable ddTable = (DDTable)item["TableRef"];
                        DDColumn column = (DDColumn)item["ColumnRef"];

                        bool canSelect = (bool)item["CanSelect"];

                        if (canSelect)
                        {
                            int idDDTable = ddTable.IdDDTable;
                            if (lstIDDDTable.Count > 0)
                            {
                                bool isNew = true;
                                foreach (int id in lstIDDDTable)
                                {
                                    if (id == idDDTable)
                                    {
                                        isNew = false;
                                        break;
                                    }
                                }

                                if (isNew)
                                {
                                    lstIDDDTable.Add(idDDTable);
                                }
                            }
                            else
                            {
                                lstIDDDTable.Add(idDDTable);
                            }

                            int idDDColumn = column.IdDDColumn;
                            lstIdDDColumn.Add(idDDColumn);
                        }
                    }

                    // With no selectable column nothing is executed and FileWithoutColumn is
                    // shown.
                    if (lstIdDDColumn.Count > 0)
                    {
                        resultDataTable = customBLL.ExecuteModificationsCSV(table, lstIDDDTable, lstIdDDColumn);

                        int resultOk = 0, resultError = 0;

                        // The third column of each result row holds the outcome as text; exactly
                        // "true" counts as updated and any other value counts as not updated.
                        foreach (DataRow item in resultDataTable.Rows)
                        {
                            string result = item[2].ToString();
                            if (result.Equals("true"))
                                resultOk++;
                            else
                                resultError++;
                        }
                    
                       

                        // Each count label is shown only when its count is above zero.
                        if (resultOk > 0)
                        {
                            lblUpdatedCount.Text = resultOk.ToString() + " " + Resources.SupplyTrack.RowsUpdatedOk;
                            lblUpdatedCount.Visible = true;
                        }

                        if (resultError > 0)
                        {
                            lblNotUpdatedCount.Text = resultError.ToString() + " " + Resources.SupplyTrack.RowsNotUpdated;
                            lblNotUpdatedCount.Visible = true;
                        }

                        grdResultUpdate.DataSource = resultDataTable;
                        grdResultUpdate.DataBind();
                        trResultUpdate.Visible = true;
                    }
                    else
                        lblError.Text = Resources.SupplyTrack.FileWithoutColumn;

                    //Delete the file from the server
                    if (File.Exists(path))
                        File.Delete(path);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            
        }

        protected void grdResultUpdate_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;

            if (row.RowType == DataControlRowType.DataRow)
            {
                // The third cell is the same outcome column counted in btnUpdateR_Click; exactly
                // "true" becomes the apply icon, anything else the cancel icon.
                row.Cells[2].HorizontalAlign = HorizontalAlign.Center;


                if (row.Cells[2].Text == "true")
                {
                    row.Cells[2].Text = "<IMG src='../Images/icons/ST-icon-apply.png' />";
                    
                }
                else
                {
                    row.Cells[2].Text = "<IMG src='../Images/icons/ST-icon-cancel.png' />";
                }
            }
        }

        private bool ValidateFile(string path)
        {
            // Trims and upper-cases the path, then checks that it ends with CSV, so "data.csv "
            // and "DATA.CSV" both pass.
            string p = path.Trim();

            return p.ToUpper().EndsWith("CSV");
        }
    }
}
