/*
 * Supplies the data and labels for the material variance report. It reads a part from the
 * autocomplete, a work order and a date range from the form controls. These go to
 * clsPrepedimento.ST_ReportMaterialVariance together with the current login's company, which
 * returns the data set. GenerateParameters returns localized column labels for the report. The
 * report layout path and the empty title are fixed values, and HasAccess checks a role code for
 * the current login.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;


using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Web.UI.WebControls.WebParts;
using System.Globalization;
using SupplyTrack.WEB.UserControls;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.WEB.Controls
{
    public partial class ReportMaterialVariance : ReportControl
    {
        protected System.Web.UI.WebControls.Label lblPart;
        protected SupplyTrackAutocompleteAdd acPart;
        protected System.Web.UI.WebControls.Label lblWorkOrder;
        protected System.Web.UI.WebControls.TextBox txtWorkOrder;
        protected System.Web.UI.WebControls.Label lblModificationDate;
        protected System.Web.UI.WebControls.TextBox txtStartDate;
        protected DrameTec.Calendar2.Calendar cldDateStart;
        protected AjaxControlToolkit.MaskedEditExtender txtStartDateMaskedEdit;
        protected AjaxControlToolkit.MaskedEditValidator txtStartDateMaskedEdit_Validator;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_values;
        protected System.Web.UI.WebControls.TextBox txtEndDate;
        protected DrameTec.Calendar2.Calendar cldDateEnd;
        protected AjaxControlToolkit.MaskedEditExtender txtEndDateMaskedEdit;
        protected AjaxControlToolkit.MaskedEditValidator txtEndDateMaskedEdit_Validator;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

 

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the date parts of the two calendar selections are passed, so a time of day never
        /// reaches the query. The work order goes through as typed, including an empty string, and
        /// the part comes from the autocomplete's valueID.
        /// </summary>
        public override DataSet GenerateDataSource()
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            string conn = ApplicationSettings.ConnectionString;
            string partNumber = acPart.valueID;
            DateTime dateStart;
            dateStart = cldDateStart.SelectedDate.Date;
            DateTime dateEnd;
            dateEnd = cldDateEnd.SelectedDate.Date;
            return clsPrepedimento.ST_ReportMaterialVariance(conn, partNumber, dateStart, dateEnd, txtWorkOrder.Text,loginInfo.IdCompany);
        }
        /// <summary>
        /// Keys are the parameter names of the report layout. Values are labels from the
        /// SupplyTrack resources, so they follow the current UI culture.
        /// </summary>
        public override IDictionary<string, object> GenerateParameters()
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>();

            parameters.Add("Titulo", Resources.SupplyTrack.Variaciones);
            parameters.Add("Parte", Resources.SupplyTrack.Part);
            parameters.Add("Cantidad", Resources.SupplyTrack.Quantity);
            parameters.Add("Orden", Resources.SupplyTrack.WorkOrder);
            parameters.Add("Fecha", Resources.SupplyTrack.ModificationDate);
            parameters.Add("Unidad", Resources.SupplyTrack.UnitMeasure);

            return parameters;
        }

        public override string ReportVirtualPath
        {
            get
            {
                return "~/Reportes/MaterialVariance.rpt";
            }
        }

        public override string ReportTitle
        {
            get { return ""; }
        }

        /// <summary>
        /// Only the work order box is reset; the part, the text dates and the calendars keep their
        /// values.
        /// </summary>
        public override void ClearFields()
        {
            txtWorkOrder.Text = "";
        }


        /// <summary>
        /// Builds a new SecurityBLL on every read and asks whether the current login holds role
        /// "1468".
        /// </summary>
        public bool HasAccess
        {
            get { return new SecurityBLL(LoginInfo.CurrentLoginInfo).IsInRole("1468"); }
        }
    }
}
