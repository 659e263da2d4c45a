/*
 * Fills an Obout grid with the transport documents of the session's company, optionally narrowed
 * to the carrier id in Param and pre-filtered on Guia1 by filterParam. Page_Load registers a
 * record-selection client script once per page, built from controlClientId and the
 * IdDocumentoTransporte field. It then loads the data on the first request only, showing
 * validation errors in the master page's lblError label.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obout.Grid;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Resources;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects.Others;
using SupplyTrack.WEB.Scripts;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_SearchBL : SupplyTrackPage
    {
        protected Label lblMessages;
        protected Grid grdBLs;
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Request.QueryString gives null for a missing controlClientId, and the ToString call
            // then throws, so the page needs that parameter on every request.
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
                ClientScript.RegisterClientScriptBlock(GetType(), "onSelectRecordGridObout",
                                                       new Script().onSelectRecordGridObout(
                                                           HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()), "IdDocumentoTransporte"), true);
            if (!IsPostBack)
            {
                try
                {
                    Title = Resources.SupplyTrack.TransportDocument;
                    LoginInfo loginInfo = getLoginInfo();
                    DocumentoTransporteFinder dtf = new DocumentoTransporteFinder();
                    IList<DocumentoTransporte> dtt = new List<DocumentoTransporte>();
                    DocumentoTransporteBLL dtb = new DocumentoTransporteBLL(loginInfo);
                    // Session IdCompania and culture must both be set; a missing value throws here
                    // or at the fill call.
                    dtf.IdCompania = Int32.Parse(Session["IdCompania"].ToString());
                    dtf.NotAlreadySelectedAsBLMaster = true;
                    if (Request.QueryString["Param"] != null)
                    {
                        dtf.IdTransportista = Int32.Parse(Request.QueryString["Param"]);
                    }
                    dtt = dtb.Select(dtf);
                    if (Request.QueryString["filterParam"] != null)
                        grdBLs.FilterExpression = "Guia1 like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                    FillObjects.FillOboutGrid(grdBLs, dtt, Session["culture"].ToString());
                }
                catch (SupplyTrackValidationException validation)
                {
                    // Only SupplyTrackValidationException is caught here; other exceptions
                    // propagate.
                    Label lblError = (Label)Master.FindControl("lblError");
                    lblError.Text = getSupplyTrackErrorMessage(validation.Message);
                }
            }
        }
    }
}
