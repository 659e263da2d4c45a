/*
 * Shows customs entries (pedimentos) that have been deleted, filtered by the user's choices, as a
 * paged grid and as a report. Page_Load checks the user's role, and on a first request without a
 * "format" query value it shows a default result built from company settings. Later,
 * GetFieldValues turns the filter control's state into a fixed set of keys. GenerateDataSource
 * maps those keys to SQL parameters and runs the query through the business layer.
 * GenerateParameters uses the same keys to build the report's captions and filter summaries.
 * ConfigureScreenReport works the other way: it pushes saved values back into the filter and
 * requeries.
 */
using Microsoft.Reporting.WebForms;
using SupplyTrack.BLL;
using SupplyTrack.Controls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Tools;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.WEB.Reports;
using System.Linq;

namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_ReportePedimentosEliminados : ReportPage
    {
        /// <summary>
        /// Static, so one value is shared by every instance of the page and every request;
        /// Page_Load reassigns it, and the static methods below read whatever was stored last.
        /// </summary>
        private static LoginInfo li = LoginInfo.CurrentLoginInfo;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Refreshed on every load so that the security check and the static data methods use
            // the login of the current session.
            li = LoginInfo.CurrentLoginInfo;
            //USUARIOS
            SecurityBLL secBLL = new SecurityBLL(li);

            // Users without role "1672" are sent to the no-access page; Response.Redirect(string)
            // ends the response, so nothing below runs for them.
            if (!secBLL.IsInRole("1672"))
            {
                this.Response.Redirect("~/Formas/noacceso.aspx");
            }

            // The default report runs only on the first GET. A request that carries a "format"
            // query value skips it, as do postbacks, which keep the grid from view state or rebind
            // it through paging.
            if (!IsPostBack && Request.QueryString["format"] == null)
            {
                GenerarReporteDefault();
            }
        }

        public override void ClearFields()
        {
            RVFilter.limpiarInvisibles();
        }

        public void indexChangingPedimentosEliminados(object sender, GridViewPageEventArgs e)
        { 
           // The new page index must be set before rebinding. The query runs again with the
           // filter's current values instead of reusing the table stored in ViewState.
           grdPedimentosReport.PageIndex = e.NewPageIndex;
           LoadGridView(); 
           grdPedimentosReport.DataBind();
        }
        /// <summary>
        /// Only assigns the data source; the caller must call DataBind, as the paging handler does.
        /// </summary>
        public void LoadGridView()
        {
            //Se le asigna la configuarcion desde el data set
            DataSet DyS = GenerateDataSource(GetFieldValues(ReportFormat.VideoAndPdf));
            grdPedimentosReport.DataSource = DyS.Tables[0];
        }


        /// <summary>
        /// Every key is added exactly once on every path, with null for unused filters, because
        /// GenerateDataSource and GenerateParameters index the dictionary directly and a missing
        /// key would throw KeyNotFoundException.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();

            // Loads the filter control's values into its properties; the reads below depend on
            // this call.
            RVFilter.GetFields();

            dic.Add("IdCompany",                li.IdCompany);

            // The hidden field selects the date mode. Tipo and Intervalo are sent only when it is
            // exactly "Intervalo", and the four explicit dates only when it is exactly "rango".
            // Any other value sends null for all six.
            if (RVFilter.ValueHiddenFieldValor.ToString() == "Intervalo")
            { dic.Add("Tipo", RVFilter.Tipo.ToString()); }
            else
            { dic.Add("Tipo", null); }

            dic.Add("SetUp",                    RVFilter.SetUp);

            if (RVFilter.ValueHiddenFieldValor.ToString() == "Intervalo")
            { dic.Add("Intervalo", RVFilter.Intervalo.ToString()); }
            else
            { dic.Add("Intervalo", null); }
            
            dic.Add("Culture",                  li.Culture.ToString());

            dic.Add("Aduana",                   RVFilter.Aduana);
            dic.Add("Pedimento",                RVFilter.NumeroPedimento);
            dic.Add("Patente",                  RVFilter.Patente);
            dic.Add("Clave",                    RVFilter.Clave);
            dic.Add("Operacion",                RVFilter.Operacion);
            dic.Add("tipoPedimento",            RVFilter.tipoPedimento);

            // In "rango" mode each of the four dates is sent as a string when set and as null when
            // not. The string is parsed back to a date in GenerateDataSource.
            if (RVFilter.ValueHiddenFieldValor.ToString() == "rango")
            {
                if (RVFilter.AperturafechaEliminado != null)
                { dic.Add("AperturafechaEliminado", RVFilter.AperturafechaEliminado.ToString()); }
                else
                { dic.Add("AperturafechaEliminado", null); }
            }
            else
            { dic.Add("AperturafechaEliminado", null); }

            if (RVFilter.ValueHiddenFieldValor.ToString() == "rango")
            {
                if (RVFilter.FinalfechaEliminado != null)
                { dic.Add("FinalfechaEliminado", RVFilter.FinalfechaEliminado.ToString()); }
                else
                { dic.Add("FinalfechaEliminado", null); }
            }
            else
            { dic.Add("FinalfechaEliminado", null); }
            
            if (RVFilter.ValueHiddenFieldValor.ToString() == "rango")
            {
                if (RVFilter.AperturafechaApertura != null)
                { dic.Add("AperturafechaApertura", RVFilter.AperturafechaApertura.ToString()); }
                else
                { dic.Add("AperturafechaApertura", null); }
            }
            else
            { dic.Add("AperturafechaApertura", null); }

            if (RVFilter.ValueHiddenFieldValor.ToString() == "rango")
            {
                if (RVFilter.FinalfechaApertura != null)
                { dic.Add("FinalfechaApertura", RVFilter.FinalfechaApertura.ToString()); }
                else
                { dic.Add("FinalfechaApertura", null); }
            }
            else
            { dic.Add("FinalfechaApertura", null); }            

            // These three values are converted with ToString and read back the same way in
            // GenerateParameters, so the filter must supply non-null values here.
            dic.Add("ValuePetente", RVFilter.ValuePetente.ToString());
            dic.Add("ValueAduana", RVFilter.ValueAduana.ToString());
            dic.Add("ValueClavePedimento", RVFilter.ValueClavePedimento.ToString());

            // The format chosen in the report control travels with the filter values.
            dic.Add("FlagToPrintInScreen", AbstractReport1.SelectedFormat);

            return dic;
        }
        
        public static String GetReportTitle()
        {           
            // English only when Culture equals "en-US"; any other value gets the Spanish title.
            if (li.Culture.Equals("en-US"))
            { 
                return "Report of eliminated pedimentos"; 
            }
            else 
            { 
                return "Reporte de pedimentos Eliminados"; 
            }
        }

        public static LoginInfo getLoginInfo()
        {
            // Reads the login stored in session under "objLoginInfo"; the cast yields null when
            // the entry is absent.
            LoginInfo li = (LoginInfo)System.Web.HttpContext.Current.Session["objLoginInfo"];
            return li;
        }

        public static String GetReportVirtualPath()
        {
            return "~/WEB/Reports/ReportePedimentosEliminados.rdlc";
        }

        
        public static ReportFormat[] GetAvailableFormats()
        {
            // Only PDF and screen-plus-PDF are offered, and GetDefaultFormat picks the latter.
            return new ReportFormat[] { 
                ReportFormat.Pdf,
                ReportFormat.VideoAndPdf
            };
        }

        
        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.VideoAndPdf;
        }
        
        /// <summary>
        /// Builds the 15 stored-procedure parameters in a fixed order from the dictionary's keys
        /// and returns the business layer's result. Only the first table is used by callers.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, object> dic)
        {
            // Positions 0–14 must match the key order below. Integer filters are typed Int, and
            // the four dates are sent as VarChar text.
            SqlParameter[] param = new SqlParameter[15];
            CultureInfo ci = CultureInfo.InvariantCulture;

            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);

            param[0] = new SqlParameter("@IdCompany",               SqlDbType.Int);
            param[1] = new SqlParameter("@Tipo",                    SqlDbType.VarChar);
            param[2] = new SqlParameter("@SetUp",                   SqlDbType.Bit);
            param[3] = new SqlParameter("@Intervalo",               SqlDbType.VarChar);
            param[4] = new SqlParameter("@Culture",                 SqlDbType.VarChar); 
            param[5] = new SqlParameter("@Aduana",                  SqlDbType.Int);
            param[6] = new SqlParameter("@Pedimento",               SqlDbType.Int);
            param[7] = new SqlParameter("@Patente",                 SqlDbType.Int);
            param[8] = new SqlParameter("@Clave",                   SqlDbType.Int);
            param[9] = new SqlParameter("@Operacion",               SqlDbType.Int);
            param[10] = new SqlParameter("@tipoPedimento",          SqlDbType.Int);
            param[11] = new SqlParameter("@AperturafechaEliminado", SqlDbType.VarChar);
            param[12] = new SqlParameter("@FinalfechaEliminado",    SqlDbType.VarChar);
            param[13] = new SqlParameter("@AperturafechaApertura",  SqlDbType.VarChar);
            param[14] = new SqlParameter("@FinalfechaApertura",    SqlDbType.VarChar);

            param[0].Value = dic["IdCompany"];
            param[1].Value = dic["Tipo"];
            param[2].Value = dic["SetUp"];
            param[3].Value = dic["Intervalo"];
            param[4].Value = dic["Culture"];
            param[5].Value = dic["Aduana"];           
            param[6].Value = dic["Pedimento"];
            param[7].Value = dic["Patente"];
            param[8].Value = dic["Clave"];
            param[9].Value = dic["Operacion"];
            param[10].Value = dic["tipoPedimento"];  

            // A null date is passed through as null. Otherwise the string is parsed with
            // Convert.ToDateTime and rewritten as eight digits, year then month then day, with no
            // separators. This is the same for all four date parameters.
            if (dic["AperturafechaEliminado"] == null)
            { param[11].Value = dic["AperturafechaEliminado"]; }
            else
            { param[11].Value = Convert.ToDateTime(dic["AperturafechaEliminado"]).ToString("yyyyMMdd"); }

            if (dic["FinalfechaEliminado"] == null)
            { param[12].Value = dic["FinalfechaEliminado"]; }
            else
            { param[12].Value = Convert.ToDateTime(dic["FinalfechaEliminado"]).ToString("yyyyMMdd"); }

            if (dic["AperturafechaApertura"] == null)
            { param[13].Value = dic["AperturafechaApertura"]; }
            else
            { param[13].Value = Convert.ToDateTime(dic["AperturafechaApertura"]).ToString("yyyyMMdd"); }

            if (dic["FinalfechaApertura"] == null)
            { param[14].Value = dic["FinalfechaApertura"]; }
            else
            { param[14].Value = Convert.ToDateTime(dic["FinalfechaApertura"]).ToString("yyyyMMdd"); }

            DataSet datos = pedimentoBLL.GetPedimentosEliminados(param);

            // Gives the first table the fixed name "DataSet1" whatever name the business layer
            // returned.
            datos.Tables[0].TableName = "DataSet1";

            return datos;
        }


        /// <summary>
        /// Builds report parameters from the same dictionary GetFieldValues produces: localized
        /// caption labels plus readable summaries of the active filters.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> dic)
        {
            Dictionary<string, object> Params = new Dictionary<string, object>();
            
            EntidadBLL entidadBLL = new EntidadBLL(li);

            Params.Add("lblYear", Resources.SupplyTrack.Year);
            Params.Add("lblAduana", Resources.SupplyTrack.Custom);
            Params.Add("lblPatente", Resources.SupplyTrack.Patent);
            Params.Add("lblPedimento", Resources.SupplyTrack.FormCode);
            Params.Add("lblClave", Resources.SupplyTrack.PedimentoCode);
            Params.Add("lblOperacion", Resources.SupplyTrack.TypeOperation);
            Params.Add("lblTipoPedimento", Resources.SupplyTrack.PedimentoType);
            Params.Add("lblFechaApertura", Resources.SupplyTrack.OpenDate);
            Params.Add("lblFechaEliminacion", Resources.SupplyTrack.DeleteDate);
            Params.Add("lblCompany", Resources.SupplyTrack.Company);
            Params.Add("lblNumeroPedimento", Resources.SupplyTrack.NumberPedimento);
            Params.Add("lblClaveDocumeto", Resources.SupplyTrack.ClaveDocumento);

            // The company is looked up twice by li.IdCompany. The result is shown as RFC and short
            // name joined by " / ".
            Params.Add("ValueCompany", (entidadBLL.Select(li.IdCompany).RFC) + " / " + (entidadBLL.Select(li.IdCompany).NombreCorto));

            String noPedimentos = " ";

            if (dic["Pedimento"] != null)
            { Params.Add("ValueNumeroPedimento", null); }
            else
            { Params.Add("ValueNumeroPedimento", noPedimentos.ToString()); }

            // No operation filter shows "Both"; 1 shows Import and 2 shows Export.
            if (dic["Operacion"] == null)
            { Params.Add("ValueOperacion", Resources.SupplyTrack.Both); }
            else
            {            
                if (Convert.ToInt16(dic["Operacion"]) == 1)
                { Params.Add("ValueOperacion", Resources.SupplyTrack.Import); }
                if (Convert.ToInt16(dic["Operacion"]) == 2)
                { Params.Add("ValueOperacion", Resources.SupplyTrack.Export); }
            }

            // No type filter shows "Both"; 0 shows Consolidated and 1 shows the literal
            // "Individual".
            if (dic["tipoPedimento"] == null)
            { Params.Add("ValutipoPedimento", Resources.SupplyTrack.Both); }
            else
            {
                if (Convert.ToInt16(dic["tipoPedimento"]) == 0)
                { Params.Add("ValutipoPedimento", Resources.SupplyTrack.Consolidated); }
                if (Convert.ToInt16(dic["tipoPedimento"]) == 1)
                { Params.Add("ValutipoPedimento", "Individual"); }
            }

            // A date range is summarized as "start - end" only when both ends are present;
            // otherwise a single space is shown. Opening dates get the same treatment.
            if (dic["AperturafechaEliminado"] != null && dic["FinalfechaEliminado"] != null)
            { Params.Add("ValueFechaEliminacion", (dic["AperturafechaEliminado"].ToString()) + " - " + (dic["FinalfechaEliminado"].ToString())); }
            else
            { Params.Add("ValueFechaEliminacion", " "); }

            if (dic["AperturafechaApertura"] != null && dic["FinalfechaApertura"] != null)
            { Params.Add("ValueFechaApertura", (dic["AperturafechaApertura"].ToString()) + " - " + (dic["FinalfechaApertura"].ToString())); }
            else
            { Params.Add("ValueFechaApertura", " "); }
            
            // Requires the three display values that GetFieldValues always adds; a dictionary
            // lacking them would throw here.
            Params.Add("lValuePetente",         dic["ValuePetente"].ToString());
            Params.Add("lValueAduana",          dic["ValueAduana"].ToString());
            Params.Add("lValueClavePedimento",  dic["ValueClavePedimento"].ToString());

            return Params;
        }

        /// <summary>
        /// Builds the first-visit result from company settings instead of from user input, then
        /// binds it to the grid.
        /// </summary>
        public void GenerarReporteDefault()
        {
            SqlParameter[] param = new SqlParameter[13];

            Settings settings = new Settings();
            SettingsBLL settingsBLL = new SettingsBLL(li);

            settings.IdCompany = li.IdCompany;
            // Fetches the company's default date type and interval for this report; IdCompany must
            // be set on the settings object before the call.
            settings = settingsBLL.SelectTipoFechaIntervalo(settings);
            
            

            // The filter is loaded first and then read, as GetFieldValues does, so its controls
            // are populated before anything else runs.
            RVFilter.CargarFiltro();

            RVFilter.GetFields();

            #region Definicion de los datos del Data Source

            Dictionary<string, object> dic = new Dictionary<string, object>();

            dic.Add("IdCompany", li.IdCompany);

            // Empty or missing defaults become null, so no date restriction of that kind is sent.
            if (String.IsNullOrEmpty(settings.DateTypeDefaultPedimentosEliminados))
            { dic.Add("Tipo", null); }
            else
            { dic.Add("Tipo", settings.DateTypeDefaultPedimentosEliminados.ToString()); }

            // SetUp is fixed to 1 here. The remaining filters are null, which GenerateDataSource
            // passes as null parameters.
            dic.Add("SetUp", 1);

            if (String.IsNullOrEmpty(settings.IntervalDefaultPedimentosEliminados))
            { dic.Add("Intervalo", null); }
            else
            { dic.Add("Intervalo", settings.IntervalDefaultPedimentosEliminados.ToString()); }

            dic.Add("Culture", li.Culture.ToString());

            dic.Add("Aduana", null);
            dic.Add("Pedimento", null);
            dic.Add("Patente", null);
            dic.Add("Clave", null);
            dic.Add("Operacion", null);
            dic.Add("tipoPedimento", null);
            dic.Add("AperturafechaEliminado", null);
            dic.Add("FinalfechaEliminado", null);
            dic.Add("AperturafechaApertura", null);
            dic.Add("FinalfechaApertura", null);


            DataSet DyS = GenerateDataSource(dic);

            // The table is kept in ViewState under "GVReporte" as well as bound to the grid.
            ViewState["GVReporte"] = DyS.Tables[0];
            grdPedimentosReport.DataSource = DyS.Tables[0];
            grdPedimentosReport.DataBind();

            #endregion
        }

        /// <summary>
        /// Restores a saved set of filter values into the filter control, then reruns the query
        /// with that same dictionary.
        /// </summary>
        public override void ConfigureScreenReport(Dictionary<string, object> fields)
        {
            RVFilter.CargarFiltro();

            #region Cargar Filtro
            // Each loop pushes one key's value into its matching filter control. A key that is
            // absent leaves that control untouched, and a null value arrives as an empty string
            // through Convert.ToString.
            foreach (KeyValuePair<string, object> item in fields)
            {
                if (item.Key == "NumeroPedimento")
                {
                    RVFilter.txtPedimentoSelectedValue(Convert.ToString(item.Value));
                    break;
                }
            }

            foreach (KeyValuePair<string, object> item in fields)
            {
                if (item.Key == "Tipo")
                {
                    RVFilter.ddlDateTypeSelectedValue(Convert.ToString(item.Value));
                   break;
                }
            }

            foreach (KeyValuePair<string, object> item in fields)
            {
                if (item.Key == "SetUp")
                {
                    RVFilter.VisibilidadSelectedValue(Convert.ToString(item.Value));
                    break;
                }
            }   

            foreach (KeyValuePair<string, object> item in fields)
            {
                if (item.Key == "Intervalo")
                {
                    RVFilter.ddlDateIntervalSelectedValue(Convert.ToString(item.Value));
                    break;
                }
            }

            foreach (KeyValuePair<string, object> item in fields)
            {
                if (item.Key == "Aduana")
                {
                    RVFilter.ddlAduanaSelectedValue(Convert.ToString(item.Value));
                    break;
                }
            }

            foreach (KeyValuePair<string, object> item in fields)
            {
                if (item.Key == "Patente")
                {
                    RVFilter.ddlPatenteSelectedValue(Convert.ToString(item.Value));
                    break;
                }
            }

            foreach (KeyValuePair<string, object> item in fields)
            {
                if (item.Key == "Clave")
                {
                    RVFilter.ddlClaveSelectedValue(Convert.ToString(item.Value));
                    break;
                }
            }

            foreach (KeyValuePair<string, object> item in fields)
            {
                if (item.Key == "Operacion")
                {
                    RVFilter.ExportacionSelectedValue(Convert.ToString(item.Value));
                    break;
                }
            }

            foreach (KeyValuePair<string, object> item in fields)
            {
                if (item.Key == "tipoPedimento")
                {
                    RVFilter.ConsulidadosSelectedValue(Convert.ToString(item.Value));
                    break;
                }
            }

            foreach (KeyValuePair<string, object> item in fields)
            {
                if (item.Key == "AperturafechaEliminado")
                {
                    RVFilter.txtStartDeleteDateSelectedValue(Convert.ToString(item.Value));
                    break;
                }
            }

            foreach (KeyValuePair<string, object> item in fields)
            {
                if (item.Key == "FinalfechaEliminado")
                {
                    RVFilter.txtEndDeleteDateSelectedValue(Convert.ToString(item.Value));
                    break;
                }
            }

            foreach (KeyValuePair<string, object> item in fields)
            {
                if (item.Key == "AperturafechaApertura")
                {
                    RVFilter.txtStartOpeningDateSelectedValue(Convert.ToString(item.Value));
                    break;
                }
            }

            foreach (KeyValuePair<string, object> item in fields)
            {
                if (item.Key == "FinalfechaApertura")
                {
                    RVFilter.txtEndOpeningDateDateSelectedValue(Convert.ToString(item.Value));
                    break;
                }
            }            
           
            // The date-mode hidden field is restored after the individual fields.
            foreach (KeyValuePair<string, object> item in fields)
            {
                if (item.Key == "ValueHiddenFieldValor")
                {
                    RVFilter.ValueHiddenFieldSelectedValue(Convert.ToString(item.Value));
                    break;
                }
            }            

            #endregion
            #region Carga Reporte

            // The dictionary is passed unchanged, so it must hold every key GenerateDataSource
            // reads.
            DataSet DyS = GenerateDataSource(fields);

                grdPedimentosReport.DataSource = DyS.Tables[0];
                grdPedimentosReport.DataBind();

            #endregion
        }
   }
}
