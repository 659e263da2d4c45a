/*
 * Provides an export report control that a report host drives through overridden members. It
 * declares the module, title, report file and role check. It supplies localized column captions
 * keyed by report field name. It builds the report data by running a stored procedure with the
 * filter text boxes as arguments, and ClearFields resets those filters and both calendars.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Data;


namespace SupplyTrack.WEB.Controls
{
    public class ExportReport : ReportControl
    {
        protected Label lblPedimento;
        protected TextBox txtPedimento;
        protected TextBox txtDate;
        protected AjaxControlToolkit.MaskedEditExtender mskDate;
        protected DrameTec.Calendar2.Calendar dateCal;
        protected AjaxControlToolkit.MaskedEditValidator txtStartDateMaskedEdit_Validator;
        protected TextBox txtDateEnd;
        protected AjaxControlToolkit.MaskedEditExtender mskDateEnd;
        protected DrameTec.Calendar2.Calendar dateEndCal;
        protected AjaxControlToolkit.MaskedEditValidator txtEndDateMaskedEdit_Validator;
        protected CompareValidator compFechaFinal;
        protected Label lblAduana;
        protected TextBox txtAduana;
        protected Label lblPatente;
        protected TextBox txtPatente;

        public override ReportModule Module
        {
            get
            {
                return ReportModule.Export;
            }
        }

        public override string ReportTitle
        {
            get
            {
                return "Export Report";
            }
        }

        public override bool HasAccess
        {
            get
            {
                SecurityBLL bll = new SecurityBLL(LoginInfo.CurrentLoginInfo);
                // Access depends only on whether the current login holds this role code; no state
                // of the control itself is consulted.
                return bll.IsInRole("1545");
            }
        }

        public override IDictionary<string, object> GenerateParameters()
        {
            // Keys are the field names used inside the report and values are captions read from
            // resources for the current culture; UMP and SO are the only literal captions, so they
            // stay the same in every language.
            return new Dictionary<string, object>
                {
                    {"pedimento", Resources.SupplyTrack.Number},
                    {"clavepedimento", Resources.SupplyTrack.Code},
                    {"numerofactura",Resources.SupplyTrack.InvoiceNumber},
                    {"cliente",Resources.SupplyTrack.Customer},
                    {"modelo",Resources.SupplyTrack.Model},
                    {"cantidad",Resources.SupplyTrack.Quantity},
                    {"ump","UMP"},
                    {"so","SO"},
                    {"shippingnotice",Resources.SupplyTrack.ShippingNotice},
                    {"typematerial",Resources.SupplyTrack.TypeOfMaterial},
                    {"statusBOM",Resources.SupplyTrack.StatusBOM},
                    {"statusConsumo",Resources.SupplyTrack.StatusConsumo},
                    {"patente",Resources.SupplyTrack.CustomBrokerNumber},
                    {"aduana",Resources.SupplyTrack.AduanaDespacho},
                    {"fechaPago",Resources.SupplyTrack.FechaPago},
                    {"fechaPres",Resources.SupplyTrack.DateOfPresentation},
                    {"invoiceDate",Resources.SupplyTrack.InvoiceDate}
                };
        }

        public override string ReportVirtualPath
        {
            get { return "~/Reportes/ExportReport.rpt"; }
        }

        public override DataSet GenerateDataSource()
        {
            // The seven placeholders here correspond one to one, by name and position, with the
            // seven name/value rows of the array built below.
            const string queryText = "EXEC [dbo].[ST_ExportReport] @identidadOperacion, @pedimento, @aduana, @patente, @culture,@dateIni,@dateFin";

            DataSet ds;

            // Row i holds the parameter name in column 0 and its value in column 1.
            object[,] parameters = new object[7, 2];
            parameters[0, 0] = "@identidadOperacion";
            parameters[0, 1] = LoginInfo.CurrentLoginInfo.IdCompany;
            parameters[1, 0] = "@pedimento";
            // A blank filter is sent as null instead of an empty string; the other optional
            // filters and both dates follow the same pattern.
            parameters[1, 1] = !string.IsNullOrEmpty(txtPedimento.Text) ? txtPedimento.Text : null;
            parameters[2, 0] = "@aduana";
            parameters[2, 1] = !string.IsNullOrEmpty(txtAduana.Text) ? txtAduana.Text : null;
            parameters[3, 0] = "@patente";
            parameters[3, 1] = !string.IsNullOrEmpty(txtPatente.Text) ? txtPatente.Text : null;
            parameters[4, 0] = "@culture";
            // Only the two-letter language part of the culture is sent, e.g. es-MX becomes es.
            parameters[4, 1] = LoginInfo.CurrentLoginInfo.Culture.Substring(0, 2);
            parameters[5, 0] = "@dateIni";
            // Dates go to the procedure as the raw text typed in the box and are not parsed into
            // DateTime here.
            parameters[5, 1] = !string.IsNullOrEmpty(txtDate.Text) ? txtDate.Text : null;
            parameters[6, 0] = "@dateFin";
            parameters[6, 1] = !string.IsNullOrEmpty(txtDateEnd.Text) ? txtDateEnd.Text : null;

            ds = DataSetHelper.ExecuteDateSet(queryText, parameters);

            // An empty result stops generation with a localized message instead of returning a
            // data set with no rows.
            if (DataSetHelper.IsEmpty(ds))
            {
                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
            }
            // The first result table gets a fixed name and namespace, so the binding name stays
            // the same whatever name the query returns.
            ds.Tables[0].Namespace = "ReportePedimento";
            ds.Tables[0].TableName = "ReportePedimento";
            return ds;
        }

        public override void ClearFields()
        {
            // The chained assignment clears all five filter boxes in one statement.
            txtDateEnd.Text = txtDate.Text = txtPedimento.Text = txtPatente.Text = txtAduana.Text = "";
            // new DateTime(0) is zero ticks, the same value as DateTime.MinValue, and is used here
            // as the no-date value for both calendars.
            dateCal.SelectedDate = new DateTime(0);
            dateEndCal.SelectedDate = new DateTime(0);
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
