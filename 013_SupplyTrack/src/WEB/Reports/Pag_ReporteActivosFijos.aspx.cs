/*
 * Serves the fixed-assets report screen. The filter user control RVFilter supplies the criteria.
 * GetFieldValues packs them, along with session and login values, into a keyed dictionary.
 * GenerateDataSource maps that dictionary onto 21 SQL parameters for
 * clsPartes.GetReporteActivosFijos, and the first table of the result is bound to grdActivosFijos.
 * On a first request without a 'fields' query value, Page_Load checks role 1709, resets the
 * filter, applies the company's default date type and interval, and loads the grid only when both
 * defaults exist. ConfigureScreenReport pushes a saved dictionary back into the filter before
 * querying, and static helpers give the title, RDLC path, formats and label parameters for the
 * printed report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using SupplyTrack.Tools;
using SupplyTrack.WEB.Controls;
using SupplyTrack.WEB.Sections;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Controls;

namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_ReporteActivosFijos : ReportPage
    {
        /// <summary>
        /// Static, so one value is held for the whole application domain rather than per request.
        /// GetFieldValues and GetReportTitle reassign it from LoginInfo.CurrentLoginInfo, while
        /// GenerateDataSource and GenerateParameters use whatever it holds at that moment.
        /// </summary>
        private static LoginInfo li = LoginInfo.CurrentLoginInfo;
        public string busquedaAvanzada = "0";
        /// <summary>
        /// Reads the login from Session["objLoginInfo"] on each call, unlike the static li. The
        /// cast yields null when that entry is absent.
        /// </summary>
        public static LoginInfo getLoginInfo()
        {
            LoginInfo logInfo = (LoginInfo)HttpContext.Current.Session[("objLoginInfo")];
            return logInfo;
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // RVFilter.GetFields runs before AdvancedSearch is read, on both initial requests and
            // postbacks.
            RVFilter.GetFields();
            this.busquedaAvanzada = this.RVFilter.AdvancedSearch;
            SecurityBLL securityBLL = new SecurityBLL((LoginInfo)base.Session["objLoginInfo"]);
            // Only a first request without a 'fields' query value goes through the role check and
            // default setup. Postbacks and requests carrying 'fields' skip the whole block.
            if (!base.Page.IsPostBack && base.Request.QueryString["fields"] == null )
            {
                if (!securityBLL.IsInRole("1709"))
                {
                    // Response.Redirect with a single argument ends the response, so a user
                    // without role 1709 never reaches the filter setup below.
                    base.Response.Redirect("~/formas/noacceso.aspx");
                }
                // Controls are filled and then reset by limpiar before the company defaults are
                // written, so those defaults are the last values set.
                RVFilter.LlenadoControles();

                this.RVFilter.limpiar();

                Settings Settings = new Settings();
                Settings.IdCompany = getLoginInfo().IdCompany;
                SettingsBLL SettingsBLL = new SettingsBLL(li);
                // IdCompany comes from the session login, while the BLL is built from the static
                // li.
                Settings = SettingsBLL.SelectTipoFechaIntervalo(Settings);

                // Both null and "-1" mean no default, which leaves the dropdown as limpiar left
                // it.
                if (Settings.IntervalDefaultAssets != null && Settings.IntervalDefaultAssets != "-1")
                {
                    RVFilter.ddlFechaIntervaloValue(Settings.IntervalDefaultAssets);
                }
                if (Settings.DateTypeDefaultAssets != null && Settings.DateTypeDefaultAssets != "-1")
                {
                    RVFilter.ddlTipoFechaValue(Settings.DateTypeDefaultAssets);
                }

                // The grid is filled on first load only when a date-type default and an interval
                // default both exist. If either is missing, the page opens with an empty grid.
                if (Settings.DateTypeDefaultAssets != null && Settings.DateTypeDefaultAssets != "-1" && Settings.IntervalDefaultAssets != null && Settings.IntervalDefaultAssets != "-1")
                {
                    this.LoadGridView();
                }
            }
        }
        /// <summary>
        /// The new page index is set before any rebind, so the reloaded rows show the requested
        /// page.
        /// </summary>
        public void indexChangingActivosFijos(object sender, GridViewPageEventArgs e)
        {
            this.grdActivosFijos.PageIndex = e.NewPageIndex;
            // Without 'fields', the data is fetched again with advanced search forced to "0". The
            // GridView does not keep its DataSource between postbacks.
            if (base.Request.QueryString["fields"] == null)
            {
                this.busquedaAvanzada = "0";
                this.LoadGridView();
            }
            
            this.grdActivosFijos.DataBind();
        }
        public void LoadGridView()
        {
            // Only the first table of the returned DataSet is bound.
            DataSet dataSet = Pag_ReporteActivosFijos.GenerateDataSource(this.GetFieldValues(ReportFormat.ScreenFORMAT));
            this.grdActivosFijos.DataSource = dataSet.Tables[0];
            this.grdActivosFijos.DataBind();
        }
        public override void ClearFields()
        {
            this.RVFilter.limpiar();
        }
        /// <summary>
        /// Collects the criteria under the keys that GenerateDataSource, GenerateParameters and
        /// ConfigureScreenReport read. Every key that GenerateDataSource reads must be present, or
        /// its dictionary indexer throws KeyNotFoundException.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            // Refreshes the static li from the current login before its company and culture are
            // read below.
            li = LoginInfo.CurrentLoginInfo;
            SecurityBLL securityBLL = new SecurityBLL(li);
            RVFilter.GetFields();

            dictionary.Add("BusquedaAvanzada", this.busquedaAvanzada);
            dictionary.Add("IdCompany", li.IdCompany);
            dictionary.Add("Material", this.RVFilter.NumeroParte);
            dictionary.Add("Descripcion", this.RVFilter.Descripcion);
            dictionary.Add("IdTipo", this.RVFilter.TipoMaterial);
            // TipoMaterialDesc is not sent to the query. GenerateParameters uses it to print the
            // chosen type's text among the filters.
            dictionary.Add("TipoMaterialDesc", this.RVFilter.TipoMaterialDesc);
            dictionary.Add("Marca", this.RVFilter.Marca);
            dictionary.Add("Modelo", this.RVFilter.Modelo);
            dictionary.Add("NS", this.RVFilter.NumeroSerie);
            dictionary.Add("TAG", this.RVFilter.TAG);
            dictionary.Add("Factura", this.RVFilter.NumeroFactura);
            dictionary.Add("COVE", this.RVFilter.Cove);
            dictionary.Add("FechaFacturaI", this.RVFilter.FacturaInicial);
            dictionary.Add("FechaFacturaF", this.RVFilter.FacturaFinal);
            dictionary.Add("Pedimento", this.RVFilter.NumeroPedimento);
            dictionary.Add("FechaPagoI", this.RVFilter.PagoInicial);
            dictionary.Add("FechaPagoF", this.RVFilter.PagoFinal);

            // Session["IdEntidad"] and, below, Session["Tipo"] must be set; a missing entry makes
            // ToString throw NullReferenceException.
            dictionary.Add("IdEntidad", base.Session["IdEntidad"].ToString());

            dictionary.Add("FlagToPrintInScreen", this.AbstractReport1.SelectedFormat);

            dictionary.Add("TipoSesion", base.Session["Tipo"].ToString());
            dictionary.Add("Cultura", li.Culture);
            dictionary.Add("TipoFecha", this.RVFilter.DefaultDate);
            dictionary.Add("IntervalDefault", this.RVFilter.IntervalDefault);

            return dictionary;
        }
        /// <summary>
        /// Chooses the title by the login culture. "en-US" and "es-MX" each get their own text, and
        /// any other culture gets an empty string.
        /// </summary>
        public static string GetReportTitle()
        {
            li = LoginInfo.CurrentLoginInfo;
            if (li.Culture == "en-US")
            {
                return "Assets Report";
            }
            if (li.Culture == "es-MX")
            {
                return "Reporte Activos Fijos";
            }
            return "";
        }
        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/ReporteActivosFijos.rdlc";
        }
        public static ReportFormat[] GetAvailableFormats()
        {
            // PDF and screen are the only formats offered, and GetDefaultFormat picks screen.
            return new ReportFormat[]
			{
				ReportFormat.pdfFORMAT,
				ReportFormat.ScreenFORMAT
			};
        }
        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.ScreenFORMAT;
        }
        /// <summary>
        /// Maps the criteria dictionary onto the parameter array by fixed index. Each parameter's
        /// name, SQL type and position must stay in step with what clsPartes.GetReporteActivosFijos
        /// expects.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, object> dic)
        {
            new LogActionBLL(li);
            SqlParameter[] array = new SqlParameter[21];
            array[0] = new SqlParameter("@BusquedaAvanzada", SqlDbType.VarChar);
            array[1] = new SqlParameter("@IdCompany", SqlDbType.Int);
            array[2] = new SqlParameter("@Material", SqlDbType.VarChar);
            array[3] = new SqlParameter("@Descripcion", SqlDbType.VarChar);
            array[4] = new SqlParameter("@IdTipo", SqlDbType.Int);
            array[5] = new SqlParameter("@Marca", SqlDbType.VarChar);
            array[6] = new SqlParameter("@Modelo", SqlDbType.VarChar);
            array[7] = new SqlParameter("@NS", SqlDbType.VarChar);
            array[8] = new SqlParameter("@TAG", SqlDbType.VarChar);
            array[9] = new SqlParameter("@Factura", SqlDbType.VarChar);
            array[10] = new SqlParameter("@COVE", SqlDbType.VarChar);
            array[11] = new SqlParameter("@FechaFacturaI", SqlDbType.VarChar);
            array[12] = new SqlParameter("@FechaFacturaF", SqlDbType.VarChar);
            array[13] = new SqlParameter("@Pedimento", SqlDbType.VarChar);
            array[14] = new SqlParameter("@FechaPagoI", SqlDbType.VarChar);
            array[15] = new SqlParameter("@FechaPagoF", SqlDbType.VarChar);
            array[16] = new SqlParameter("@IdEntidad", SqlDbType.Int);
            array[17] = new SqlParameter("@TipoFecha", SqlDbType.VarChar);
            array[18] = new SqlParameter("@Cultura", SqlDbType.VarChar);
            array[19] = new SqlParameter("@Intervalo", SqlDbType.VarChar);
            array[20] = new SqlParameter("@TipoSesion", SqlDbType.VarChar);

            array[0].Value = dic["BusquedaAvanzada"];
            array[1].Value = dic["IdCompany"];
            array[2].Value = dic["Material"];
            array[3].Value = dic["Descripcion"];
            array[4].Value = dic["IdTipo"];
            array[5].Value = dic["Marca"];
            array[6].Value = dic["Modelo"];
            array[7].Value = dic["NS"];
            array[8].Value = dic["TAG"];
            array[9].Value = dic["Factura"];
            array[10].Value = dic["COVE"];
            // Each of the four date bounds is passed on unchanged when null. Otherwise it is
            // parsed with Convert.ToDateTime and rewritten as an eight-digit yyyyMMdd string with
            // no separators. Text that is not a date, including an empty string, makes
            // Convert.ToDateTime throw FormatException.
            if (dic["FechaFacturaI"] == null)
            {
                array[11].Value = dic["FechaFacturaI"];
            }
            else
            {
                array[11].Value = Convert.ToDateTime(dic["FechaFacturaI"]).ToString("yyyyMMdd");
            }
            if (dic["FechaFacturaF"] == null)
            {
                array[12].Value = dic["FechaFacturaF"];
            }
            else
            {
                array[12].Value = Convert.ToDateTime(dic["FechaFacturaF"]).ToString("yyyyMMdd");
            }
            array[13].Value = dic["Pedimento"];
            if (dic["FechaPagoI"] == null)
            {
                array[14].Value = dic["FechaPagoI"];
            }
            else
            {
                array[14].Value = Convert.ToDateTime(dic["FechaPagoI"]).ToString("yyyyMMdd");
            }
            if (dic["FechaPagoF"] == null)
            {
                array[15].Value = dic["FechaPagoF"];
            }
            else
            {
                array[15].Value = Convert.ToDateTime(dic["FechaPagoF"]).ToString("yyyyMMdd");
            }
            // TipoSesion is assigned before @IdEntidad because it decides that value. Session type
            // "C" sends -1 instead of the session entity, and any other type sends
            // Session["IdEntidad"].
            array[20].Value = dic["TipoSesion"];
            if (array[20].Value.ToString() != "C")
                array[16].Value = dic["IdEntidad"];
            else
                array[16].Value = -1;

            array[17].Value = dic["TipoFecha"];
            array[18].Value = dic["Cultura"];
            array[19].Value = dic["IntervalDefault"];

            DataSet reporteActivosFijos = clsPartes.GetReporteActivosFijos(array);
            // The first table is renamed DataSet1 before returning, so every caller receives it
            // under that name whatever the query called it.
            reporteActivosFijos.Tables[0].TableName = "DataSet1";
            return reporteActivosFijos;
        }
        /// <summary>
        /// Turns each data row's link buttons into client-side popups. Ids are read from
        /// grdActivosFijos.DataKeys at the row's index, and each LinkButton found gets a
        /// window.open call in OnClientClick.
        /// </summary>
        protected void grdActivosFijos_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Any exception while reading keys or building links is caught and dropped, so the row
            // still renders with whatever links were set before it.
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    var RowIndex = e.Row.RowIndex;
                    var IdFactura = -1;
                    var IdPedimento = -1;
                    var IdRectificacion = -1;
                    var IdParte = -1;
                    var opr = string.Empty;
                    var tipoOpr = string.Empty;
                    LinkButton lkbInvoice = e.Row.FindControl("lkbInvoice") as LinkButton;
                    LinkButton lkbPedimento = e.Row.FindControl("lkbPedimento") as LinkButton;
                    LinkButton lkbPedimentoRectif = e.Row.FindControl("lkbPedimentoRect") as LinkButton;
                    LinkButton lkbMaterial = e.Row.FindControl("lkbMaterial") as LinkButton;

                    // TryParse leaves 0 on failure, so -1 is set explicitly. For example, an
                    // IdFactura of 42 yields Facturas.aspx?Menu=0&IdFactura=42&TipoFactura=. A
                    // DBNull key, whose ToString is empty, yields IdFactura=-1.
                    if (!Int32.TryParse(grdActivosFijos.DataKeys[RowIndex].Values["IdFactura"].ToString(), out IdFactura))
                    {
                        IdFactura = -1;
                    }
                    if (!Int32.TryParse(grdActivosFijos.DataKeys[RowIndex].Values["IdPedimento"].ToString(), out IdPedimento))
                    {
                        IdPedimento = -1;
                    }
                    if (!Int32.TryParse(grdActivosFijos.DataKeys[RowIndex].Values["IdRectificacion"].ToString(), out IdRectificacion))
                    {
                        IdRectificacion = -1;
                    }
                    // A non-empty Operacion is passed as IdTipoOperacion to both Prepedimento
                    // links. When it is empty, opr stays empty and those links end with
                    // IdTipoOperacion=.
                    if (!string.IsNullOrEmpty(grdActivosFijos.DataKeys[RowIndex].Values["Operacion"].ToString()))
                    {
                        opr = grdActivosFijos.DataKeys[RowIndex].Values["Operacion"].ToString();
                        tipoOpr = opr == "1" ? "C" : "V";
                    }
                    if (!Int32.TryParse(grdActivosFijos.DataKeys[RowIndex].Values["IdParte"].ToString(), out IdParte))
                    {
                        IdParte = -1;
                    }

                    if (lkbInvoice != null)
                    {
                        lkbInvoice.OnClientClick = "window.open('../../Formas/Facturas.aspx?Menu=0&IdFactura=" + IdFactura + "&TipoFactura=','Facturas','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                    }
                    if (lkbPedimento != null)
                    {
                        lkbPedimento.OnClientClick = "window.open('../../Formas/Prepedimento.aspx?Menu=0&IdPrepedimento=" + IdPedimento + "&IdTipoOperacion=" +  opr +"','Pedimentos','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                    }
                    if (lkbPedimentoRectif != null)
                    {
                        // Opens the same page and window name as the pedimento link, but passes
                        // IdRectificacion as IdPrepedimento.
                        lkbPedimentoRectif.OnClientClick = "window.open('../../Formas/Prepedimento.aspx?Menu=0&IdPrepedimento=" + IdRectificacion + "&IdTipoOperacion=" + opr + "','Pedimentos','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                    }
                    if (lkbMaterial != null)
                    {
                        lkbMaterial.OnClientClick = "window.open('../../Formas/Partes.aspx?Menu=0&IdParte=" + IdParte + "','Materiales','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Builds the label and filter parameters for the printed report. Captions come from the
        /// SupplyTrack resources, except COVE, which is a literal, and the filter values are echoed
        /// back from the criteria dictionary.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> dic)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("Pedimento", Resources.SupplyTrack.Pedimento_Number);
            dictionary.Add("ClavePedimento", Resources.SupplyTrack.PedimentoCode);
            dictionary.Add("Regimen", Resources.SupplyTrack.Regimen);
            dictionary.Add("PedimentoRectificacion", Resources.SupplyTrack.Rectificacion);
            dictionary.Add("TipoCambio", Resources.SupplyTrack.ValidExchangeRateRange);
            dictionary.Add("CantidadUMCPedimento", Resources.SupplyTrack.CantidadUMCPedimento);
            dictionary.Add("UMCPedimento", Resources.SupplyTrack.CMU);
            dictionary.Add("CantidadUMTPedimento", Resources.SupplyTrack.TUMQuantity);
            dictionary.Add("UMTPedimento", Resources.SupplyTrack.UMT);
            dictionary.Add("Identificador", Resources.SupplyTrack.Identifier);
            dictionary.Add("ComplementoI", Resources.SupplyTrack.Complement1);
            dictionary.Add("ComplementoII", Resources.SupplyTrack.Complement2);
            dictionary.Add("ComplementoIII", Resources.SupplyTrack.complement3);
            dictionary.Add("Permisos", Resources.SupplyTrack.Permissions);
            dictionary.Add("FechaPago", Resources.SupplyTrack.FechaPago);
            dictionary.Add("Partida", Resources.SupplyTrack.ItemLevelNumber);
            dictionary.Add("Factura", Resources.SupplyTrack.InvoiceNumber);
            dictionary.Add("FechaFactura", Resources.SupplyTrack.InvoiceDate);
            dictionary.Add("COVE", "COVE");
            dictionary.Add("CantidadUMCFactura", Resources.SupplyTrack.QuantityUMC);
            dictionary.Add("UMCFactura", Resources.SupplyTrack.InvoiceUMC);
            dictionary.Add("CantidadUMTFactura", Resources.SupplyTrack.QuantityUMT);
            dictionary.Add("UMTFactura", Resources.SupplyTrack.UMT);
            dictionary.Add("PesoNeto", Resources.SupplyTrack.NetWeight);
            dictionary.Add("PesoBruto", Resources.SupplyTrack.GrosssWeight);
            dictionary.Add("CostoUnitario", Resources.SupplyTrack.UnitaryPrice);

            dictionary.Add("ValorDolares", Resources.SupplyTrack.ValorDolares);
            dictionary.Add("ValorComercial", Resources.SupplyTrack.ValueCommercial);
            dictionary.Add("EntryITN", Resources.SupplyTrack.ITN);
            dictionary.Add("Material", Resources.SupplyTrack.Material);
            dictionary.Add("DescripcionEsp", Resources.SupplyTrack.DescriptionEsp);
            dictionary.Add("DescripcionIng", Resources.SupplyTrack.DescriptionEng);
            dictionary.Add("FraccionMexicana", Resources.SupplyTrack.FraccionMX);
            dictionary.Add("FraccionAmericana", Resources.SupplyTrack.USHTSCode);
            dictionary.Add("PaisOrigen", Resources.SupplyTrack.CountryOfOrigins);
            dictionary.Add("Tipo", Resources.SupplyTrack.MaterialType);
            dictionary.Add("Marca", Resources.SupplyTrack.Brand);
            dictionary.Add("Modelo", Resources.SupplyTrack.Model);
            dictionary.Add("SubModelo", Resources.SupplyTrack.Submodel);
            dictionary.Add("NumeroSerie", Resources.SupplyTrack.NoSerie);
            dictionary.Add("NumeroTAG", Resources.SupplyTrack.NumeroTAG);
            dictionary.Add("Ubicacion", Resources.SupplyTrack.Location);
            dictionary.Add("Comentarios", Resources.SupplyTrack.Comments);
            dictionary.Add("Accesorios", Resources.SupplyTrack.Accessories);
            // The company name is looked up through the static li, so the header shows the company
            // of whatever login li holds at that moment.
            CompaniaBLL companiaBLL = new CompaniaBLL(li);
            Compania compania = new Compania();
            compania = companiaBLL.Select(li.IdCompany);
            dictionary.Add("Compania", compania.RazonSocial);
            dictionary.Add("lblFiltros", Resources.SupplyTrack.Filters);
            dictionary.Add("lblFltDescripcion", Resources.SupplyTrack.Description);
            dictionary.Add("lblDe", Resources.SupplyTrack.FromDate);
            dictionary.Add("lblHasta", Resources.SupplyTrack.ToDate);
            dictionary.Add("fltMaterial", ReportPage.GetString(dic, "Material"));
            dictionary.Add("fltDescripcion", ReportPage.GetString(dic, "Descripcion"));
            dictionary.Add("fltTipo", ReportPage.GetString(dic, "TipoMaterialDesc"));
            dictionary.Add("fltMarca", ReportPage.GetString(dic, "Marca"));
            dictionary.Add("fltModelo", ReportPage.GetString(dic, "Modelo"));
            dictionary.Add("fltNS", ReportPage.GetString(dic, "NS"));
            dictionary.Add("fltTAG", ReportPage.GetString(dic, "TAG"));
            dictionary.Add("fltPedimento", ReportPage.GetString(dic, "Pedimento"));
            dictionary.Add("fltFactura", ReportPage.GetString(dic, "Factura"));
            dictionary.Add("fltCOVE", ReportPage.GetString(dic, "COVE"));
            // The payment-date bounds FechaPagoI and FechaPagoF are printed under the
            // fltFechaPedimento names.
            dictionary.Add("fltFechaPedimentoI", ReportPage.GetDateTimeNull(dic, "FechaPagoI"));
            dictionary.Add("fltFechaFacturaI", ReportPage.GetDateTimeNull(dic, "FechaFacturaI"));
            dictionary.Add("fltFechaPedimentoF", ReportPage.GetDateTimeNull(dic, "FechaPagoF"));
            dictionary.Add("fltFechaFacturaF", ReportPage.GetDateTimeNull(dic, "FechaFacturaF"));

            return dictionary;
        }
        /// <summary>
        /// Restores a saved criteria dictionary. LlenadoControles runs before any value is written,
        /// then each recognized key is written into its filter control and any other key is
        /// ignored.
        /// </summary>
        public override void ConfigureScreenReport(Dictionary<string, object> fields)
        {
            RVFilter.LlenadoControles();
            foreach (KeyValuePair<string, object> item in fields)
            {
                switch (item.Key)
                {
                    case "BusquedaAvanzada":
                        RVFilter.hdnBusquedaAvanzadaValue(Convert.ToString(item.Value));
                        break;
                    case "IntervalDefault":
                        RVFilter.ddlFechaIntervaloValue(Convert.ToString(item.Value));
                        break;
                    case "TipoFecha":
                        RVFilter.ddlTipoFechaValue(Convert.ToString(item.Value));
                        break;
                    case "Pedimento":
                        RVFilter.txtNumeroPedimentoValue(Convert.ToString(item.Value));
                        break;
                    case "FechaPagoI":
                        RVFilter.txtPagoInicialValue(Convert.ToString(item.Value));
                        break;
                    case "FechaPagoF":
                        RVFilter.txtPagoFinalValue(Convert.ToString(item.Value));
                        break;
                    case "Factura":
                        RVFilter.txtNumeroFacturaValue(Convert.ToString(item.Value));
                        break;
                    case "FechaFacturaI":
                        RVFilter.txtFacturaInicialValue(Convert.ToString(item.Value));
                        break;
                    case "FechaFacturaF":
                        RVFilter.txtFacturaFinalValue(Convert.ToString(item.Value));
                        break;
                    case "COVE":
                        RVFilter.txtCoveValue(Convert.ToString(item.Value));
                        break;
                    case "Material":
                        RVFilter.txtNumeroParteValue(Convert.ToString(item.Value));
                        break;
                    case "Descripcion":
                        RVFilter.txtDescripcionValue(Convert.ToString(item.Value));
                        break;
                    case "Tipo":
                        RVFilter.ddltipoMaterialValue(Convert.ToString(item.Value));
                        break;
                    case "Marca":
                        RVFilter.txtMarcaValue(Convert.ToString(item.Value));
                        break;
                    case "Modelo":
                        RVFilter.txtModeloValue(Convert.ToString(item.Value));
                        break;
                    case "NumeroSerie":
                        RVFilter.txtNumeroSerieValue(Convert.ToString(item.Value));
                        break;
                    case "NumeroTAG":
                        RVFilter.txtTAGValue(Convert.ToString(item.Value));
                        break;
                    default:
                        break;
                }
            }

            // The grid is bound from the dictionary itself, not from the controls just filled, so
            // the dictionary must contain every key that GenerateDataSource reads.
            DataSet dataset = GenerateDataSource(fields);
            this.grdActivosFijos.DataSource = dataset.Tables[0];
            this.grdActivosFijos.DataBind();
        }
    }
}
