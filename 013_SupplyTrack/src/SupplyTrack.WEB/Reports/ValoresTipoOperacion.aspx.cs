/*
 * Serves a report of values by operation type. Page_Load checks role 1572 and redirects users
 * without it. GetFieldValues gathers the operation type and date range from the vtpFilter control,
 * and the static GenerateDataSource and GenerateParameters build the query parameters and
 * localized labels from that dictionary. The static li field, set in Page_Load, supplies the
 * company and culture to all of them. Dates reach the dictionary month-first for en-US users and
 * day-first for everyone else, and the same strings are shown back as parameter values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Controls;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Controls;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Reports
{
    public partial class ValoresTipoOperacion : ReportPage
    {
        /// <summary>
        /// Assigned only in Page_Load, and the static methods read it, so they depend on a page
        /// load having set it.
        /// </summary>
        private static LoginInfo li;

        protected void Page_Load(object sender, EventArgs e)
        {
            li = LoginInfo.CurrentLoginInfo;
            SecurityBLL securityObj = new SecurityBLL(li);

            if (!securityObj.IsInRole("1572"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }
        }

        public override void ClearFields()
        {
            vtpFilter.ClearFields();
        }

        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();

            vtpFilter.getValues();

            // True only when the chosen format is Screen; it is passed on as the @Screen bit.
            dict.Add("Screen", (format == ReportFormat.Screen));
            dict.Add("OperationType", vtpFilter.OperationType);

            // For en-US users the filter's date text passes through unchanged.
            if (li.Culture == "en-US")
            {
                dict.Add("StartDate", vtpFilter.StartDate);
                dict.Add("EndDate", vtpFilter.EndDate);
            }
            else
            {
                DateTime sParsed;
                // Otherwise the text must match MM/dd/yyyy exactly. A start date with month 03 and
                // day 25 is rewritten day first as 25/03, and any text that fails to parse,
                // including empty text, becomes an empty string.
                if (DateTime.TryParseExact(vtpFilter.StartDate, "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out sParsed))
                {
                    dict.Add("StartDate", sParsed.ToString("dd/MM/yyyy"));
                }
                else
                {
                    dict.Add("StartDate", "");
                }
                DateTime eParsed;
                if (DateTime.TryParseExact(vtpFilter.EndDate, "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out eParsed))
                {
                    dict.Add("EndDate", eParsed.ToString("dd/MM/yyyy"));
                }
                else
                {
                    dict.Add("EndDate", "");
                }
            }
            // Session.Add replaces any earlier value, so idReporte always names the report whose
            // fields were gathered most recently in this session.
            Context.Session.Add("idReporte", "ValoresTipoOperacion");

            return dict;
        }

        public static string GetReportTitle()
        {
            return Resources.SupplyTrack.ValoresTipoOperacion;
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/ValoresTipoOperacion.rdlc";
        }

        public static ReportFormat[] GetAvailableFormats()
        {
            // Screen is listed here, and it is the format GetFieldValues tests for.
            ReportFormat[] formats = new ReportFormat[]
		    {             
		        ReportFormat.Image,
                ReportFormat.Excel,
		        ReportFormat.Word,
                ReportFormat.PDF,
                ReportFormat.XML,
                ReportFormat.Screen
            };

            return formats;
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.PDF;
        }

		public static DataSet GenerateDataSource(Dictionary<string, object> dict)
		{
			PrepedimentoDescargoBLL blo = new PrepedimentoDescargoBLL(li);

            // @IdCompany comes from the login rather than the dictionary; the operation type is
            // passed as given, while empty date text becomes null.
            SqlParameter[] liParameters = new SqlParameter[5];
            liParameters[0] = new SqlParameter("@IdCompany", SqlDbType.Int);
            liParameters[1] = new SqlParameter("@TipoOperacion", SqlDbType.VarChar);
            liParameters[2] = new SqlParameter("@FechaInicio", SqlDbType.DateTime);
            liParameters[3] = new SqlParameter("@FechaFinal", SqlDbType.DateTime);
            liParameters[4] = new SqlParameter("@Screen", SqlDbType.Bit);
            
            liParameters[0].Value = li.IdCompany;
            liParameters[1].Value = GetString(dict, "OperationType");
            liParameters[2].Value = string.IsNullOrEmpty(GetString(dict, "StartDate")) ? null : GetString(dict, "StartDate");
            liParameters[3].Value = string.IsNullOrEmpty(GetString(dict, "EndDate")) ? null : GetString(dict, "EndDate");
            liParameters[4].Value = GetBoolean(dict, "Screen");
            DataSet ds = new DataSet();
            ds = blo.GenerateValoresTipoOperacionReport(liParameters);
            // Renamed to the fixed name DataSet1; a result with no tables makes this line throw.
            ds.Tables[0].TableName = "DataSet1";
            return ds;
		}

        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> dict)
        {
            EntidadBLL blo = new EntidadBLL(li);
            // Labels are read at call time in the current UI culture. The value columns join a
            // base label and a suffix, so CustomsValueSAT is the CustomsValue label, a space and
            // the SAT label. OperationTypeValue shows the Import label only for "1"; any other
            // value shows Export.
            return new Dictionary<string, object> {
                // Titulos
                { "ReportTitle" , Resources.SupplyTrack.ValoresTipoOperacion},
                { "ContributorRFC" , Resources.SupplyTrack.ContributorRFC},
                { "Patente" , Resources.SupplyTrack.Patent},
                { "PedimentNumber" , Resources.SupplyTrack.PedimentNumber},
                { "AduanaDespacho" , Resources.SupplyTrack.AduanaDespacho},
                { "KeyPediment" , Resources.SupplyTrack.KeyPediment},
                { "OperationTypeCode" , Resources.SupplyTrack.OperationTypeCode},
                { "PaymentDate" , Resources.SupplyTrack.PaymentDate},
                { "ArrivingDate" , Resources.SupplyTrack.ArrivingDate},
                // Columnas
                { "USDValueML" , Resources.SupplyTrack.USDValue + " ML"},
                { "USDValueDetails" , Resources.SupplyTrack.USDValue + " " + Resources.SupplyTrack.Details},
                { "USDValueSAT" , Resources.SupplyTrack.USDValue + " " + Resources.SupplyTrack.SAT},
                { "CommercialValueML" , Resources.SupplyTrack.CommercialValue + " ML"},
                { "CommercialValueDetails" , Resources.SupplyTrack.CommercialValue + " " + Resources.SupplyTrack.Details},
                { "CommercialValueSAT" , Resources.SupplyTrack.CommercialValue + " " + Resources.SupplyTrack.SAT},
                { "CustomsValueML" , Resources.SupplyTrack.CustomsValue + " ML"},
                { "CustomsValueDetails" , Resources.SupplyTrack.CustomsValue + " " + Resources.SupplyTrack.Details},
                { "CustomsValueSAT" , Resources.SupplyTrack.CustomsValue + " " + Resources.SupplyTrack.SAT},


                { "OperationType" , Resources.SupplyTrack.OperationType},
                { "Company" , Resources.SupplyTrack.Company},
                { "StartDate" , Resources.SupplyTrack.StartDate},
                { "EndDate" , Resources.SupplyTrack.EndDate},

                { "CompanyName" , blo.Select(li.IdCompany).RazonSocial},
                { "StartDateValue", GetString(dict, "StartDate")},
                { "EndDateValue", GetString(dict, "EndDate")},
                { "OperationTypeValue", (GetString(dict, "OperationType") == "1") ? Resources.SupplyTrack.Import : Resources.SupplyTrack.Export},
                { "LogoURL", clsImpresionDocumentos.GetCurrentCompanyLogoURL()}
                       
            };

        }
    }
}
