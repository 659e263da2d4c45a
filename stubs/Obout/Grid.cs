// Obout.Grid: a working replacement of the Obout Grid, written from what SupplyTrack (013) calls.
// It binds to a data source (a list of objects as a table of their properties; filtered by FilterExpression), builds a row per record of the current page (templates
// instantiated in their cells), raises ColumnsCreated, RowCreated and RowDataBound, renders an HTML table, and reads back the record posted in its
// hidden field ("update|insert|delete|select|page" + '|' + url-encoded fields) to raise the matching server event (after an
// update, insert or delete, Rebind too, as Obout's grid asks the page for its records again after each of them). A row
// clicked in the browser calls ClientSideEvents.OnClientSelect with its record; each row carries its record (hidden columns
// too) in data-record, as Obout's grid keeps its records in the browser; a command whose handler throws hands the message
// to ClientSideEvents.OnClientCallbackError, as Obout's callback does, when the page names one. Where the page handles them, it draws
// Obout's "Add New" (unless AllowAddingRecords is turned off), each row's Edit and Delete, and an edit row with a box for each
// column (the control of the column's edit template where it names one), whose Save (and a row's Delete) sends the record by a callback, as Obout's grid saves its records without reloading
// the page: the page's scripts stay, and the grid's rows come back drawn again.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obout.Grid
{
    public enum GridRowType { DataRow, AlternatingDataRow, FooterRow, Footer, InsertRow }

    public enum DataFilterMode { Auto }

    public class GridRecordEventArgs : EventArgs
    {
        public GridRecordEventArgs() : this(new Hashtable()) { }
        public GridRecordEventArgs(Hashtable record) { Record = record; RecordsCollection = new ArrayList { record }; }
        public Hashtable Record { get; private set; }
        public ArrayList RecordsCollection { get; private set; }
    }

    public class GridRowEventArgs : EventArgs
    {
        public GridRowEventArgs(GridRow row) { Row = row; }
        public GridRow Row { get; private set; }
    }

    public delegate void GridRecordEventHandler(object sender, GridRecordEventArgs e);
    public delegate void GridRowEventHandler(object sender, GridRowEventArgs e);

    /// <summary>TemplateId: the template of the column's cells; EditTemplateId: the template of its box in the edit row.</summary>
    public class GridTemplateSettings { public string TemplateId { get; set; } public string EditTemplateId { get; set; } }

    public class Column : DataControlField
    {
        public Column() { TemplateSettings = new GridTemplateSettings(); }
        public string DataField { get; set; }
        public string DataFormatString { get; set; }
        public string Width { get; set; }
        public int Index { get; internal set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTemplateSettings TemplateSettings { get; set; }
        protected override DataControlField CreateField() => new Column();
    }

    public class GridColumn : Column { }

    public class ColumnCollection : List<Column>
    {
        public Column GetColumnByDataField(string dataField) => Find(c => c.DataField == dataField);
        public int GetColumnIndexByDataField(string dataField) => FindIndex(c => c.DataField == dataField);
        // the column of that field or header, its Index its place (as Obout's, before the grid binds)
        public Column this[string name] { get { int i = FindIndex(c => c.DataField == name || c.HeaderText == name); if (i < 0) return null; this[i].Index = i; return this[i]; } }
    }

    /// <summary>The template a column names by TemplateId; its content is instantiated in each data cell.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class GridTemplate : Control
    {
        private GridTemplateContainer container;

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridTemplateContainer))]
        public ITemplate Template { get; set; }
        /// <summary>The control of an edit template whose value is the column's field in the record saved, as Obout's ControlID.</summary>
        public string ControlID { get; set; }

        /// <summary>The template instantiated once outside the rows (the edit form's controls).</summary>
        public GridTemplateContainer Container
        {
            get
            {
                if (container == null)
                {
                    container = new GridTemplateContainer(null, null, -1);
                    if (Template != null) Template.InstantiateIn(container);
                    Controls.Add(container);
                }
                return container;
            }
        }
    }

    public class GridTemplateCollection : List<GridTemplate>
    {
        public GridTemplate GetById(string id) => Find(t => t.ID == id);
    }

    /// <summary>The container of a template cell, seen by the template's controls (NamingContainer): the row's record by field.</summary>
    public class TemplateContainer : Control, INamingContainer
    {
        public Hashtable DataItem { get; internal set; } = new Hashtable();
    }

    public class GridTemplateContainer : TemplateContainer, IDataItemContainer
    {
        public GridTemplateContainer(object dataItem, string value, int index) { DataItem = dataItem; Value = value; DataItemIndex = index; }
        internal GridTemplateContainer(object dataItem, string value, int index, Hashtable record) : this(dataItem, value, index) { base.DataItem = record; }
        public new object DataItem { get; private set; }
        public string Value { get; private set; }
        public int DataItemIndex { get; private set; }
        public int DisplayIndex => DataItemIndex;
    }

    public class GridDataControlFieldCell : TableCell
    {
        public GridDataControlFieldCell(Column column) { Column = column; }
        public Column Column { get; private set; }

        // Obout's cell keeps its template's controls when the page sets its text (Pag_AddPurchaseInvoice writes a line's release
        // reference in its release cell, then shows the template's warning image there): the text is written before them
        private string text;
        private bool textOverControls;
        public override string Text { get { return text ?? string.Empty; } set { text = value; textOverControls = HasControls(); } }
        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (textOverControls) writer.Write(text);
            base.RenderContents(writer);
        }

        /// <summary>A template cell finds the controls of its template (RowDataBound: e.Row.Cells[i].FindControl("x")).</summary>
        protected override Control FindControl(string id, int pathOffset)
        {
            foreach (Control child in Controls)
            {
                Control found = child is TemplateContainer ? child.FindControl(id.Substring(pathOffset)) : null;
                if (found != null) return found;
            }
            return base.FindControl(id, pathOffset);
        }
    }

    public class GridRow : TableRow
    {
        public GridRow(int rowIndex, GridRowType rowType, object dataItem) { RowIndex = rowIndex; RowType = rowType; DataItem = dataItem; }
        public int RowIndex { get; private set; }
        public GridRowType RowType { get; private set; }
        public object DataItem { get; private set; }
        internal Hashtable Values { get; } = new Hashtable();
        internal List<string> Record { get; } = new List<string>();
        /// <summary>The row's record: data field -> bound value.</summary>
        public Hashtable ToHashtable() => (Hashtable)Values.Clone();
    }

    public class GridRowCollection : List<GridRow> { }

    /// <summary>A grid nested in a master grid's row (master-detail); it behaves as a Grid.</summary>
    public class DetailGrid : Grid { }

    public class GridClientSideEvents { public string OnClientSelect { get; set; } public string OnClientCallbackError { get; set; } }

    [ParseChildren(true), PersistChildren(false)]
    public class Grid : WebControl, INamingContainer, IPostBackDataHandler, ICallbackEventHandler
    {
        private string postedCommand;
        private Hashtable postedRecord;

        public Grid() : base(HtmlTextWriterTag.Table)
        {
            Columns = new ColumnCollection();
            Templates = new GridTemplateCollection();
            ClientSideEvents = new GridClientSideEvents();
            PageSize = 10;
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ColumnCollection Columns { get; private set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTemplateCollection Templates { get; private set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridClientSideEvents ClientSideEvents { get; private set; }
        private readonly GridRowCollection rows = new GridRowCollection();
        /// <summary>The rows bound; null while the grid has never been bound, as Obout's (pages test Rows != null before Rows[0]).
        /// On a postback the page has not bound the grid in, its rows are those kept, as Obout's grid keeps its records between
        /// postbacks: a button beside the grid reads them (Pop_AddEditInvoiceItem's Delete all serie).</summary>
        public GridRowCollection Rows
        {
            get
            {
                if (ViewState["Bound"] == null) return null;
                if (loaded) BindKept();
                return rows;
            }
        }
        /// <summary>On a postback the page has not bound a grid bound before in, binds the records kept, as Obout's grid keeps
        /// its records between postbacks.</summary>
        private void BindKept()
        {
            if (Page?.IsPostBack == true && !boundNow && rows.Count == 0 && ViewState["Bound"] != null && Page.Session?[SessionKey] is DataTable kept)
            {
                DataSource = kept;
                DataBind();
            }
        }
        public ArrayList SelectedRecords { get; set; }
        public object DataSource { get; set; }
        /// <summary>The data source control the grid binds to on each request it is not bound in otherwise, as Obout's grid does
        /// (Pop_AddPackageIdentifiers' package identifiers, its ObjectDataSource).</summary>
        public string DataSourceID { get; set; }
        public string FilterExpression { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public bool AllowAddingRecords { get; set; } = true;
        public bool AllowRecordSelection { get; set; }
        public bool AutoPostBackOnSelect { get; set; }
        public bool KeepSelectedRecords { get; set; }
        public bool ShowFooter { get; set; }
        public int PageSize { get; set; }
        public int CurrentPageIndex { get; set; }
        public string Language { get; set; }
        public string FolderStyle { get; set; }
        public string FolderLocalization { get; set; }

        public event GridRecordEventHandler UpdateCommand, InsertCommand, DeleteCommand, Select;
        public event GridRowEventHandler RowDataBound, RowCreated;
        public event EventHandler ColumnsCreated, Rebind;
        /// <summary>Raised once the grid is bound, its rows built, as Obout's (Pop_AddEditItemLite sizes its amount columns).</summary>
        public event EventHandler DataBound;

        public void ClearPreviousDataSource() { DataSource = null; rows.Clear(); Controls.Clear(); }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            ColumnsCreated?.Invoke(this, EventArgs.Empty);
            rows.Clear();
            ViewState["Bound"] = boundNow = true;
            Controls.Clear();
            IEnumerable items = Resolve(DataSource);
            if (items == null) { Page?.Session?.Remove(SessionKey); return; }   // bound to nothing, it keeps nothing (Pag_AddShippingNotice's cleangrdDetailByModel)
            // the grid keeps what it was bound to, as Obout's does, so that its pager turns pages without the page binding again
            if (items is DataView bound && Page?.Session != null) Page.Session[SessionKey] = bound.ToTable();
            recordCount = items is DataView view ? view.Count : -1;
            int i = 0, skip = PageSize > 0 ? CurrentPageIndex * PageSize : 0;
            foreach (object item in items)
            {
                if (skip-- > 0) continue;
                if (PageSize > 0 && i == PageSize) break;
                var row = new GridRow(i, GridRowType.DataRow, item);   // every record a DataRow: the pages set up their rows on DataRow alone
                for (int c = 0; c < Columns.Count; c++)
                {
                    Column col = Columns[c];
                    col.Index = c;
                    var cell = new GridDataControlFieldCell(col);
                    object raw = string.IsNullOrEmpty(col.DataField) ? null : DataBinder.Eval(item, col.DataField);
                    bool kept = row.Values.ContainsKey(col.DataField ?? "");   // a field two columns show is in the record once, as in Obout's records
                    if (raw != null) row.Values[col.DataField] = raw;
                    string value = raw == null ? "" : string.Format(string.IsNullOrEmpty(col.DataFormatString) ? "{0}" : col.DataFormatString, raw);
                    if (raw != null && !kept) row.Record.Add(HttpUtility.UrlEncode(col.DataField) + "=" + HttpUtility.UrlEncode(value));
                    GridTemplate tpl = Templates.Find(t => t.ID == col.TemplateSettings.TemplateId);
                    if (tpl?.Template != null)
                    {
                        var container = new GridTemplateContainer(item, value, i, row.Values);
                        tpl.Template.InstantiateIn(container);
                        cell.Text = HttpUtility.HtmlEncode(value); // a templated cell keeps its value as Text too (Cells[i].Text), its controls render
                        cell.Controls.Add(container);
                    }
                    else cell.Text = HttpUtility.HtmlEncode(value);
                    row.Cells.Add(cell);
                }
                Controls.Add(row);
                rows.Add(row);
                RowCreated?.Invoke(this, new GridRowEventArgs(row));
                row.DataBind();
                RowDataBound?.Invoke(this, new GridRowEventArgs(row));
                i++;
            }
            ChildControlsCreated = true;
            DataBound?.Invoke(this, EventArgs.Empty);
        }

        // A control of a row's template that posted back (a LinkButton's command) or posted its value (a check box, a hidden
        // field): the rows are built again from the records kept, as ASP.NET's grids rebuild theirs, so that the control is
        // found, raises its event and keeps the value posted.
        protected override void CreateChildControls()
        {
            string target = Page?.Request.Form["__EVENTTARGET"];
            bool posted = target != null && target.StartsWith(UniqueID + "$")
                || Page != null && Page.IsPostBack && Array.Exists(Page.Request.Form.AllKeys, k => k != null && k.StartsWith(UniqueID + "$"));
            // before the page's Load (the first reading of the posted values) they are built on the grid's Load instead, after
            // the page's Page_Load, whose fields the page's row handler reads (Pag_CompleteInvoiceCFDI's LocRM); ASP.NET finds
            // the controls posted then, in its second reading
            if (rows.Count == 0 && posted && Page.Session?[SessionKey] is DataTable kept && !(buildOnLoad = !loaded))
            {
                DataSource = kept;
                DataBind();
            }
        }

        private bool loaded, buildOnLoad;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            loaded = true;
            if (buildOnLoad && rows.Count == 0 && Page.Session?[SessionKey] is DataTable kept) { DataSource = kept; DataBind(); }
        }

        private IEnumerable Resolve(object source)
        {
            if (source is DataSet ds) source = ds.Tables.Count > 0 ? ds.Tables[0] : null;
            if (source is DataTable dt) source = dt.DefaultView;
            if (source is DataView dv && !string.IsNullOrEmpty(FilterExpression)) source = new DataView(dv.Table, TextLike(dv.Table, FilterExpression), dv.Sort, DataViewRowState.CurrentRows);
            if (source is IListSource ls) source = ls.GetList();
            if (source is IEnumerable list && !(source is DataView)) return AsTable(list) ?? list;
            return source as IEnumerable;
        }

        // A list of objects is bound as a table of their properties, as the pages' row handlers read it (DataRowView).
        private DataView AsTable(IEnumerable list)
        {
            Type type = null;
            foreach (Type i in list.GetType().GetInterfaces())
                if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)) type = i.GetGenericArguments()[0];
            if (type == null) foreach (object item in list) { type = item?.GetType(); break; }
            if (type == null || type.IsPrimitive || type == typeof(string) || typeof(DataRowView).IsAssignableFrom(type) || typeof(IDictionary).IsAssignableFrom(type)) return null;
            var table = new DataTable();
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(type);
            foreach (PropertyDescriptor p in props)
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (object item in list)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor p in props)
                {
                    try { row[p.Name] = p.GetValue(item) ?? DBNull.Value; }
                    catch (Exception) { row[p.Name] = DBNull.Value; } // a property whose getter fails on this object is left empty
                }
                table.Rows.Add(row);
            }
            return string.IsNullOrEmpty(FilterExpression) ? table.DefaultView : new DataView(table, TextLike(table, FilterExpression), null, DataViewRowState.CurrentRows);
        }

        // Obout filters a record's values as text: a LIKE on a column of another type (an id the pop-ups filter by the digits
        // typed, Pop_SearchMaxMinEvent's "IdMaxMinEvent like '91%'") compares the value's text.
        private static string TextLike(DataTable table, string filter)
        {
            foreach (DataColumn c in table.Columns)
                if (c.DataType != typeof(string))
                    filter = Regex.Replace(filter, @"(?<![\w.])\[?" + Regex.Escape(c.ColumnName) + @"\]?(?=\s+like\s)",
                        "Convert([" + c.ColumnName + "], 'System.String')", RegexOptions.IgnoreCase);
            return filter;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (Column col in Columns)
            {
                if (!col.Visible) continue;
                if (!string.IsNullOrEmpty(col.Width)) writer.AddStyleAttribute(HtmlTextWriterStyle.Width, col.Width);   // the column's width
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                writer.WriteEncodedText(col.HeaderText ?? col.DataField ?? "");
                writer.RenderEndTag();
            }
            if (UpdateCommand != null || DeleteCommand != null) { writer.RenderBeginTag(HtmlTextWriterTag.Th); writer.WriteEncodedText(Caption("Action", "Action")); writer.RenderEndTag(); }   // the header of the rows' Edit and Delete
            writer.RenderEndTag();
            foreach (GridRow row in rows)
            {
                // a row picked in the browser hands its record to the page's ClientSideEvents.OnClientSelect, as Obout's does
                if (!string.IsNullOrEmpty(ClientSideEvents.OnClientSelect))
                {
                    var fields = new List<string>();
                    foreach (DictionaryEntry v in row.Values)
                        fields.Add(HttpUtility.JavaScriptStringEncode(v.Key.ToString(), true) + ":" + HttpUtility.JavaScriptStringEncode(v.Value.ToString(), true));
                    writer.AddAttribute(HtmlTextWriterAttribute.Onclick, ClientSideEvents.OnClientSelect + "([{" + string.Join(",", fields) + "}]);");
                }
                // else a row clicked (or a button of the row) is the record selected, which the grid's field sends with the next
                // postback as SelectedRecords and to the page's Select handler, as Obout's keeps its selected records (at once with
                // AutoPostBackOnSelect) whether the page handles Select or reads SelectedRecords later (Pag_ActivosFijos)
                else
                {
                    var fields = new List<string>();
                    var record = new Hashtable();   // every column's field, an empty one too (AF-0002's serial number), as Obout's records have them
                    foreach (Column col in Columns) if (!string.IsNullOrEmpty(col.DataField)) record[col.DataField] = row.Values[col.DataField] ?? "";
                    foreach (DictionaryEntry v in record)
                        fields.Add(HttpUtility.UrlEncode(v.Key.ToString()) + "=" + HttpUtility.UrlEncode(v.Value.ToString()));
                    writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "document.forms[0].elements['" + UniqueID + "'].value="
                        + HttpUtility.JavaScriptStringEncode("select|" + string.Join("&", fields), true) + ";"
                        + (AutoPostBackOnSelect ? "document.forms[0].submit();" : ""));
                }
                writer.AddAttribute("data-record", string.Join("&", row.Record));
                row.ControlStyle.AddAttributesToRender(writer);   // the row's colours and class the page's handler set (Pag_TransferGLOSSA's yellow)
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                foreach (GridDataControlFieldCell cell in row.Cells)
                    if (cell.Column.Visible) cell.RenderControl(writer);
                // Obout's Edit and Delete of the row, where the page handles them: Edit fills the edit row with the record, Delete sends it (obGridCall)
                if (UpdateCommand != null || DeleteCommand != null)
                    writer.Write("<td>" + (UpdateCommand != null ? "<a href=\"#\" onclick=\"event.stopPropagation();return obGridEdit('" + ClientID + "','update',this.parentNode.parentNode);\">" + HttpUtility.HtmlEncode(Caption("Edit", "Edit")) + "</a> " : "")
                        + (DeleteCommand != null ? "<a href=\"#\" onclick=\"event.stopPropagation();return obGridCall('" + ClientID + "','" + UniqueID + "','delete|'+this.parentNode.parentNode.getAttribute('data-record'));\">" + HttpUtility.HtmlEncode(Caption("Delete", "Delete")) + "</a>" : "") + "</td>");
                writer.RenderEndTag();
            }
        }

        // the grid's own texts in the page's culture, from the site's resources (SupplyTrack.resx), as Obout's grid reads its localization files
        private static string Caption(string key, string fallback)
        {
            try { return HttpContext.GetGlobalResourceObject("SupplyTrack", key) as string ?? fallback; }
            catch (Exception) { return fallback; }
        }

        private int recordCount = -1;
        private string SessionKey => "Obout.Grid:" + Page.AppRelativeVirtualPath + ":" + UniqueID;

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            // the pager: each page's link posts "page|CurrentPageIndex=N" in the grid's field
            for (int p = 0; PageSize > 0 && recordCount > PageSize && p * PageSize < recordCount; p++)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "var f=document.forms[0];f.elements['" + UniqueID
                    + "'].value='page|CurrentPageIndex=" + p + "';f.submit();return false;");
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.Write(p == CurrentPageIndex ? "[" + (p + 1) + "]" : (p + 1).ToString());
                writer.RenderEndTag();
                writer.Write(" ");
            }
            // Obout's "Add New" (AllowAddingRecords) and the edit row, a box for each of the record's columns, whose Save posts
            // "insert|" or "update|" with the record's fields as typed (an edited record keeps its other fields)
            if (InsertCommand != null && AllowAddingRecords)
                writer.Write("<a href=\"#\" onclick=\"return obGridEdit('" + ClientID + "','insert',null);\">" + HttpUtility.HtmlEncode(Caption("AddNew", "Add New")) + "</a> ");
            if (InsertCommand != null && AllowAddingRecords || UpdateCommand != null)
            {
                writer.Write("<div id=\"" + ClientID + "_edit\" style=\"display:none\">");
                var boxes = new HashSet<string>();
                foreach (Column col in Columns)
                    if (col.Visible && !string.IsNullOrEmpty(col.DataField) && boxes.Add(col.DataField))
                    {
                        // a column that names an edit template has its control (ControlID) as its box, as Obout's edit row (a list to pick from)
                        GridTemplate edit = Templates.GetById(col.TemplateSettings.EditTemplateId ?? "");
                        writer.Write(HttpUtility.HtmlEncode(col.HeaderText ?? col.DataField) + " ");
                        if (edit?.Template != null && edit.Container.FindControl(edit.ControlID ?? "") is WebControl box)
                        {
                            box.Attributes["data-field"] = col.DataField;
                            edit.Container.RenderControl(writer);
                            writer.Write(" ");
                        }
                        else writer.Write("<input type=\"text\" data-field=\"" + HttpUtility.HtmlAttributeEncode(col.DataField) + "\" /> ");
                    }
                writer.Write("<a href=\"#\" onclick=\"return obGridSave('" + ClientID + "','" + UniqueID + "');\">" + HttpUtility.HtmlEncode(Caption("Save", "Save")) + "</a> <a href=\"#\" onclick=\"document.getElementById('"
                    + ClientID + "_edit').style.display='none';return false;\">" + HttpUtility.HtmlEncode(Caption("Cancel", "Cancel")) + "</a></div>");
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // a postback the page did not bind the grid in (it binds on its first load only) draws the records kept
            // (Pop_EditarProveedorCompradorDestinatario's row picked, state changed)
            if (!boundNow && !string.IsNullOrEmpty(DataSourceID))
                ((IDataSource)(NamingContainer.FindControl(DataSourceID) ?? Page.FindControl(DataSourceID))).GetView(string.Empty)
                    .Select(DataSourceSelectArguments.Empty, data => { DataSource = data; DataBind(); });
            BindKept();
            if (InsertCommand != null || UpdateCommand != null || DeleteCommand != null)
                Page.ClientScript.GetCallbackEventReference(this, "value", "null", "null");   // the page's callback script (WebForm_DoCallback)
            Page.ClientScript.RegisterClientScriptBlock(typeof(Grid), "edit", "function obGridPost(field,value){var f=document.forms[0];f.elements[field].value=value;f.submit();return false;}\n"
                + "function obGridEdit(id,command,row){var e=document.getElementById(id+'_edit'),r=new URLSearchParams(row?row.getAttribute('data-record'):'');e.style.display='';"
                + "e.setAttribute('data-command',command);e.setAttribute('data-record',r.toString());"
                + "e.querySelectorAll('[data-field]').forEach(function(b){b.value=r.get(b.getAttribute('data-field'))||(b.options?b.value:'');});return false;}\n"
                + "function obGridSave(id,field){var e=document.getElementById(id+'_edit'),r=new URLSearchParams(e.getAttribute('data-record'));"
                + "e.querySelectorAll('[data-field]').forEach(function(b){r.set(b.getAttribute('data-field'),b.value);});"
                + "return obGridCall(id,field,e.getAttribute('data-command')+'|'+r.toString());}\n"
                // the callback's answer: the grid's rows drawn again ("r"), which take the place of the rows under its header, or the
                // script of a command that failed ("s")
                // (a failed command whose handler bound the grid has its rows drawn, then its script run)
                + "function obGridCall(id,field,value){WebForm_DoCallback(field,value,function(a){if(a.charAt(0)=='s'){eval(a.substring(1));return;}"
                + "var k=a.indexOf('<!--s-->'),s=k<0?'':a.substring(k+8);if(k>=0)a=a.substring(0,k);"
                + "var t=document.getElementById(id),n=document.createElement('div'),e=document.getElementById(id+'_edit');n.innerHTML=a.substring(1);"
                + "while(t.rows.length>1)t.deleteRow(1);[].slice.call(n.querySelectorAll('tr'),1).forEach(function(r){t.rows[0].parentNode.appendChild(r);});"
                + "if(e)e.style.display='none';if(s)eval(s);},null,null,true);return false;}", true);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            int bar = posted == null ? -1 : posted.IndexOf('|');
            if (bar < 0) return false;
            postedCommand = posted.Substring(0, bar).ToLowerInvariant();
            postedRecord = new Hashtable();
            NameValueCollection fields = HttpUtility.ParseQueryString(posted.Substring(bar + 1));
            foreach (string key in fields) if (key != null) postedRecord[key] = fields[key];
            if (postedCommand == "page") CurrentPageIndex = int.Parse(postedRecord["CurrentPageIndex"] as string ?? "0");
            if (postedCommand == "select")
            {
                if (SelectedRecords == null || !KeepSelectedRecords) SelectedRecords = new ArrayList();
                SelectedRecords.Add(postedRecord);
            }
            return true;
        }

        public void UpdateRow(GridRecordEventArgs e) => UpdateCommand?.Invoke(this, e);

        private void Command(Action command)
        {
            if (string.IsNullOrEmpty(ClientSideEvents.OnClientCallbackError) && Page?.IsCallback != true) { command(); Rebind?.Invoke(this, EventArgs.Empty); return; }
            try { command(); Rebind?.Invoke(this, EventArgs.Empty); }
            catch (Exception x)
            {
                // the page's OnClientCallbackError has the message, else (in a callback) the browser shows it
                string error = string.IsNullOrEmpty(ClientSideEvents.OnClientCallbackError) ? "alert(" + HttpUtility.JavaScriptStringEncode(x.Message, true) + ");"
                    : ClientSideEvents.OnClientCallbackError + "(" + HttpUtility.JavaScriptStringEncode(x.Message, true) + ", " + HttpUtility.JavaScriptStringEncode(postedCommand, true) + ");";
                if (Page?.IsCallback == true) callbackError = error;
                else Page.ClientScript.RegisterStartupScript(GetType(), UniqueID + ":error", error, true);
            }
        }

        private bool boundNow;
        private string callbackError;

        // A record saved by the callback of obGridCall: the command is raised as if posted, and the answer is the grid's rows
        // (bound again by the page's Rebind, else those kept), or the failed command's script.
        public void RaiseCallbackEvent(string eventArgument)
        {
            if (LoadPostData(UniqueID, new NameValueCollection { { UniqueID, eventArgument } })) RaisePostDataChangedEvent();
        }

        public string GetCallbackResult()
        {
            // a command that failed after its handler bound the grid (the lists the page keeps handed back in the error, as
            // Pop_AddEditInvoiceItem's taxes) answers the rows it bound too, as the grid shows them after Obout's callback
            if (callbackError != null && !boundNow) return "s" + callbackError;
            if (!boundNow && Page.Session?[SessionKey] is DataTable kept) { DataSource = kept; DataBind(); }
            var html = new System.IO.StringWriter();
            base.Render(new HtmlTextWriter(html));
            return "r" + html + (callbackError != null ? "<!--s-->" + callbackError : "");
        }

        public void RaisePostDataChangedEvent()
        {
            var args = new GridRecordEventArgs(postedRecord);
            switch (postedCommand)
            {
                case "update": Command(() => UpdateRow(args)); break;
                case "insert": Command(() => InsertCommand?.Invoke(this, args)); break;
                case "delete": Command(() => DeleteCommand?.Invoke(this, args)); break;
                case "select": Select?.Invoke(this, args); break;
                case "rebind": Rebind?.Invoke(this, EventArgs.Empty); break;
                case "page":
                    if (Page.Session[SessionKey] is DataTable kept) { DataSource = kept; DataBind(); }
                    break;
            }
        }
    }
}
