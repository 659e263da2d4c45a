/*
 * Shows the detail lines of the pre-pedimento named in the IdPrepedimento query string. The lines
 * are grouped by Seccion, with a subtotal row after each group and grand totals in the grid
 * footer, and the user can tick lines and enter quantities to send as complements. Every request
 * first calls Cultura, which sets the thread cultures from Session["culture"] and builds LocRM for
 * headers, labels and messages. On the first load Page_Load localizes the headers and calls
 * DesplegarDetalles. Binding runs grdDetalles_ItemDataBound, which restyles rows with a blank
 * first cell and fills in invoice links, and btnApply_Click passes each selected line to
 * ComplementoPrepedimentoBLL.
 */
using System;
using System.Configuration;
using System.Data;
using System.Text;
using System.Drawing;
using System.Data.SqlClient;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Shared;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ComplementoPrePedimento : SupplyTrackPage
    {
        /// <summary>
        /// Set by Cultura on every request and null until then, so Cultura must run before any
        /// GetString call.
        /// </summary>
        protected ResourceManager LocRM;
  
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs first because the header texts, subtotal labels and the culture-dependent
            // double.Parse calls all rely on it. Click handlers run after Page_Load, so they get
            // the same setup.
            Cultura();
            // Headers are set and data is bound only on the first request. On a postback
            // btnApply_Click works with the rows and inputs already in the grid.
            if (!IsPostBack)
            {
                // Headers are set by column position, so moving columns in the markup means
                // changing these indexes. Columns 0, 1, 6, 7, 20 and any past 23 keep their markup
                // headers.
                grdDetalles.Columns[2].HeaderText = LocRM.GetString("Factura");
                grdDetalles.Columns[3].HeaderText = LocRM.GetString("Item");
                grdDetalles.Columns[4].HeaderText = LocRM.GetString("Fraccion");
                grdDetalles.Columns[5].HeaderText = LocRM.GetString("Parte");
                grdDetalles.Columns[8].HeaderText = LocRM.GetString("CertificadoOrigen");
                grdDetalles.Columns[9].HeaderText = LocRM.GetString("CantUMC");
                grdDetalles.Columns[10].HeaderText = LocRM.GetString("UMCFactura");
                grdDetalles.Columns[11].HeaderText = LocRM.GetString("CantidadUMCPedimento");
                grdDetalles.Columns[12].HeaderText = LocRM.GetString("UMCPedimento");
                grdDetalles.Columns[13].HeaderText = LocRM.GetString("CantUMT");
                grdDetalles.Columns[14].HeaderText = LocRM.GetString("UMT");
                grdDetalles.Columns[15].HeaderText = LocRM.GetString("PrecioUnitario");
                grdDetalles.Columns[16].HeaderText = LocRM.GetString("ImporteUSD");
                grdDetalles.Columns[17].HeaderText = LocRM.GetString("ValorComercial");
                grdDetalles.Columns[18].HeaderText = LocRM.GetString("ValorAduana");
                grdDetalles.Columns[19].HeaderText = LocRM.GetString("ValorAgregado");
                grdDetalles.Columns[21].HeaderText = LocRM.GetString("Tasa2");
                grdDetalles.Columns[22].HeaderText = LocRM.GetString("Cant");
                grdDetalles.Columns[23].HeaderText = LocRM.GetString("Seleccionar");

                DesplegarDetalles();
            }
        }

        /// <summary>
        /// Loads the detail rows and inserts a subtotal row after each run of rows with the same
        /// Seccion, then binds the grid and writes grand totals into the footer. Rows must arrive
        /// ordered by Seccion, because a value that reappears later starts a new group with its own
        /// subtotal.
        /// </summary>
        private void DesplegarDetalles()
        {
            string connectionString = ApplicationSettings.ConnectionString;
            int Pedimento = -1;
            
            // A missing key makes the indexer return null, and ToString then throws. An empty
            // value leaves Pedimento at -1, and a non-numeric value makes int.Parse throw.
            if (Request.QueryString["IdPrepedimento"].ToString() != string.Empty)
            {
                Pedimento = int.Parse(Request.QueryString["IdPrepedimento"]);
            }

            DataTable dt = clsPrepedimento.ConsultarDetalleXPrepedimento(connectionString, Pedimento, Int32.MinValue, Session["culture"].ToString()).Tables[0];
            grdDetalles.Columns[18].FooterText = "";
            grdDetalles.Columns[18].FooterStyle.Height = Unit.Pixel(12);

            if (dt.Rows.Count > 0)
            {
                double ImporteUSDTotal = 0;
                double ValorComercialTotal = 0;
                double ValorAduanaTotal = 0;
                double ValorAgregadoTotal = 0;
                double ImporteUSD = 0;
                double ValorComercial = 0;
                double ValorAduana = 0;
                double ValorAgregado = 0;
                double CantidadUMC = 0;
                double CantidadUMT = 0;
                string UMC = string.Empty;
                string UMT = string.Empty;
                // Fraccion holds the Seccion of the group being summed. The running sums belong to
                // that group, and the *Total variables cover the whole set.
                string Fraccion = dt.Rows[0]["Seccion"].ToString().Trim();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A row with a new Seccion closes the group. The subtotal is inserted at i,
                    // which pushes the current row to i + 1, so Fraccion is read from there and i
                    // is moved back onto that row before it is added to the fresh sums. For
                    // example, with Seccion values A, A, B: at i = 2 the subtotal for A goes in,
                    // giving A, A, S, B, and i becomes 3 on the B row.
                    if (dt.Rows[i]["Seccion"].ToString().Trim() != Fraccion)
                    {
                        DataRow dr = dt.NewRow();
                        dr["ImporteUSD"] = ImporteUSD;
                        dr["ValorComercial"] = ValorComercial;
                        dr["ValorAduana"] = ValorAduana;
                        dr["ValorAgregado"] = ValorAgregado;
                        dr["CantidadUMC"] = CantidadUMC;
                        dr["CantidadUMT"] = CantidadUMT;
                        dr["UMC"] = UMC;
                        dr["UMT"] = UMT;
                        dr["NumeroFactura"] = "<strong>" + LocRM.GetString("TotalPartida") + "</strong>";
                        dt.Rows.InsertAt(dr, i);
                        ImporteUSDTotal += ImporteUSD;
                        ValorComercialTotal += ValorComercial;
                        ValorAduanaTotal += ValorAduana;
                        ValorAgregadoTotal += ValorAgregado;
                        // Only amounts and quantities are reset here. UMC and UMT keep their last
                        // value until a later row replaces them.
                        ImporteUSD = 0;
                        ValorComercial = 0;
                        ValorAduana = 0;
                        ValorAgregado = 0;
                        CantidadUMC = 0;
                        CantidadUMT = 0;
                        dr = null;
                        Fraccion = dt.Rows[i + 1]["Seccion"].ToString().Trim();
                        i++;
                    }

                    // Blank cells, including database nulls, which ToString turns into an empty
                    // string, are skipped. Other values are parsed under the current culture.
                    if (dt.Rows[i]["ImporteUSD"].ToString() != "")
                    {
                        ImporteUSD += double.Parse(dt.Rows[i]["ImporteUSD"].ToString());
                    }

                    if (dt.Rows[i]["ValorComercial"].ToString() != "")
                    {
                        ValorComercial += double.Parse(dt.Rows[i]["ValorComercial"].ToString());
                    }

                    if (dt.Rows[i]["ValorAduana"].ToString() != "")
                    {
                        ValorAduana += double.Parse(dt.Rows[i]["ValorAduana"].ToString());
                    }

                    if (dt.Rows[i]["ValorAgregado"].ToString() != "")
                    {
                        ValorAgregado += double.Parse(dt.Rows[i]["ValorAgregado"].ToString());
                    }

                    if (dt.Rows[i]["CantidadUMC"].ToString() != "")
                    {
                        CantidadUMC += double.Parse(dt.Rows[i]["CantidadUMC"].ToString());
                    }

                    if (dt.Rows[i]["CantidadUMT"].ToString() != "")
                    {
                        CantidadUMT += double.Parse(dt.Rows[i]["CantidadUMT"].ToString());
                    }

                    if (dt.Rows[i]["UMC"].ToString() != "")
                    {
                        UMC = dt.Rows[i]["UMC"].ToString();
                    } 

                    if (dt.Rows[i]["UMT"].ToString() != "")
                    {
                        UMT = dt.Rows[i]["UMT"].ToString();
                    }                    

                    // The last data row also closes its group: its subtotal is inserted after it
                    // and i steps past it, which ends the loop. Continuing the example, B sits at
                    // index 3 of four rows, the subtotal goes in at 4 and i becomes 4, giving A,
                    // A, S(A), B, S(B).
                    if (i == dt.Rows.Count - 1)
                    {
                        DataRow dr = dt.NewRow();
                        dr["ImporteUSD"] = ImporteUSD;
                        dr["ValorComercial"] = ValorComercial;
                        dr["ValorAduana"] = ValorAduana;
                        dr["ValorAgregado"] = ValorAgregado;
                        dr["CantidadUMC"] = CantidadUMC;
                        dr["CantidadUMT"] = CantidadUMT;
                        dr["UMC"] = UMC;
                        dr["UMT"] = UMT;
                        
                        dr["NumeroFactura"] = "<b>" + LocRM.GetString("TotalPartida") + "</b>";
                        dt.Rows.InsertAt(dr, i + 1);
                        ImporteUSDTotal += ImporteUSD;
                        ValorComercialTotal += ValorComercial;
                        ValorAduanaTotal += ValorAduana;
                        ValorAgregadoTotal += ValorAgregado;
                        dr = null;
                        i++;
                    }
                }

                // The grand totals are sums of the group subtotals. The format 00 shows ImporteUSD
                // as a whole number at least two digits wide, so 1234.56 becomes 1235. The other
                // three totals keep four decimals.
                grdDetalles.Columns[15].FooterText = "<strong><font color='#006699'>Total</font></strong>";
                grdDetalles.Columns[15].FooterStyle.Height = Unit.Pixel(12);
                grdDetalles.Columns[16].FooterText = string.Format("{0:00}", ImporteUSDTotal);
                grdDetalles.Columns[16].FooterStyle.Height = Unit.Pixel(12);
                grdDetalles.Columns[17].FooterText = string.Format("{0:0.0000}", ValorComercialTotal);
                grdDetalles.Columns[17].FooterStyle.Height = Unit.Pixel(12);
                grdDetalles.Columns[18].FooterText = string.Format("{0:0.0000}", ValorAduanaTotal);
                grdDetalles.Columns[18].FooterStyle.Height = Unit.Pixel(12);
                grdDetalles.Columns[19].FooterText = string.Format("{0:0.0000}", ValorAgregadoTotal);                
                grdDetalles.Columns[19].FooterStyle.Height = Unit.Pixel(12);
                grdDetalles.DataSource = dt;
                grdDetalles.DataBind();
                                
                //Inicio de la Fila de totales
                TextBox txtQty = (TextBox)grdDetalles.Items[dt.Rows.Count - 1].Cells[22].FindControl("txtQty");
                txtQty = new TextBox();
                if (txtQty != null) txtQty.Visible = false;
                CheckBox cbSelect = (CheckBox)grdDetalles.Items[dt.Rows.Count - 1].Cells[23].FindControl("cbSelect");
                cbSelect = new CheckBox();
                if (cbSelect != null) cbSelect.Visible = false;

                for (int i = 2; i < 20; i++)
                {                    
                    grdDetalles.Columns[i].FooterStyle.BorderStyle = BorderStyle.None;
                    grdDetalles.Columns[i].FooterStyle.Height = Unit.Pixel(12);                    
                }

                btnApply.Visible = true;
            }
            else
            {
                 // Marking the CustomValidator invalid shows the NoHayDetalles message, and
                 // btnApply is hidden.
                 custError.ErrorMessage = LocRM.GetString("NoHayDetalles");
                 custError.IsValid = false;
                 btnApply.Visible = false;
            }
        }

        /// <summary>
        /// Only SupplyTrackValidationException is turned into a validator message; any other
        /// exception propagates.
        /// </summary>
        protected void grdDetalles_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
                {
                    // A blank first cell renders as &nbsp;. Such rows lose their quantity and
                    // select cells and turn grey. Cell 2 spans 9 columns while cells 3 to 10 are
                    // hidden, and 1 + 8 = 9 keeps the row aligned with the header.
                    if (e.Item.Cells[0].Text.Trim() == "&nbsp;")
                    {
                        e.Item.Cells[22].Text = "&nbsp;";
                        e.Item.Cells[23].Text = "&nbsp;";
                        e.Item.BackColor = Color.FromName("#CCCCCC");
                        e.Item.Cells[2].ColumnSpan = 9;

                        for (int i = 3; i < 11; i++)
                        {
                            e.Item.Cells[i].Visible = false;
                        }
                    }

                    // Cell 2 must hold a HyperLink as its first control, or the cast throws. The
                    // URL placeholder TipoFactura=TipoFactura is replaced with cell 26's text, so
                    // a value of X gives TipoFactura=X.
                    HyperLink hlpFactura = (HyperLink)e.Item.Cells[2].Controls[0];
                    hlpFactura.NavigateUrl = hlpFactura.NavigateUrl.Replace("TipoFactura=TipoFactura", "TipoFactura=" + e.Item.Cells[26].Text);
                }

                if (e.Item.ItemType == ListItemType.Footer)
                {
                    CheckBox cbSelect = (CheckBox)e.Item.Cells[23].FindControl("cbSelect");
                    TextBox txtQty = (TextBox)e.Item.Cells[22].FindControl("txtQty");
                    if (txtQty != null) txtQty.Visible = false;
                    if (cbSelect != null) cbSelect.Visible = false;                    
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// A complement is sent for each row whose checkbox is ticked and whose quantity is not
        /// empty. The row's id comes from cell 0, and decimal.Parse throws on a quantity that is
        /// not a number. The same ComplementoPrepedimento object is overwritten for each row.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            LoginInfo li = SupplyTrackPage.getLoginInfo();
            ComplementoPrepedimentoBLL complementoPrepedimentoBLL = new ComplementoPrepedimentoBLL(li);
            ComplementoPrepedimento objComplementoPrepedimento = new ComplementoPrepedimento();
            int cantMails = 0;

            foreach (DataGridItem item in grdDetalles.Items)
            {
                CheckBox cbSelect = (CheckBox)item.Cells[23].FindControl("cbSelect");
                TextBox txtQty = (TextBox)item.Cells[22].FindControl("txtQty");
                if (cbSelect.Checked && txtQty.Text != string.Empty)
                {
                    objComplementoPrepedimento.IdDetallePrepedimento = int.Parse(item.Cells[0].Text);
                    objComplementoPrepedimento.Qty = decimal.Parse(txtQty.Text);

                    string rutaPath = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaComplemento.xslt");
                    string evento = "Generar";
                    string prefix = "FC";

                    complementoPrepedimentoBLL.Complemento(objComplementoPrepedimento, rutaPath, evento, prefix);
                    cantMails++;
                }
                // Once at least one row has been applied, any MessageExeption from the BLL is
                // shown, with CorreosExeption appended when that is non-empty. Otherwise a script
                // shows the NotificationSent alert and closes the window.
                if (cantMails > 0)
                {
                    if (complementoPrepedimentoBLL.MessageExeption != string.Empty)
                    {
                        if (complementoPrepedimentoBLL.CorreosExeption == string.Empty)
                            this.custError.ErrorMessage = complementoPrepedimentoBLL.MessageExeption;
                        else
                            this.custError.ErrorMessage = complementoPrepedimentoBLL.MessageExeption + complementoPrepedimentoBLL.CorreosExeption;

                        this.custError.IsValid = false;
                    }
                    else
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "me", "javascript:alert('" + Resources.SupplyTrack.NotificationSent + "');window.close();", true);
                }
            }
        }

        /// <summary>
        /// Sets both thread cultures from Session["culture"] and builds LocRM from the AppStrings
        /// resource name in this assembly. The value en becomes en-US for CurrentCulture, which
        /// drives number parsing and formatting, while CurrentUICulture takes the raw value. A
        /// missing session value throws on ToString.
        /// </summary>
        private void Cultura()
        {
            //Inicializar los recursos del lenguaje -- Invariante
            if (Session["culture"].ToString() == "en")
                Thread.CurrentThread.CurrentCulture = new CultureInfo(Session["culture"].ToString() + "-US");
            else
                Thread.CurrentThread.CurrentCulture = new CultureInfo(Session["culture"].ToString());

            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
        }
    }
}
