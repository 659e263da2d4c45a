/*
 * Applies bulk data updates from an uploaded CSV in three steps, shown as table rows for load,
 * validation and results. btnValidate_Click saves the file, keeps its path in ViewState, parses it
 * and asks CustomQueryBLL which columns may be changed, then binds them with any warnings to a
 * selection grid. btnAccept_Click parses the same file again, collects the checked table and
 * column IDs and runs the modifications. It then counts and shows the per-row outcomes and deletes
 * the file; btnCancel_Click deletes the file and starts over. On every request the page also
 * renders a tree of tables, fields and column descriptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using System.IO;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DatabaseUpdates : SupplyTrackPage
    {
        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs on every request, postbacks included, so the tree is rebuilt from the
            // business layer each time.
            loadTablesTree();
            if (!IsPostBack)
            {
                SecurityBLL bllSecurity = new SecurityBLL(getLoginInfo());
                // The role check and the title run only on first load; a user without the role is
                // redirected to the no-access page.
                if (!bllSecurity.IsInRole("1337"))
                    Response.Redirect("~/formas/noacceso.aspx?");

                lblTitulo.InnerText = Resources.SupplyTrack.DatabaseUpdates;
            }
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            // Redirecting to the page itself discards ViewState and returns the form to the load
            // step.
            Response.Redirect("Pag_DatabaseUpdates.aspx");
        }

        protected void btnValidate_Click(object sender, EventArgs e)
        {
            try
            {
                lblExceptions.Text = string.Empty;

                // ValidateFile checks only how the name ends, ignoring case: "Data.Csv" passes and
                // "Data.txt" does not.
                if (!ValidateFile())
                {
                    lblUploadError.Text = Resources.SupplyTrack.InvalidCSVFile;
                }
                else
                {
                    string folder = ApplicationSettings.FolderTempFiles;
                    // The client's file name is reduced by Path.GetFileName and saved in the
                    // configured temp folder, mapped to disk.
                    string csvPath = MapPath(folder + Path.GetFileName(uplFile.PostedFile.FileName));
                    uplFile.PostedFile.SaveAs(csvPath);
                    // The path is kept in ViewState because the accept and cancel clicks arrive as
                    // later postbacks and need the same file.
                    ViewState.Add("csvPath", csvPath);
                    StreamReader sr = File.OpenText(csvPath);
                    CsvTable table = new CsvTable(sr);
                    sr.Close();

                    CustomQueryBLL customQueryBLL = new CustomQueryBLL(getLoginInfo());
                    IList<string> warnings = new List<string>();
                    // The business call fills warnings, and the returned DataTable drives the
                    // selection grid.
                    DataTable tableData = customQueryBLL.ValidateModificationsCSV(table, warnings);
                    grdSelectColumns.DataSource = tableData;
                    grdSelectColumns.DataBind();

                    if (warnings.Count > 0)
                    {
                        foreach (string warning in warnings)
                        {
                            // Each warning is appended to the label's existing text and followed
                            // by a line break.
                            lblWarnings.Text += warning + "<br />";
                        }
                    }

                    // Switching which rows are visible moves the form from the load step to the
                    // validation step.
                    trLoad.Visible = false;
                    trValidation.Visible = true;

                }
            }
            catch (SupplyTrackValidationException exe)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(exe.Message);
            }
        }

        /// <summary>
        /// Realiza la validacion de que el archivo exista y que sea del tipo correcto
        /// para poder ser cargado al sistema
        /// </summary>
        private bool ValidateFile()
        {
            string fileName = this.uplFile.PostedFile.FileName.Trim();
            return fileName.ToUpper().EndsWith("CSV");
        }

        protected void grdSelectColumns_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Cell 2 holds a label with boolean text; bool.Parse accepts "True" or "False" in
                // any case and throws on anything else. Rows marked false hide their checkbox, so
                // btnAccept_Click never finds them checked.
                Label lblEnabled = (Label)e.Row.Cells[2].FindControl("lblSelect");
                bool enabled = bool.Parse(lblEnabled.Text);

                CheckBox chkSelect = (CheckBox)e.Row.Cells[3].FindControl("cbSelect");

                if (!enabled)              
                    chkSelect.Visible = false;

            }
        }

        protected void btnAccept_Click(object sender, EventArgs e)
        {
            try
            {
                CustomQueryBLL customQueryBLL = new CustomQueryBLL(getLoginInfo());
                //## Obtener las opciones elegidas por el usuario en el gridView
                IList<int> tableIds = new List<int>();
                IList<int> columnIds = new List<int>();
                DataTable table = new DataTable();

                // This requires that btnValidate_Click ran earlier on this page, since it stored
                // the path read here.
                string csvPath = this.ViewState["csvPath"].ToString();
                StreamReader sr = File.OpenText(csvPath);
                // The CSV is parsed again from disk because only its path was kept, not the parsed
                // table.
                CsvTable table2 = new CsvTable(sr);
                sr.Close();

                foreach (GridViewRow gvrow in grdSelectColumns.Rows)
                {
                    CheckBox chkSelect = (CheckBox)gvrow.FindControl("cbSelect");
                    // The null check covers rows where no checkbox is found; only checked rows
                    // contribute IDs.
                    if (chkSelect != null && chkSelect.Checked)
                    {
                        Label lblIDTable = (Label)gvrow.Cells[5].FindControl("lblIDTable");
                        int IDTable = int.Parse(lblIDTable.Text);

                        ///Evitar que un ID de tabla se repita.Sobretodo porque se envia a la
                        ///capa de datos ese arreglo para hacer el rebuild por cada tabla que se
                        ///ha modificado
                        if (tableIds.Count > 0){
                            // The loop is a linear check for duplicates. Example: checked rows
                            // with table IDs 4, 7 and 4 give tableIds [4, 7].
                            bool add = true;
                            foreach (int id in tableIds) {
                                if (id == IDTable) {
                                    add = false;
                                    break;
                                }
                            }
                            if (add) {
                                tableIds.Add(IDTable);
                            }
                        }
                        else{
                            tableIds.Add(IDTable); 
                        }

                        Label lblIDColumn = (Label)gvrow.Cells[7].FindControl("lblIDColumn");
                        int IDColumn = int.Parse(lblIDColumn.Text);
                        // Every checked row adds its column ID without a duplicate check, so two
                        // rows with column 12 add 12 twice.
                        columnIds.Add(IDColumn);

                    }
                }

                // table2 supplies the values, and tableIds and columnIds carry the user's choice;
                // column 2 of the returned table holds the per-row outcome counted below.
                table = customQueryBLL.ExecuteModificationsCSV(table2, tableIds, columnIds);

                //## Contar librerias que fueron cambiadas exitosamente
                int countUpdated = 0;
                int countNotUpdated = 0;
                String value;
                foreach (DataRow row in table.Rows)
                {
                    // The comparison is exact and case-sensitive, so only "true" counts as
                    // updated; "True", "false" or empty all count as not updated. Example: flags
                    // true, false, true give 2 updated and 1 not updated.
                    value = row[2].ToString();
                    if (value.Equals("true"))
                        countUpdated++;
                    else
                        countNotUpdated++;
                }
                if (countUpdated > 0)
                {
                    lblUpdatedCount.Text = countUpdated.ToString() + " " + Resources.SupplyTrack.RowsUpdatedOk;
                }
                else {
                    // A zero count hides its label instead of showing 0.
                    lblUpdatedCount.Visible = false;
                }
                
                if (countNotUpdated > 0)
                {
                    lblNotUpdatedCount.Text = countNotUpdated.ToString() + " " + Resources.SupplyTrack.RowsNotUpdated;
                }
                else {
                    lblNotUpdatedCount.Visible = false;
                }

                grdResult.DataSource = table;
                grdResult.DataBind();

                trValidation.Visible = false;
                trResults.Visible = true;

                // The temp file is removed only after the run completes; a validation exception
                // skips this step.
                if (File.Exists(csvPath))
                    File.Delete(csvPath);
            }
            catch (SupplyTrackValidationException exe)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(exe.Message);
            }
            
        }

        #endregion

        #region Methods
        private void loadTablesTree()
        {
            LoginInfo lgn = getLoginInfo();
            
            // The tree is built fresh on each call, with icon, script and style folders given
            // relative to this page; drag-and-drop and editing are off, so it only displays.
            obout_ASPTreeView_2_NET.Tree trvTableTree = new obout_ASPTreeView_2_NET.Tree();
            trvTableTree.FolderIcons = "../Resources/Tree/Icon";
            trvTableTree.FolderScript = "../Resources/Tree/Script";
            trvTableTree.FolderStyle = "../Resources/Tree/Style";
            trvTableTree.ShowIcons = false;
            trvTableTree.AddRootNode("", true, "xpMyComp.gif");
            trvTableTree.DragAndDropEnable = false;
            trvTableTree.EditNodeEnable = false;

            CustomQueryTableBLL bll = new CustomQueryTableBLL(lgn);

            CustomQueryTable cq_table_search = new CustomQueryTable();

            IList<CustomQueryTable> row_tables = new List<CustomQueryTable>();
            IList<CustomQueryTable> row_columns = new List<CustomQueryTable>();
            IList<CustomQueryTable> row_description = new List<CustomQueryTable>();

            cq_table_search.Culture = lgn.Culture;

            // All three lists are requested with the same filter, which carries only the culture.
            row_tables = bll.SelectTable(cq_table_search);


            row_columns = bll.SelectColumn(cq_table_search);

            row_description = bll.SelectColumnDescription(cq_table_search);


            String ID;
            String NodeAParent;
            String ParentText;
            CustomQueryTable row;

            if (row_tables.Count > 0)
            {
                // Nodes are added in order so that each parent ID is added before any node that
                // refers to it: tables, then each table's "T_" Fields node, then columns, then
                // descriptions. Example: table "PART" gives node "PART" under root with "T_PART"
                // beneath it, and a column "PRICE" whose parent code is "PART" goes under
                // "T_PART".
                foreach (CustomQueryTable rw_tables in row_tables)
                {
                    row = rw_tables;
                    ID = row.PublicCode;
                    trvTableTree.Add("root", ID, rw_tables.PublicCode, false);

                }

                foreach (CustomQueryTable rw_tables in row_tables)
                {
                    row = rw_tables;
                    ID = "T_" + row.PublicCode;
                    trvTableTree.Add(row.PublicCode, ID, Resources.SupplyTrack.Fields, false);                              
                }
            }


            if (row_columns.Count > 0)
            {
                foreach (CustomQueryTable row_c in row_columns)
                {
                    ParentText = "T_" + row_c.ParentPublicCode;
                    NodeAParent = row_c.PublicCode;
                    trvTableTree.Add(ParentText, NodeAParent, row_c.PublicCode, false);
                }
            }

            if (row_description.Count > 0)
            {
                foreach (CustomQueryTable row_d in row_description)
                {
                    String d = row_d.ParentPublicCode;
                    // Each description hangs from the node whose ID equals its ParentPublicCode
                    // and uses IdDDColumn as its own ID.
                    trvTableTree.Add(d, row_d.IdDDColumn, row_d.ColumnDescription, false);
                }
            }



            // The tree's generated HTML is written into a Literal.
            trvTables.Text = trvTableTree.HTML();

        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // This has the same precondition on the ViewState path as btnAccept_Click; the file is
            // deleted if present before the redirect restarts the page.
            string csvPath = this.ViewState["csvPath"].ToString();
            if (File.Exists(csvPath))
                File.Delete(csvPath);

            Response.Redirect("Pag_DatabaseUpdates.aspx");
        }

        protected void grdResult_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                row.Cells[2].HorizontalAlign = HorizontalAlign.Center;
                // Exactly "true" gets the apply icon and any other text gets the cancel icon,
                // matching how btnAccept_Click counts updates.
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
        #endregion
    }
}
