/*
 * Builds the balance report of goods from the filters on this control. On the first request,
 * Page_Load fills the supplier country, patent and report type lists, and choosing a patent
 * refills the customs list. When the report is requested, GeneratePreparedReport calls
 * GenerateDataSource and then GenerateParameters and loads both into a report definition.
 * GenerateDataSource runs the GT_BalanceReport stored procedure with the filters and passes the
 * first result table to RectificationBLL.ProcessRectifications. Empty filters travel as -1, or
 * "-1" for text, which matches the value of the "(---)" item that LlenarCombo appends to every
 * list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using Brimelor.Shared.Security;
using Brimelor.Shared.Context;
using System.Collections;
using SupplyTrack.Tools;
using AjaxControlToolkit;
using SupplyTrack.WEB.Security;
using System.Globalization;

using MELTEMEX.SupplyTrack.Clases;
using Brimelor.Shared.Utilities;
using System.Data.SqlClient;

namespace SupplyTrack.WEB.Controls
{
    /// <summary>
    /// Report control whose filter fields become the stored procedure arguments in
    /// GenerateDataSource and the captions and header values in GenerateParameters.
    /// </summary>
    public class BalanceReport : Tools.ReportControl
    {
        /// <summary>
        /// The start date text is parsed by GenerateDataSource and is also passed unchanged as the
        /// FechaInicio report parameter.
        /// </summary>
        protected TextBox dtpFechaInicio;
        protected DrameTec.Calendar2.Calendar calInitialDate;
        protected MaskedEditExtender meeInitialDate;
        protected MaskedEditValidator mevInitialDate;
        protected TextBox dtpFechaFin;
        protected DrameTec.Calendar2.Calendar calendar10;
        protected MaskedEditExtender meeFinalUpcommingRelease;
        protected MaskedEditValidator mevFinalUpcommingRelease;
        protected RadioButtonList rdbImportForm;
        protected DropDownList ddlReportType;
        protected Label lblGALDARIONumber;
        protected TextBox txtGALDARIONumber;
        protected Label lblPant;
        protected DropDownList DDLPant;
        /// <summary>
        /// Holds the patent value chosen in DDLPant so that ddlCustomNumberFill can read it when it
        /// loads the customs list.
        /// </summary>
        protected HiddenField hdnBrokerNumberValue;
        protected Label lblAduana;
        protected DropDownList DDLAduana;
        protected Label lblPartNumber;
        /// <summary>
        /// GenerateDataSource checks Text only to see whether a part was chosen and then parses
        /// valueID as the part id, so valueID must be numeric whenever Text is not empty.
        /// </summary>
        protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acPartNumber;
        protected Label lblInvoiceNumber;
        protected TextBox txtInvoiceNumber;
        protected Label lblSupplier;
        protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd SupplyTrackAutocompleteAdd1;
        protected Label lblSupplierCountry;
        protected DropDownList ddlSupplierCountry;

        /// <summary>
        /// This field is static, so every instance in the process shares it. Page_Load overwrites
        /// it on each request, and GenerateParameters and GenerateDataSource read it for the
        /// company id and culture.
        /// </summary>
        private static LoginInfo li;
        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            
            // get the login info
            li = LoginInfo.CurrentLoginInfo;

            // The lists are bound only on the first request and keep their items through view
            // state on postbacks, so binding them again would reset what the user selected.
            if (!this.IsPostBack)
            {
                //Se inicializa el id de la entidad y el dataset de entidades
                int? IdEntidad = null;
                DataTable Entidades = null;
                // Verificamos si es un agente aduanal y que solo pueda ver las empresas que tiene relacionadas
                if (Session["Tipo"].ToString() != "C")
                {
                    // When the session type is anything but "C", the patents are limited to those
                    // of the entity id in the session. Otherwise they are queried by the session
                    // company id.
                    IdEntidad = Int16.Parse(Session["IdEntidad"].ToString());
                    Entidades = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarPatentesXEntidad(Tools.ApplicationSettings.ConnectionString, IdEntidad, true, li.Culture).Tables[0];
                }
                else
                {
                    Entidades = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarPatentes(Tools.ApplicationSettings.ConnectionString, Convert.ToInt32(Session["IdCompania"]), true, li.Culture).Tables[0];
                }
                CatalogoBLL CatalogobBLL = new CatalogoBLL(li);
                Catalogo CatalogoFilter = new Catalogo();
                // Only catalog entries of domain 1 in the user's culture are read. The typed list
                // is turned into a DataTable so LlenarCombo can bind Nombre as the text and
                // IdCatalogo as the value.
                CatalogoFilter.IdDominio = 1;
                CatalogoFilter.Culture = li.Culture.ToString();
                DataTable dtCatalog = ConvertToDataTable(CatalogobBLL.SelectCatOrdered(CatalogoFilter));
                LlenarCombo(ddlSupplierCountry, dtCatalog, "Nombre", "IdCatalogo", true);
                // DDLPant shows the patent Numero and carries IdPatente as its value, which
                // GenerateDataSource later sends as @Patente.
                LlenarCombo(DDLPant, Entidades, "Numero", "IdPatente", true);

                Tipo_ReporteSaldoBLL tipor = new Tipo_ReporteSaldoBLL(li);
                Tipo_ReporteSaldo tipoFilter = new Tipo_ReporteSaldo();
                DataTable dtTipo = ConvertToDataTable(tipor.SelectCulturaTiposReportes(tipoFilter));
                LlenarCombo(ddlReportType, dtTipo, "Descripcion", "Codigo", true);
                // LlenarCombo left the appended "(---)" item selected, and this moves the
                // selection back to the first item. With types A and B the list is A, B, (---), so
                // A ends up selected. With no types, index 0 is "(---)" itself.
                ddlReportType.SelectedIndex = 0;

            }
        }

        #region ReportControl Abstract Members

        /// <summary>
        /// Module
        /// </summary>
        public override Tools.ReportModule Module
        {
            // Reports the module this report belongs to, as the abstract base requires.
            get { return ReportModule.Main; }
        }

        /// <summary>
        /// ReportTitle
        /// </summary>
        public override string ReportTitle
        {
            // The title comes from the localized resources and is copied onto the prepared report.
            get { return Resources.SupplyTrack.BalanceReport; }
        }

        /// <summary>
        /// ReportVirtualPath
        /// </summary>
        public override string ReportVirtualPath
        {
            // An application-relative path that GeneratePreparedReport maps to a physical file
            // with Server.MapPath.
            get { return "~/WEB/Reports/BalanceReport.rdlc"; }
        }

        /// <summary>
        ///  Clears the filter fields
        /// </summary>
        public override void ClearFields()
        {
            // Only the two date boxes, their calendars and the import form radio list are reset
            // here. The other filter controls keep their values.
            dtpFechaInicio.Text = string.Empty;
            dtpFechaFin.Text = string.Empty;
            calInitialDate.SelectedDate = DateTime.MinValue;
            calendar10.SelectedDate = DateTime.MinValue;
            rdbImportForm.SelectedIndex = 0;
            
        }
        /// <summary>
        /// GenerateParameters
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, object> GenerateParameters()
        {
            // Dictionary.Add throws on a repeated key, so each parameter name below may appear
            // only once. Most values are localized column captions.
            Dictionary<string, object> dicParametros = new Dictionary<string, object>();
            dicParametros.Add("title", Resources.SupplyTrack.BalanceReportGoods);
            dicParametros.Add("Company", Resources.SupplyTrack.Company);
            dicParametros.Add("NumeroPedimento", Resources.SupplyTrack.PedimentNumberOnly);
            dicParametros.Add("Aduana", Resources.SupplyTrack.Customs);
            dicParametros.Add("Patente", Resources.SupplyTrack.Patent);
            dicParametros.Add("TipoOperacion", Resources.SupplyTrack.OperationType);
            dicParametros.Add("ClavePedimento", Resources.SupplyTrack.ClaveDocumento);
            dicParametros.Add("Pagado", Resources.SupplyTrack.Paid_);
            dicParametros.Add("FechaPago", Resources.SupplyTrack.FechaPago);
            dicParametros.Add("FechaVencimiento", Resources.SupplyTrack.DueDates);
            dicParametros.Add("NumeroParte", Resources.SupplyTrack.NumberPart);
            dicParametros.Add("DescripcionParte", Resources.SupplyTrack.PartDescription2);
            dicParametros.Add("UnidadMedida", Resources.SupplyTrack.UnitMeasure);
            dicParametros.Add("Factura", Resources.SupplyTrack.Invoice);
            dicParametros.Add("FechaFactura", Resources.SupplyTrack.InvoiceDate);
            dicParametros.Add("Proveedor", Resources.SupplyTrack.Supplier);
            dicParametros.Add("Item", Resources.SupplyTrack.Item);
            dicParametros.Add("AvailableQuantity", Resources.SupplyTrack.AvaiableQuantity);
            dicParametros.Add("PrecioUnitario", Resources.SupplyTrack.UnitPrice);
            
            dicParametros.Add("FactorMoneda", Resources.SupplyTrack.CurrencyFactor);
            dicParametros.Add("TipoCambio", Resources.SupplyTrack.ExchangeRate);
            dicParametros.Add("ValorComercialSalida", Resources.SupplyTrack.ComercialValue);
            dicParametros.Add("ValorUSD", Resources.SupplyTrack.ValorDolares);
            dicParametros.Add("CreatedBy", Resources.SupplyTrack.Createdby);
            dicParametros.Add("Moneda", Resources.SupplyTrack.Currency);
            dicParametros.Add("OpeningBalance", Resources.SupplyTrack.OpeningBalance);
            
             EntidadFinder EntidadFind = new EntidadFinder();
            EntidadFind.IdEntidad = li.IdCompany;
            EntidadBLL EntidadeBLL = new EntidadBLL(li);
            // The company is looked up by the logged-in company id. Entidad[0] needs at least one
            // result, and indexing an empty list throws.
            IList<Entidad> Entidad = EntidadeBLL.SelectentityById(EntidadFind);

            string title = Entidad[0].RazonSocial;
            title = title.Replace("/", " "); //Reemplazamos para que no nos genere error con el id de folder
            
            dicParametros.Add("RFC", Resources.SupplyTrack.TaxId);
            // Unlike the captions around it, this is data: the tax id of the logged-in company.
            dicParametros.Add("RFCEmpresa", Entidad[0].RFC);
            dicParametros.Add("TituloFechainicio", Resources.SupplyTrack.DateStart);
            dicParametros.Add("TituloFechaFinal", Resources.SupplyTrack.DateEnd);

                string FechaI = dtpFechaInicio.Text.ToString();
                string FechaF = dtpFechaFin.Text.ToString();

            // The date texts are passed exactly as typed, not as parsed dates, so an empty box
            // gives an empty parameter.
            dicParametros.Add("FechaInicio", FechaI);
            dicParametros.Add("FechaFinal", FechaF);
            dicParametros.Add("IdentificadorB", Resources.SupplyTrack.IdentificadorEB);
            dicParametros.Add("PaisVC", Resources.SupplyTrack.CountryVC);
            dicParametros.Add("PaisOD", Resources.SupplyTrack.Countryod);
            dicParametros.Add("ImporteIVA", Resources.SupplyTrack.AmountIVA);
            dicParametros.Add("FA", Resources.SupplyTrack.FAIVA);
            dicParametros.Add("Otros", Resources.SupplyTrack.Others);
            dicParametros.Add("DTA", Resources.SupplyTrack.DTA);
            dicParametros.Add("PRV", Resources.SupplyTrack.PRV);
            dicParametros.Add("CNT", Resources.SupplyTrack.CNT);
            dicParametros.Add("Retificacion", Resources.SupplyTrack.Rectification);
            dicParametros.Add("Paquete", Resources.SupplyTrack.Package);
            dicParametros.Add("Fletes", Resources.SupplyTrack.Freight); 
            dicParametros.Add("Seguros", Resources.SupplyTrack.Safe);
            dicParametros.Add("GTIImporte", Resources.SupplyTrack.GTIImport);
            dicParametros.Add("Fraction", Resources.SupplyTrack.Fraction);
            // The logo is passed as a URL string, not as image data.
            dicParametros.Add("CompanyLogo", clsImpresionDocumentos.GetCurrentCompanyLogoURL());
            dicParametros.Add("Consolidado", Resources.SupplyTrack.Consolidado);
            dicParametros.Add("NumeroPartida", Resources.SupplyTrack.ItemLevelNumber);
            dicParametros.Add("NumeroPedimentoOriginal", Resources.SupplyTrack.NumeroPedimentoOriginal);
            dicParametros.Add("RateIGI", Resources.SupplyTrack.RateIGI);
            dicParametros.Add("FPIGI", Resources.SupplyTrack.FPIGI);
            dicParametros.Add("ValorAduana", Resources.SupplyTrack.Value_Customs);

            return dicParametros;


        }
        /// <summary>
        /// GeneratePreparedReport
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public override Brimelor.Shared.Reporting.PreparedReport GeneratePreparedReport(Tools.ReportFormat format)
        {
            // generate the data source
            DataSet dsReport = this.GenerateDataSource();

            // generate the parameters
            IDictionary<string, object> parameters = this.GenerateParameters();

            // create the report
            Brimelor.Shared.Reporting.DefinitionPreparedReport preparedReport = new Brimelor.Shared.Reporting.DefinitionPreparedReport(HttpContext.Current.Server.MapPath(this.ReportVirtualPath));
            // The enum is turned into the render format string by GetFormat, which throws for any
            // unsupported value.
            preparedReport.ReportFormat = this.GetFormat(format);
            preparedReport.ReportTitle = this.ReportTitle;

            // add the parameters
            foreach (KeyValuePair<string, object> param in parameters)
            {
                // Every entry of the dictionary becomes a report parameter with the same name.
                preparedReport.SetParameter(param.Key, param.Value);
            }

            // add the data source
            preparedReport.SetDataSource(dsReport);

            // return it
            return preparedReport;
        }

        /// <summary>
        /// GetFormat
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public string GetFormat(Tools.ReportFormat format)
        {
            // Maps the report format enum to the name the report definition expects. EXCEL and
            // Excel both give "Excel", so either member renders the same output.
            switch (format)
            {
                case ReportFormat.PDF:
                    return "PDF";
                case ReportFormat.EXCEL:
                case ReportFormat.Excel:
                    return "Excel";
                case ReportFormat.WORD:
                    return "WORD";
                case ReportFormat.PNG:
                    return "PNG";
                case ReportFormat.EXCELOPENXML:
                    return "EXCELOPENXML";
                case ReportFormat.WORDOPENXML:
                    return "WORDOPENXML";
                default:
                    // Any enum value without a case, such as one added later, fails here before
                    // anything is rendered.
                    throw new Exception(string.Format("The report format '{0}' is not available.", format));
            }
        }

        /// <summary>
        /// GenerateDataSource
        /// </summary>
        /// <returns></returns>
        public override DataSet GenerateDataSource()
        {
            //Inicializamos variables
            int IdPatenteAduanal = -1;
            // IdPatenteAduanal is never changed in this method, so @CompanyReport always receives
            // -1.
            string RFCCompany = null;
            int IdEntidad = -1;

            EntidadFinder EntidadFind = new EntidadFinder();
            EntidadFind.IdEntidad = li.IdCompany;
            EntidadBLL EntidadeBLL = new EntidadBLL(li);
            IList<Entidad> Entidads = EntidadeBLL.SelectentityById(EntidadFind);
            // The tax id from this lookup is sent to the stored procedure and to
            // ProcessRectifications.
            RFCCompany = Entidads[0].RFC;

            IdEntidad = li.IdCompany;

            EntidadFinder EntidadFind2 = new EntidadFinder();
            EntidadFind2.IdEntidad = IdEntidad;
            EntidadBLL EntidadeBLL2 = new EntidadBLL(li);
            // This second lookup uses the same company id as the first.
            IList<Entidad> Entidad = EntidadeBLL2.SelectentityById(EntidadFind2);

            string title = Entidad[0].RazonSocial;

            //Se hacen datatimes las fechas
            DateTime? valueFechaInicial = null;
            DateTime? valueFechaFinal = null;


            // An empty box leaves the date null and so sends no date bound. Any other text goes
            // through Convert.ToDateTime with the current culture, and text that does not parse
            // throws a FormatException.
            if (dtpFechaInicio.Text != string.Empty)
                valueFechaInicial = Convert.ToDateTime(dtpFechaInicio.Text);

            if (dtpFechaFin.Text != string.Empty)
                valueFechaFinal = Convert.ToDateTime(dtpFechaFin.Text);

            //En caso de que el usuario ingrese algun filtro
            //Obtenemos el numero de pedimento
            Int32 NumeroPedimento = -1;
            // The text is parsed with Int32.Parse, so a non-numeric entry throws instead of being
            // ignored.
            if(!string.IsNullOrEmpty(txtGALDARIONumber.Text.ToString()))
            {
                NumeroPedimento = Int32.Parse(txtGALDARIONumber.Text.ToString());
            }
            //Obtenemos el id de la parte
            int IdParte = -1;
            // -1 stands for "no part". Otherwise the id comes from the autocomplete's valueID, not
            // from its visible text.
            if (!string.IsNullOrEmpty(acPartNumber.Text.ToString()))
            {
                IdParte = int.Parse(acPartNumber.valueID);
            }

            //Obtenemos el numero de factura
            string numfactura = txtInvoiceNumber.Text.ToString();
            if(string.IsNullOrEmpty(numfactura))
            {
                // The invoice filter is a string, so its sentinel is the text "-1" rather than the
                // number.
                numfactura = "-1";
            }

            //Obtenemos id del proveedor
            int IdProveedor = -1;
            if (!string.IsNullOrEmpty(SupplyTrackAutocompleteAdd1.Text.ToString()))
            {
                IdProveedor = int.Parse(SupplyTrackAutocompleteAdd1.valueID);
            }

            // The parameter order in this EXEC text has to match the names in parametros below,
            // since DataSetHelper pairs them by name.
            String sp = "EXEC [dbo].[GT_BalanceReport] @culture, @fechaInicial,	@fechaFinal, @CompanyReport, @rfcCompany, @ImportForm,@TipoReporte,@NumeroPedimento,@IdParte,@NumeroFactura,@IdProveedor,@IdPais,@Patente,@Aduana";

            //Parametros del stored procedure
            object[,] parametros = new object[,]
            {
                { "@culture", LoginInfo.CurrentLoginInfo.Culture },//Cultura del idioma
                { "@fechaInicial", valueFechaInicial },//Fecha inicial de filtro
                { "@fechaFinal", valueFechaFinal },//Fecha final de filtro
                { "@CompanyReport", IdPatenteAduanal },
                { "@rfcCompany", RFCCompany },//RFC de la entidad
                { "@ImportForm", rdbImportForm.SelectedValue },//Si es importacion o exportacion
                { "@TipoReporte", ddlReportType.SelectedValue },//El tipo de reporte
                { "@NumeroPedimento", NumeroPedimento },//Numero de pedimento
                { "@IdParte", IdParte },//Id de la parte
                { "@NumeroFactura", numfactura },//Numero de factura
                { "@IdProveedor", IdProveedor },//Id del proveedor
                { "@IdPais", ddlSupplierCountry.SelectedValue },//Id del pais
                { "@Patente", DDLPant.SelectedValue },//Id de la patente aduanal
                { "@Aduana", DDLAduana.SelectedValue }//Id de la aduana
            };

            //Se ejecuta el stored procedure
            DataSet ds = DataSetHelper.ExecuteDateSet(sp, parametros);

            //Se obtiene la informacion del stored procedure
            RectificationBLL ProcessData = new RectificationBLL();
            DataSet ds2 = new DataSet();
            DataTable table = new DataTable();
            // The raw rows go through ProcessRectifications with the same filters. Country and
            // patent are parsed to int here, so their "(---)" value "-1" becomes -1. The customs
            // value stays a string.
            table = ProcessData.ProcessRectifications(ds.Tables[0],//Informacion del stored procedure
                valueFechaInicial,//Fecha inicial de filtro
                valueFechaFinal, //Fecha final de filtro
                IdEntidad, //Id de la entidad
                RFCCompany, //RFC de la entidad
                rdbImportForm.SelectedValue, //Si es importacion o exportacion
                ddlReportType.SelectedValue,//El tipo de reporte
                NumeroPedimento,//Numero de pedimento
                IdParte,//Id de la parte
                numfactura,//Numero de factura
                IdProveedor,//Id del proveedor
                int.Parse(ddlSupplierCountry.SelectedValue),//IdPais
                int.Parse(DDLPant.SelectedValue),//Id de la patente aduanal
                DDLAduana.SelectedValue//Id de la aduana
                );
            //Se verifica si la informacion procesada obtiene datos
                if (table.Rows.Count == 0)
                {
                    // An empty processed table stops report generation with a localized message,
                    // before GeneratePreparedReport builds any parameters.
                    throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
                }
        
                //Volvemos a unir la tabla con la informacion
                ds2.Tables.Add(table);
                //Le cambiamos el nombre a la tabla
                ds2.Tables[0].Namespace = "DataSet1";
                // Both Namespace and TableName are set to DataSet1, so SetDataSource receives the
                // table under that name.
                ds2.Tables[0].TableName = "DataSet1";
         return ds2;
        }


        /// <summary>
        /// Convert TO DataTable
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public  DataTable ConvertToDataTable<T>(IList<T> data)
        {
            // Columns are created from the public properties of T, in the order TypeDescriptor
            // returns them.
            PropertyDescriptorCollection properties =
                TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in properties)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            // An empty list gives a table that has all its columns and no rows.
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in properties)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }
        /// <summary>
        /// Función que alimenta el dropdown con el datatable y agregamos un item
        /// </summary>
        /// <param name="Combo"></param>
        /// <param name="tblTabla"></param>
        /// <param name="strTexto"></param>
        /// <param name="strValor"></param>
        /// <param name="AgregarItem"></param>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            // Binding replaces any items already in the list with the table rows.
            Combo.DataBind();

            if (AgregarItem)
            {
                Combo.Items.Add("(---)");
                // The placeholder's value is "-1", the same sentinel GenerateDataSource treats as
                // "no filter". Selecting it makes "no filter" the default.
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }

        }

        #endregion


        #region Events

        protected void ddlBrokerNumber_SelectedIndexChange(object sender, EventArgs e)
        {
            // The selected patent is copied to the hidden field first, because ddlCustomNumberFill
            // reads the patent only from there.
            hdnBrokerNumberValue.Value = DDLPant.SelectedValue;
            ddlCustomNumberFill();
        }

        #region Functions for create ddl based on filter

        protected void ddlCustomNumberFill()
        {
            // This local login info hides the static field and is taken from the base class
            // helper.
            LoginInfo li = ReportControl.getLoginInfo();

            // With no stored patent nothing happens, and DDLAduana keeps its current items.
            if (!string.IsNullOrEmpty(hdnBrokerNumberValue.Value))
            {
                // The patent value is parsed as an int. Choosing "(---)" sends -1 to the customs
                // query.
                DataTable Aduanas = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarAduanasXPatente(Tools.ApplicationSettings.ConnectionString, int.Parse(hdnBrokerNumberValue.Value), li.Culture).Tables[0];
                DDLAduana.Items.Clear();
                DDLAduana.SelectedIndex = -1;
                DDLAduana.SelectedValue = null;
                // The items and selection are cleared before rebinding, so customs from the
                // previous patent do not remain and no stale selection survives.
                DDLAduana.ClearSelection();
                // Customs use Clave as both the text and the value, and that value is what
                // GenerateDataSource sends as @Aduana.
                LlenarCombo(DDLAduana, Aduanas, "Clave", "Clave", true);
            }
        }

        #endregion

        #endregion
    }

}
