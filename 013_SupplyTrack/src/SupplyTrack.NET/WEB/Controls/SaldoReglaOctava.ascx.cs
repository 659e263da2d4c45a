/*
 * Builds the SaldoReglaOctava report from filter fields on the control. Page_Load fills the
 * company drop-down with the entities found for the current login. GeneratePreparedReport calls
 * GenerateDataSource and GenerateParameters, loads the .rdlc definition at ReportVirtualPath, and
 * sets format, title, parameters and data on it. GenerateDataSource filters either by the company
 * picked in the drop-down or by the RFC of the login's own company, depending on rdbCompany, and
 * runs the ST_SaldoReglaOctava stored procedure with blank fields sent as null. The two radio
 * handlers switch the drop-down on and off.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using SupplyTrack.Objects;

using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Controls
{
    public partial class SaldoReglaOctava : SupplyTrack.Tools.ReportControl
    {

        /// <summary>
        /// Static field: one value per application domain, shared by every instance of this
        /// control. Page_Load and the RFC branch of GenerateDataSource overwrite it with the
        /// current login.
        /// </summary>
        private static LoginInfo li;

        protected System.Web.UI.WebControls.RadioButton rdbCompany;
        protected System.Web.UI.WebControls.DropDownList ddlCompany;
        protected System.Web.UI.WebControls.RadioButton rdbRFC;
        protected System.Web.UI.WebControls.TextBox txtNumeroPedimento;
        protected System.Web.UI.WebControls.TextBox txtNumeroPartida;
        protected System.Web.UI.WebControls.TextBox txtFraccion;
        protected System.Web.UI.WebControls.TextBox txtDescripcion;
        protected System.Web.UI.WebControls.TextBox txtNumeroCertificado;
        protected System.Web.UI.WebControls.TextBox txtFechaPago;
        protected DrameTec.Calendar2.Calendar calInitialDate;
        protected AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected AjaxControlToolkit.MaskedEditValidator mevInitialDate;

        protected void Page_Load(object sender, EventArgs e)
        {

            li = LoginInfo.CurrentLoginInfo;

            // The drop-down is bound only on the first request; on postbacks it relies on view
            // state to keep its items and selection.
            if (!IsPostBack)
            {
                EntidadBLL entidadBLL = new EntidadBLL(new LoginInfo());
                EntidadFinder finderCompania = new EntidadFinder();
                IList<Entidad> listEntidad = new List<Entidad>();
                List<Entidad> listToFill = new List<Entidad>();

                // The finder carries just the current login name into SelectEntityByUser.
                finderCompania.Login = li.Login;

                listEntidad = entidadBLL.SelectEntityByUser(finderCompania);

                foreach (Entidad entidad in listEntidad)
                {
                    // Display text becomes the entity number, a slash and the name, e.g. number 12
                    // with name X shows as "12 / X". This changes RazonSocial on the returned
                    // objects themselves.
                    entidad.RazonSocial = entidad.NumeroEntidad + " / " + entidad.RazonSocial;
                    listToFill.Add(entidad);
                }

                ddlCompany.DataSource = listToFill;
                ddlCompany.DataTextField = "RazonSocial";
                ddlCompany.DataValueField = "identidad";
                ddlCompany.DataBind();
                


            }
        }

        public override SupplyTrack.Tools.ReportModule Module
        {
            get
            {
                return SupplyTrack.Tools.ReportModule.Prepedimento;
            }
        }

        public override string ReportTitle
        {
            get
            {
                return Resources.SupplyTrack.SaldoReglaOctava;
            }
        }

        public override string ReportVirtualPath
        {
            get
            {
                return "~/WEB/Reports/SaldoReglaOctava.rdlc";
            }
        }

        /// <summary>
        /// Clears every text filter and checks the company radio button. It leaves the drop-down's
        /// selection and its enabled state as they are.
        /// </summary>
        public override void ClearFields()
        {
            txtNumeroPedimento.Text = string.Empty;
            txtNumeroPartida.Text = string.Empty;
            txtFraccion.Text = string.Empty;
            txtDescripcion.Text = string.Empty;
            txtNumeroCertificado.Text = string.Empty;
            txtFechaPago.Text = string.Empty;
            rdbCompany.Checked = true;
        }

        /// <summary>
        /// Keys are parameter names in the .rdlc definition, and the title entry reuses
        /// ReportTitle. Most values are localized labels, but ValorDolaresFactura,
        /// SumatoriaDolares, Cantidad and SumatoriaUMC carry their own key names as text.
        /// </summary>
        public override IDictionary<string, object> GenerateParameters()
        {

            IDictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "title", ReportTitle },
                { "NumeroPedimento", Resources.SupplyTrack.PedimentNumberOnly },
                { "NumeroPartida", Resources.SupplyTrack.ItemLevelNumber },
                { "Fraccion", Resources.SupplyTrack.FraccionArancelaria},
                { "Descripcion", Resources.SupplyTrack.OrderDetailsGridColumn3 },
                { "ValorComercialDolares", Resources.SupplyTrack.Value_Dollars },
                { "CantidadUMTUMC", Resources.SupplyTrack.CMUQuantity },
                { "NumeroPermiso", Resources.SupplyTrack.CertificateNumber },
                { "FechaPago",Resources.SupplyTrack.FechaPago },
                { "ValorDolaresFactura", "ValorDolaresFactura" },
                { "SumatoriaDolares", "SumatoriaDolares" },
                { "Cantidad", "Cantidad" },
                { "SumatoriaUMC", "SumatoriaUMC" },
                { "Saldo",Resources.SupplyTrack.Saldo },
                { "CantidadUMT", Resources.SupplyTrack.QtyUMT }
            };

            return parameters;
        }

        /// <summary>
        /// GenerateDataSource runs first and throws when the procedure returns nothing, so in that
        /// case no report definition is loaded. GetFormat throws for an unmapped format before any
        /// parameter or data is set. The virtual path is turned into a physical file path through
        /// the current HttpContext.
        /// </summary>
        public override Brimelor.Shared.Reporting.PreparedReport GeneratePreparedReport(ReportFormat format)
        {
            // Get the reports data source
            DataSet dataSource = GenerateDataSource();

            // Get the parameters for the report
            IDictionary<string, object> parameters = GenerateParameters();

            // Create the prepared report
            Brimelor.Shared.Reporting.DefinitionPreparedReport preparedReport = new Brimelor.Shared.Reporting.DefinitionPreparedReport(HttpContext.Current.Server.MapPath(ReportVirtualPath));

            // Set the basic properties
            preparedReport.ReportFormat = GetFormat(format);
            preparedReport.ReportTitle = ReportTitle;

            // Set the parameters for the prepared report
            foreach (KeyValuePair<string, object> kvp in parameters)
            {
                preparedReport.SetParameter(kvp.Key, kvp.Value);
            }

            // Set the datasource for the prepared report
            preparedReport.SetDataSource(dataSource);

            return preparedReport;
        }


        /// <summary>
        /// Maps the ReportFormat value to the format name set on the prepared report. Word97 gives
        /// "WORD", Excel97 and Excel both give "Excel", and PDF, PNG, EXCELOPENXML and WORDOPENXML
        /// give their own names. Any other value throws an Exception whose message names the
        /// format.
        /// </summary>
        public string GetFormat(ReportFormat format)
        {
            string reportFormat = string.Empty;

            switch (format)
            {
                case ReportFormat.Word97:
                    reportFormat = "WORD";
                    break;
                case ReportFormat.Excel97:
                case ReportFormat.Excel:
                    reportFormat = "Excel";
                    break;
                case ReportFormat.PDF:
                    reportFormat = "PDF";
                    break;
                case ReportFormat.PNG:
                    reportFormat = "PNG";
                    break;
                case ReportFormat.EXCELOPENXML:
                    reportFormat = "EXCELOPENXML";
                    break;
                case ReportFormat.WORDOPENXML:
                    reportFormat = "WORDOPENXML";
                    break;
                default:
                    throw new Exception(string.Format(@"The report format '{0}' is not available.", format));
            }
            return reportFormat;
        }

        public override DataSet GenerateDataSource()
        {
            int intIdCompany = -1;
            string strRFC = null;
            int intCompanyCurrentLogin = -1;

            if (rdbCompany.Checked)
            {
                // Convert.ToInt32 throws FormatException when SelectedValue is empty, as it is
                // when the drop-down bound no items.
                intIdCompany = Convert.ToInt32(ddlCompany.SelectedValue);
                strRFC = null;
                intCompanyCurrentLogin = Convert.ToInt32(ddlCompany.SelectedValue);
            }
            else
            {
                li = LoginInfo.CurrentLoginInfo;

                EntidadFinder finder = new EntidadFinder();
                finder.IdEntidad = li.IdCompany;

                EntidadBLL entidadBLL = new EntidadBLL(li); 
                IList<Entidad> listEntities = entidadBLL.SelectentityById(finder);
                
                // The RFC is taken from the first entity returned for the login's company id.
                strRFC = listEntities[0].RFC;
                intIdCompany = -1;
                intCompanyCurrentLogin = li.IdCompany;
            }

            EntidadFinder entityFinder = new EntidadFinder();
            entityFinder.IdEntidad = intCompanyCurrentLogin;

            EntidadBLL entityBLL = new EntidadBLL(li);
            IList<Entidad> listEntity = entityBLL.SelectentityById(entityFinder);

            string strEntityRazonSocial = listEntity[0].RazonSocial;

            DateTime? datFechaPago = null;

            // An empty box leaves the date null. Any other text goes through Convert.ToDateTime
            // with the current culture, which throws FormatException on text it cannot read.
            if (txtFechaPago.Text != string.Empty)
                datFechaPago = Convert.ToDateTime(txtFechaPago.Text);

            // Each text filter follows the same rule: an empty box sends null, otherwise the text
            // is sent unchanged without trimming, so a box holding only spaces is sent as spaces.
            string strNumeroPedimento = null;
            if (txtNumeroPedimento.Text != string.Empty)
                strNumeroPedimento = txtNumeroPedimento.Text;

            string strNumeroPartida = null;
            if (txtNumeroPartida.Text != string.Empty)
                strNumeroPartida = txtNumeroPartida.Text;

            string strFraccion = null;
            if (txtFraccion.Text != string.Empty)
                strFraccion = txtFraccion.Text;

            string strDescripcion = null;
            if (txtDescripcion.Text != string.Empty)
                strDescripcion = txtDescripcion.Text;

            string strNumeroCertificado = null;
            if (txtNumeroCertificado.Text != string.Empty)
                strNumeroCertificado = txtNumeroCertificado.Text;

            // The rows of the array give the names and values that DataSetHelper.ExecuteDateSet
            // uses for the EXEC text, listed in the same order as the procedure's arguments.
            string sql = @"EXEC [dbo].[ST_SaldoReglaOctava] @CompanyReport, @NumeroPedimento, @NumeroPartida, @Fraccion, @Descripcion, @NumeroCertificado, @FechaPago, @rfcCompany";
            DataSet data = DataSetHelper.ExecuteDateSet(sql, new object[,]
            {
                { "@CompanyReport", intIdCompany },
                { "@NumeroPedimento", strNumeroPedimento },
                { "@NumeroPartida", strNumeroPartida },
                { "Fraccion", strFraccion },
                { "@Descripcion", strDescripcion },
                { "@NumeroCertificado", strNumeroCertificado },
                { "@FechaPago", datFechaPago },
                { "@rfcCompany", strRFC }
            });

            // An empty result stops report generation with a localized message instead of
            // producing an empty report.
            if (DataSetHelper.IsEmpty(data))
            {
                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
            }

            // Both the namespace and the name of the first table are set to DataSet1 before the
            // data set is returned to GeneratePreparedReport.
            data.Tables[0].Namespace = "DataSet1";
            data.Tables[0].TableName = "DataSet1";

            return data;
        }

        /// <summary>
        /// Enables the company drop-down and gives it the BackgroundWhite class. GenerateDataSource
        /// reads the drop-down only while rdbCompany is checked.
        /// </summary>
        protected void on_rdnBtnChangeC(object sender, EventArgs e)
        {
                ddlCompany.Enabled = true;
                ddlCompany.CssClass = "BackgroundWhite";
        }

        /// <summary>
        /// Disables the drop-down and applies the ComboObligatorio class. While rdbCompany is
        /// unchecked, GenerateDataSource ignores the drop-down and filters by the login company's
        /// RFC.
        /// </summary>
        protected void on_rdnBtnChangeR(object sender, EventArgs e)
        {
                ddlCompany.Enabled = false;
                ddlCompany.CssClass = "ComboObligatorio";
        }



    }
}
