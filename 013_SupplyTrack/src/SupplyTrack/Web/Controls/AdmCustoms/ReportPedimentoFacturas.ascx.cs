/*
 * Describes and builds the data for a report of import/export forms and their invoices: an access
 * check, the report file path, captions for the report columns, and a data set fetched from a
 * stored procedure. GenerateDataSource first checks both date ranges. It then turns unset
 * calendars (DateTime.MinValue) and blank text boxes into nulls so the procedure gets no filter
 * for them, and sends 14 named values. It throws on an empty result and otherwise renames the
 * first table. ClearFields puts the same inputs back into the unset state that GenerateDataSource
 * reads as "no filter".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Controls
{
    public partial class ReportPedimentoFacturas : ReportControl
    {
        #region Properties
        public override ReportModule Module
        {
            get { return ReportModule.Impo; }
        }
        public override string ReportTitle
        {
            get { return Resources.SupplyTrack.ImportExportFormsInvoices; }
        }
        public override bool HasAccess
        {
            get
            {
                // Builds a new SecurityBLL for the current login on every read, and grants access
                // only if that login is in role "1510".
                return new SecurityBLL(LoginInfo.CurrentLoginInfo).
                IsInRole("1510");
            }
        }
        /// <summary>
        /// Maps each parameter name to its caption text, mostly localized resources with a few
        /// literal strings. Dictionary.Add throws on a repeated key, so every name added here must
        /// stay unique.
        /// </summary>
        public override IDictionary<string, object> GenerateParameters()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            // Reuses ReportTitle so this caption always matches the title the control reports.
            parameters.Add("ImportExportInvoices", this.ReportTitle);
            parameters.Add("ImportExportForm", Resources.SupplyTrack.ImportExportForm);
            parameters.Add("Patent", Resources.SupplyTrack.Patent);
            parameters.Add("CustomsPort", Resources.SupplyTrack.CustomNumber);
            parameters.Add("PaymentDate", Resources.SupplyTrack.PaymentDate);
            parameters.Add("InvoiceNumber", Resources.SupplyTrack.InvoiceNumber);
            parameters.Add("InvoiceDate", Resources.SupplyTrack.InvoiceDate);
            parameters.Add("ITN", "ITN");
            parameters.Add("Line", Resources.SupplyTrack.Line);
            parameters.Add("PartNumber", Resources.SupplyTrack.PartNum);
            parameters.Add("PartDescription", Resources.SupplyTrack.PartEnglish);
            parameters.Add("ECCN", "ECCN");
            parameters.Add("Brand", Resources.SupplyTrack.Brand);
            parameters.Add("Model", Resources.SupplyTrack.Model);
            parameters.Add("SubModel", Resources.SupplyTrack.Submodel);
            parameters.Add("SerialNumbers", Resources.SupplyTrack.SerialNumbers);
            parameters.Add("QuantityCUM", Resources.SupplyTrack.QuantityUMC);
            parameters.Add("CUM", Resources.SupplyTrack.CUM);
            parameters.Add("Bulks", Resources.SupplyTrack.Bundles);
            parameters.Add("PackageType", Resources.SupplyTrack.PackageType);
            parameters.Add("UnitaryPrice", Resources.SupplyTrack.UnitaryPrice);
            parameters.Add("TotalUSD", Resources.SupplyTrack.TotalUSD);
            parameters.Add("CountryOrigin", Resources.SupplyTrack.CountryOfOrigins);
            parameters.Add("HTSMX", "HTS MX");
            parameters.Add("HTSUS", "HTS US");
            parameters.Add("GrossWeight", Resources.SupplyTrack.GrossWeight);
            parameters.Add("NetWeight", Resources.SupplyTrack.NetWeight);
            parameters.Add("QuantityTUM", Resources.SupplyTrack.QuantityUMT);
            parameters.Add("TUM", Resources.SupplyTrack.TUM);
            parameters.Add("DutiableValue", "Dutiable Value");
            parameters.Add("Descripcion", Resources.SupplyTrack.PartSpanish);
            parameters.Add("AddedValue", "Added Value");
            parameters.Add("Clave", Resources.SupplyTrack.Code);
            parameters.Add("UUID", Resources.SupplyTrack.UUID);

            return parameters;
        }
        public override string ReportVirtualPath
        {
            // App-relative path, hence the leading "~/".
            get { return "~/Reportes/PedimentoFacturas.rpt"; }
        }
        public override DataSet GenerateDataSource()
        {

            // Runs only when the end text box has text, and requires the end to be strictly later
            // than the start. If both calendars hold the same day, CompareTo returns 0, which is
            // not greater than 0, so it throws. An unset start is DateTime.MinValue, so any end
            // date passes.
            if (!String.IsNullOrEmpty(this.txtEndDate.Text))
                if (!(this.cldDateEnd.SelectedDate.Date.CompareTo(this.cldDateStart.SelectedDate.Date) > 0))
                    throw new Exception(Resources.SupplyTrack.DateEnding);
            // The same strict rule for the invoice date range, checked only when its end box has
            // text.
            if (!String.IsNullOrEmpty(this.txtInvoiceDateTo.Text))
                if (!(this.cldInvoiceDateTo.SelectedDate.Date.CompareTo(this.cldInvoiceDateFrom.SelectedDate.Date) > 0))
                    throw new Exception(Resources.SupplyTrack.DateEnding);

            // An unset calendar holds DateTime.MinValue, so only a date above it is sent;
            // otherwise null leaves that bound open.
            DateTime? initPaymentDate = cldDateStart.SelectedDate > DateTime.MinValue ? cldDateStart.SelectedDate : (DateTime?)null;
            DateTime? endPaymentDate = cldDateEnd.SelectedDate > DateTime.MinValue ? cldDateEnd.SelectedDate : (DateTime?)null;

            DateTime? initInvoiceDate = cldInvoiceDateFrom.SelectedDate > DateTime.MinValue ? cldInvoiceDateFrom.SelectedDate : (DateTime?)null;
            DateTime? endInvoiceDate = cldInvoiceDateTo.SelectedDate > DateTime.MinValue ? cldInvoiceDateTo.SelectedDate : (DateTime?)null;


            // Each @name placeholder here has a row in par with the same name in column 0.
            String sql = "EXEC [dbo].[ST_PedimentoFacturasReport] @culture, @initPaymentDate, @endPaymentDate, @impoExpoNumber, @invoiceNumber, @initInvoiceDate, @endInvoiceDate, @partNumber, @brand, @subModel, @model, @serialNumber, @type, @formato";

            // One row per procedure parameter, with the name in column 0 and the value in column
            // 1. The first dimension must equal the number of placeholders, 14.
            Object[,] par = new Object[14, 2];
            par[0, 0] = "@culture";
            par[0, 1] = LoginInfo.CurrentLoginInfo.Culture;
            par[1, 0] = "@initPaymentDate";
            par[1, 1] = initPaymentDate;
            par[2, 0] = "@endPaymentDate";
            par[2, 1] = endPaymentDate;
            par[3, 0] = "@impoExpoNumber";
            // Trimming before the check means a box holding only spaces sends null, the same as an
            // empty box. Otherwise the trimmed text is sent.
            par[3, 1] = (!String.IsNullOrEmpty(this.txtImportExport.Text.Trim())) ? this.txtImportExport.Text.Trim() : null;
            par[4, 0] = "@invoiceNumber";
            par[4, 1] = (!String.IsNullOrEmpty(this.txtInvoiceNumber.Text.Trim())) ? this.txtInvoiceNumber.Text.Trim() : null;
            par[5, 0] = "@initInvoiceDate";
            par[5, 1] = initInvoiceDate;
            par[6, 0] = "@endInvoiceDate";
            par[6, 1] = endInvoiceDate;
            par[7, 0] = "@partNumber";
            par[7, 1] = (!String.IsNullOrEmpty(this.txtPartNumber.Text.Trim())) ? this.txtPartNumber.Text.Trim() : null;
            par[8, 0] = "@brand";
            par[8, 1] = (!String.IsNullOrEmpty(this.txtBrand.Text.Trim())) ? this.txtBrand.Text.Trim() : null;
            par[9, 0] = "@subModel";
            par[9, 1] = (!String.IsNullOrEmpty(this.txtSubmodel.Text.Trim())) ? this.txtSubmodel.Text.Trim() : null;
            par[10, 0] = "@model";
            par[10, 1] = (!String.IsNullOrEmpty(this.txtModel.Text.Trim())) ? this.txtModel.Text.Trim() : null;
            par[11, 0] = "@serialNumber";
            // Same null-or-trimmed rule as the other text filters, with the branches written the
            // other way round.
            par[11, 1] = (String.IsNullOrEmpty(this.txtSerialNumber.Text.Trim())) ? null : this.txtSerialNumber.Text.Trim();
            par[12, 0] = "@type";
            // Sends the radio list's selected value as is; it is not turned into null.
            par[12, 1] = this.rdblImportExport.SelectedValue;
            par[13, 0] = "@formato";
            // Sends the public isWord field. It is an empty string unless something assigns it
            // before this runs.
            par[13, 1] = this.isWord;

            DataSet dataSet = DataSetHelper.ExecuteDateSet(sql, par);

            // An empty result throws a localized message instead of returning a report with no
            // rows.
            if (DataSetHelper.IsEmpty(dataSet))
            {
                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
            }

            // Only the first table is renamed, to "PedimentoFacturas" for both its namespace and
            // its name. Any other tables keep their names.
            dataSet.Tables[0].Namespace = "PedimentoFacturas";
            dataSet.Tables[0].TableName = "PedimentoFacturas";

            return dataSet;
        }
        public override void ClearFields()
        {
            // The chained assignment sets all four calendars to DateTime.MinValue.
            // GenerateDataSource reads that value as unset and sends null for it.
            this.cldInvoiceDateTo.SelectedDate = this.cldInvoiceDateFrom.SelectedDate = this.cldDateEnd.SelectedDate = this.cldDateStart.SelectedDate = DateTime.MinValue;
            // Empties the seven filter text boxes, so each one sends null on the next run.
            this.txtImportExport.Text = this.txtInvoiceNumber.Text = this.txtPartNumber.Text = this.txtBrand.Text = this.txtModel.Text = this.txtSubmodel.Text = this.txtSerialNumber.Text = String.Empty;
            // Selects the list's first item again; the list is not left with nothing selected.
            this.rdblImportExport.SelectedIndex = 0;
        }

        public String isWord = String.Empty;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
