/*
 * Code-behind for a page that lists the lines of the quote named by the idQuote query value and
 * turns the checked lines into purchase order details. If no IdOrden is given, a purchase order is
 * created from the quote on the first checked line and reused for the rest. Each checked line is
 * read back from the database, inserted as an order detail and linked to its quote detail. The
 * order id is then left in Session and a client script closes the page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.BLL.ThirdParty.OracleClient;
using ControlPlus = WebControlsEx;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_PurchaseOrderByQuote : SupplyTrackPage
    {
        /// <summary>
        /// Processes the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A missing idQuote converts to 0; a non-numeric value throws FormatException,
                // which is not caught here.
                int idQuote = Convert.ToInt32(Request.QueryString["idQuote"]);			
                this.loadGridQuote(idQuote);
            }  
        }

        /// <summary>
        /// Gets the login information.
        /// </summary>
        /// <returns></returns>
        public static LoginInfo getLoginInfo()
        {
            // Returns whatever the session holds under "objLoginInfo", or null when it holds
            // nothing.
            LoginInfo objLogin = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return objLogin;
        }

        /// <summary>
        /// Loads the grid quote.
        /// </summary>
        /// <param name="idQuote">The id quote.</param>
        protected void loadGridQuote(int idQuote)
        {
            try
            {
                ServiceQuoteDetailBLL objLogic = new ServiceQuoteDetailBLL(getLoginInfo());
                ServiceQuoteDetail objOrderDetail = new ServiceQuoteDetail();
                objOrderDetail.IdQuote = idQuote;
                // WithOrder false is passed as part of the filter for the quote's detail lines.
                objOrderDetail.WithOrder = false;
                grdQuote.DataSource = objLogic.selectDetailsOfQuote(objOrderDetail);
                grdQuote.DataBind();
                grdQuote.Visible = true;
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions are shown in the label; any other exception
                // propagates.
                lblMessages.Text = this.getSupplyTrackErrorMessage((ex).Message);
            }
        }

        /// <summary>
        /// Grids the quote data bound.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        protected void grdQuoteDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                GridViewRow item = e.Row;

                if (item.RowType == DataControlRowType.DataRow)
                {
                    // The label in the seventh cell shows the resource Yes only for the text
                    // "True"; any other text shows No.
                    Label lblWithOrder = item.Controls[6].FindControl("lblPremium") as Label;
                    if (lblWithOrder.Text.Equals("True"))
                        lblWithOrder.Text = Resources.SupplyTrack.Yes;
                    else
                        lblWithOrder.Text = Resources.SupplyTrack.No;
                }
            }
            catch (SupplyTrackValidationException )
            {
            }
        }

        /// <summary>
        /// Handles the Click event of the btnAdd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                IList<int> idQuoteDetail = new List<int>();
                OrdenCompraBLL OrdenCompraLogic = new OrdenCompraBLL(getLoginInfo());
                OrdenDetalleBLL ordenDetalleLogic = new OrdenDetalleBLL(getLoginInfo());
                OrdenDetalle ordenDetalleobj = new OrdenDetalle();
                DataSet ds = new DataSet();
                // Without IdOrden in the query string, idOrden is 0 and an order is created on the
                // first checked line.
                int idOrden = Request.QueryString["IdOrden"] != null ? int.Parse(Request.QueryString["IdOrden"]) : 0;

                    foreach (GridViewRow Item in grdQuote.Rows)
                    {
                       CheckBox chkSelect = ((CheckBox)Item.FindControl("chkSelect"));
                       if (chkSelect.Checked)
                       {
                            Label lblIdDetail = ((Label)Item.FindControl("lblIdDetail"));
                            int IdQuoteDetail = Convert.ToInt32(lblIdDetail.Text);
                            idQuoteDetail.Add(IdQuoteDetail);
                            // After the first creation idOrden is non-zero, so every later checked
                            // line goes onto the same order. With nothing checked, no order is
                            // created.
                            if (idOrden == 0)
                                idOrden = this.insertOrderOfQuote(OrdenCompraLogic);
                            // Fetches the selected detail line's order data for the session
                            // culture; only the first row of the first table is used.
                            ds = clsOrdenesCompra.selectInfoPurchaseOrderByQuote(SupplyTrack.Tools.ApplicationSettings.ConnectionString,IdQuoteDetail,idOrden, Convert.ToString(Session["Culture"]));
                            if (ds.Tables.Count>0)
                            {
                                ordenDetalleobj.IdOrden = idOrden;
                                ordenDetalleobj.Item = Convert.ToInt32(ds.Tables[0].Rows[0]["Item"].ToString());
                                ordenDetalleobj.IdParte = Convert.ToInt32(ds.Tables[0].Rows[0]["IdParte"].ToString());
                                ordenDetalleobj.PrecioUnitario = Convert.ToDecimal(ds.Tables[0].Rows[0]["PrecioUnitario"].ToString());
                                // An empty CantidadUMP or CantidadUMC defaults to 1.
                                ordenDetalleobj.CantidadUMP = !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["CantidadUMP"].ToString()) ? Convert.ToDecimal(ds.Tables[0].Rows[0]["CantidadUMP"].ToString()): 1;
                                ordenDetalleobj.CantidadUMC = !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["CantidadUMC"].ToString()) ? Convert.ToDecimal(ds.Tables[0].Rows[0]["CantidadUMC"].ToString()) : 1;
                                ordenDetalleobj.CantidadOrden = 0;
                                ordenDetalleobj.Descripcion = ds.Tables[0].Rows[0]["Description"].ToString();
                                // IdUMC and IdUMP are assigned only when the column is not empty.
                                if(ds.Tables[0].Rows[0]["IdUMC"].ToString()!=string.Empty)
                                    ordenDetalleobj.IdUMC = Convert.ToInt32(ds.Tables[0].Rows[0]["IdUMC"].ToString());
                                if (ds.Tables[0].Rows[0]["IdUMP"].ToString() != string.Empty)
                                    ordenDetalleobj.IdUMP = Convert.ToInt32(ds.Tables[0].Rows[0]["IdUMP"].ToString());
                                ordenDetalleobj.FechaEntrega = Convert.ToDateTime(ds.Tables[0].Rows[0]["FechaEntrega"].ToString());
                                // The returned detail id is needed to link the new order line to
                                // its quote line.
                                int IdOrderDetail = ordenDetalleLogic.InsertOrderDetail(ordenDetalleobj);

                                //Aqui se llena la tabla REL_QUOTE_ORDER_DETAIL
                                ServiceQuoteDetailBLL objQuoteLogic = new ServiceQuoteDetailBLL(getLoginInfo());
                                ServiceQuoteDetail objRelQuote = new ServiceQuoteDetail();
                                objRelQuote.IdOrderDetail = IdOrderDetail;
                                objRelQuote.IdQuoteDetail = IdQuoteDetail;
                                objQuoteLogic.InsertRelQuoteOrderDetail(objRelQuote);
                            }
                       }
                    }

                    // The order id is handed back through Session before the startup script calls
                    // closeReload on the client.
                    Session["IdOrden"] = idOrden;
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "selectDetail", "javascript:closeReload();", true);
            }
            catch (SupplyTrackValidationException vex)
            {
                lblMessages.Text = this.getSupplyTrackErrorMessage((vex).Message);
            }
        }    

        /// <summary>
        /// Creates the purchase order of the quote (opened with no order) and relates the quote to it.
        /// </summary>
        /// <param name="OrdenCompraLogic">The purchase order logic.</param>
        /// <returns>The id of the new order</returns>
        protected int insertOrderOfQuote(OrdenCompraBLL OrdenCompraLogic)
        {
            ServiceQuoteFinder finder = new ServiceQuoteFinder();
            finder.IdQuote = Convert.ToInt32(Request.QueryString["idQuote"]);
            // Loads the quote named by idQuote; indexing [0] throws if no quote is found.
            ServiceQuote quote = new ServiceQuoteBLL(getLoginInfo()).SelectQuoteByIdFull(finder)[0];
            OrdenCompra order = new OrdenCompra();
            order.IdCompania = quote.IdCompany;
            // The order reuses the quote number, supplier, currency and company, and is created
            // active with type "A".
            order.NumeroOrden = quote.QuoteNumber;
            order.IdProveedor = quote.IdSupplier;
            order.IdMoneda = quote.IdCurrency;
            order.FechaCreacion = DateTime.Now;
            order.Activo = true;
            order.Tipo = "A";
            order.IdServiceQuote = quote.IdQuote;
            // InsertPurchaseOrder returns the new id, which must be on the order before
            // InsertIdQuoteOnPurchase records the quote against it.
            order.IdOrden = OrdenCompraLogic.InsertPurchaseOrder(order);
            OrdenCompraLogic.InsertIdQuoteOnPurchase(order);
            return order.IdOrden;
        }
    }
}
