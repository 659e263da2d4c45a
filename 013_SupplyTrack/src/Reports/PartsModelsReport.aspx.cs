/*
 * Builds a filtered material report from the ST_PartModelReport stored procedure. GetFieldValues
 * gathers the form's filter controls into a keyed dictionary, and GenerateDataSource reads those
 * same keys back and turns them into SQL parameters. GenerateParameters supplies localized column
 * labels and the company logo URL to the report, while the static getters give its title, .rdlc
 * path and export formats. On the first request, Page_Load fills the unit and material-type
 * dropdowns from catalogs and hides the extra-filter section with a startup script, and
 * ClearFields puts every control back to its initial state.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Resources;
using System.Reflection;
using System.Configuration;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Controls;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.WEB.Reports
{
    public partial class PartsModelsReport : ReportPage
    {
        /// <summary>
        /// Declared with new, so it hides the base class member of the same name; it is assigned
        /// only in Page_Load on the first, non-postback request.
        /// </summary>
        protected new ResourceManager LocRM;



        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);


        }

        /// <summary>
        /// The static getters in this group describe the report without creating a page: its title
        /// key, the path of its definition, and its formats.
        /// </summary>
        public static string GetReportTitle()
        {
            return "PartsModelsReport";
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/PartsModelsReport.rdlc";
        }

        /// <summary>
        /// Five formats can be chosen; GetDefaultFormat picks EXCEL from among them.
        /// </summary>
        public static ReportFormat[] GetAvailableFormats()
        {

            return new[] { ReportFormat.WORD, ReportFormat.HTML, ReportFormat.PDF, ReportFormat.EXCEL, ReportFormat.CSV };

        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.EXCEL;
        }

        #region Report's Data Source Methods
        /// <summary>
        /// The dictionary passed in is expected to use the keys that GetFieldValues writes, so a
        /// key renamed in one method must be renamed in the other too.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, object> fields)
        {

            string Type = GetString(fields, "Type");
            string MaterialNumber = GetString(fields, "MaterialNumber");
            string DescriptionSpanish = GetString(fields, "DescriptionSpanish");
            string DescriptionEnglish = GetString(fields, "DescriptionEnglish");
            string AmericanHTS = GetString(fields, "AmericanHTS");
            string MexicanHTS = GetString(fields, "MexicanHTS");
            int IdMaterialType = GetInt32(fields, "IdMaterialType");
            string MaterialDescription = GetString(fields, "MaterialDescription");
            string Active = GetString(fields, "Active");
            int IdPUM = GetInt32(fields, "IdPUM");
            string PUMDescription = GetString(fields, "PUMDescription");
            int IdTUM = GetInt32(fields, "IdTUM");
            string TUMDescription = GetString(fields, "TUMDescription");
            int IdCUM = GetInt32(fields, "IdCUM");
            string CUMDescription = GetString(fields, "CUMDescription");
            // A blank weight becomes -1, and -1 is what the procedure receives for that bound. For
            // example, NetWeight "12.5" is sent as 12.5, while an empty ToNetWeight is sent as -1.
            // Text that is not a number makes decimal.Parse throw a FormatException.
            Decimal NetWeight = -1;
            if (!string.IsNullOrEmpty(GetString(fields,"NetWeight")))
                NetWeight = decimal.Parse(GetString(fields, "NetWeight"));
            Decimal ToNetWeight = -1;
            if (!string.IsNullOrEmpty(GetString(fields,"ToNetWeight")))
                ToNetWeight = decimal.Parse(GetString(fields, "ToNetWeight"));
            Decimal GrossWeight = -1;
            if (!string.IsNullOrEmpty(GetString(fields,"GrossWeight")))
                GrossWeight = decimal.Parse(GetString(fields, "GrossWeight"));
            Decimal ToGrossWeight = -1;
            if (!string.IsNullOrEmpty(GetString(fields, "ToGrossWeight")))
                ToGrossWeight = decimal.Parse(GetString(fields, "ToGrossWeight"));
   
            // The company is read from LoginInfo.CurrentLoginInfo at call time, but the culture
            // comes from the static li field.
            var IdCompany = LoginInfo.CurrentLoginInfo.IdCompany;
            string Culture = li.Culture;

            // Every parameter is added up front. The text filters are created with only a VarChar
            // type and no value, and they get a value below only when their trimmed input is
            // non-empty.
            List<SqlParameter> lstParams = new List<SqlParameter>();

            // Numeric ids go in unchanged. A dropdown left on its placeholder sends 0, because
            // GetFieldValues parses the placeholder's value "0".
            lstParams.Add(new SqlParameter("@Type", Type));
            lstParams.Add(new SqlParameter("@MaterialNumber", SqlDbType.VarChar));
            lstParams.Add(new SqlParameter("@DescriptionSpanish", SqlDbType.VarChar));
            lstParams.Add(new SqlParameter("@DescriptionEnglish", SqlDbType.VarChar));
            lstParams.Add(new SqlParameter("@AmericanHTS", SqlDbType.VarChar));
            lstParams.Add(new SqlParameter("@MexicanHTS", SqlDbType.VarChar));
            lstParams.Add(new SqlParameter("@IdMaterialType", IdMaterialType));
            lstParams.Add(new SqlParameter("@MaterialDescription", SqlDbType.VarChar));
            lstParams.Add(new SqlParameter("@Active", SqlDbType.VarChar));
            lstParams.Add(new SqlParameter("@IdPUM", IdPUM));
            lstParams.Add(new SqlParameter("@PUMDescription", SqlDbType.VarChar));
            lstParams.Add(new SqlParameter("@IdTUM", IdTUM));
            lstParams.Add(new SqlParameter("@TUMDescription", SqlDbType.VarChar));
            lstParams.Add(new SqlParameter("@IdCUM", IdCUM));
            lstParams.Add(new SqlParameter("@CUMDescription", SqlDbType.VarChar));
            lstParams.Add(new SqlParameter("@NetWeight", NetWeight));
            lstParams.Add(new SqlParameter("@ToNetWeight", ToNetWeight));
            lstParams.Add(new SqlParameter("@GrossWeight", GrossWeight));
            lstParams.Add(new SqlParameter("@ToGrossWeight", ToGrossWeight));
            lstParams.Add(new SqlParameter("@IdCompany", IdCompany));
            lstParams.Add(new SqlParameter("@Culture", Culture));

            // Los filtros siguientes son opcionales. Solo se envian
            if (!string.IsNullOrEmpty(MaterialNumber.Trim()))
                PartsModelsReport.GetParameter(lstParams, "@MaterialNumber").Value = MaterialNumber.Trim();

            if (!string.IsNullOrEmpty(DescriptionSpanish.Trim()))
                PartsModelsReport.GetParameter(lstParams, "@DescriptionSpanish").Value = DescriptionSpanish.Trim();

            if (!string.IsNullOrEmpty(DescriptionEnglish.Trim()))
                PartsModelsReport.GetParameter(lstParams, "@DescriptionEnglish").Value = DescriptionEnglish.Trim();

            if (!string.IsNullOrEmpty(AmericanHTS.Trim()))
                PartsModelsReport.GetParameter(lstParams, "@AmericanHTS").Value = AmericanHTS.Trim();

            if (!string.IsNullOrEmpty(MexicanHTS.Trim()))
                PartsModelsReport.GetParameter(lstParams, "@MexicanHTS").Value = MexicanHTS.Trim();

            if (!string.IsNullOrEmpty(MaterialDescription.Trim()))
                PartsModelsReport.GetParameter(lstParams, "@MaterialDescription").Value = MaterialDescription.Trim();

            if (!string.IsNullOrEmpty(Active.Trim()))
                PartsModelsReport.GetParameter(lstParams, "@Active").Value = Active.Trim();

            if (!string.IsNullOrEmpty(PUMDescription.Trim()))
                PartsModelsReport.GetParameter(lstParams, "@PUMDescription").Value = PUMDescription.Trim();

            if (!string.IsNullOrEmpty(TUMDescription.Trim()))
                PartsModelsReport.GetParameter(lstParams, "@TUMDescription").Value = TUMDescription.Trim();

            if (!string.IsNullOrEmpty(CUMDescription.Trim()))
                PartsModelsReport.GetParameter(lstParams, "@CUMDescription").Value = CUMDescription.Trim();

            // The list of parameters is handed to the helper as an array, after the optional
            // values have been set.
            DataSet ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_PartModelReport",
            lstParams.ToArray());

            // An empty result stops report generation with a localized exception message, so the
            // caller never gets an empty DataSet.
            if (DataSetHelper.IsEmpty(ds))
            {
                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
            }

            // The first result table is renamed, both its namespace and its name, to DataSet1. Any
            // report data source that looks the table up by name must use that name.
            ds.Tables[0].Namespace = "DataSet1";
            ds.Tables[0].TableName = "DataSet1";

            return ds;
        }
        #endregion

        #region Report's Fields Generators (Parameters and Fields)
        /// <summary>
        /// The argument is not read. The result maps each report parameter name to a localized
        /// label, plus RutaImagen for the current company's logo URL.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
        {
            return new Dictionary<string, object>()
            {
                {"PartsReportName", Resources.SupplyTrack.PartsReportName},
                {"ModelsReportName", Resources.SupplyTrack.ModelsReportName},
                {"RutaImagen", clsImpresionDocumentos.GetCurrentCompanyLogoURL()},
                {"MaterialNumber", Resources.SupplyTrack.MaterialNumber },
                {"Type", Resources.SupplyTrack.Type },
                {"DescriptionSpanish", Resources.SupplyTrack.MaterialDescriptionSpanish },
                {"DescriptionEnglish", Resources.SupplyTrack.MaterialDescriptionEnglish },
                {"MexicanHTSCode", Resources.SupplyTrack.FraccionMX },
                {"AmericanHTSCode", Resources.SupplyTrack.USHTSCode },
                {"PUM", Resources.SupplyTrack.PMU },
                {"PUMDescription", Resources.SupplyTrack.PUMDescription },
                {"TUM", Resources.SupplyTrack.UMT },
                {"TUMDescription", Resources.SupplyTrack.TUMDescription },
                {"CUM", Resources.SupplyTrack.CMU},
                {"CUMDescription", Resources.SupplyTrack.CUMDescription },
                {"MaterialType", Resources.SupplyTrack.MaterialType},
                {"MaterialTypeDescription", Resources.SupplyTrack.MaterialTypeDescription },
                {"NetWeight", Resources.SupplyTrack.NetWeight },
                {"GrossWeight", Resources.SupplyTrack.GrossWeight },
                {"Active", Resources.SupplyTrack.ActiveInactive }
            };
        }


        #endregion

        #region Generator's page settings
        protected void Page_Load(object sender, EventArgs e)
        {
            // The lists are filled only on the first request. cargarComboTiposMaterial appends
            // items rather than rebinding, so calling it again on a postback would add duplicates.
            if (!Page.IsPostBack)
            {
               LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly() );
               // The hidden field holds whether the extra-filter section is shown. "0" here
               // matches the section being hidden by HideSection just after.
               txtShowOtrosFiltros.Value = "0";
               lblOtrosFiltros.InnerHtml = Resources.SupplyTrack.OtherFilters;
               loadDropDownList();
               HideSection();
            }
        }
        #endregion

        #region Report's Page Controls
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearFields();
        }

        /// <summary>
        /// Every filter is reset to the state that GetFieldValues reads as "no filter": empty text,
        /// dropdown index 0, and the first radio item.
        /// </summary>
        public override void ClearFields()
        {
            //Limpiar Datos
            rblMaterial.Items[0].Selected = true;
            txtMaterialNumber.Text = string.Empty;
            txtDescriptionSpanish.Text = string.Empty;
            txtDescriptionEnglish.Text = string.Empty;
            txtAmericanHTS.Text = string.Empty;
            txtMexicanHTS.Text = string.Empty;
            ddlMaterialType.SelectedIndex = 0;
            txtDescriptionMaterial.Text = string.Empty;
            rblActive.Items[0].Selected = true;
            ddlPUM.SelectedIndex = 0;
            txtDescriptionPUM.Text = string.Empty;
            ddlTUM.SelectedIndex = 0;
            txtDescriptionTUM.Text = string.Empty;
            ddlUMC.SelectedIndex = 0;
            txtCUMDescription.Text = string.Empty;
            txtNetWeight.Text = string.Empty;
            txtToNetweight.Text = string.Empty;
            txtGrossWeight.Text = string.Empty;
            txtToGrossWeight.Text = string.Empty;
            txtShowOtrosFiltros.Value = "0";
            // This uses the same type and key, ocultarweb1, as HideSection. ScriptManager
            // registers only one script per type and key in a request, so the two cannot both be
            // emitted in the same response.
            ScriptManager.RegisterStartupScript(this, this.GetType(),
                "ocultarweb1", "<script type=\"text/javascript\" language=\"javascript\">Cargar();</script>", false);    
        }       

        #endregion
        #region "Campos y parametros"
        /// <summary>
        /// The keys here must match the ones GenerateDataSource reads. The dropdown values go
        /// through int.Parse, which works because every dropdown item's value is numeric, with "0"
        /// for the placeholders.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            return new Dictionary<string, object>
            {
                {"Type", rblMaterial.SelectedValue},
                { "MaterialNumber", txtMaterialNumber.Text},
                { "DescriptionSpanish", txtDescriptionSpanish.Text},
                { "DescriptionEnglish", txtDescriptionEnglish.Text},
                { "AmericanHTS", txtAmericanHTS.Text},
                { "MexicanHTS", txtMexicanHTS.Text},
                { "IdMaterialType", int.Parse( ddlMaterialType.SelectedValue)},
                { "MaterialDescription", txtDescriptionMaterial.Text},
                { "Active", rblActive.SelectedValue.ToString() },
                { "IdPUM", int.Parse(ddlPUM.SelectedValue)},
                { "PUMDescription", txtDescriptionPUM.Text},
                { "IdTUM", int.Parse(ddlTUM.SelectedValue)},
                { "TUMDescription", txtDescriptionTUM.Text},
                { "IdCUM",  int.Parse(ddlUMC.SelectedValue)},
                { "CUMDescription", txtCUMDescription.Text},
                { "NetWeight", txtNetWeight.Text},
                { "ToNetWeight", txtToNetweight.Text},
                { "GrossWeight", txtGrossWeight.Text},
                { "ToGrossWeight", txtToGrossWeight.Text }        
            };
        }
        #endregion

        #region Customer Functions


    

        /// <summary>
        /// Fills ddlMaterialType with two fixed entries and then one entry per active catalog item
        /// of domain 21, in the order returned by SelectCatOrdered.
        /// </summary>
        public void cargarComboTiposMaterial()
        {
            CatalogoBLL cat_cls = new CatalogoBLL(li);
            Catalogo cat = new Catalogo();
            //Obtener catalogos del dominio 21
            cat.IdDominio = 21;
            cat.Activo = true;
            cat.Culture = li.Culture;
            IList<Catalogo> ordenes_pintura = new List<Catalogo>();
            //Ordenar por TIPO, si tienen el mismo tal en lugar de desplegar (TIPO) se desplegara (TIPO / DESCRIPCION)
            ordenes_pintura = cat_cls.SelectCatOrdered(cat);
            // Crear objeto de tipo item para establecerlo en el combo de Ordenes
            System.Web.UI.WebControls.ListItem li_orden_pintura = new System.Web.UI.WebControls.ListItem("(---)", "0");
            //Se crea
            ddlMaterialType.Items.Add(li_orden_pintura);
            //Crear un objeto de tipo item para establecer el valor que se desplegara ⇒ "TODO LO DEMAS"
            li_orden_pintura = new System.Web.UI.WebControls.ListItem(Resources.SupplyTrack.EverythingElse.ToUpper(), "0");
            //Se agrega
            ddlMaterialType.Items.Add(li_orden_pintura);
            //Este for sirve para cambiar el valor del combo al valor deseado que sera el de TIPO + DESCRIPCION 
            //en caso de que sean diferentes. Las variables que contendran los catalogos del dominio se cambian 
            //pues aqui es donde quedan guardados el TIPO y la DESCRIPCION no en la variable li_orden_pintura utilizada mas arriba
            // foreach es el equivalente de for pero en c#
            foreach (Catalogo tipoMaterial in ordenes_pintura)
            {
                // Este if checa el idioma y si es Ingles le pone el de Talmero usando el stringvar1 en lugar del Nombre o DESCRIPCION
                if (li.Culture == "en-US")
                {
                    // In English, Name and Description are compared after trimming. For example,
                    // with StringVar1 "A" and Name "Steel", a Description of "Steel" gives "A
                    // Steel", while a Description of "Sheet" gives "A Steel / Sheet".
                    tipoMaterial.Name = tipoMaterial.Name.Trim().Equals(tipoMaterial.Description.Trim()) ? tipoMaterial.StringVar1 + " " + tipoMaterial.Name : tipoMaterial.StringVar1 + " " + tipoMaterial.Name + " / " + tipoMaterial.Description;

                }
                else
                {
                    //Si el idioma es espa;ol entonces le pone el tipo y la descripcion
                    tipoMaterial.Name = tipoMaterial.Nombre.Trim().Equals(tipoMaterial.Descripcion.Trim()) ? tipoMaterial.StringVar1 + " " + tipoMaterial.Nombre : tipoMaterial.StringVar1 + " " + tipoMaterial.Nombre + " / " + tipoMaterial.Descripcion;
                }
                //crea el item
                li_orden_pintura = new System.Web.UI.WebControls.ListItem(tipoMaterial.Name, tipoMaterial.IdCatalogo.ToString());
                //agrega el item al combo
                ddlMaterialType.Items.Add(li_orden_pintura);
            }
            //por ultimo se cambia el valor a seleccionar en el combo al elemento con el indice 0 en este caso sera el combo de (---)
            ddlMaterialType.SelectedIndex = 0;

        }
        /// <summary>
        /// The same domain-15 code list, filtered to OfficialAnnex22 entries, feeds all three unit
        /// dropdowns. A placeholder with IdCodigo 0 is inserted at index 0 so that each list can
        /// start on "(---)".
        /// </summary>
        protected void loadDropDownList()
        {
            CatalogoBLL cat_cls = new CatalogoBLL(li);

            IList<Catalogo> tiposcontenedores = cat_cls.SelectCodigos(new Catalogo
                                                                          {
                                                                              IdDominio = 15, OfficialAnnex22 = true
                                                                          });

            // Agregar Item General (---)
            tiposcontenedores.Insert(0, new Catalogo { IdCodigo = 0, Nombre = "(---)" });

            // Llenar los combos
            ddlPUM.DataSource = tiposcontenedores;
            // IdCodigo becomes the item value, which GetFieldValues later parses as IdPUM, IdTUM
            // or IdCUM.
            ddlPUM.DataValueField = "IdCodigo";
            ddlPUM.DataTextField = "Nombre";
            ddlPUM.DataBind();

            ddlTUM.DataSource = tiposcontenedores;
            ddlTUM.DataValueField = "IdCodigo";
            ddlTUM.DataTextField = "Nombre";
            ddlTUM.DataBind();

            ddlUMC.DataSource = tiposcontenedores;
            ddlUMC.DataValueField = "IdCodigo";
            ddlUMC.DataTextField = "Nombre";
            ddlUMC.DataBind();

            // Seleccionar item de fui (---)
            ddlPUM.SelectedValue = "0";
            ddlTUM.SelectedValue = "0";
            ddlUMC.SelectedValue = "0";
            //Inicia combo tipo
            cargarComboTiposMaterial();
        }

        // Get a SqlParameter object.
        public static SqlParameter GetParameter(List<SqlParameter> lstParams, string nameParameter)
        {


            // The first parameter whose name matches, ignoring case, is returned. If nothing
            // matches, null is returned, so callers that set .Value on the result need a name that
            // was already added.
            foreach (SqlParameter p in lstParams)
            {
                if (string.Compare(p.ParameterName, nameParameter, true) == 0)
                {
                    return p;
                }
            }
            return null;
        }




        /// <summary>
        /// Control de visualizacion de componentes en la vista.
        /// </summary>
        protected void HideSection()
        {
            // The client function Ocultar is given the ids of the section, its toggle button and
            // the hidden state field.
            ScriptManager.RegisterStartupScript(this, this.GetType(),
                "ocultarweb1", "<script type=\"text/javascript\" language=\"javascript\">Ocultar('divOtrosFiltros','btnOtrosFiltros','txtShowOtrosFiltros');</script>", false);
        }
        #endregion

        /// <summary>
        /// This is assigned from LoginInfo.CurrentLoginInfo when the type is initialized. It
        /// supplies the culture to GenerateDataSource and to both catalog loaders, and the session
        /// object to CatalogoBLL.
        /// </summary>
        private static LoginInfo li = LoginInfo.CurrentLoginInfo;
    }


}
#pragma warning restore CS0169, CS0649
