/*
 * Shows a customs pedimento's overall status and its detail rows in a popup. On the first request
 * it reads the patente, pedimento, customs section and file type from the query string and shows
 * the first three, HTML-encoded, in labels. It then asks SATPedimentoBLL to generate the status,
 * reads that status back through GLOSABLL, and binds its detail rows to a paged grid. The status
 * id is kept in a hidden field so later paging postbacks can reload the same details without the
 * query string.
 */
#region usings
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using SupplyTrack.Objects;
using SupplyTrack.BLL;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_GeneralPedimentoStatus : SupplyTrackPage
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Everything below runs only on the first request; paging postbacks use the hidden
            // status id instead.
            if (!IsPostBack)
            {
                // All four keys are required, while IdEntidadOperacion and IdUbicacionPedimento
                // are optional and stay null when absent.
                if (Request.QueryString["Patente"] != null && Request.QueryString["Pedimento"] != null
                    && Request.QueryString["SeccionAduanera"] != null 
                    && Request.QueryString["IdField"] != null)
                {

                    int? IdEntidadOperacion = null;
                    int? IdUbicacionPedimento = null;

                    // A non-numeric IdField, or a non-numeric optional id below, makes int.Parse
                    // throw before any label is filled.
                    int iFileType = int.Parse(Request.QueryString["IdField"].ToString());
                    string Patente = Request.QueryString["Patente"].ToString();
                    string Pedimento = Request.QueryString["Pedimento"].ToString();
                    string SeccionAduanera = Request.QueryString["SeccionAduanera"].ToString();

                    // The query values are HTML-encoded because a Label writes its Text into the
                    // page as markup.
                    lblPatente.Text = Resources.SupplyTrack.Patent + ": " + HttpUtility.HtmlEncode(Patente);
                    lblPedimento.Text = Resources.SupplyTrack.Pediment + ": " + HttpUtility.HtmlEncode(Pedimento);
                    lblSeccionAduanera.Text = Resources.SupplyTrack.CustomsSection + ": " + HttpUtility.HtmlEncode(SeccionAduanera);

                    if (Request.QueryString["IdEntidadOperacion"] != null)
                        IdEntidadOperacion = int.Parse(Request.QueryString["IdEntidadOperacion"].ToString());
                    if (Request.QueryString["IdUbicacionPedimento"] != null)
                        IdUbicacionPedimento = int.Parse(Request.QueryString["IdUbicacionPedimento"].ToString());

                    GLOSABLL oBLL = new GLOSABLL(getLoginInfo());
                    SATPedimentoBLL oSATPedimentoBLL = new SATPedimentoBLL(getLoginInfo());

                    //Antes de consultar el status, generar el status del pedimento
                    oSATPedimentoBLL.GeneraStatusPedimento(iFileType, Patente,
                                                        Pedimento, SeccionAduanera, IdEntidadOperacion, IdUbicacionPedimento);
                    

                    // The status is looked up only after the generate call, by patente, pedimento
                    // and customs section; the file type and optional ids go only to generation.
                    PedimentoStatus oPedimentoStatus = oBLL.SelectPedimentoStatus(Patente, Pedimento,
                                                                                    SeccionAduanera);

                    //Toda operación debe tener un status
                    if (oPedimentoStatus != null)
                    {
                        // Storing the id lets grdStatusPedimentos_PageIndexChanging fetch the same
                        // detail list on later postbacks.
                        hdnIdStatus.Value = oPedimentoStatus.IdStatus.ToString();
                        imgGeneralStatus.ImageUrl = oPedimentoStatus.StatusImageURL;

                        IList<PedimentoStatusDetail> PedimentoStatusDetails =
                                        oBLL.SelectPedimentoStatusDetails(oPedimentoStatus.IdStatus);

                        // The index is read before binding and written back after it, so the grid
                        // keeps its page across the bind.
                        int iCurrentPageIndex = grdStatusPedimentos.PageIndex;
                        grdStatusPedimentos.DataSource = PedimentoStatusDetails;
                        grdStatusPedimentos.DataBind();
                        grdStatusPedimentos.PageIndex = iCurrentPageIndex;
                    }
                    else
                    {
                        // The same message covers both a missing status here and missing query
                        // parameters below.
                        lblError.Text = Resources.SupplyTrack.NotExistPedimentoStatus;
                    }

                }
                else
                {
                    lblError.Text = Resources.SupplyTrack.NotExistPedimentoStatus;
                }
            }
        }

        /// <summary>
        /// Paging re-queries the whole detail list for the stored status id on every page change
        /// and binds it at the new index.
        /// </summary>
        public void grdStatusPedimentos_PageIndexChanging(object sender,
                                                            GridViewPageEventArgs e)
        {
            // While the hidden field holds "-1", no rebind happens and the grid stays on its
            // current page.
            if (hdnIdStatus.Value != "-1")
            {
                GLOSABLL oBLL = new GLOSABLL(getLoginInfo());
                IList<PedimentoStatusDetail> PedimentoStatusDetails =
                                        oBLL.SelectPedimentoStatusDetails(int.Parse(hdnIdStatus.Value));

                // PageIndex is set before DataBind so that the bind renders the requested page.
                grdStatusPedimentos.PageIndex = e.NewPageIndex;
                grdStatusPedimentos.DataSource = PedimentoStatusDetails;
                grdStatusPedimentos.DataBind();
            }
        }
    }
}
