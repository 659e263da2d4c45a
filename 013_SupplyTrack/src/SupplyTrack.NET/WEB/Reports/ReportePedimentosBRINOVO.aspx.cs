/*
 * Report page for exporting pedimento data for the login's company, optionally limited to a
 * payment-date range. Page_Load checks role "1761" and shows the company name. GetFieldValues
 * collects the two date boxes into a dictionary, and the static GenerateDataSource and
 * GenerateParameters turn that dictionary into the data set and the localized column labels. The
 * static Get methods fix the title, the .rdlc path, and Excel Open XML as the only and default
 * format. ClearFields empties the date inputs.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Controls;
using SupplyTrack.Controls;


namespace SupplyTrack.WEB.Reports
{
    public partial class ReportePedimentosBRINOVO : ReportPage
    {
        protected SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected System.Web.UI.WebControls.Label lblCompany;
        protected System.Web.UI.WebControls.Label lblCompanyText;
        protected System.Web.UI.WebControls.Label lblPaymentDate;
        protected System.Web.UI.WebControls.TextBox txtPaymentDate;
        protected DrameTec.Calendar2.Calendar calStartDate;
        protected AjaxControlToolkit.MaskedEditExtender meeStartDate;
        protected System.Web.UI.WebControls.Label lblToPaymentDate;
        protected System.Web.UI.WebControls.TextBox txtEndDate;
        protected DrameTec.Calendar2.Calendar calEndDate;
        protected AjaxControlToolkit.MaskedEditExtender meeEndDate;

        protected void Page_Load(object sender, EventArgs e)
        {
            EntidadBLL entidad = new EntidadBLL(LoginInfo.CurrentLoginInfo);
            // The role check and the company label run only on the first request; postbacks skip
            // both.
            if (!Page.IsPostBack)
            {
                // The role check uses the LoginInfo stored in Session["objLoginInfo"], while the
                // label below uses LoginInfo.CurrentLoginInfo.
                SecurityBLL segurity = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                if (!segurity.IsInRole("1761")) //Se verifica si el usuario tiene asignado un rol para acceder a este formulario
                    Response.Redirect("~/Formas/noacceso.aspx"); //De lo contrario lo redirecciona a la página de No tienes acceso

                // Shows the name of the login's company, which is the same company
                // GenerateDataSource filters on.
                lblCompanyText.Text = entidad.SelectRazonSocialByIdEntidad(LoginInfo.CurrentLoginInfo.IdCompany);
            }
        }

        /// <summary>
        /// Static, like the other Get methods and the two generators, so they are called on the
        /// type rather than on a page instance.
        /// </summary>
        public static string GetReportTitle()
        {
            return Resources.SupplyTrack.ImportExportReportBRINOVO;
        }
        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/ReportePedimentosBRINOVO.rdlc";
        }

        /// <summary>
        /// Only EXCELOPENXML is offered, and GetDefaultFormat returns that same value.
        /// </summary>
        public static ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[] { ReportFormat.EXCELOPENXML };
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.EXCELOPENXML;
        }

        /// <summary>
        /// Reads the FechaPagoInicial and FechaPagoFinal entries of fields as filled by
        /// GetFieldValues, so both keys must be present. An empty value becomes a null date
        /// parameter. Other text goes through DateTime.Parse with the current culture, which throws
        /// FormatException on text it cannot read. The company id always comes from the current
        /// login, not from fields.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, object> fields)
        {
            DataSet dsInfoLayoutSAAIM3FTP = null;

            InfoLayoutSAAIM3FTPBLL infoLayoutSAAIM3FTPBLL = new InfoLayoutSAAIM3FTPBLL(LoginInfo.CurrentLoginInfo);

            SqlParameter[] intParam = {new SqlParameter("@IdCompania", LoginInfo.CurrentLoginInfo.IdCompany),
                                    new SqlParameter("@FechaPagoInicial", (!string.IsNullOrEmpty(fields["FechaPagoInicial"].ToString()) ? DateTime.Parse(fields["FechaPagoInicial"].ToString()) : (DateTime?)null)),
                                    new SqlParameter("@FechaPagoFinal",(!string.IsNullOrEmpty(fields["FechaPagoFinal"].ToString()) ? DateTime.Parse(fields["FechaPagoFinal"].ToString()) : (DateTime?)null))
                                      };

            // The three SqlParameters go to GetInformationBRINOVOReport, and the code below reads
            // the first two tables of the data set it returns.
            dsInfoLayoutSAAIM3FTP = infoLayoutSAAIM3FTPBLL.GetInformationBRINOVOReport(intParam);

            if (dsInfoLayoutSAAIM3FTP != null || ((dsInfoLayoutSAAIM3FTP.Tables[0].Rows.Count == 0) && (dsInfoLayoutSAAIM3FTP.Tables[1].Rows.Count == 0) ))
            {
                // Tables 0 and 1 receive the names and namespaces DataSet1 and DataSet2, so the
                // returned data set must hold at least two tables.
                dsInfoLayoutSAAIM3FTP.Tables[0].TableName = "DataSet1";
                dsInfoLayoutSAAIM3FTP.Tables[0].Namespace = "DataSet1";
                dsInfoLayoutSAAIM3FTP.Tables[1].TableName = "DataSet2";
                dsInfoLayoutSAAIM3FTP.Tables[1].Namespace = "DataSet2";
            }
            else
            {

                throw new Exception(Resources.SupplyTrack.NoDataToGenerateReport);

            }
            return dsInfoLayoutSAAIM3FTP;
        }
        #region Parameters
        /// <summary>
        /// Maps each report parameter name to its localized label from the SupplyTrack resources.
        /// The result is the same for any fields value.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
        {
            return new Dictionary<string, object>()
            {
                { "NumeroPedimento", Resources.SupplyTrack.ImportExportFormNumber },
                { "Patente", Resources.SupplyTrack.Patent },
                { "ClavePedimento", Resources.SupplyTrack.PedimentoCode },
                { "PedimentoOriginal", Resources.SupplyTrack.OriginalPedimento },
                { "Observaciones", Resources.SupplyTrack.Observations },
                { "Aduana", Resources.SupplyTrack.Custom },
                { "FechaPago", Resources.SupplyTrack.PaymentDate },
                { "ValorAduana", Resources.SupplyTrack.Value_Customs },
                { "ValorComercial", Resources.SupplyTrack.CommercialValue },
                { "IVA", Resources.SupplyTrack.IVA },
                { "FormaPagoIVA", Resources.SupplyTrack.PaymentmethodIVA },
                { "DTA", Resources.SupplyTrack.DTA },
                { "FormaPagoDTA", Resources.SupplyTrack.PaymentMethodDTA },
                { "IGI", Resources.SupplyTrack.IGI },
                { "FormaPagoIGI", Resources.SupplyTrack.IGIpaymentmethod },
                { "IEPS", Resources.SupplyTrack.IEPS },
                { "FormaPagoIEPS", Resources.SupplyTrack.PaymentMethodIEPS },
                { "COVE", Resources.SupplyTrack.COVENumber },
                { "NumeroFactura", Resources.SupplyTrack.InvoiceNumber },
                { "FechaFactura", Resources.SupplyTrack.InvoiceDate },
                { "DescripcionMercancia", Resources.SupplyTrack.MerchandiseDescription },
                { "Planta", Resources.SupplyTrack.Plant },
                { "TipoMercancia", Resources.SupplyTrack.MerchandiseType },
                { "FraccionArancelaria", Resources.SupplyTrack.FraccionArancelaria },
                { "ProveedorExportador", Resources.SupplyTrack.SupplierExporter },
                { "Domicilio", Resources.SupplyTrack.Address },
                { "IDFiscal", Resources.SupplyTrack.IDFiscal },
                { "PaisVendedor", Resources.SupplyTrack.PaisVendedor },
                { "PaisOrigen", Resources.SupplyTrack.CountryOfOrigins },
                { "TipoCambioPedimento", Resources.SupplyTrack.TipoCambioPedimento },
                { "ReferenciaAgenteAduanal", Resources.SupplyTrack.ReferenciaAgenteAduanal },
                { "TipoFlete", Resources.SupplyTrack.FreightType },
                { "AnticipoMN", Resources.SupplyTrack.AdvanceMN },
                { "AnticipoUSD", Resources.SupplyTrack.AdvanceUSD },
                { "ImporteUSD", Resources.SupplyTrack.AmountUSD },
                { "NumeroUnidades", Resources.SupplyTrack.UnitNumber },
                { "UnidadMedida", Resources.SupplyTrack.UnitOfMeasure },
                { "Prevalid", Resources.SupplyTrack.Prevalid },
                { "FormaPagoPrevalid", Resources.SupplyTrack.PaymentMethodPrevalid },
                { "IVAPRV", Resources.SupplyTrack.IVAPRV },
                { "FormaPagoIVAPRV", Resources.SupplyTrack.PaymentMethodIVAPRV },
                { "Tratado", Resources.SupplyTrack.Agreement },
                { "Cupo", Resources.SupplyTrack.CUPO },
                { "HonorariosAA", Resources.SupplyTrack.CustomsBrokerFees },
                { "FacturaFeletesNacionales",Resources.SupplyTrack.FacturaFletesNacionales },
                { "MontoFletesNacionales",Resources.SupplyTrack.NationalFreightAmount },
                { "GastosComprobados",Resources.SupplyTrack.ProvenExpenses },
                { "IVAHonorarios",Resources.SupplyTrack.IVAInFees },
                { "Erogaciones",Resources.SupplyTrack.Erogaciones },
                { "AcarreosManiobras", Resources.SupplyTrack.CarriesManeuvers },
                { "Total",Resources.SupplyTrack.Total },
                { "CuentaGastos", Resources.SupplyTrack.lblExpensesAccount },
                { "ProveedorCentralizado", Resources.SupplyTrack.CentralizedProvider },
                { "Comentarios", Resources.SupplyTrack.Comments },
                { "Num",Resources.SupplyTrack.Num }
            };
        }
        #endregion

        /// <summary>
        /// Passes the raw text of both date boxes, empty strings included, under the two keys
        /// GenerateDataSource reads.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            return new Dictionary<string, object>()
            {
                { "FechaPagoInicial", txtPaymentDate.Text  },
                { "FechaPagoFinal", txtEndDate.Text }

            };
        }

        /// <summary>
        /// Besides emptying the text boxes, resets both calendars' SelectedDate to
        /// DateTime.MinValue.
        /// </summary>
        public override void ClearFields()
        {

                txtPaymentDate.Text = string.Empty;
                txtEndDate.Text = string.Empty;
                calEndDate.SelectedDate = DateTime.MinValue;
                calStartDate.SelectedDate = DateTime.MinValue;
        }
}
}
