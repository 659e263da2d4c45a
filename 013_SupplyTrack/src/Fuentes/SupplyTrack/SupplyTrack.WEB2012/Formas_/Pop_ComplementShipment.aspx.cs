/*
 * Code-behind for a popup that edits the complement data of one partial shipment, chosen by the
 * IdPartialShipment query value, along with the merchandise lines of that shipment. On load, it
 * checks a role that depends on the Compra query flag. On the first request it fills the port and
 * transport combos, copies any saved complement record into the controls, binds the merchandise
 * grid, and locks key fields if the shipment is modulated. Apply reads the form into a
 * ComplementShipment, updates or inserts it, then writes the second measurement unit and quantity
 * of each checked grid row.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Collections.Generic;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ComplementShipment : SupplyTrackPage
    {
        /// <summary>
        /// Parsed from the query string on every read, so a missing value throws
        /// NullReferenceException and a non-numeric one throws FormatException; -1 means no
        /// shipment, and then combos and grid stay unloaded.
        /// </summary>
        public int IdPartialShipment
        {
            get
            {
                return int.Parse(Request.QueryString["IdPartialShipment"].ToString());
            }
        }

        /// <summary>
        /// True only when the Compra query value is exactly "1"; absent or any other value selects
        /// the non-purchase role check.
        /// </summary>
        private bool COMPRA
        {
            get
            {
                return Request.QueryString["Compra"] != null && Request.QueryString["Compra"].ToString() == "1";
            }
        }

        /// <summary>
        /// Response.Redirect(url) ends the response, so a user without the role never reaches the
        /// initial load below.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            var securityBll = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            if (COMPRA)
            {
                if (!securityBll.IsInRole("1714"))
                {
                    Response.Redirect("~/formas/noacceso.aspx");
                }
            }
            else
            {
                if (!securityBll.IsInRole("1715"))
                {
                    Response.Redirect("~/formas/noacceso.aspx");
                }
            }

            // Postbacks keep control values from view state; reloading here would overwrite what
            // the user typed before the Apply or Clear handlers run.
            if (!IsPostBack)
            {
                inicializar();
            }
        }

        public void inicializar()
        {
            LoadCombos();
            var bll = new PartialShipmentBLL(getLoginInfo());
            // Runs after the combos are filled, so locking only disables the loaded controls and
            // does not change the values shown.
            if (bll.IsShipmentModulated(IdPartialShipment))
                BloquearCamposMercanciaLiberada();
        }

        public void LoadCombos()
        {
            LoginInfo objLoginInfo = getLoginInfo();

            var copBLL = new CountryPortCodeBLL(objLoginInfo);
            var ladBLL = new LadingPortBLL(objLoginInfo);
            var invBLL = new InvoiceTypeBLL(objLoginInfo);
            var entBLL = new EntryTypeBLL(objLoginInfo);
            var transportBLL = new TransportTypeBLL(objLoginInfo);
            var obj = new TransportType();

            if (IdPartialShipment != -1)
            {
                var bll = new ComplementShipmentBLL(objLoginInfo);
                var objComplementShipment = bll.SelectByIdShipment(IdPartialShipment);
                // The generic lists are turned into DataTables so that LlenarCombo can sort them
                // through DefaultView before binding.
                var tblPuertos = this.ConvertToDataTable(copBLL.SelectPortList());
                obj.Culture = objLoginInfo.Culture;
                var tblTipoTransporte = this.ConvertToDataTable(transportBLL.SelectELLETECTransportType(obj));

                LlenarCombo(ddlPuertoExpo, tblPuertos, "CodeCity", "IdCountryPortCode", true);
                LlenarCombo(ddlTipoTransporte, tblTipoTransporte, "Description", "IdTransportType", true);

                // With no saved complement record, the combos keep the "(---)" placeholder that
                // LlenarCombo selects.
                if (objComplementShipment != null)
                {
                    establecerDatosDeControles(objComplementShipment);
                }

                LoadGrid();
            }
        }

        /// <summary>
        /// Binds the combo and, when asked, appends a "(---)" item with value -1 at the end and
        /// selects it, so -1 is the "nothing chosen" value read back by GetData and set by the
        /// Clear button.
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, String strTexto, String strValor, Boolean AgregarItem)
        {
            // DataBind on a DataTable uses its DefaultView, so this sort changes the order of the
            // bound items; only the transport type combo is sorted.
            if (Combo.ID.Equals("ddlTipoTransporte")) //ELLETEC ordena los tipos de transporte por descripción en un sólo catálogo
                tblTabla.DefaultView.Sort = strTexto + " ASC";

            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();
            
            if (AgregarItem == true)
            {
                Combo.Items.Add("(---)");
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// Builds one column per property of T. Nullable types are unwrapped because DataTable
        /// columns cannot be Nullable&lt;T&gt;, so an int? property becomes an int column and a
        /// null value is stored as DBNull. An empty list gives a table with columns and no rows.
        /// </summary>
        public DataTable ConvertToDataTable<T>(IList<T> data)
        {
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in props)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in props)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        public void establecerDatosDeControles(ComplementShipment objComplementShipment)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            var objBLLEntidad = new EntidadBLL(objLoginInfo);
            var userBLL = new UserBLL(objLoginInfo);

            // Setting SelectedValue to a value missing from the bound items throws
            // ArgumentOutOfRangeException, so the stored port and transport ids must exist in the
            // lists just bound.
            ddlPuertoExpo.SelectedValue = objComplementShipment.IdExportPort.ToString();
            ddlTipoTransporte.SelectedValue = objComplementShipment.IdTransportType.ToString();
            // Zero or negative ids mean no entity, so the autocomplete stays empty; the display
            // text is "NumeroEntidad / RazonSocial" and valueID carries the id read back by
            // GetData.
            if (objComplementShipment.IdExporter > 0)
            {
                var objEntidad = objBLLEntidad.Select(objComplementShipment.IdExporter);
                if (objEntidad != null)
                {
                    txtAutoCompExportador.Text = objEntidad.NumeroEntidad + " / " + objEntidad.RazonSocial;
                    txtAutoCompExportador.valueID = objComplementShipment.IdExporter.ToString();
                    txtAutoCompExportador.Refresh();
                }
            }

            if (objComplementShipment.IdConsignee > 0)
            {
                var objEntidad = objBLLEntidad.Select(objComplementShipment.IdConsignee);
                if (objEntidad != null)
                {
                    txtAutoCompConsignatario.Text = objEntidad.NumeroEntidad + " / " + objEntidad.RazonSocial;
                    txtAutoCompConsignatario.valueID = objComplementShipment.IdConsignee.ToString();
                    txtAutoCompConsignatario.Refresh();
                }
            }

            if (objComplementShipment.ExportDate.HasValue)
            {
                txtFechaExpo.Text = objComplementShipment.ExportDate.Value.ToShortDateString();
                // Converting to the short date string and back in the current culture drops the
                // time of day, so the calendar holds a date-only value.
                dteFechaExpo.SelectedDate = Convert.ToDateTime(objComplementShipment.ExportDate.Value.ToShortDateString());
            }

            if (!String.IsNullOrEmpty(objComplementShipment.USPPI))
            {
                txtUSPPI.Text = objComplementShipment.USPPI;
            }

            // A stored 0 leaves the box empty; since GetData turns an empty box into 0, the two
            // round-trip consistently.
            if (objComplementShipment.PortUnloading > 0)
            {
                txtPortUnloading.Text = objComplementShipment.PortUnloading.ToString();
            }

            if (objComplementShipment.FilingOption > 0)
            {
                txtFilingOption.Text = objComplementShipment.FilingOption.ToString();
            }

            if (!String.IsNullOrEmpty(objComplementShipment.SEDLabel))
            {
                txtSEDLabel.Text = objComplementShipment.SEDLabel;
            }

            LoadGrid();
        }

        public void LoadGrid()
        {
            LoginInfo objLoginInfo = getLoginInfo();
            var bll = new PartialShipmentDetailBLL(objLoginInfo);
            // Starts as an empty list, so with IdPartialShipment -1 the grid binds to no rows.
            IList<PartialShipmentDetail> tblTabla = new List<PartialShipmentDetail>();
            if (IdPartialShipment != -1)
            {
                tblTabla = bll.DetailsXShipmentComplement(IdPartialShipment);
            }

            grdMerchandise.DataSource = tblTabla;
            grdMerchandise.DataBind();
        }

        protected void grdMerchandise_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // GridView does not rebind itself on paging; without LoadGrid the new page index would
            // show stale rows.
            grdMerchandise.PageIndex = e.NewPageIndex;
            LoadGrid();
        }

        protected void grdMerchandise_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            DropDownList ddlUMT = (e.Row.FindControl("ddlUMT") as DropDownList);
            Label lblIdUMT2 = (e.Row.FindControl("lblIdUMT2") as Label);

            // Header and footer rows lack lblIdUMT2, so only data rows are touched; the label text
            // must match a value in ddlUMT or the selection throws.
            if (lblIdUMT2 != null)
            {
                ddlUMT.SelectedValue = (lblIdUMT2.Text);
            }
        }

        public void BloquearCamposMercanciaLiberada()
        {
            // Only Apply and the two combos are disabled; the other inputs stay editable, but
            // nothing can be saved while Apply is off.
            btnApply.Enabled = false;
            ddlPuertoExpo.Enabled = false;
            ddlTipoTransporte.Enabled = false;
        }

        public void guardarDetalles()
        {
            var bllDET = new PartialShipmentDetailBLL(getLoginInfo());
            PartialShipmentDetail objPartialShipmentDetail;

            // GridView.Rows holds only the rows of the current page, so checked rows on other
            // pages are not saved by this loop.
            for (int x = 0; x < grdMerchandise.Rows.Count; x++)
            {
                var chk = (CheckBox)grdMerchandise.Rows[x].FindControl("grdchkActive");
                objPartialShipmentDetail = new PartialShipmentDetail();

                if (chk != null)
                {
                    if (chk.Checked == true)
                    {
                        double QTY;
                        var txt = (TextBox)grdMerchandise.Rows[x].FindControl("grdtxtTUMQuantity");
                        // A blank or non-numeric quantity leaves QTY at 0, which is then saved as
                        // the UMT2 quantity.
                        double.TryParse(txt.Text, out QTY);

                        // The first DataKey value of the row is taken as the detail id that the
                        // update targets.
                        objPartialShipmentDetail.IdPartialShipmentDetail = Convert.ToInt32(grdMerchandise.DataKeys[grdMerchandise.Rows[x].RowIndex].Values[0]);
                        objPartialShipmentDetail.CantidadUMT2 = QTY;

                        var ddlUMT = (DropDownList)grdMerchandise.Rows[x].FindControl("ddlUMT");
                        objPartialShipmentDetail.IdUMT2 = Convert.ToInt32(ddlUMT.SelectedValue);

                        bllDET.UpdatePartialShipmentDetailUMT2(objPartialShipmentDetail);
                    }
                }
            }
        }

        public ComplementShipment GetData()
        {
            DateTime dtFecha;
            // If the text does not parse, dtFecha stays default(DateTime), DateTime.MinValue, and
            // that value, not null, is stored as ExportDate.
            DateTime.TryParse(txtFechaExpo.Text, out dtFecha);
            var CS = new ComplementShipment();
            int Port;
            int Filing;

            CS.ExportDate = dtFecha; 
            // After Clear, valueID is "-1", so the consignee and exporter ids become -1, the same
            // "nothing chosen" value the combos use.
            CS.IdConsignee = Convert.ToInt32(txtAutoCompConsignatario.valueID); 
            CS.IdExporter = Convert.ToInt32(txtAutoCompExportador.valueID); 
            CS.IdExportPort = Convert.ToInt32(ddlPuertoExpo.SelectedValue); 
            CS.IdPartialShipment = IdPartialShipment;   
            CS.USPPI = txtUSPPI.Text; 
            CS.IdTransportType = Convert.ToInt32(ddlTipoTransporte.SelectedValue);           
            int.TryParse(txtPortUnloading.Text, out Port);
            CS.PortUnloading = Port;
            int.TryParse(txtFilingOption.Text, out Filing);
            CS.FilingOption = Filing;
            // An empty label box leaves SEDLabel at the default of a new ComplementShipment
            // instead of an empty string.
            if (!String.IsNullOrEmpty(txtSEDLabel.Text))
            {
                CS.SEDLabel = txtSEDLabel.Text;
            }
            return CS;
        }

        protected void btnApply_OnClick(object sender, EventArgs e)
        {
            var bllComplementShipment = new ComplementShipmentBLL(getLoginInfo());
            var bllDet = new PartialShipmentDetailBLL(getLoginInfo());
            var comp = new ComplementShipment();
            var det = new PartialShipmentDetail();

            // Looks up the current record by shipment so Apply acts as an upsert: for example, if
            // record 12 already exists, the form data is read into a new object, given Id 12, and
            // updated; otherwise a new record is inserted.
            comp = bllComplementShipment.SelectByIdShipment(IdPartialShipment);

            if (comp != null)
            {
                int Id = comp.IdComplementShipment;
                comp = GetData();
                comp.IdComplementShipment = Id;
                bllComplementShipment.Update(comp);
            }
            else
            {
                comp = GetData();
                bllComplementShipment.Insert(comp);
            }
            
            // Runs after the header save on both branches, so the grid details are written even
            // when the complement record is new.
            guardarDetalles();
        }

        /// <summary>
        /// Loads the catalog rows in the culture stored in Session["culture"], which must be set,
        /// sorts them by Nombre, and then appends a "(---)" item with id -1, so the placeholder
        /// comes last, after the sorted names.
        /// </summary>
        public IList<Catalogo> unidadesMedida()
        {
            DataView dvTabla;
            Catalogo catalogoInicial = new Catalogo();
            
            dvTabla = clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Int32.MinValue, 15, true, Session["culture"].ToString()).Tables[0].DefaultView;
            dvTabla.Sort = "Nombre asc ";
            
            IList<Catalogo> listCatalogo = dvTabla.ToTable().AsEnumerable().Select(m => new Catalogo() { IdCatalogo = m.Field<int>("IdCatalogo"), Nombre = m.Field<string>("Nombre") }).ToList();

            catalogoInicial.IdCatalogo = -1;
            catalogoInicial.Nombre = "(---)";
            listCatalogo.Add(catalogoInicial);

            return listCatalogo;
        }

        /// <summary>
        /// Only resets controls; nothing is saved until Apply, and port of unloading, filing
        /// option, SED label and the grid keep their values.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            txtAutoCompExportador.Text = string.Empty;
            txtAutoCompExportador.valueID = "-1";
            txtUSPPI.Text = string.Empty;
            txtAutoCompConsignatario.Text = string.Empty;
            txtAutoCompConsignatario.valueID = "-1";
            ddlPuertoExpo.SelectedValue = "-1";
            dteFechaExpo.SelectedDate = new DateTime();
            txtFechaExpo.Text = string.Empty;
            ddlTipoTransporte.SelectedValue = "-1";
        }
    }
}
