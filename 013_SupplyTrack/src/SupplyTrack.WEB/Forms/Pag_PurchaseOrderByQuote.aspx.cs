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
                objOrderDetail.WithOrder = false;
                grdQuote.DataSource = objLogic.selectDetailsOfQuote(objOrderDetail);
                grdQuote.DataBind();
                grdQuote.Visible = true;
            }
            catch (SupplyTrackValidationException ex)
            {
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

                    foreach (GridViewRow Item in grdQuote.Rows)
                    {
                       CheckBox chkSelect = ((CheckBox)Item.FindControl("chkSelect"));
                       if (chkSelect.Checked)
                       {
                            Label lblIdDetail = ((Label)Item.FindControl("lblIdDetail"));
                            int IdQuoteDetail = Convert.ToInt32(lblIdDetail.Text);
                            idQuoteDetail.Add(IdQuoteDetail);
                            ds = clsOrdenesCompra.selectInfoPurchaseOrderByQuote(SupplyTrack.Tools.ApplicationSettings.ConnectionString,IdQuoteDetail,int.Parse(Request.QueryString["IdOrden"]), Convert.ToString(Session["Culture"]));
                            if (ds.Tables.Count>0)
                            {
                                ordenDetalleobj.IdOrden = int.Parse(Request.QueryString["IdOrden"]);
                                ordenDetalleobj.Item = Convert.ToInt32(ds.Tables[0].Rows[0]["Item"].ToString());
                                ordenDetalleobj.IdParte = Convert.ToInt32(ds.Tables[0].Rows[0]["IdParte"].ToString());
                                ordenDetalleobj.PrecioUnitario = Convert.ToDecimal(ds.Tables[0].Rows[0]["PrecioUnitario"].ToString());
                                ordenDetalleobj.CantidadUMP = !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["CantidadUMP"].ToString()) ? Convert.ToDecimal(ds.Tables[0].Rows[0]["CantidadUMP"].ToString()): 1;
                                ordenDetalleobj.CantidadUMC = !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["CantidadUMC"].ToString()) ? Convert.ToDecimal(ds.Tables[0].Rows[0]["CantidadUMC"].ToString()) : 1;
                                ordenDetalleobj.CantidadOrden = 0;
                                ordenDetalleobj.Descripcion = ds.Tables[0].Rows[0]["Description"].ToString();
                                if(ds.Tables[0].Rows[0]["IdUMC"].ToString()!=string.Empty)
                                    ordenDetalleobj.IdUMC = Convert.ToInt32(ds.Tables[0].Rows[0]["IdUMC"].ToString());
                                if (ds.Tables[0].Rows[0]["IdUMP"].ToString() != string.Empty)
                                    ordenDetalleobj.IdUMP = Convert.ToInt32(ds.Tables[0].Rows[0]["IdUMP"].ToString());
                                ordenDetalleobj.FechaEntrega = Convert.ToDateTime(ds.Tables[0].Rows[0]["FechaEntrega"].ToString());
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

                    Session["IdOrden"] = int.Parse(Request.QueryString["IdOrden"]);
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "selectDetail", "javascript:closeReload();", true);
            }
            catch (SupplyTrackValidationException vex)
            {
                lblMessages.Text = this.getSupplyTrackErrorMessage((vex).Message);
            }
        }    
    }
}
