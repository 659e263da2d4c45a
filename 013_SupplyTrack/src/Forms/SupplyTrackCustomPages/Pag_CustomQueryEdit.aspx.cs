/*
 * Serves an editor page for saved custom SQL queries. On every request it rebuilds a tree of the
 * queryable tables, their columns and column descriptions. On first load it checks the user's role
 * and, when the query string carries an Id, fills in that query's name, description and SQL text.
 * The Id is kept in a hidden field, which later tells the apply handler whether to update or
 * insert. A query is saved only if ValidateQuery accepts it, and the browser then goes to the
 * results page with its Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

using obout_ASPTreeView_2_NET;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CustomQueryEdit : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The compatibility meta tag goes in at position 0 of the head because Internet
            // Explorer honours X-UA-Compatible only ahead of other head elements.
            HtmlMeta hmCompatibilityExplorer = new HtmlMeta();
            hmCompatibilityExplorer.HttpEquiv = "X-UA-Compatible";
            hmCompatibilityExplorer.Content = "IE=EmulateIE7";
            this.Header.Controls.AddAt(0, hmCompatibilityExplorer);
            
            // The tree is built before the IsPostBack check, so it is rebuilt on every request,
            // postbacks included.
            loadTablesTree();

            if (!IsPostBack)
            {
                //------------------- Security -------------------------
                SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());
                // Response.Redirect with one argument ends the response, so a user without this
                // role never reaches the loading code below.
                if (!securityBLL.IsInRole("1331"))
                    Response.Redirect("~/formas/noacceso.aspx?");

                //------------------------------------------------------
                lblTitulo.InnerText = Resources.SupplyTrack.EditQuery;
                // Without an Id the form opens empty and the hidden field stays empty, which
                // btnApply_Click reads as a new record.
                if (Request.QueryString["Id"] != null)
                {
                    hdnIdCustomQuery.Value = Request.QueryString["Id"];
                    loadCustomQuery();
                }
            }
        }

        #region Events

        protected void btnSearch_Click(object sender, EventArgs eventArgs)
        {
            Response.Redirect("Pag_CustomQuery.aspx");
        }
        
        protected void btnNew_Click(object sender, EventArgs e)
        {
            // Reloading the page without an Id drops the hidden Id and gives an empty form for a
            // new query.
            Response.Redirect("Pag_CustomQueryEdit.aspx");
        }

        #endregion

        #region Methods

        #region TreeActivity
        /// <summary>
        /// Each table gets a node under root whose id is its PublicCode, then a child labelled
        /// Fields whose id is "T_" plus that code. Columns hang under the Fields node, and
        /// descriptions hang under the node whose id equals their ParentPublicCode. For example,
        /// table "ORDERS" gives nodes "ORDERS" and "T_ORDERS", and a column with ParentPublicCode
        /// "ORDERS" lands under "T_ORDERS".
        /// </summary>
        private void loadTablesTree()
        {
            LoginInfo loginInfo = getLoginInfo();

            Tree tvwTree = new Tree();
            tvwTree.FolderIcons = "../Resources/Tree/Icon";
            tvwTree.FolderScript = "../Resources/Tree/Script";
            tvwTree.FolderStyle = "../Resources/Tree/Style";
            tvwTree.ShowIcons = false;

            tvwTree.AddRootNode("", true, "xpMyComp.gif");
            tvwTree.DragAndDropEnable = false;
            tvwTree.EditNodeEnable = false;

            CustomQueryTableBLL queryBLL = new CustomQueryTableBLL(loginInfo);
            CustomQueryTable queryFinder = new CustomQueryTable();

            IList<CustomQueryTable> tables = new List<CustomQueryTable>();
            IList<CustomQueryTable> columns = new List<CustomQueryTable>();
            IList<CustomQueryTable> columnsDesc = new List<CustomQueryTable>();

            queryFinder.Culture = loginInfo.Culture;

            tables = queryBLL.SelectTable(queryFinder);
            columns = queryBLL.SelectColumn(queryFinder);
            columnsDesc = queryBLL.SelectColumnDescription(queryFinder);

            string id;
            CustomQueryTable customQueryTable;

            //---------- building tree root node ----------
            if (tables.Count > 0)
            {
                foreach (CustomQueryTable table in tables)
                {
                    customQueryTable = table;
                    id = customQueryTable.PublicCode;
                    tvwTree.Add("root", id, customQueryTable.PublicCode, false);
                }
                // A second pass adds the Fields children, so every table node is in the tree
                // before any "T_" node is attached.
                foreach (CustomQueryTable table in tables)
                {
                    customQueryTable = table;
                    id = "T_" + customQueryTable.PublicCode;
                    tvwTree.Add(customQueryTable.PublicCode, id, Resources.SupplyTrack.Fields, false);
                }
            }
            //---------- adding columns ----------
            if (columns.Count > 0)
            {
                //----- for each column add in the parent node -----
                string parentId, id2, columnImage;

                foreach (CustomQueryTable column in columns)
                {
                    parentId = "T_" + column.ParentPublicCode;
                    id2 = column.PublicCode;
                    columnImage = string.Empty;
                    // A primary key gets the key icon even when it is updatable; otherwise the
                    // icon tells updatable columns from read-only ones.
                    if (column.PrimaryKey)
                        columnImage = "../Images/primarykey.gif";
                    else
                        //------------------ paint modifiable and unmodifiable columns -------------------
                        if (column.CanUpdate)
                            columnImage = "../Images/table_sql_edit.gif";
                        else
                            columnImage = "../Images/table_sql.jpg";

                    // The node text is an HTML table holding the icon and the column name, styled
                    // by the labelSQLColumn class.
                    tvwTree.Add(parentId, id2, "<table> " +
                                                    "<tr> " +
                                                        "<td> " +
                                                            "<img src=\"" + columnImage + "\"> </img>  " +
                                                        "</td> " +
                                                        "<td> <label class=\"labelSQLColumn\"> " + column.PublicCode + "</label> " +
                                                        "</td> " +
                                                    "</tr> " +
                                                "</table>", false);
                }
            }
            //---------- adding column descriptions ----------
            if (columnsDesc.Count > 0)
            {
                //----- for each column add in the parent node -----
                string parentId;

                foreach (CustomQueryTable column in columnsDesc)
                {
                    parentId = column.ParentPublicCode;
                    // Each description node takes IdDDColumn as its own id and shows the localized
                    // Description label followed by the text.
                    tvwTree.Add(parentId, column.IdDDColumn, Resources.SupplyTrack.Description + ": " + column.ColumnDescription, false);
                }
            }
            trvTables.Text = tvwTree.HTML();
        }
        #endregion

        #region LoadData
        private void loadCustomQuery()
        {
            LoginInfo loginInfo = getLoginInfo();
            CustomQueryBLL queryBLL = new CustomQueryBLL(loginInfo);
            CustomQuery customQuery = new CustomQuery();

            try
            {
                // The Id comes from the hidden field that Page_Load filled from the query string;
                // only SupplyTrackValidationException is caught, and it is shown in lblError.
                int id = int.Parse(hdnIdCustomQuery.Value);
                customQuery = queryBLL.Select(id);

                if (customQuery != null)
                {
                    txtName.Text = customQuery.DisplayName;
                    txtDescription.Value = customQuery.Description;

                    HtmlTextArea txtSQL = new HtmlTextArea();
                    // The SQL text box belongs to the ctrlSQL editor control, so it is found by id
                    // inside that control rather than through a page field.
                    txtSQL = (HtmlTextArea)ctrlSQL.FindControl("txtSQL");
                    txtSQL.Value = customQuery.Content;

                }
            }

            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblError.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #region Apply
        protected void btnApply_Click(object sender, EventArgs e)
        {

            LoginInfo loginInfo = getLoginInfo();
            CustomQueryBLL queryBLL = new CustomQueryBLL(loginInfo);
            CustomQuery customQuery = new CustomQuery();
            Label lblMsg = new Label();

            try
            {
                // Both message labels are cleared first so that a message from an earlier attempt
                // does not linger.
                lblMsg = (Label)ctrlSQL.FindControl("lblMsg");
                lblMsg.Text = string.Empty;
                lblError.Text = string.Empty;

                HtmlTextArea txtSQLValidate = new HtmlTextArea();
                txtSQLValidate = (HtmlTextArea)ctrlSQL.FindControl("txtSQL");

                //----- Validate the query -----
                string sql = string.Empty;
                // The trimmed text only decides whether anything was entered; the untrimmed text
                // is what gets validated and saved.
                string result = txtSQLValidate.Value.Trim();
                if (result != string.Empty)
                {
                    sql = txtSQLValidate.Value;

                    // Nothing is saved unless ValidateQuery accepts the text; a rejection only
                    // shows InvalidQuery in the editor's label.
                    if (queryBLL.ValidateQuery(sql))
                    {

                        customQuery.ModifiedBy = loginInfo.Login;
                        customQuery.DisplayName = txtName.Text;
                        customQuery.Description = txtDescription.Value;

                        HtmlTextArea txtSQL = new HtmlTextArea();
                        txtSQL = (HtmlTextArea)ctrlSQL.FindControl("txtSQL");
                        string txtParsedQuery = string.Empty;
                        txtParsedQuery = txtSQL.Value.Replace("'", "'");
                        customQuery.Content = txtParsedQuery;

                        // A non-empty hidden Id means the page was opened on an existing query,
                        // which is updated in place; an empty Id means an insert.
                        if (hdnIdCustomQuery.Value != string.Empty)
                        {
                            customQuery.IdCustomQuery = int.Parse(hdnIdCustomQuery.Value);
                            queryBLL.Update(customQuery);
                            Response.Redirect("Pag_CustomQueryResults.aspx?Id=" + hdnIdCustomQuery.Value);
                        }
                        else
                        {
                            //----- Execute insert function and redirect to the Results page with an Id as Parameter -----
                            customQuery.CreatedBy = loginInfo.Login;
                            int idRecord = queryBLL.Insert(customQuery);
                            // The new record's Id goes into the hidden field and the redirect: an
                            // Insert returning 42 sends the user to
                            // Pag_CustomQueryResults.aspx?Id=42.
                            hdnIdCustomQuery.Value = idRecord.ToString();
                            Response.Redirect("Pag_CustomQueryResults.aspx?Id=" + hdnIdCustomQuery.Value);
                        }
                    }
                    else
                    {
                        lblMsg.Text = Resources.SupplyTrack.InvalidQuery;
                    }
                }
                else
                    lblMsg.Text = Resources.SupplyTrack.QueryCodeRequired;
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblMsg = new Label();
                // Save errors appear in the editor's own message label, looked up again here, not
                // in the page-level lblError used when loading.
                lblMsg = (Label)ctrlSQL.FindControl("lblMsg");
                lblMsg.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion

        #endregion
    }
}
