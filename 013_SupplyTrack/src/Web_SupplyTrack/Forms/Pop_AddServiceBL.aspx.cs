/*
 * Drives a popup where the user enters extra service charges for a transport document. On the
 * first request, a one-row grid is bound, and its RowDataBound handler fills that row's drop-down
 * lists from catalog, carrier, service, annex, currency and transport-mode lookups. On Apply, each
 * grid row's cost, quantity and selected ids are parsed into a CargoExtra record. Its total is
 * computed and the record is inserted under the document id taken from the query string. Once
 * every row is inserted, a startup script makes the opener window post back on the control named
 * in the query string and closes the popup.
 */
using System;
using System.Web.UI;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddServiceBL : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps the grid row and the user's entries in view
            // state across postbacks. Rebinding on the Apply postback would recreate the row,
            // because Page_Load runs before btnApply_Click reads the values.
            if (!IsPostBack) { loadGridQuote(); }
        }

        /// <summary>
        /// Binds grdQuote to a list holding one CargoExtra with Item 10, so the grid renders
        /// exactly one data row. DataBind raises grdQuote_RowDataBound for that row, and that
        /// handler fills the row's controls.
        /// </summary>
        protected void loadGridQuote()
        {
            DropDownList ddlQuote = new DropDownList();
            DropDownList ddlService = new DropDownList();
            DropDownList ddlTransport = new DropDownList();
            DropDownList ddlLineNavy = new DropDownList();
            DropDownList ddlTypeCost = new DropDownList();
            DropDownList ddlECafactor = new DropDownList();
            DropDownList ddlCharge = new DropDownList();
            DropDownList ddlMeasurament = new DropDownList();
            DropDownList ddlCurrency = new DropDownList();
            TextBox txtTransitTime = new TextBox();
            TextBox txtMaxCost = new TextBox();
            TextBox txtItem = new TextBox();
            TextBox txtCost = new TextBox();
            TextBox txtQuantity = new TextBox();
            LoginInfo lstInfo = getLoginInfo();
            int intItem = 10;

            Catalogo catCatalog = new Catalogo();
            CatalogoBLL catBLL = new CatalogoBLL(lstInfo);

            catCatalog.IdDominio = (int)Enumeraciones.CodigosDominios.Equipment;
            IList<Catalogo> equipment = catBLL.SelectCat(catCatalog);

            catCatalog.IdDominio = (int)Enumeraciones.CodigosDominios.Charge;
            IList<Catalogo> charge = catBLL.SelectCat(catCatalog);

            catCatalog.IdDominio = (int)Enumeraciones.CodigosDominios.ChargeMeasurement;
            IList<Catalogo> measurement = catBLL.SelectCat(catCatalog);

            catCatalog.IdDominio = (int)Enumeraciones.CodigosDominios.Tariff;
            IList<Catalogo> typeCost = catBLL.SelectCat(catCatalog);

            Carrier3BLL carrier3BLL = new Carrier3BLL(lstInfo);
            Carrier3 carrier3 = new Carrier3();
            carrier3.Activo=true;
            IList<Carrier3> Carriers = carrier3BLL.SelectCarrier(carrier3);

            CatAnnexeBLL catAnnexeBLL = new CatAnnexeBLL(lstInfo);
            ServiceQuoteBLL serviceBLL = new ServiceQuoteBLL(lstInfo);
            IList<ServiceQuoteDetail> services = serviceBLL.SelectAllQuote();
            IList<CatAnnexe> catAnnexe = catAnnexeBLL.SelectServiceAnnexe();

            CatTransportModeBLL catTransMode = new CatTransportModeBLL(lstInfo);
            CatalogFinder catFinder = new CatalogFinder();
            // Session["culture"] must be set before this page loads; if the key is missing,
            // ToString throws a NullReferenceException.
            catFinder.Culture = Session["culture"].ToString();

            IList<CargoExtra> Quote = new List<CargoExtra>();
            CargoExtra cargoExtraObj = new CargoExtra();
            cargoExtraObj.Item = intItem;
            Quote.Add(cargoExtraObj);

            grdQuote.DataSource = Quote;
            grdQuote.DataBind();
        
        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
           
            LoginInfo lstInfo = getLoginInfo();
            CargoExtraBLL cextraBLL = new CargoExtraBLL(lstInfo);
            CargoExtra cextra = new CargoExtra();
            try
            {
                DropDownList ddlQuote = new DropDownList();
                DropDownList ddlService = new DropDownList();
                DropDownList ddlTransport = new DropDownList();
                DropDownList ddlLineNavy = new DropDownList();
                DropDownList ddlTypeCost = new DropDownList();
                DropDownList ddlECafactor = new DropDownList();
                DropDownList ddlCharge = new DropDownList();
                DropDownList ddlMeasurament = new DropDownList();
                DropDownList ddlCurrency = new DropDownList();
                TextBox txtTransitTime = new TextBox();
                TextBox txtMaxCost = new TextBox();
                TextBox txtItem = new TextBox();
                TextBox txtCost = new TextBox();
                TextBox txtQuantity = new TextBox();
                

                // IdDocumentoTransporte is required in the query string. A missing value makes
                // ToString throw, and a non-numeric one makes int.Parse throw, before any row is
                // inserted.
                int intSchedule = int.Parse(Request.QueryString["IdDocumentoTransporte"].ToString());

                // int.MinValue marks that no packing list was given. It is stored on every
                // inserted record when IdPackingList is absent or empty.
                int lngPartida = int.MinValue ;

                if (!string.IsNullOrEmpty(Request.QueryString["IdPackingList"])) { lngPartida = int.Parse(Request.QueryString["IdPackingList"].ToString()); }
                // The same CargoExtra instance is reused for every row, and each pass overwrites
                // the fields it sets before calling Insert.
                foreach (GridViewRow row in this.grdQuote.Rows)
                {

                    cextra.IdDocumentoTransporte = intSchedule;

                    cextra.IdPackingList =lngPartida;

                    txtCost = (TextBox)row.FindControl("txtCost");
                    // decimal.Parse uses the current culture and throws on empty or non-numeric
                    // text. That leaves the loop at that row, so the refresh script below is never
                    // registered and the popup stays open.
                    cextra.Monto = decimal.Parse( txtCost.Text);
                    // The amount and its original copy take the same entered value, as the
                    // quantity and original quantity do below.
                    cextra.MontoOriginal = decimal.Parse(txtCost.Text);

                    txtQuantity = (TextBox)row.FindControl("txtQuantity");
                    cextra.Quantity = decimal.Parse(txtQuantity.Text);
                    cextra.OriginalQuantity = decimal.Parse(txtQuantity.Text);

                    ddlService = (DropDownList)row.FindControl("ddlService");
                    // int.Parse needs a numeric selected value. If the bound list was empty,
                    // SelectedValue is an empty string and parsing throws.
                    cextra.IdServicio = int.Parse(ddlService.SelectedValue);

                    ddlQuote = (DropDownList)row.FindControl("ddlQuote");
                    // The annex id comes from the ddlQuote list, which grdQuote_RowDataBound fills
                    // with the service annex catalog.
                    cextra.IdAnexo = int.Parse(ddlQuote.SelectedValue);


                    ddlTypeCost = (DropDownList)row.FindControl("ddlTypeCost");
                    cextra.IdTypeCost = int.Parse(ddlTypeCost.SelectedValue);

                    ddlCurrency = (DropDownList)row.FindControl("ddlCurrency");
                    cextra.IdMoneda = int.Parse(ddlCurrency.SelectedValue);



                    // Total is quantity times unit cost; for example, quantity 3 and cost 12.50
                    // give 37.50. It is computed from the parsed values rather than read from the
                    // grid.
                    cextra.Total = cextra.Quantity * cextra.Monto;

                    cextraBLL.Insert(cextra);
                }
                

                // Reached only after every row was inserted without an exception. The script asks
                // the opener window to post back with the ctrlRefresh id as event target, then
                // closes the popup. JavaScriptStringEncode escapes quotes and backslashes so the
                // id stays inside the single-quoted literal, and a missing ctrlRefresh makes
                // ToString throw.
                ScriptManager.RegisterStartupScript(Page, this.GetType(), "me", "javascript:window.opener.__doPostBack('" + HttpUtility.JavaScriptStringEncode(Request.QueryString["ctrlRefresh"].ToString()) + "');window.close();", true);
            }
            catch (Exception ex) { throw ex; }
            
        }

        //Metodo para insertar el texto de los combos
        protected void grdQuote_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Fired for every grid row, including header and footer rows. The lookups below run on
            // each call, but only data rows use them.
            LoginInfo lstInfo = getLoginInfo();
            DropDownList ddlQuote = new DropDownList();
            DropDownList ddlService = new DropDownList();
            DropDownList ddlTransport = new DropDownList();
            DropDownList ddlLineNavy = new DropDownList();
            DropDownList ddlTypeCost = new DropDownList();
            DropDownList ddlECafactor = new DropDownList();
            DropDownList ddlCharge = new DropDownList();
            DropDownList ddlMeasurament = new DropDownList();
            DropDownList ddlCurrency = new DropDownList();
            TextBox txtTransitTime = new TextBox();
            TextBox txtStowageFactor = new TextBox();
            TextBox txtItem = new TextBox();
            TextBox txtCost = new TextBox();
            TextBox txtQuantity = new TextBox();
            int intItem = 10;

            Catalogo catCatalog = new Catalogo();
            CatalogoBLL catBLL = new CatalogoBLL(lstInfo);

            catCatalog.IdDominio = (int)Enumeraciones.CodigosDominios.Equipment;
            IList<Catalogo> equipment = catBLL.SelectCat(catCatalog);

            catCatalog.IdDominio = (int)Enumeraciones.CodigosDominios.Charge;
            IList<Catalogo> charge = catBLL.SelectCat(catCatalog);

            catCatalog.IdDominio = (int)Enumeraciones.CodigosDominios.ChargeMeasurement;
            IList<Catalogo> measurement = catBLL.SelectCat(catCatalog);

            catCatalog.IdDominio = (int)Enumeraciones.CodigosDominios.Tariff;
            IList<Catalogo> typeCost = catBLL.SelectCat(catCatalog);

            Carrier3BLL carrier3BLL = new Carrier3BLL(lstInfo);
            Carrier3 carrier3 = new Carrier3();
            carrier3.Activo=true;
            IList<Carrier3> Carriers = carrier3BLL.SelectCarrier(carrier3);

            CatCurrencyBLL catCurrencyBLL = new CatCurrencyBLL(lstInfo);
            CatalogFinder catFinderC =new CatalogFinder();
            // The currency list uses the culture stored in the login info, while the
            // transport-mode list below uses the session culture.
            catFinderC.Culture = lstInfo.Culture;
            IList<CatCurrency> catCurrency = new List<CatCurrency>();
            catCurrency= catCurrencyBLL.Select(catFinderC);

            CatAnnexeBLL catAnnexeBLL = new CatAnnexeBLL(lstInfo);
            ServiceQuoteBLL serviceBLL = new ServiceQuoteBLL(lstInfo);
            IList<ServiceQuoteDetail> services = serviceBLL.SelectAllQuote();
            IList<CatAnnexe> catAnnexe = catAnnexeBLL.SelectServiceAnnexe();

            CatTransportModeBLL catTransMode = new CatTransportModeBLL(lstInfo);
            CatalogFinder catFinder = new CatalogFinder();
            catFinder.Culture = Session["culture"].ToString();

            IList<CargoExtra> Quote = new List<CargoExtra>();
            CargoExtra cargoExtraObj = new CargoExtra();
            
            if (e.Row.RowType == DataControlRowType.DataRow)
            {

                if (e.Row.RowIndex != -1)
                {
                    //Busca de la fila de la grilla el combo y lo llena    
                    txtItem = (TextBox)e.Row.Cells[0].FindControl("txtItem");
                    // The item number is fixed at 10, matching the Item set on the single bound
                    // CargoExtra in loadGridQuote.
                    txtItem.Text = "10";
                    txtItem.DataBind();


                    // Each control is looked up in a fixed cell index, so reordering the grid's
                    // columns requires changing these indexes. FindControl returns null for a
                    // missing id, and the following line would then throw.
                    ddlQuote = (DropDownList)e.Row.Cells[1].FindControl("ddlQuote");
                    ddlQuote.DataSource = catAnnexe;
                    ddlQuote.DataBind();

                    ddlService = (DropDownList)e.Row.Cells[2].FindControl("ddlService");
                    ddlService.DataSource = services;
                    ddlService.DataBind();

                    ddlTransport = (DropDownList)e.Row.Cells[3].FindControl("ddlTransport");
                    // Transport modes are fetched at bind time with catFinder, whose culture comes
                    // from the session.
                    ddlTransport.DataSource = catTransMode.Select(catFinder); ;
                    ddlTransport.DataBind();

                    ddlLineNavy = (DropDownList)e.Row.Cells[4].FindControl("ddlLineNavy");
                    ddlLineNavy.DataSource = Carriers;
                    ddlLineNavy.DataBind();

                    txtTransitTime = (TextBox)e.Row.Cells[5].FindControl("TransitTime");

                    ddlECafactor = (DropDownList)e.Row.Cells[6].FindControl("ddlEquipment");
                    ddlECafactor.DataSource = equipment;
                    ddlECafactor.DataBind();

                    ddlCharge = (DropDownList)e.Row.Cells[7].FindControl("ddlCharge");
                    ddlCharge.DataSource = charge;
                    ddlCharge.DataBind();

                    ddlMeasurament = (DropDownList)e.Row.Cells[8].FindControl("ddlMeasurament");
                    ddlMeasurament.DataSource = measurement;
                    ddlMeasurament.DataBind();

                    // Cost and quantity are left empty for the user to fill, and btnApply_Click
                    // parses both as decimals.
                    txtCost = (TextBox)e.Row.Cells[9].FindControl("txtCost");
                    
                    txtQuantity = (TextBox)e.Row.Cells[10].FindControl("txtQuantity");

                    ddlTypeCost = (DropDownList)e.Row.Cells[11].FindControl("ddlTypeCost");
                    ddlTypeCost.DataSource = typeCost;
                    ddlTypeCost.DataBind();

                    ddlCurrency = (DropDownList)e.Row.Cells[12].FindControl("ddlCurrency");
                    // The selected currency's value becomes IdMoneda when btnApply_Click inserts
                    // the row.
                    ddlCurrency.DataSource = catCurrency;
                    ddlCurrency.DataBind();

                
                }
            }
        }
    }
}
