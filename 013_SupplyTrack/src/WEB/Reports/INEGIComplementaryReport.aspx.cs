/*
 * Code-behind for a report page that filters customs pedimento records for the logged-in company,
 * shows the matching rows and their totals on screen, and describes the printable report. On the
 * first request Page_Load fills the patent and pedimento-code lists; choosing a patent then loads
 * the customs list. GetFieldValues packs the control values into a dictionary whose keys
 * GenerateDataSource turns into SQL parameters, and ConfigureScreenReport binds the returned table
 * to gvReport and a one-row total to gvSummary. The static Get methods and GenerateParameters
 * supply the title, RDLC path, formats and localized captions.
 */
using Microsoft.Reporting.WebForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using Resources;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Controls;
using SupplyTrack.Controls;
using SupplyTrack.Objects;
using System.Data;
using SupplyTrack.Objects.Others;
using BrimelorD.Logic;

namespace SupplyTrack.WEB.Reports
{
    public class INEGIComplementaryReport : ReportPage
    {
        #region [Controles]
        /// <summary>
        /// Fields that ASP.NET binds to the server controls with the same IDs in the page markup.
        /// </summary>
        protected AbstractReport AbstractReport1;
        protected Label lblCompany;
        protected Label lblCompanyText;
        protected Label PedimentoNumber;
        protected TextBox txtPedimentoNumber;
        protected Label lblPatente;
        protected DropDownList ddlPatente;
        protected Label lblCustoms;
        protected DropDownList ddlCustoms;
        protected Label lblPedimentoCode;
        protected DropDownList ddlPedimentoCode;
        protected Label lblPaymentDate;
        protected TextBox txtPaymentDate;
        protected DrameTec.Calendar2.Calendar calStartDate;
        protected AjaxControlToolkit.MaskedEditExtender meeStartDate;
        protected Label lblToPaymentDate;
        protected TextBox txtEndDate;
        protected DrameTec.Calendar2.Calendar calEndDate;
        protected AjaxControlToolkit.MaskedEditExtender meeEndDate;
        protected Label lblType;
        protected RadioButtonList rblType;
        protected Label lblExchangeRate;
        protected TextBox txtExchangeRate;
        protected Label lblToExchangeRate;
        protected TextBox txtToExchangeRate;
        protected Label lblAddedValue;
        protected TextBox txtAddedValue;
        protected Label lblToAddedValue;
        protected TextBox txtToAddedValue;
        protected Label lblDollarValue;
        protected TextBox txtDollarValue;
        protected Label lblToDollarValue;
        protected TextBox txtToDollarValue;
        protected Label lblCommercialValue;
        protected TextBox txtCommercialValue;
        protected Label lblToCommercialValue;
        protected TextBox txtToCommercialValue;
        protected Label lblCustomsValue;
        protected TextBox txtCustomsValue;
        /// <summary>
        /// In this pair lblToCustomsValue is the TextBox holding the upper customs bound and
        /// txtToCustomsValues is the Label; GetFieldValues and ClearFields both use the TextBox.
        /// </summary>
        protected Label txtToCustomsValues;
        protected TextBox lblToCustomsValue;
        protected Label lblTaxesPaid;
        protected TextBox txtTaxesPaid;
        protected Label lblToTaxesPaid;
        protected TextBox txtToTaxesPaid;
        protected GridView gvSummary;
        protected GridView gvReport;
        #endregion

        #region [Atributos]
        /// <summary>
        /// Being static, this is read once when the class is first initialized and then shared by
        /// every page instance and request, while several methods below read
        /// LoginInfo.CurrentLoginInfo afresh on each call.
        /// </summary>
        private static LoginInfo li = LoginInfo.CurrentLoginInfo; 
        #endregion

        #region [Eventos]
        /// <summary>
        /// Runs on every request, but the company name and both lists load only on the first one;
        /// on postbacks the controls keep their items and selections through view state. The
        /// customs list is not filled here, so it has no items until a patent is selected.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            BLL.EntidadBLL bllEntidad = new BLL.EntidadBLL(li);

            if (!IsPostBack)
            {
                lblCompanyText.Text = bllEntidad.SelectRazonSocialByIdEntidad(LoginInfo.CurrentLoginInfo.IdCompany);
                LoadDropDownListPatent();
                LoadDropDownListClavesPedimento();
            }
        }

        protected void LoadDropDownListPatent()
        {
            PatentXEntityBLL patentBLL = new PatentXEntityBLL(li);

            IList<PatentXEntity> patents = new List<PatentXEntity>();
            Pedimento p = new Pedimento();
            p.IdCompanies = LoginInfo.CurrentLoginInfo.IdCompany.ToString();
            patents = patentBLL.SelectAllPatentesActivas(p);

            patents.Insert(0, new PatentXEntity { IdPatent = 0, Number = "(------)" });
            
            ddlPatente.DataSource = patents;
            ddlPatente.DataValueField = "IdPatent";
            ddlPatente.DataTextField = "Number";
            ddlPatente.DataBind();
        }

        /// <summary>
        /// Parses the selected patent id and reloads the customs list for it; selecting the
        /// placeholder passes 0.
        /// </summary>
        protected void ddlPatente_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConsultarAduanas(int.Parse(ddlPatente.SelectedValue.ToString()));
        }

        /// <summary>
        /// Fills ddlCustoms with the customs offices returned for one patent, behind a placeholder
        /// with IdCatalogo 0, and enables the list.
        /// </summary>
        private void ConsultarAduanas(int IdPatente)
        {
            SupplyTrack.BLL.CatalogoBLL catBLL = new SupplyTrack.BLL.CatalogoBLL(li);
            IList<Catalogo> Aduanass = new List<Catalogo>();
            Aduanass = catBLL.SelectAduanaByIdPatente(IdPatente);
            Aduanass.Insert(0, new Catalogo { IdCatalogo = 0, StringVar1 = "(------)" });
            ddlCustoms.Enabled = true;
            ddlCustoms.DataSource = Aduanass;
            ddlCustoms.DataValueField = "IdCatalogo";
            ddlCustoms.DataTextField = "StringVar1";
            ddlCustoms.DataBind();
        }
        
        /// <summary>
        /// Binds pedimento codes read from the first table of the DataSet returned by clsCatalogos,
        /// queried with the session culture.
        /// </summary>
        protected void LoadDropDownListClavesPedimento()
        {
            DataTable dt = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarClavesPedimento(ApplicationSettings.ConnectionString, 193, "", "-1", "", "", true, li.Culture, true).Tables[0];

            if (dt != null)
            {
                // Detaches any earlier data source before FillObjects refills the list from the
                // Clave and IdClave columns.
                ddlPedimentoCode.DataSource = null;
                ddlPedimentoCode.DataBind();

                FillObjects.LimpiarCombo(ddlPedimentoCode);
                FillObjects.LlenarCombo(ddlPedimentoCode, dt, "Clave", "IdClave", true);
            }
        }
        #endregion

        #region [Metodos]

        #region [Overrides]
        /// <summary>
        /// Builds the on-screen view: GenerateDataSource runs the query, the rows go to gvReport,
        /// their column sums go to gvSummary, and the date filters are written back into their
        /// controls. GenerateDataSource already throws when there is no single table with rows, so
        /// the check here repeats that rule.
        /// </summary>
        public override void ConfigureScreenReport(Dictionary<string, object> fields)
        {
            DataSet dsdatosReporte = GenerateDataSource(fields);

            if (dsdatosReporte != null && dsdatosReporte.Tables.Count == 1 && dsdatosReporte.Tables[0].Rows.Count > 0)
            {
                gvReport.DataSource = dsdatosReporte;
                gvReport.DataBind();
                gvReport.Visible = true;

                #region [Resumen]
                object valor;

                IList<InformationForINEGI> infos = new List<InformationForINEGI>();

                InformationForINEGI info = new InformationForINEGI();
                
                // Each total sums one column and multiplies by 0.001, showing it in thousands;
                // e.g. a DollarValue sum of 5000 is shown as 5. The text uses the current culture.
                // If a column holds only nulls, Compute returns DBNull, its string is empty and
                // double.Parse throws.
                valor = dsdatosReporte.Tables[0].Compute("Sum(DollarValue)", string.Empty);
                info.TotalUSDValue = (double.Parse(valor.ToString()) * 0.001).ToString();
                valor = string.Empty;

                valor = dsdatosReporte.Tables[0].Compute("Sum(CommercialValue)", string.Empty);
                info.TotalCommercialValue = (double.Parse(valor.ToString()) * 0.001).ToString();
                valor = string.Empty;

                valor = dsdatosReporte.Tables[0].Compute("Sum(TaxesPaid)", string.Empty);
                info.TotalTaxesPaid = (double.Parse(valor.ToString()) * 0.001).ToString();
                valor = string.Empty;

                valor = dsdatosReporte.Tables[0].Compute("Sum(AddedValue)", string.Empty);
                info.TotalAddedValue = (double.Parse(valor.ToString()) * 0.001).ToString();
                valor = string.Empty;

                valor = dsdatosReporte.Tables[0].Compute("Sum(CustomsValue)", string.Empty);
                info.TotalCustomsValue = (double.Parse(valor.ToString()) * 0.001).ToString();

                // The single totals object goes into a list because a GridView needs an enumerable
                // source, so gvSummary shows exactly one row.
                infos.Add(info);

                gvSummary.DataSource = infos;
                gvSummary.DataBind();
                gvSummary.Visible = true;
                #endregion

                #region [Set Filters]
                // Writes the submitted dates back into the text boxes and calendars;
                // Convert.ToDateTime parses with the current culture and throws on text it cannot
                // read.
                if (!string.IsNullOrEmpty(fields["StartDate"].ToString()))
                {
                    txtPaymentDate.Text = fields["StartDate"].ToString();
                    calStartDate.SelectedDate = Convert.ToDateTime(fields["StartDate"].ToString());
                }

                if (!string.IsNullOrEmpty(fields["EndDate"].ToString()))
                {
                    txtEndDate.Text = fields["EndDate"].ToString();
                    calEndDate.SelectedDate = Convert.ToDateTime(fields["EndDate"].ToString());
                }
                #endregion

                // Sets the format control to NativeXSLFO once the screen view is built;
                // GetFieldValues later sends this value as FlagToPrintInScreen.
                AbstractReport1.SelectedFormat = ReportFormat.NativeXSLFO;
            }
            else
            {
                throw new Exception(Resources.SupplyTrack.NoDataToGenerateReport);
            }
        }
        #endregion

        public static string GetReportTitle()
        {
            return Resources.SupplyTrack.INEGIComplementaryReport;
        }

        /// <summary>
        /// Application-relative path of the RDLC definition for this report.
        /// </summary>
        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/INEGIComplementaryReport.rdlc";
        }

        /// <summary>
        /// Two formats are offered; VectorWithVariables is the default, while ConfigureScreenReport
        /// leaves the control set to NativeXSLFO.
        /// </summary>
        public static ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[] { ReportFormat.VectorWithVariables, ReportFormat.NativeXSLFO };
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.VectorWithVariables;
        }

        /// <summary>
        /// Turns the field dictionary into SQL parameters and runs the INEGI query for the
        /// logged-in company. Every key read here must exist in fields, or the indexer throws
        /// KeyNotFoundException, and a null value throws on ToString. Empty text filters are passed
        /// as null and empty numeric bounds as -1.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, object> fields)
        {
            PedimentoBLL bllPedimento = new PedimentoBLL(LoginInfo.CurrentLoginInfo);

            SqlParameter[] pms = new SqlParameter[22];

            pms[00] = new SqlParameter("@PedimentoNumber", string.IsNullOrEmpty(fields["PedimentoNumber"].ToString()) ? null : fields["PedimentoNumber"].ToString());
            // IdPatent and IdPedimentoCode are parsed with no empty check, so an empty value
            // throws FormatException; IdCustoms becomes 0 when empty, which is what the customs
            // list posts before any patent has loaded it.
            pms[01] = new SqlParameter("@IdPatent", int.Parse(fields["IdPatent"].ToString()));
            pms[02] = new SqlParameter("@IdCustoms", string.IsNullOrEmpty(fields["IdCustoms"].ToString()) ? 0 : int.Parse(fields["IdCustoms"].ToString()));
            pms[03] = new SqlParameter("@IdPedimentoCode", int.Parse(fields["IdPedimentoCode"].ToString()));

            // The cast to DateTime? gives both branches one type, so an empty date is passed as
            // null.
            pms[04] = new SqlParameter("@StartDate", !String.IsNullOrEmpty(fields["StartDate"].ToString()) ? (DateTime?)Convert.ToDateTime(fields["StartDate"].ToString()) : null);
            pms[05] = new SqlParameter("@EndDate", !String.IsNullOrEmpty(fields["EndDate"].ToString()) ? (DateTime?)Convert.ToDateTime(fields["EndDate"].ToString()) : null);

            // The company always comes from the current login, never from fields.
            pms[06] = new SqlParameter("@IdCompany", LoginInfo.CurrentLoginInfo.IdCompany);
            pms[07] = new SqlParameter("@type", string.IsNullOrEmpty(fields["type"].ToString()) ? null : fields["type"].ToString());

            // Each range is a from/to pair, and an empty bound is sent as -1; e.g. ExchangeRate
            // "17.5" with an empty ToExchangeRate gives 17.5 and -1. decimal.Parse uses the
            // current culture, so the decimal separator in the text must match it.
            pms[08] = new SqlParameter("@ExchangeRate", string.IsNullOrEmpty(fields["ExchangeRate"].ToString()) ? -1m : decimal.Parse(fields["ExchangeRate"].ToString()));
            pms[09] = new SqlParameter("@ToExchangeRate", string.IsNullOrEmpty(fields["ToExchangeRate"].ToString()) ? -1m : decimal.Parse(fields["ToExchangeRate"].ToString()));

            pms[10] = new SqlParameter("@AddedValue", string.IsNullOrEmpty(fields["AddedValue"].ToString()) ? -1m : decimal.Parse(fields["AddedValue"].ToString()));
            pms[11] = new SqlParameter("@ToAddedValue", string.IsNullOrEmpty(fields["ToAddedValue"].ToString()) ? -1m : decimal.Parse(fields["ToAddedValue"].ToString()));

            pms[12] = new SqlParameter("@DollarValue", string.IsNullOrEmpty(fields["DollarValue"].ToString()) ? -1m : decimal.Parse(fields["DollarValue"].ToString()));
            pms[13] = new SqlParameter("@ToDollarValue", string.IsNullOrEmpty(fields["ToDollarValue"].ToString()) ? -1m : decimal.Parse(fields["ToDollarValue"].ToString()));

            pms[14] = new SqlParameter("@CommercialValue", string.IsNullOrEmpty(fields["CommercialValue"].ToString()) ? -1m : decimal.Parse(fields["CommercialValue"].ToString()));
            pms[15] = new SqlParameter("@ToCommercialValue", string.IsNullOrEmpty(fields["ToCommercialValue"].ToString()) ? -1m : decimal.Parse(fields["ToCommercialValue"].ToString()));

            pms[16] = new SqlParameter("@CustomsValue", string.IsNullOrEmpty(fields["CustomsValue"].ToString()) ? -1m : decimal.Parse(fields["CustomsValue"].ToString()));
            pms[17] = new SqlParameter("@ToCustomsValue", string.IsNullOrEmpty(fields["ToCustomsValue"].ToString()) ? -1m : decimal.Parse(fields["ToCustomsValue"].ToString()));

            pms[18] = new SqlParameter("@TaxesPaid", string.IsNullOrEmpty(fields["TaxesPaid"].ToString()) ? -1m : decimal.Parse(fields["TaxesPaid"].ToString()));
            pms[19] = new SqlParameter("@ToTaxesPaid", string.IsNullOrEmpty(fields["ToTaxesPaid"].ToString()) ? -1m : decimal.Parse(fields["ToTaxesPaid"].ToString()));

            pms[20] = new SqlParameter("@Culture", LoginInfo.CurrentLoginInfo.Culture);            

            DataSet ds = bllPedimento.GetInformationForINEGI(pms);
            
            // Names the table and its namespace DataSet1, and code that looks the table up by that
            // name depends on it. A null, multi-table or empty result throws instead, so callers
            // never receive a DataSet without rows.
            if (ds != null && ds.Tables.Count == 1 && ds.Tables[0].Rows.Count > 0)
            {
                ds.Tables[0].TableName = "DataSet1";
                ds.Tables[0].Namespace = "DataSet1";
            }
            else
            {
                throw new Exception(Resources.SupplyTrack.NoDataToGenerateReport);
            }

            return ds;
        }

        /// <summary>
        /// Resets the filter controls: date boxes to empty, calendars to DateTime.MinValue, and
        /// SelectedIndex -1 clears each list selection so the list falls back to its first item,
        /// the placeholder.
        /// </summary>
        public override void ClearFields()
        {
            txtPaymentDate.Text = string.Empty;
            txtEndDate.Text = string.Empty;
            calEndDate.SelectedDate = DateTime.MinValue;
            calStartDate.SelectedDate = DateTime.MinValue;
            txtPedimentoNumber.Text = string.Empty;
            ddlPatente.SelectedIndex = -1;
            ddlCustoms.SelectedIndex = -1;
            ddlPedimentoCode.SelectedIndex = -1;
            txtExchangeRate.Text = string.Empty;
            txtToExchangeRate.Text = string.Empty;
            txtAddedValue.Text = string.Empty;
            txtDollarValue.Text = string.Empty;
            txtToAddedValue.Text = string.Empty;
            txtToDollarValue.Text = string.Empty;
            txtCustomsValue.Text = string.Empty;
            lblToCustomsValue.Text = string.Empty;
            txtTaxesPaid.Text = string.Empty;
            txtToTaxesPaid.Text = string.Empty;
            txtCommercialValue.Text = string.Empty;
            txtToCommercialValue.Text = string.Empty;
        }

        /// <summary>
        /// Collects the raw control values as strings under the keys GenerateDataSource reads,
        /// leaving all parsing to it. FlagToPrintInScreen carries the current report format and is
        /// not read by GenerateDataSource.
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            return new Dictionary<string, object>() { { "PedimentoNumber", txtPedimentoNumber.Text }, { "IdPatent", ddlPatente.SelectedValue },
                { "IdCustoms", ddlCustoms.SelectedValue }, { "IdPedimentoCode", ddlPedimentoCode.SelectedValue }, { "StartDate", txtPaymentDate.Text }, { "EndDate", txtEndDate.Text }, 
                { "type", rblType.SelectedValue }, { "ExchangeRate", txtExchangeRate.Text }, { "ToExchangeRate", txtToExchangeRate.Text }, { "AddedValue", txtAddedValue.Text }, 
                { "ToAddedValue", txtToAddedValue.Text }, { "DollarValue", txtDollarValue.Text }, { "ToDollarValue", txtToDollarValue.Text }, { "CommercialValue", txtCommercialValue.Text }, 
                { "ToCommercialValue", txtToCommercialValue.Text }, { "CustomsValue", txtCustomsValue.Text }, { "ToCustomsValue", lblToCustomsValue.Text }, { "TaxesPaid", txtTaxesPaid.Text }, 
                { "ToTaxesPaid", txtToTaxesPaid.Text }, { "FlagToPrintInScreen", AbstractReport1.SelectedFormat } };
        }

        /// <summary>
        /// Maps report parameter names to the title and localized captions from the SupplyTrack
        /// resources, resolved in the current UI culture.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
        {
            return new Dictionary<string, object>()
            {
                { "Title", Resources.SupplyTrack.INEGIComplementaryReport }, { "TotalUSDValue", Resources.SupplyTrack.TotalUSDValue }, { "TotalCommercialValue", Resources.SupplyTrack.TotalCommercialValue }, 
                { "TotalTaxesPaid", Resources.SupplyTrack.TotalTaxesPaid }, { "TotalAddedValue", Resources.SupplyTrack.TotalAddedValue }, { "TotalCustomsValue", Resources.SupplyTrack.TotalCustomsValue }, 
                
                { "Company", Resources.SupplyTrack.Company }, { "Patent", Resources.SupplyTrack.Patent }, { "PedimentoNumber", Resources.SupplyTrack.Pedimento_Number }, { "Customs", Resources.SupplyTrack.Custom }, 
                { "PedimentoCode", Resources.SupplyTrack.PedimentoCode }, { "PaymentDate", Resources.SupplyTrack.PaymentDate }, { "PedimentoType", Resources.SupplyTrack.PedimentoType }, { "AddedValue", Resources.SupplyTrack.ValueAdded }, 
                { "DollarValue", Resources.SupplyTrack.ValorDolares }, { "CommercialValue", Resources.SupplyTrack.CommercialValue }, { "CustomsValue", Resources.SupplyTrack.Value_Customs }, 
                { "TaxesPaid", Resources.SupplyTrack.TaxesPaid }, { "ExchangeRate", Resources.SupplyTrack.ExchangeRate },
            };
        }
        #endregion
        
        #region [Clase]

        /// <summary>
        /// Row type for gvSummary: each property holds one column total already scaled and
        /// formatted as text by ConfigureScreenReport, and the grid binds to these public
        /// properties by name.
        /// </summary>
        private class InformationForINEGI
        {
            private string totalUSDValue;
            private string totalCommercialValue;
            private string totalTaxesPaid;
            private string totalAddedValue;
            private string totalCustomsValue;


            public string TotalUSDValue { get { return totalUSDValue; } set { totalUSDValue = value; } }

            public string TotalCommercialValue { get { return totalCommercialValue; } set { totalCommercialValue = value; } }

            public string TotalTaxesPaid { get { return totalTaxesPaid; } set { totalTaxesPaid = value; } }

            public string TotalAddedValue { get { return totalAddedValue; } set { totalAddedValue = value; } }

            public string TotalCustomsValue { get { return totalCustomsValue; } set { totalCustomsValue = value; } }
        }

        #endregion
    }
}
