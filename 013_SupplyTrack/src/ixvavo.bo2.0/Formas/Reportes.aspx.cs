/*
 * Runs the reports form: each request maps the chosen output format onto two report controls,
 * reads query string values, reloads the report catalog from an XML file, and then either runs the
 * report named by IdReporte or loads the parameter fields. Only the first request sets the thread
 * culture from the session, fills the lookup lists and decides whether the module and report
 * pickers can be used, by query string or by role. Helper methods read the catalog, find a
 * report's module and cut the format list down for one report.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Serialization;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.DAL.Sphm;
using SupplyTrack.DataModels;
using SupplyTrack.BLL.Sphm;
using SupplyTrack.Exceptions;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Threading;
using SupplyTrack.BLL.BorderSummary;
using SupplyTrack.DAL.ReadyTax;
namespace SupplyTrack.Formas
{
    public partial class Reportes : SupplyTrackPage
    {
        /// <summary>
        /// Kept in ViewState so it lasts across postbacks, and reads false until something has been
        /// stored.
        /// </summary>
        protected bool ScreenReportEnabled
        {
            get
            {
                return (bool)(ViewState["ScreenReportEnabled"] ?? false);
            }
            set
            {
                ViewState["ScreenReportEnabled"] = value;
            }
        }
        
        protected void Page_Load(object sender, EventArgs e)
        {
            
            try
            {

                // Format values "2" and "0" are Word and PDF in the list ReduceOpciones builds,
                // and both set the invoice report's isWord flag.
                if (rblFormatos.SelectedValue == "2" || rblFormatos.SelectedValue == "0")
                {
                    rptReportPedimentoFacturas.isWord = "true";
                }

                if (rblFormatos.SelectedValue == "2" || rblFormatos.SelectedValue == "0")
                {
                    rptBuyers.format = "true";
                }

                // Value "4" is the Pantalla option, and it switches rptBuyers to "pantalla"; other
                // values leave that property unchanged.
                if (rblFormatos.SelectedValue == "4")
                {
                    rptBuyers.format = "pantalla";
                }


                // Cleared on every request so that a message from an earlier postback does not
                // stay on the page.
                lblMensajes.Text = string.Empty;

                if (Request.QueryString["Parameter"] != null)
                {
                    // Int32.Parse throws FormatException on a value that is not numeric, and the
                    // catch below handles only SupplyTrackValidationException.
                    parameterImage = Int32.Parse(Request.QueryString["Parameter"].ToString());
                }
                
                if (Request.QueryString["Supplier"] != null)
                {
                    supplierNumber = Request.QueryString["Supplier"].ToString();
                }
  
                // Culture, resources, lookup lists and picker access are set up only on the first
                // request.
                if (!IsPostBack)
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                    LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                    // Keeps the first two letters of the culture name, so "es-MX" gives "es",
                    // which is later passed as cParam2.
                    cultura = Session["culture"].ToString().Substring(0, 2);
                    // Sets "0" only when the key is missing, so an existing value is kept.
                    if ((object)Session["Generando"] == null)
                    {
                        Session["Generando"] = "0";
                    }
                    LoadStatusInvoices();
                    LoadTransportType();
                    LoadCausesSpotBuy();
                    LoadCurrency();
                    LoadCauseException();
                    LoadCausativeException();
                    LoadYearsBilling();
                    // A report id in the query string locks both pickers to that single report.
                    if ((object)Request.QueryString["IdReporte"] != null)
                    {
                        cmbModulos.Enabled = false;
                        cmbReportes.Enabled = false;
                        AllReports = false;
                        // Report 69 can arrive with an account number, which is filled into
                        // txtCuenta and checked at once.
                        if (Request.QueryString["IdReporte"].ToString() == "69")
                        {
                            if ((object)Request.QueryString["AccountNumber"] != null)
                            {
                                txtCuenta.Text = Request.QueryString["AccountNumber"].ToString();
                                ValidarCuenta();
                            }
                        }
                    }
                    else {
                        // With no report id, role "1471" decides whether the user may browse every
                        // module and report.
                        if (new SecurityBLL(getLoginInfo()).IsInRole("1471"))
                        {

                            AllReports = true;
                            cmbModulos.Enabled = true;
                            cmbReportes.Enabled = true;
                        }
                        else {
                            AllReports = false;
                            cmbModulos.Enabled = false;
                            cmbReportes.Enabled = false;
                        }
                    }
                }
                

                // Reloaded on every request, postbacks included, before any code below uses the
                // catalog.
                CargarXmlReportes(Server.MapPath("../Recursos/xmlReportes.xml"));
                tipoUsuario = Session["Tipo"].ToString();
                if ((object)Request.QueryString["IdReporte"] != null)
                {
                    SelectFiltersReport();
                    string id = Request.QueryString["IdReporte"];
                    string script;
                    // Only id "50" builds a script here; other ids go straight to the automatic
                    // generation below.
                    switch (id)
                    {
                        case "50": //Detalle Partes
                            
                            string param2 = Request.QueryString["IdParte"];
                            rblFormatos.SelectedIndex = 4;
                            // For example, IdCompania 7, culture "es" and IdParte "A1" give
                            // "tipo=4&Reporte=50&cParam1=7&cParam2=es&IdPart=A1".
                            script = "tipo=" + 4 +
                                        "&Reporte=50"+ 
                                             "&cParam1=" + Session["IdCompania"].ToString()+ 
                                             "&cParam2=" + cultura +
                                             "&IdPart="+param2
                                             ;
                            CargaReporte(script, false, string.Empty);
                            break;
                    }
                    
                    // On the first request, any id other than 89, 91, 92 and 93 selects the first
                    // format and runs the Generate handler directly with null event arguments.
                    if(!IsPostBack)
                        if ((object)Request.QueryString["IdReporte"] != null && Request.QueryString["IdReporte"] != "89" && Request.QueryString["IdReporte"] != "91" && Request.QueryString["IdReporte"] != "92" && Request.QueryString["IdReporte"] != "93")
                        {
                            rblFormatos.Items[0].Selected = true;
                            btnGenerar_Click(btnGenerar, null);
                        }

                }
                else
                    cargarCamposParametros();

                if (Request.QueryString["PopUp"] != null)
                    PageContent.PopupMode = true;
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMensajes.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // Placed after the try/catch so that the report controls are shown even when
            // validation failed.
            trReportControls.Visible = true;
            
        }

        #region Metodos Carga Cmbo


        /// <summary>
        /// Deserializes the whole catalog file into fileXML; a missing file or XML that does not
        /// match FileXmlReportes throws from the reader or the serializer.
        /// </summary>
        public void CargarXmlReportes(string ruta)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(FileXmlReportes));
            XmlTextReader reader = new XmlTextReader(ruta);
            this.fileXML = (FileXmlReportes)serializer.Deserialize(reader);
            reader.Close();
        }

        

         /// <summary>
         /// Scans the catalog in order, and the first report whose Id matches supplies the module;
         /// returns an empty string when none match.
         /// </summary>
         public string getmodulo (string id){
            string mod = "";
            foreach (Reporte report in fileXML.Reportes)
            {
                if (id == report.Id)
                {
                    mod = report.Modulo;
                    break;
                }
            }
            return mod;
        } 


        /// <summary>
        /// Rebuilds the format list and keeps the previous choice where it can. Report "2" in
        /// module "1" offers only the two Excel formats, so an earlier "2", "0" or "4" falls back
        /// to "1". Every other report gets all five formats and defaults to "0" (PDF) when nothing
        /// was chosen.
        /// </summary>
        private void ReduceOpciones() {

            string vValor = "";

            vValor = rblFormatos.SelectedValue.ToString();

            rblFormatos.Items.Clear();

            if (cmbReportes.SelectedValue.ToString() == "2" && cmbModulos.SelectedValue.ToString() == "1")
            {
                rblFormatos.Items.Add(new ListItem("Excel(2003-2007)", "1"));
                rblFormatos.Items.Add(new ListItem("Excel(97-2000)", "3"));
                if (vValor != "")
                {
                    if (vValor.Equals("1") || vValor.Equals("3"))
                        rblFormatos.SelectedValue = vValor;
                    else
                        rblFormatos.SelectedValue = "1";
                }
                else
                    rblFormatos.SelectedValue = "1";
            }
            else
            {
                rblFormatos.Items.Add(new ListItem("Excel(2003-2007)", "1"));
                rblFormatos.Items.Add(new ListItem("Excel(97-2000)", "3"));
                rblFormatos.Items.Add(new ListItem("Word", "2"));
                rblFormatos.Items.Add(new ListItem("PDF", "0"));
                rblFormatos.Items.Add(new ListItem("Pantalla", "4"));
                if (vValor != "")
                    rblFormatos.SelectedValue = vValor;
                else
                    rblFormatos.SelectedValue = "0";                    
            }
        }

        /// <summary>
        /// All resetting is left to ClearAll.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e) {
            ClearAll();
        }
        #endregion




    }
}
