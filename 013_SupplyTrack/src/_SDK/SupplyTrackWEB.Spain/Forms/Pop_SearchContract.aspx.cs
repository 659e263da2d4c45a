/*
 * Shows a popup grid of contracts for the date passed in the val query parameter, and registers a
 * client script so that picking a row sends its IdContrato back to the opener control named by
 * controlClientId. Page_Load runs on every request, postbacks included, and takes one of two
 * paths. When a supplier is known from session or from the idSupplier query value, contracts come
 * from FacturaCompraBLL.SelectContracts for that supplier and date. Otherwise ContratoBLL.Select
 * returns the contracts for the date alone. The list may then be narrowed by a Numero prefix
 * filter before it is bound, and validation errors from either path end up in lblMessages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Collections;
using System.Data;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_SearchContract : SupplyTrackPage
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected Label lblMessages;
        protected Obout.Grid.Grid grdContract;
        protected Obout.Grid.GridTemplate DateTemplate;
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Culture is set first so that the resource lookups and the grid fill below use the
            // session culture; a missing culture key makes CreateSpecificCulture throw before
            // anything renders.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
            LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            SupplyTrack.WEB.Scripts.Script scripts = new SupplyTrack.WEB.Scripts.Script();
            // The block is registered once under a fixed key. The script gets the opener's control
            // id, JavaScript-encoded because it comes straight from the query string, and the data
            // field whose value is sent back.
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout", scripts.onSelectRecordGridObout(HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()), "IdContrato"), true);
            }

            try
            {
                LoginInfo login = new LoginInfo();
                login.Culture = Session["culture"].ToString();
                login.Login = Session["Login"].ToString();
                login.IdCompany = int.Parse(Session["IdCompania"].ToString());
                IList<Contrato> objLista = null;
                // TryParse writes 0 on failure, so the value is reset to int.MinValue. Either way,
                // a missing or non-numeric idSupplier such as "abc" fails the > 0 test below.
                int idSupplier = int.MinValue;
                if (Request.QueryString["idSupplier"] != null)
                    if (!int.TryParse(Request.QueryString["idSupplier"].ToString(), out idSupplier)) idSupplier = int.MinValue;

                // Any one supplier source selects the supplier-scoped lookup; without one, the
                // page falls back to the contracts for the date only.
                if (Session["tmpIdSupplier"] != null || Session["tmpSalesIdSupplier"] != null || idSupplier > 0)
                {
                    if (Request.QueryString["val"] != null)
                    {
                        Title = LocRM.GetString("Contratos");
                        lblTitulo.InnerText = LocRM.GetString("Contratos");
                        grdContract.Columns.GetColumnByDataField("Numero").HeaderText = LocRM.GetString("Numero");
                        grdContract.Columns.GetColumnByDataField("FechaInicial").HeaderText = LocRM.GetString("FechaInicial");
                        grdContract.Columns.GetColumnByDataField("FechaFinal").HeaderText = LocRM.GetString("FechaFinal");
                        grdContract.Columns.GetColumnByDataField("Comprador").HeaderText = LocRM.GetString("Comprador");
                        grdContract.Columns.GetColumnByDataField("Ubicacion").HeaderText = LocRM.GetString("UbicacionDestino");

                        FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(login);
                        ContratoFinder contratoFinder = new ContratoFinder();
                        IFormatProvider culture = new System.Globalization.CultureInfo(Session["culture"].ToString());
                        // The date is parsed with the session culture, so the day and month order
                        // in val must match that culture. A malformed value throws
                        // FormatException, which the validation catches do not handle.
                        contratoFinder.Fecha = DateTime.Parse(Request.QueryString["val"], culture);
                        int supplierId = -1;

                        // Session values take precedence over the query string: tmpIdSupplier
                        // first, then tmpSalesIdSupplier, and the parsed idSupplier only when both
                        // are absent.
                        if (Session["tmpIdSupplier"] != null || Session["tmpSalesIdSupplier"] != null)
                        {
                            if (Session["tmpIdSupplier"] != null) supplierId = int.Parse(Session["tmpIdSupplier"].ToString());
                            else supplierId = int.Parse(Session["tmpSalesIdSupplier"].ToString());
                        }
                        else
                            supplierId = idSupplier;

                        DateTime fechaFactura = DateTime.Parse(Request.QueryString["val"], culture);
                        FacturaCompra objFacturaTemp = new FacturaCompra();
                        objFacturaTemp.IdProveedor = supplierId;
                        objFacturaTemp.FechaFactura = fechaFactura;
                        // The validation exception is rethrown unchanged so that the outer handler
                        // turns it into the message label text.
                        try
                        {
                            objLista = facturaCompraBLL.SelectContracts(objFacturaTemp, contratoFinder);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            throw (ex);
                        }
                    }
                    else
                    {
                        grdContract.Visible = false;
                        lblMessages.Text = "To see this page You must select a a date on invoice header";
                    }
                }
                else
                {
                    if (Request.QueryString["val"] != null)
                    {
                        ContratoFinder contratoFinder = new ContratoFinder();

                        IFormatProvider culture = new System.Globalization.CultureInfo(Session["culture"].ToString());
                        contratoFinder.Fecha = DateTime.Parse(Request.QueryString["val"], culture);

                        try
                        {
                            ContratoBLL contratoBLL = new ContratoBLL(login);
                            objLista = contratoBLL.Select(contratoFinder);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            throw (ex);
                        }
                    }
                    else
                    {
                        // Without a date there is nothing to search, so the grid is hidden and the
                        // method returns before any binding.
                        grdContract.Visible = false;
                        lblMessages.Text = "To see this page You must select a Supplier on invoice header";
                        return;
                    }

                }

                if (Request.QueryString["filterParam"] != null)
                {
                    // Single quotes are doubled before the value goes into the quoted pattern, so
                    // filterParam A'B becomes Numero like 'A''B%', a prefix match on the contract
                    // number.
                    grdContract.FilterExpression = "Numero like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                }
                SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdContract, objLista, Session["culture"].ToString());

            }
            catch (SupplyTrackValidationException ex)
            {
                // The exception message passes through the base page's getSupplyTrackErrorMessage
                // before it is displayed.
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
