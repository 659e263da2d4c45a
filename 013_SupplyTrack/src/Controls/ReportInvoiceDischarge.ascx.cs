/*
 * Report control for invoice discharges: it turns a date range and an optional customer and
 * invoice pick into a DataSet through clsPrepedimento. It also supplies localized captions plus
 * the current company's name and tax ID as report parameters. The ReportControl overrides name the
 * report file, its title and its module, while HasAccess checks a role for the current login.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.WEB.Controls
{
    public partial class ReportInvoiceDischarge : SupplyTrack.Tools.ReportControl
    {

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public override DataSet GenerateDataSource()
        {         

            LoginInfo login = LoginInfo.CurrentLoginInfo;

            // DateTime.Parse uses the current culture and throws on empty or unparseable text, so
            // both date boxes must hold a valid date before the data source is built.
            DateTime fecha1 = DateTime.Parse(txtDOFromDate.Text);
            DateTime fecha2 = DateTime.Parse(txtDOToDate.Text);


            // An empty autocomplete selection leaves the filter null, and null is what gets passed
            // on; a non-numeric valueID makes int.Parse throw.
            int? idCliente = null;
            if (!string.IsNullOrEmpty(acCustomerDischargeOnline.valueID))
                idCliente = int.Parse(acCustomerDischargeOnline.valueID);


            int? idFactura = null;
            if (!string.IsNullOrEmpty(acDischargeOnlineInvoice.valueID))
                idFactura = int.Parse(acDischargeOnlineInvoice.valueID);


            // The current login's company ID and culture are passed along with the date and filter
            // values.
            return clsPrepedimento.ST_ReportInvoiceDischarge(SupplyTrack.Tools.ApplicationSettings.ConnectionString, fecha1, fecha2, idCliente, idFactura, login.IdCompany, login.Culture);
        }

        public override IDictionary<string, object> GenerateParameters()
        {

            // Each key names a report parameter and its value is the localized caption from the
            // SupplyTrack resources, so the labels follow the resource culture.
            IDictionary<string, object> param = new Dictionary<string, object>();

            param.Add("Title", Resources.SupplyTrack.InvoiceDischargeReport);
            param.Add("ImpoExpoForm", Resources.SupplyTrack.ImpoExpoForm);
            param.Add("Code", Resources.SupplyTrack.Code);
            param.Add("Date", Resources.SupplyTrack.Date);
            param.Add("Invoice", Resources.SupplyTrack.Invoice);
            param.Add("Part", Resources.SupplyTrack.Part);
            param.Add("PMU", Resources.SupplyTrack.PMU);
            param.Add("HTSCode", Resources.SupplyTrack.HTSCode);
            param.Add("PreviousQty", Resources.SupplyTrack.PreviousQty);
            param.Add("Incorporado", Resources.SupplyTrack.Incorporado);
            param.Add("Scrap", Resources.SupplyTrack.Scrap);
            param.Add("Merma", Resources.SupplyTrack.Merma);            
            param.Add("CurrentQty", Resources.SupplyTrack.CurrentQty);
            param.Add("ReqIGI", Resources.SupplyTrack.ReqIGI);
            param.Add("ExchangeRate", Resources.SupplyTrack.ExchangeRate);
            param.Add("StockEntries", Resources.SupplyTrack.StockEntries);
            param.Add("StockMovements", Resources.SupplyTrack.StockMovements);
            param.Add("CustomsValues", Resources.SupplyTrack.CustomsValues);
            param.Add("ComercialValue", Resources.SupplyTrack.ComercialValue);
            param.Add("FraccionCatalogo", Resources.SupplyTrack.FraccionCatalogo);
            param.Add("Customer", Resources.SupplyTrack.Customer);
            param.Add("TaxId", Resources.SupplyTrack.TaxId);
            param.Add("InvoiceDate", Resources.SupplyTrack.InvoiceDate);
            param.Add("Description", Resources.SupplyTrack.Description);
            param.Add("Quantity", Resources.SupplyTrack.Quantity);
            param.Add("Model", Resources.SupplyTrack.Model);
         

            LoginInfo login = LoginInfo.CurrentLoginInfo;

            Entidad companyResult = new Entidad();
            EntidadBLL entidadBLL = new EntidadBLL(login);

            companyResult = entidadBLL.Select(login.IdCompany);

            // The company name, RFC and current date are added only when the company record is
            // found; otherwise the dictionary holds just the captions.
            if (companyResult != null)
            {
                param.Add("CompanyName", companyResult.RazonSocial);
                param.Add("CompanyRFC", companyResult.RFC);
                param.Add("CurrentDate", DateTime.Now);
            }               
            return param;
        }

        #region implementacion reportcontrol

        public override string ReportVirtualPath
        {
            get { return "~/Reportes/DischargeInvoice.rpt"; }
        }

        public override string ReportTitle
        {
            get { return Resources.SupplyTrack.InvoiceDischargeReport; }
        }

        /// <summary>
        /// Left empty, so calling it leaves the date boxes and autocompletes unchanged.
        /// </summary>
        public override void ClearFields()
        {

        }

        public override Tools.ReportModule Module
        {
            get { return Tools.ReportModule.InventoryReports; }
        }

        #endregion

        /// <summary>
        /// Builds a new SecurityBLL for the current login on every read and reports whether that
        /// login holds role "1463".
        /// </summary>
        public bool HasAccess
        {
            get
            {

                return new SecurityBLL(LoginInfo.CurrentLoginInfo).IsInRole("1463");
            }
        }    

    }
}
