/*
 * Builds the "próximos por vencer" report: a company selector, a start date, an optional end date
 * and an import-form choice are turned into parameters for the stored procedure
 * GT_RptProximosXVencer. The procedure's first table then passes through RectificationBLL before
 * being handed to an RDLC definition together with localized column labels. GeneratePreparedReport
 * drives the flow by calling GenerateDataSource first, then GenerateParameters, and feeding both
 * into a DefinitionPreparedReport. The static li field is shared by Page_Load and
 * GenerateDataSource; it is reassigned from LoginInfo.CurrentLoginInfo on every load and again in
 * the RFC branch before its culture is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Brimelor.Shared.Reporting;
using SupplyTrack.Objects;
using System.Collections;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using Resources;

namespace SupplyTrack.WEB.Controls
{
    public partial class RptProximosXVencer : ReportControl
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this control in the application
        /// domain; it is overwritten on each Page_Load and read in GenerateDataSource for the
        /// culture parameter.
        /// </summary>
        private static LoginInfo li;

        protected void Page_Load(object sender, EventArgs e)
        {
            li = LoginInfo.CurrentLoginInfo;

            // The company list is bound only on the first request, and later postbacks keep the
            // user's selection. Session["idEntidad"] must hold an integer string, or int.Parse
            // throws.
            if (!IsPostBack)
            {
                EntidadBLL entityBLL = new EntidadBLL(new LoginInfo());
                EntidadFinder entityFinder = new EntidadFinder();

                IList<Entidad> enti = new List<Entidad>();
                List<Entidad> enti2 = new List<Entidad>();
                entityFinder.IdEntidad = int.Parse(Session["idEntidad"].ToString());
                enti = entityBLL.SelectentityById(entityFinder);

                // Mutates each returned entity so that the displayed text carries its number as
                // well. For example, NumeroEntidad 12 with RazonSocial X becomes "12 / X".
                foreach (Entidad ent in enti)
                {
                    ent.RazonSocial = ent.NumeroEntidad + " / " + ent.RazonSocial;
                    enti2.Add(ent);
                }
                ddlCompany.DataSource = enti2;
                ddlCompany.DataTextField = "RazonSocial";
                ddlCompany.DataValueField = "identidad";
                ddlCompany.DataBind();
            }
        }

        public override ReportModule Module
        {
            get
            {
                return ReportModule.Business;
            }
        }

        public override string ReportTitle
        {
            get
            {
                return Resources.SupplyTrack.ProximosXVencer;
            }
        }

        public override string ReportVirtualPath
        {
            get
            {
                return "~/WEB/Reports/RptProximosXVencer.rdlc";
            }
        }

        /// <summary>
        /// Resets the start date text and its calendar, selects the first import-form option and
        /// switches back to company mode.
        /// </summary>
        public override void ClearFields()
        {
            dtpFechaInicio.Text = string.Empty;
            calInitialDate.SelectedDate = DateTime.MinValue;
            rdbImportForm.SelectedIndex = 0;
            rdbCompany.Checked = true;
        }

        /// <summary>
        /// Most entries are localized column captions read from Resources.SupplyTrack. Only
        /// NombreCompania, DatoFechaIncial and DatoFechaFinal carry user input, and CompanyLogo is
        /// computed. Dictionary.Add throws on a duplicate key, so every name must appear once.
        /// </summary>
        public override IDictionary<string, object> GenerateParameters()
        {
            Dictionary<string, object> dicParameters = new Dictionary<string, object>();
            dicParameters.Add("title", ReportTitle);
            dicParameters.Add("Compañía", Resources.SupplyTrack.Company);
            dicParameters.Add("NumeroPedimento", Resources.SupplyTrack.PedimentNumberOnly);
            dicParameters.Add("Aduana", Resources.SupplyTrack.Customs);
            dicParameters.Add("Patente", Resources.SupplyTrack.Patent);
            dicParameters.Add("ClavePedimento", Resources.SupplyTrack.ClaveDocumento);
            dicParameters.Add("FechaPago", Resources.SupplyTrack.FechaPago);
            dicParameters.Add("NumeroFactura", Resources.SupplyTrack.InvoiceNumber);
            dicParameters.Add("FechaFactura", Resources.SupplyTrack.InvoiceDate);
            dicParameters.Add("NumeroParte", Resources.SupplyTrack.NumberPart);
            dicParameters.Add("Descripcion", Resources.SupplyTrack.Description);
            dicParameters.Add("Fraccion", Resources.SupplyTrack.FraccionHTS);
            dicParameters.Add("Item", Resources.SupplyTrack.Item);
            dicParameters.Add("SaldoActual", Resources.SupplyTrack.CurrentBalance);
            dicParameters.Add("PrecioUnitario", Resources.SupplyTrack.UnitPrice);
            dicParameters.Add("ValorUSD", Resources.SupplyTrack.BalanceValueUSD);
            dicParameters.Add("ValorComercial", Resources.SupplyTrack.CommercialValue);
            dicParameters.Add("ValorAduana", Resources.SupplyTrack.Value_Customs);
            dicParameters.Add("FechaVencimiento", Resources.SupplyTrack.DueDates);
            dicParameters.Add("EstimadoVencimiento", Resources.SupplyTrack.EstimatedTimeM);
            // Uses the visible text of the selected company, such as "12 / X". This requires
            // ddlCompany to have a selected item.
            dicParameters.Add("NombreCompania", ddlCompany.SelectedItem.ToString());
            dicParameters.Add("FechaInicial", Resources.SupplyTrack.StartDate);
            dicParameters.Add("FechaFinal", Resources.SupplyTrack.EndDate);
            dicParameters.Add("DatoFechaIncial", dtpFechaInicio.Text);

            // An empty end date is sent as a single space rather than an empty string.
            if (!string.IsNullOrEmpty(dtpFechaFinal.Text))
            {
                dicParameters.Add("DatoFechaFinal", dtpFechaFinal.Text);
            }
            else
            {
                dicParameters.Add("DatoFechaFinal", " ");
            }

            dicParameters.Add("CompanyLogo", MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.GetCurrentCompanyLogoURL());
            dicParameters.Add("FolioPedimento", Resources.SupplyTrack.FolioPedimento);
            dicParameters.Add("Consolidated", Resources.SupplyTrack.Consolidated);
            dicParameters.Add("DTA", Resources.SupplyTrack.DTA);
            dicParameters.Add("Prev", Resources.SupplyTrack.PREV);
            dicParameters.Add("CNT", Resources.SupplyTrack.CNT);
            dicParameters.Add("Seguros", Resources.SupplyTrack.Safe);
            dicParameters.Add("Fletes", Resources.SupplyTrack.Freight);
            dicParameters.Add("Empaques", Resources.SupplyTrack.Package);
            dicParameters.Add("Otros", Resources.SupplyTrack.OtrosIncremental);
            dicParameters.Add("Incotem", Resources.SupplyTrack.Incoterm);
            dicParameters.Add("Factura", Resources.SupplyTrack.Bill);
            dicParameters.Add("ImporteIVA", Resources.SupplyTrack.AmountIVA);
            dicParameters.Add("FormaPagoIVA", Resources.SupplyTrack.PaymentmethodIVA);
            dicParameters.Add("TasoIGI", Resources.SupplyTrack.RateIGI);
            dicParameters.Add("ImporteIGI", Resources.SupplyTrack.GTIImport);
            dicParameters.Add("FormaPagoIGI", Resources.SupplyTrack.IGIpaymentmethod);
            dicParameters.Add("PaiesOC", Resources.SupplyTrack.PaisOD);
            dicParameters.Add("PaiesV", Resources.SupplyTrack.PaisVC);
            dicParameters.Add("TipoCambio", Resources.SupplyTrack.ExchangeRate);
            dicParameters.Add("NumeroPartida", Resources.SupplyTrack.ItemLevelNumber);

            //Campos de rectificaciones
            dicParameters.Add("Rectificacion", Resources.SupplyTrack.Rectification);
            dicParameters.Add("PedimentoOriginal", Resources.SupplyTrack.NumeroPedimentoOriginal);
            dicParameters.Add("FechaOriginal", Resources.SupplyTrack.OriginalPPaymentDate);
            return dicParameters;
        }

        /// <summary>
        /// The data source is built before the parameters. A missing start date or an empty result
        /// therefore throws from GenerateDataSource, and no report object is created.
        /// </summary>
        public override PreparedReport GeneratePreparedReport(ReportFormat format)
        {
            DataSet dataSource = GenerateDataSource();
               
            IDictionary<string, object> parameters = GenerateParameters();

            // The virtual path of the RDLC is mapped to a physical file path on the server.
            DefinitionPreparedReport preparedReport = new DefinitionPreparedReport(HttpContext.Current.Server.MapPath(ReportVirtualPath));
            preparedReport.ReportFormat = GetFormat(format);
            preparedReport.ReportTitle = ReportTitle;

            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                preparedReport.SetParameter(parameter.Key, parameter.Value);
            }
            preparedReport.SetDataSource(dataSource);

            return preparedReport;
        }

        /// <summary>
        /// Maps the ReportFormat enum to the string stored on the prepared report. EXCEL and Excel
        /// both yield "Excel", and any value not listed throws.
        /// </summary>
        public string GetFormat(ReportFormat format)
        {
            string formatForReporting;
            switch (format)
            {
                case ReportFormat.WORD:
                    formatForReporting = "WORD";
                    break;
                case ReportFormat.EXCEL:
                case ReportFormat.Excel:
                    formatForReporting = "Excel";
                    break;
                case ReportFormat.PDF:
                    formatForReporting = "PDF";
                    break;
                case ReportFormat.PNG:
                formatForReporting = "PNG";
                break;
                case ReportFormat.EXCELOPENXML:
                    formatForReporting = "EXCELOPENXML";
                    break;
                case ReportFormat.WORDOPENXML:
                    formatForReporting = "WORDOPENXML";
                    break;
                default:
                    throw new Exception(string.Format("The report format '{0}' is not available.", format));
            }

            return formatForReporting;
        }

        /// <summary>
        /// Decides between two modes. In company mode the procedure gets the selected entity id and
        /// a null RFC. In RFC mode it gets IdCompany = -1 and the RFC of the logged-in company. In
        /// both modes idComp is assigned but not passed to the procedure.
        /// </summary>
        public override DataSet GenerateDataSource()
        {
            List<SqlParameter> listParam = new List<SqlParameter>();
            int? idEntidad = -1;
            string entidad = null;
            int idComp = -1;
            if (rdbCompany.Checked)
            {
                idEntidad = Convert.ToInt32(ddlCompany.SelectedValue);
                entidad = null;
                idComp = Convert.ToInt32(ddlCompany.SelectedValue);
            }
            else
            {
                // RFC mode looks up the entity with the login's IdCompany and takes the RFC of the
                // first row. An empty result makes enLi[0] throw.
                li = LoginInfo.CurrentLoginInfo;

                EntidadFinder enf = new EntidadFinder();
                enf.IdEntidad = li.IdCompany;
                EntidadBLL enBLL = new EntidadBLL(li);
                IList<Entidad> enLi = enBLL.SelectentityById(enf);

                entidad = enLi[0].RFC;
                idEntidad = -1;
                idComp = li.IdCompany;
            }

            listParam.Add(new SqlParameter("@IdCompany", idEntidad));
            listParam.Add(new SqlParameter("@rfcCompany", entidad));

            DateTime? date1 = null;

            // A start date is mandatory; an empty text aborts with LogMessages.StartDateEmpty. A
            // non-empty text that is not a date makes Convert.ToDateTime throw a FormatException.
            if (dtpFechaInicio.Text == string.Empty)
            {
                throw new System.Exception(LogMessages.StartDateEmpty);
            }

            if (dtpFechaInicio.Text != string.Empty)
                date1 = Convert.ToDateTime(dtpFechaInicio.Text);

            int? diasExp = null;
            DateTime? date2 = null;

            // An empty end date stays null, so @EndDate is sent without a value.
            if (string.IsNullOrEmpty(dtpFechaFinal.Text))
            {
                date2 = null;
            }
            else
            {
                date2 = Convert.ToDateTime(dtpFechaFinal.Text);
            }
            
            // "GEN" leaves @days_of_expiration null. Any other option value must be an integer
            // string: for example, "30" gives diasExp = 30, and that value is also passed to the
            // rectification step.
            if (rdbImportForm.SelectedValue.ToString() != "GEN")
            {
                diasExp = int.Parse(rdbImportForm.SelectedValue);
            }

            listParam.Add(new SqlParameter("@StartDate", date1));
            // The culture of the current login is sent to the procedure and reused for the
            // rectification processing.
            string cultura = li.Culture.ToString();
            listParam.Add(new SqlParameter("@days_of_expiration", diasExp));
            listParam.Add(new SqlParameter("@cultura", cultura));

            listParam.Add(new SqlParameter("@EndDate", date2));

            DataSet dsResult = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "GT_RptProximosXVencer", listParam.ToArray());

            #region Rectifications

            RectificationBLL rectBLL = new RectificationBLL();

            // Only Tables[0] of the procedure's result is used; it is rewritten by
            // ProcessRectificationsProximosXVencer together with the same days and culture values.
            DataTable dtProximosXVencer = rectBLL.ProcessRectificationsProximosXVencer((DataTable)dsResult.Tables[0], diasExp, cultura);

            // The processed table gets "DataSet1" as both its name and its namespace. It is then
            // placed alone in a new DataSet, which is what the report receives.
            dtProximosXVencer.TableName = "DataSet1";
            dtProximosXVencer.Namespace = "DataSet1";

            DataSet dsRetorno = new DataSet();
            dsRetorno.Tables.Add(dtProximosXVencer);

            #endregion

            // An empty result throws the localized NoInformationToCreateTheReport message, so no
            // report is produced.
            if (DataSetHelper.IsEmpty(dsRetorno))
            {
                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
            }

            return dsRetorno;
        }

        /// <summary>
        /// Company mode: the company dropdown is enabled and given a white background.
        /// </summary>
        protected void on_rdnBtnChangeC(object sender, EventArgs e)
        {
            ddlCompany.Enabled = true;
            ddlCompany.CssClass = "BackgroundWhite";
        }

        /// <summary>
        /// RFC mode: the company dropdown is disabled, because GenerateDataSource then uses the
        /// login's company instead.
        /// </summary>
        protected void on_rdnBtnChangeR(object sender, EventArgs e)
        {
            ddlCompany.Enabled = false;
            ddlCompany.CssClass = "ComboObligatorio";
        }
    }
}
