/*
 * Code-behind for a pedimento report page that lets users with one role filter records, shows the
 * result in a paged grid and four charts, and supplies data and header labels for a report
 * definition. Page_Load checks the role, and on a first plain request it fills the filter with
 * defaults and renders; ClearFields does the same after resetting the filter. GetFieldValues reads
 * the filter control into a keyed dictionary. GenerateDataSource turns that dictionary into thirty
 * stored-procedure parameters and fetches a multi-table DataSet, and GenerateParameters turns the
 * same dictionary into localized label and value pairs. ConfigureScreenReport either restores the
 * filter controls from the dictionary or applies company defaults, depending on the ViewState flag
 * "bandera", and then binds the grid and charts. The dictionary keys are the contract shared by
 * all of these methods, so a key renamed in one place must be renamed in all of them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.Controls;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Data.SqlClient;
using Resources;
using System.Collections.Generic;
using Dundas.Charting.WebControl;

namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_ReportePedimentos : ReportPage
    {
        /// <summary>
        /// Static, so one value serves every instance. Page_Load reassigns it on each request, and
        /// GenerateParameters and the defaults branch of ConfigureScreenReport read it.
        /// GenerateDataSource reads the login from the session through getLoginInfo instead.
        /// </summary>
        private static LoginInfo li = LoginInfo.CurrentLoginInfo;

        /// <summary>
        /// Ejecuta las acciones necesarias cuando inicia la pagina
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //revisamos permisos
            li = LoginInfo.CurrentLoginInfo;
            // The role code is passed as a string, and only users in role "1673" get past this
            // check.
            SecurityBLL SecurityBLL = new SecurityBLL(li);
            if (!SecurityBLL.IsInRole("1673"))
            {
                // Redirect with its default end-response behaviour stops the rest of the request,
                // so nothing below runs for users without the role.
                Response.Redirect("~/Formas/noacceso.aspx");
            }
            // Both flags are reset to false on every request. "bandera" is therefore true only for
            // the rest of a first plain request or after ClearFields sets it, and postbacks take
            // the restore branch of ConfigureScreenReport.
            ViewState["bandera"] = false;
            ViewState["limpiarControles"] = false;
            // Postbacks and requests carrying a "format" query-string value skip the default fill
            // and render below.
            if (!IsPostBack && Request.QueryString["format"] == null)
            {
                ViewState["bandera"] = true;
                // Fills the filter controls with their defaults before GetFieldValues reads them,
                // so the first render uses the default filter.
                RPFilter.LlenarDefaultsControles(true);
                ConfigureScreenReport(GetFieldValues((ReportFormat)GetDefaultFormat()));
                // This stays in ViewState across postbacks and nothing here resets it, so
                // GridOnPageIndexChanging keeps rebuilding the charts for pages first opened this
                // way.
                ViewState["banderaGenerarReporteDefault"] = true;
                bool banderaGenReporteD = Convert.ToBoolean(ViewState["banderaGenerarReporteDefault"]);
            }
        }

        /// <summary>
        /// Resets the filter and sets "bandera" so ConfigureScreenReport takes its defaults branch,
        /// reloading the company's default date type and interval and rebuilding the grid and
        /// charts.
        /// </summary>
        public override void ClearFields()
        {
            RPFilter.ClearFields();
            ViewState["bandera"] = true;
            ConfigureScreenReport(GetFieldValues((ReportFormat)GetDefaultFormat()));
        }

        /// <summary>
        /// Builds a fresh dictionary on each call, so Add never meets a duplicate key.
        /// RPFilter.GetFields runs before any filter property is read. The first group holds ids
        /// and flags for GenerateDataSource and ConfigureScreenReport, and the Rdlc-suffixed group
        /// holds display text read only by GenerateParameters.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            Dictionary<string, object> prms = new Dictionary<string, object>();
            RPFilter.GetFields();

            #region Agregar Parametros
            // GenerateDataSource indexes these keys directly, so removing one makes it throw
            // KeyNotFoundException. ConfigureScreenReport simply skips a key it cannot find.
            prms.Add("Regimen", RPFilter.IdRegimen);
            prms.Add("AduanaDespacho", RPFilter.IdAduanaDespacho);
            prms.Add("NumeroFactura", RPFilter.NumeroFactura);
            prms.Add("TipoOperacion", RPFilter.IdTipoOperacion);
            prms.Add("TransporteSalida", RPFilter.IdTransporteSalida);
            prms.Add("Patente", RPFilter.IdPatente);
            prms.Add("NumeroPedimento", RPFilter.NumeroPedimento);
            prms.Add("ClavePedimento", RPFilter.IdClavePedimento);
            prms.Add("TranspEntSal", RPFilter.IdTransporteEntSal);
            prms.Add("TransporteArribo", RPFilter.IdTransporteArribo);
            prms.Add("Pagados", RPFilter.PedimentosPagados);
            prms.Add("Cerrados", RPFilter.PedimentosCerrados);
            prms.Add("Autorizados", RPFilter.PedimentosAutorizados);
            prms.Add("Consolidados", RPFilter.PedimentosConsolidados);
            prms.Add("Visibilidad", RPFilter.Visibilidad);
            // The stored procedure receives TipoFecha and Intervalo, while the filter dropdowns
            // are restored from IdTipoFecha and IdIntervalo. The defaults branch of
            // ConfigureScreenReport replaces the first two with dropdown item texts.
            prms.Add("TipoFecha", RPFilter.TipoDeFecha);
            prms.Add("IdTipoFecha", RPFilter.IdTipoDeFecha);
            prms.Add("Intervalo", RPFilter.Intervalo);
            prms.Add("IdIntervalo", RPFilter.IdIntervalo);
            prms.Add("IniFechaValidacion", RPFilter.IniFechaValidacion);
            prms.Add("FinFechaValidacion", RPFilter.FinFechaValidacion);
            // The Consolidado keys are filled from the filter's opening-date fields and end up in
            // @StartFechaApertura and @EndFechaApertura.
            prms.Add("IniFechaConsolidado", RPFilter.IniFechaApertura);
            prms.Add("FinFechaConsolidado", RPFilter.FinFechaApertura);
            prms.Add("IniFechaOriginal", RPFilter.IniFechaOriginal);
            prms.Add("FinFechaOriginal", RPFilter.FinFechaOriginal);
            prms.Add("IniFechaPago", RPFilter.IniFechaPago);
            prms.Add("FinFechaPago", RPFilter.FinFechaPago);
            prms.Add("IniFechaPresentacion", RPFilter.IniFechaPresentacion);
            prms.Add("FinFechaPresentacion", RPFilter.FinFechaPresentacion);
            prms.Add("IdEntidadDespacho", RPFilter.IdEntidadDespacho);

            // Carries the output format currently selected on the AbstractReport control.
            prms.Add("FlagToPrintInScreen", AbstractReport1.SelectedFormat);
            // GenerateParameters copies these display texts into the header label values.
            prms.Add("PatenteRdlc", RPFilter.Patente);
            prms.Add("PedimentoNumberRdlc", RPFilter.PedimentoNumber);
            prms.Add("CustomDispatchRdlc", RPFilter.CustomDispatch);
            prms.Add("PedimentoCodeRdlc", RPFilter.PedimentoCode);
            prms.Add("OperationTypeRdlc", RPFilter.OperationType);
            prms.Add("PaymentDateRdlc", RPFilter.PaymentDate);
            prms.Add("OriginalDateRdlc", RPFilter.OriginalDate);
            prms.Add("EntryDateRdlc", RPFilter.EntryDate);
            prms.Add("ConsolidatedOpeningDateRdlc", RPFilter.ConsolidatedOpeningDate);
            prms.Add("ValidationDateRdlc", RPFilter.ValidationDate);
            prms.Add("EntryExitTransportRdlc", RPFilter.EntryExitTransport);
            prms.Add("ArrivalTransportRdlc", RPFilter.ArrivalTransport);
            prms.Add("ExitTransportRdlc", RPFilter.ExitTransport);
            #endregion
            return prms;
        }

        /// <summary>
        /// Static members cannot be overridden, so new only hides any inherited static of the same
        /// name; a caller gets this version only when it names this type.
        /// </summary>
        public static new string GetReportTitle()
        {
            //ES EL MISMO NOMBRE DEL RECURSO DE LA MUESTRA EN EL CONDICIONAL SWITCH
            return Resources.SupplyTrack.PedimentosReport;
        }

        /// <summary>
        /// Virtual path of the report definition file used for this report.
        /// </summary>
        public static new string GetReportVirtualPath()
        {
            //Es la ruta donde se encuentra el rdlc, lo manda a llamar si no le asigno nada en el AbstractReport.Rdlc = "~/WEB/Reports/PedimentosReport.rdlc";
            return "~/WEB/Reports/PedimentosReport.rdlc";
        }

        /// <summary>
        /// Only Excel and on-screen output are offered.
        /// </summary>
        public static new ReportFormat[] GetAvailableFormats()
        {
            //Le da a resulatdo ReportFormat[] para permitir los formatos que le serviran.
            return new ReportFormat[] { ReportFormat.EXCEL, ReportFormat.ScreenReport };
        }

        /// <summary>
        /// Page_Load, ClearFields and paging also pass this format to GetFieldValues.
        /// </summary>
        public static new ReportFormat GetDefaultFormat()
        {
            return ReportFormat.ScreenReport;
        }

        /// <summary>
        /// Maps the field dictionary onto the report stored-procedure parameters and returns the
        /// result from PedimentoBLL. Company and culture come from the session login, not from the
        /// dictionary.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, object> dic)
        {
            PedimentoBLL pedBLL = new PedimentoBLL(getLoginInfo());
            // Sized for exactly thirty parameters, indexes 0 to 29. Adding a parameter means
            // growing the array and filling both the declaration section and the value section.
            SqlParameter[] prms = new SqlParameter[30];

            prms[0] = new SqlParameter("@IdEntidadOperacion", SqlDbType.Int);
            prms[1] = new SqlParameter("@Cultura", SqlDbType.VarChar);
            prms[2] = new SqlParameter("@IdEntidadDespacho", SqlDbType.Int);
            prms[3] = new SqlParameter("@IdPatente", SqlDbType.Int);
            prms[4] = new SqlParameter("@NumeroPedimento", SqlDbType.VarChar);
            prms[5] = new SqlParameter("@TipoOperacion", SqlDbType.TinyInt);
            prms[6] = new SqlParameter("@Consolidado", SqlDbType.Bit);
            prms[7] = new SqlParameter("@IdClavePedReal", SqlDbType.Int);
            prms[8] = new SqlParameter("@IdRegimenReal", SqlDbType.Int);
            prms[9] = new SqlParameter("@IdAduanaDespacho", SqlDbType.Int);
            prms[10] = new SqlParameter("@IdTranspEntradaReal", SqlDbType.Int);
            prms[11] = new SqlParameter("@IdTranspArribo", SqlDbType.Int);
            prms[12] = new SqlParameter("@IdTranspSalida", SqlDbType.Int);
            prms[13] = new SqlParameter("@StartFechaPresentacion", SqlDbType.VarChar);
            prms[14] = new SqlParameter("@EndFechaPresentacion", SqlDbType.VarChar);
            prms[15] = new SqlParameter("@StartFechaOriginal", SqlDbType.VarChar);
            prms[16] = new SqlParameter("@EndFechaOriginal", SqlDbType.VarChar);
            prms[17] = new SqlParameter("@StartFechaPago", SqlDbType.VarChar);
            prms[18] = new SqlParameter("@EndFechaPago", SqlDbType.VarChar);
            prms[19] = new SqlParameter("@StartFechaApertura", SqlDbType.VarChar);
            prms[20] = new SqlParameter("@EndFechaApertura", SqlDbType.VarChar);
            prms[21] = new SqlParameter("@StartFechaValidacion", SqlDbType.VarChar);
            prms[22] = new SqlParameter("@EndFechaValidacion", SqlDbType.VarChar);
            prms[23] = new SqlParameter("@PedCerrado", SqlDbType.Bit);
            prms[24] = new SqlParameter("@PedAutorizado", SqlDbType.Bit);
            prms[25] = new SqlParameter("@Estatus", SqlDbType.Bit);
            prms[26] = new SqlParameter("@NumeroFactura", SqlDbType.VarChar);
            prms[27] = new SqlParameter("@SetUp", SqlDbType.Bit);
            prms[28] = new SqlParameter("@TipoFecha", SqlDbType.VarChar);
            prms[29] = new SqlParameter("@Intervalo", SqlDbType.VarChar);

            #region ValoresAEjecutar
            // getLoginInfo reads the session again for each of these two values.
            prms[0].Value = getLoginInfo().IdCompany;
            prms[1].Value = getLoginInfo().Culture;
            prms[2].Value = dic["IdEntidadDespacho"];
            prms[3].Value = dic["Patente"];
            prms[4].Value = dic["NumeroPedimento"];
            prms[5].Value = dic["TipoOperacion"];
            // Consolidados goes to a Bit parameter exactly as the filter supplied it, without
            // conversion.
            prms[6].Value = dic["Consolidados"];
            prms[7].Value = dic["ClavePedimento"];
            prms[8].Value = dic["Regimen"];
            prms[9].Value = dic["AduanaDespacho"];
            prms[10].Value = dic["TranspEntSal"];
            prms[11].Value = dic["TransporteArribo"];
            prms[12].Value = dic["TransporteSalida"];

            // Each date bound is sent as an eight-character yyyyMMdd string; for example, day 5 of
            // month 3 ends in "0305". A null bound leaves the parameter value null. A string value
            // that Convert.ToDateTime cannot parse throws FormatException.
            if (dic["IniFechaPresentacion"] != null)
                prms[13].Value = Convert.ToDateTime(dic["IniFechaPresentacion"]).ToString("yyyyMMdd");
            else
                prms[13].Value = null;

            if (dic["FinFechaPresentacion"] != null)
                prms[14].Value = Convert.ToDateTime(dic["FinFechaPresentacion"]).ToString("yyyyMMdd");
            else
                prms[14].Value = null;

            if (dic["IniFechaOriginal"] != null)
                prms[15].Value = Convert.ToDateTime(dic["IniFechaOriginal"]).ToString("yyyyMMdd");
            else
                prms[15].Value = null;

            if (dic["FinFechaOriginal"] != null)
                prms[16].Value = Convert.ToDateTime(dic["FinFechaOriginal"]).ToString("yyyyMMdd");
            else
                prms[16].Value = null;

            if (dic["IniFechaPago"] != null)
                prms[17].Value = Convert.ToDateTime(dic["IniFechaPago"]).ToString("yyyyMMdd");
            else
                prms[17].Value = null;

            if (dic["FinFechaPago"] != null)
                prms[18].Value = Convert.ToDateTime(dic["FinFechaPago"]).ToString("yyyyMMdd");
            else
                prms[18].Value = null;

            // The Consolidado bounds fill the Apertura parameters, matching how GetFieldValues
            // loaded them from the opening-date fields.
            if (dic["IniFechaConsolidado"] != null)
                prms[19].Value = Convert.ToDateTime(dic["IniFechaConsolidado"]).ToString("yyyyMMdd");
            else
                prms[19].Value = null;

            if (dic["FinFechaConsolidado"] != null)
                prms[20].Value = Convert.ToDateTime(dic["FinFechaConsolidado"]).ToString("yyyyMMdd");
            else
                prms[20].Value = null;

            if (dic["IniFechaValidacion"] != null)
                prms[21].Value = Convert.ToDateTime(dic["IniFechaValidacion"]).ToString("yyyyMMdd");
            else
                prms[21].Value = null;

            if (dic["FinFechaValidacion"] != null)
                prms[22].Value = Convert.ToDateTime(dic["FinFechaValidacion"]).ToString("yyyyMMdd");
            else
                prms[22].Value = null;

            // Cerrados fills @PedCerrado, Autorizados fills @PedAutorizado, Pagados fills
            // @Estatus, and Visibilidad fills @SetUp, all unconverted.
            prms[23].Value = dic["Cerrados"];
            prms[24].Value = dic["Autorizados"];
            prms[25].Value = dic["Pagados"];
            prms[26].Value = dic["NumeroFactura"];
            prms[27].Value = dic["Visibilidad"];
            // Date type and interval are passed as whatever TipoFecha and Intervalo hold, which
            // after the defaults branch of ConfigureScreenReport are dropdown item texts.
            prms[28].Value = dic["TipoFecha"];
            prms[29].Value = dic["Intervalo"];
            #endregion

            // ConfigureScreenReport reads tables 0 to 3 of this result, so it must contain at
            // least four tables.
            DataSet ds = pedBLL.GetPedimentoReport(prms);
            // Renames only the first table, the one bound to the grid, and leaves the chart tables
            // with their own names.
            ds.Tables[0].TableName = "DataSet1";

            return ds;
        }

        /// <summary>
        /// Builds header parameters as label and value pairs. Labels come from the localized
        /// resources. Values come from the Rdlc-suffixed dictionary entries, from lookups, or from
        /// the flag rules below. The final group adds labels that have no value entry.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> dic)
        {
            Dictionary<String, object> parametros = new Dictionary<string, object>();


            EntidadBLL entidadBLL = new EntidadBLL(li);
            parametros.Add("lblCompany", Resources.SupplyTrack.Company);
            // Select is called twice with the same company id, and the two results are joined as
            // RFC, " / ", NombreCorto. The company id comes from the static login, not the
            // session.
            parametros.Add("lblCompanyValue", entidadBLL.Select(li.IdCompany).RFC + " / " + entidadBLL.Select(li.IdCompany).NombreCorto);

            CatalogoBLL catalogoBLL = new CatalogoBLL(li);

            parametros.Add("lblRegimen", Resources.SupplyTrack.Regimen);
            string Regimen = "";
            // Convert.ToInt16 turns a null entry into 0, so a missing regime skips the catalog
            // lookup and leaves the value empty. Otherwise the value shown is StringVar1 of that
            // catalog row.
            if (Convert.ToInt16(dic["Regimen"]) != 0)
            {
                Regimen = catalogoBLL.Select(Convert.ToInt16(dic["Regimen"])).StringVar1;
            }
            parametros.Add("lblRegimenValue", Regimen);

            parametros.Add("lblPatente", Resources.SupplyTrack.Patent);
            parametros.Add("lblPatenteValue", dic["PatenteRdlc"]);

            parametros.Add("lblNumeroPed", Resources.SupplyTrack.NumberPedimento);
            parametros.Add("lblNumeroPedValue", dic["PedimentoNumberRdlc"]);

            parametros.Add("lblTipoPed", Resources.SupplyTrack.PedimentoType);
            // There are three cases. A value converting to 1 shows Consolidado. A null value,
            // which Convert.ToInt16 turns into 0, falls to the null test and shows Both. Anything
            // else, such as 0, shows Individual_.
            if (Convert.ToInt16(dic["Consolidados"]) == 1)
                parametros.Add("lblTipoPedValue", Resources.SupplyTrack.Consolidado);
            else if (dic["Consolidados"] == null)
                parametros.Add("lblTipoPedValue", Resources.SupplyTrack.Both);
            else
                parametros.Add("lblTipoPedValue", Resources.SupplyTrack.Individual_);

            parametros.Add("lblAduanaDesp", Resources.SupplyTrack.CustomDispatch);
            parametros.Add("lblAduanaDespValue", dic["CustomDispatchRdlc"]);

            parametros.Add("lblClavePed", Resources.SupplyTrack.PedimentoCode);
            parametros.Add("lblClavePedValue", dic["PedimentoCodeRdlc"]);

            parametros.Add("lblTipoOper", Resources.SupplyTrack.OperationType);
            parametros.Add("lblTipoOperValue", dic["OperationTypeRdlc"]);

            parametros.Add("lblFechaPago", Resources.SupplyTrack.PaymentDate);
            parametros.Add("lblFechaPagoValue", dic["PaymentDateRdlc"]);

            parametros.Add("lblFechaOriginal", Resources.SupplyTrack.OriginalDate);
            parametros.Add("lblFechaOriginalValue", dic["OriginalDateRdlc"]);

            parametros.Add("lblFechaEntrada", Resources.SupplyTrack.EntryDate);
            parametros.Add("lblFechaEntradaValue", dic["EntryDateRdlc"]);

            parametros.Add("lblFechaApertConsolidado", Resources.SupplyTrack.ConsolidatedOpenningDate);
            parametros.Add("lblFechaApertConsolidadoValue", dic["ConsolidatedOpeningDateRdlc"]);

            parametros.Add("lblFechaValidacion", Resources.SupplyTrack.ValidationDate);
            parametros.Add("lblFechaValidacionValue", dic["ValidationDateRdlc"]);

            parametros.Add("lblTransEntSal", Resources.SupplyTrack.EntryExitTransport);
            parametros.Add("lblTransEntSalValue", dic["EntryExitTransportRdlc"]);

            parametros.Add("lblTransArribo", Resources.SupplyTrack.ArrivalTransport);
            parametros.Add("lblTransArriboValue", dic["ArrivalTransportRdlc"]);

            parametros.Add("lblTransSalida", Resources.SupplyTrack.ExitTransport);
            parametros.Add("lblTransSalidaValue", dic["ExitTransportRdlc"]);

            parametros.Add("lblCerrado", Resources.SupplyTrack.Closed);
            string Cerrados = "";
            // Null means no filter and shows Both. Only a value whose string form is "1" shows
            // Yes. Every other value shows the literal "No". Autorizados and Pagados below follow
            // the same rule.
            if (dic["Cerrados"] == null)
            {
                Cerrados = Resources.SupplyTrack.Both;
            }
            else if (Convert.ToString(dic["Cerrados"]) == "1")
            {
                Cerrados = Resources.SupplyTrack.Yes;
            }
            else
                Cerrados = "No";
            parametros.Add("lblCerradoValue", Cerrados);

            parametros.Add("lblAutorizado", Resources.SupplyTrack.Authorized);
            string Autorizados = "";
            if (dic["Autorizados"] == null)
            {
                Autorizados = Resources.SupplyTrack.Both;
            }
            else if (Convert.ToString(dic["Autorizados"]) == "1")
            {
                Autorizados = Resources.SupplyTrack.Yes;
            }
            else
                Autorizados = "No";
            parametros.Add("lblAutorizadoValue", Autorizados);

            parametros.Add("lblPagado", Resources.SupplyTrack.Paid_);
            string Pagados = "";
            if (dic["Pagados"] == null)
            {
                Pagados = Resources.SupplyTrack.Both;
            }
            else if (Convert.ToString(dic["Pagados"]) == "1")
            {
                Pagados = Resources.SupplyTrack.Yes;
            }
            else
                Pagados = "No";
            parametros.Add("lblPagadoValue", Pagados);

            // These labels and all those below through the signature captions are added without a
            // matching value entry.
            parametros.Add("lblRFC", Resources.SupplyTrack.CompanyRFC);
            parametros.Add("lblEntidaddesp", Resources.SupplyTrack.EntidadDespacho);

            parametros.Add("lblAduanaEntSal", Resources.SupplyTrack.CustomsPortEntryExit);

            parametros.Add("lblBultos", Resources.SupplyTrack.Bulks);
            parametros.Add("lblPesoBruto", Resources.SupplyTrack.NetWeight);
            parametros.Add("lbltipoCambio", Resources.SupplyTrack.ExchangeRate);
            parametros.Add("lblValorAduana", Resources.SupplyTrack.Value_Customs);
            parametros.Add("lblValorComercial", Resources.SupplyTrack.ComercialValue);
            parametros.Add("lblValorDolares", Resources.SupplyTrack.USDValue);
            parametros.Add("lblIncValorSeguros", Resources.SupplyTrack.IncrementalsInsuranceValue);
            parametros.Add("lblIncSeguros", Resources.SupplyTrack.IncrementalsInsurances);
            parametros.Add("lblIncFletes", Resources.SupplyTrack.IncrementalsFreight);
            parametros.Add("lblIncEmbalajes", Resources.SupplyTrack.IncrementalsPackaging);
            parametros.Add("lblIncOtros", Resources.SupplyTrack.IncrementalsOthers);
            parametros.Add("lblIVA", Resources.SupplyTrack.IVA);
            parametros.Add("lblCNT", Resources.SupplyTrack.CNT);
            parametros.Add("lblDTA", Resources.SupplyTrack.DTA);
            parametros.Add("lblIGIIGE", Resources.SupplyTrack.IGIIGE);
            parametros.Add("lblPRV", Resources.SupplyTrack.PRV);
            parametros.Add("lblCC", Resources.SupplyTrack.CC);

            parametros.Add("lblFirmaApertura", Resources.SupplyTrack.OpeningAcknowledge);
            parametros.Add("lblFirmaValidacion", Resources.SupplyTrack.ValidationAcknowledge);
            parametros.Add("lblFirmaPago", Resources.SupplyTrack.PaymentAcknowledge);

            return parametros;
        }

        /// <summary>
        /// The ViewState flag "bandera" chooses between two modes. When false, the field values are
        /// pushed back into the filter controls. When true, the company's default date type and
        /// interval are applied and those two fields are rewritten. Both modes then fetch the data
        /// once and rebind the grid and all four charts.
        /// </summary>
        public override void ConfigureScreenReport(Dictionary<string, object> fields)
        {

            if (Convert.ToBoolean(ViewState["bandera"]) == false)
            {
                // Always receives false here, since this branch runs only when the flag is false.
                RPFilter.LlenarDefaultsControles(Convert.ToBoolean(ViewState["bandera"]));
                // Each loop looks up one key and stops at the first match. Dictionary keys are
                // unique, so at most one entry matches, and a null value leaves that control as
                // the defaults left it.
                foreach (KeyValuePair<String, object> item in fields)
                {
                    if (item.Key == "Regimen" && item.Value != null)
                    {
                        RPFilter.ddlRegimenSelectedValue(Convert.ToString(item.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<String, object> item in fields)
                {
                    if (item.Key == "AduanaDespacho" && item.Value != null)
                    {
                        RPFilter.ddlAduanaDespachoSelectedValue(Convert.ToString(item.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<String, object> item in fields)
                {
                    if (item.Key == "NumeroFactura" && item.Value != null)
                    {
                        RPFilter.tbNumeroFacturaText(Convert.ToString(item.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<String, object> item in fields)
                {
                    if (item.Key == "TipoOperacion" && item.Value != null)
                    {
                        RPFilter.ddlTipoOperacionSelectedValue(Convert.ToString(item.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<String, object> item in fields)
                {
                    if (item.Key == "TransporteSalida" && item.Value != null)
                    {
                        RPFilter.ddlTransporteSalidaSelectedValue(Convert.ToString(item.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<String, object> item in fields)
                {
                    if (item.Key == "Patente" && item.Value != null)
                    {
                        RPFilter.ddlPatenteSelectedValue(Convert.ToString(item.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<String, object> item in fields)
                {
                    if (item.Key == "NumeroPedimento" && item.Value != null)
                    {
                        RPFilter.tbNumeroPedimentoText(Convert.ToString(item.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<String, object> item in fields)
                {
                    if (item.Key == "ClavePedimento" && item.Value != null)
                    {
                        RPFilter.ddlClavePedimentoSelectedValue(Convert.ToString(item.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<String, object> item in fields)
                {
                    if (item.Key == "TranspEntSal" && item.Value != null)
                    {
                        RPFilter.ddlTransportEntSalSelectedValue(Convert.ToString(item.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<String, object> item in fields)
                {
                    if (item.Key == "TransporteArribo" && item.Value != null)
                    {
                        RPFilter.ddlTransporteArriboSelectedValue(Convert.ToString(item.Value));
                        break;
                    }
                }

                // The radio-button keys have no null test, so a null value reaches the control as
                // the empty string that Convert.ToString returns.
                foreach (KeyValuePair<String, object> item in fields)
                {
                    if (item.Key == "Pagados")
                    {
                        RPFilter.rbPedPagadosSelectedValue(Convert.ToString(item.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<String, object> item in fields)
                {
                    if (item.Key == "Cerrados")
                    {
                        RPFilter.rbPedCerradosSelectedValue(Convert.ToString(item.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<String, object> item in fields)
                {
                    if (item.Key == "Autorizados")
                    {
                        RPFilter.rbPedAutorizadosSelectedValue(Convert.ToString(item.Value));
                        break;
                    }
                }

                foreach (KeyValuePair<String, object> item in fields)
                {
                    if (item.Key == "Consolidados")
                    {
                        RPFilter.rbPedConsolidadosSelectedValue(Convert.ToString(item.Value));
                        break;
                    }
                }

                // Visibilidad chooses which date controls are restored. A value of 1 restores the
                // date-type and interval dropdowns from their id keys. Any other value, including
                // null, which converts to 0, restores the explicit start and end date text boxes.
                foreach (KeyValuePair<String, object> item in fields)
                {
                    if (item.Key == "Visibilidad")
                    {
                        RPFilter.rbVisibilidadSelectedValue(Convert.ToString(item.Value));
                        if (Convert.ToInt16(item.Value) == 1)
                        {
                            foreach (KeyValuePair<String, object> itemTipoF in fields)
                            {
                                if (itemTipoF.Key == "IdTipoFecha" && itemTipoF.Value != null)
                                {
                                    RPFilter.ddlTipoFechaSelectedValue(Convert.ToString(itemTipoF.Value));
                                    break;
                                }
                            }

                            foreach (KeyValuePair<String, object> itemInterv in fields)
                            {
                                if (itemInterv.Key == "IdIntervalo" && itemInterv.Value != null)
                                {
                                    RPFilter.ddlIntervaloSelectedValue(Convert.ToString(itemInterv.Value));
                                    break;
                                }
                            }
                        }
                        else
                        {
                            foreach (KeyValuePair<String, object> itemTipoF in fields)
                            {
                                if (itemTipoF.Key == "IniFechaValidacion" && itemTipoF.Value != null)
                                {
                                    // The text comes from Convert.ToString, so a DateTime value
                                    // appears in the current culture's default date and time
                                    // format.
                                    RPFilter.tbFechaIniValidacionText(Convert.ToString(itemTipoF.Value));
                                    break;
                                }
                            }

                            foreach (KeyValuePair<String, object> itemTipoF in fields)
                            {
                                if (itemTipoF.Key == "FinFechaValidacion" && itemTipoF.Value != null)
                                {
                                    RPFilter.tbFechaFinValidacionText(Convert.ToString(itemTipoF.Value));
                                    break;
                                }
                            }

                            foreach (KeyValuePair<String, object> itemTipoF in fields)
                            {
                                if (itemTipoF.Key == "IniFechaConsolidado" && itemTipoF.Value != null)
                                {
                                    RPFilter.tbFechaIniConsolidadoText(Convert.ToString(itemTipoF.Value));
                                    break;
                                }
                            }

                            foreach (KeyValuePair<String, object> itemTipoF in fields)
                            {
                                if (itemTipoF.Key == "FinFechaConsolidado" && itemTipoF.Value != null)
                                {
                                    RPFilter.tbFechaFinConsolidadoText(Convert.ToString(itemTipoF.Value));
                                    break;
                                }
                            }

                            foreach (KeyValuePair<String, object> itemTipoF in fields)
                            {
                                if (itemTipoF.Key == "IniFechaOriginal" && itemTipoF.Value != null)
                                {
                                    RPFilter.tbFechaIniOriginalText(Convert.ToString(itemTipoF.Value));
                                    break;
                                }
                            }

                            foreach (KeyValuePair<String, object> itemTipoF in fields)
                            {
                                if (itemTipoF.Key == "FinFechaOriginal" && itemTipoF.Value != null)
                                {
                                    RPFilter.tbFechaFinOriginalText(Convert.ToString(itemTipoF.Value));
                                    break;
                                }
                            }

                            foreach (KeyValuePair<String, object> itemTipoF in fields)
                            {
                                if (itemTipoF.Key == "IniFechaPago" && itemTipoF.Value != null)
                                {
                                    RPFilter.tbFechaIniPagoText(Convert.ToString(itemTipoF.Value));
                                    break;
                                }
                            }

                            foreach (KeyValuePair<String, object> itemTipoF in fields)
                            {
                                if (itemTipoF.Key == "FinFechaPago" && itemTipoF.Value != null)
                                {
                                    RPFilter.tbFechaFinPagoText(Convert.ToString(itemTipoF.Value));
                                    break;
                                }
                            }

                            foreach (KeyValuePair<String, object> itemTipoF in fields)
                            {
                                if (itemTipoF.Key == "IniFechaPresentacion" && itemTipoF.Value != null)
                                {
                                    RPFilter.tbFechaIniPresentacionText(Convert.ToString(itemTipoF.Value));
                                    break;
                                }
                            }

                            foreach (KeyValuePair<String, object> itemTipoF in fields)
                            {
                                if (itemTipoF.Key == "FinFechaPresentacion" && itemTipoF.Value != null)
                                {
                                    RPFilter.tbFechaFinPresentacionText(Convert.ToString(itemTipoF.Value));
                                    break;
                                }
                            }
                        }
                        // Leaves the outer loop once Visibilidad and its dependent date controls
                        // have been handled.
                        break;
                    }
                }
            }
            else
            {
                // Loads the company's default report date type and interval from settings, and the
                // returned object replaces s.
                Settings s = new Settings();
                SettingsBLL sBLL = new SettingsBLL(li);

                s.IdCompany = li.IdCompany;
                s = sBLL.SelectTipoFechaIntervalo(s);

                // Selecting the defaults first lets their item texts be read back below.
                RPFilter.ddlTipoFechaSelectedValue(Convert.ToString(s.DateTypeDefaultPedimentosReport));
                RPFilter.ddlIntervaloSelectedValue(Convert.ToString(s.IntervalDefaultPedimentosReport));

                // Remove comes before Add because Add throws on a key already present. The query
                // then uses the default texts, while IdTipoFecha and IdIntervalo keep what
                // GetFieldValues read.
                fields.Remove("TipoFecha");
                fields.Remove("Intervalo");
                fields.Add("TipoFecha", RPFilter.ddlTipoFechaItemText());
                fields.Add("Intervalo", RPFilter.ddlIntervaloItemText());
            }

            // A single fetch feeds both the grid and every chart.
            DataSet ds = GenerateDataSource(fields);
            grdPedimentosReport.DataSource = ds.Tables[0];
            grdPedimentosReport.DataBind();

            // Table 1 holds values per Clave, table 2 holds amounts by RowType, and table 3 holds
            // operations by Puerto. The charts bind these by column name, so renaming a column in
            // the query result breaks the matching series.
            DataTable dt = ds.Tables[1];
            DataTable ds2 = ds.Tables[2];
            DataTable ds3 = ds.Tables[3];

            #region Grafica1
            SeriesChartType tipo = SeriesChartType.Point;
            tipo = SeriesChartType.Column;

            // Three column series share the Clave axis. Each takes X from "Clave" and Y from its
            // own value column: USD, commercial, then customs value.
            Series skser = new Series();
            skser.Type = tipo;
            skser.CustomAttributes = "DrawingStyle=LightToDark";
            skser.ChartArea = "Default";
            skser.Legend = "Default";
            skser.Name = Resources.SupplyTrack.USDValue;
            skser.BorderColor = Color.DarkSlateGray;
            skser.Color = Color.Blue;
            skser.Points.DataBind(dt.Rows, "Clave", "Valor USD", null);

            Series skser2 = new Series();
            skser2.Type = tipo;
            skser2.CustomAttributes = "DrawingStyle=LightToDark";
            skser2.ChartArea = "Default";
            skser2.Legend = "Default";
            skser2.Name = Resources.SupplyTrack.CommercialValue;
            skser2.BorderColor = Color.DarkSlateGray;
            skser2.Color = Color.Red;
            skser2.Points.DataBind(dt.Rows, "Clave", "Valor Comercial", null);

            Series skser3 = new Series();
            skser3.Type = tipo;
            skser3.CustomAttributes = "DrawingStyle=LightToDark";
            skser3.ChartArea = "Default";
            skser3.Legend = "Default";
            skser3.Name = Resources.SupplyTrack.CustomValue;
            skser3.BorderColor = Color.DarkSlateGray;
            skser3.Color = Color.Green;
            skser3.Points.DataBind(dt.Rows, "Clave", "Valor Aduana", null);

            // Clearing first keeps repeated calls, such as those from paging, from stacking
            // duplicate series.
            Chart1.Series.Clear();
            Chart1.Series.Add(skser);
            Chart1.Series.Add(skser2);
            Chart1.Series.Add(skser3);
            #endregion

            #region Grafica2
            SeriesChartType tipo2 = SeriesChartType.Point;
            tipo2 = SeriesChartType.Column;

            Series skser4 = new Series();
            skser4.Type = tipo2;
            skser4.CustomAttributes = "DrawingStyle=LightToDark";
            skser4.ChartArea = "Default";
            skser4.Legend = "Default";
            skser4.Name = Resources.SupplyTrack.Amount;
            skser4.BorderColor = Color.DarkSlateGray;
            skser4.Color = Color.Blue;
            // Chart2 and Chart3 plot the same RowType and Importe data, as columns here and as a
            // pie below.
            skser4.Points.DataBind(ds2.Rows, "RowType", "Importe", null);

            Chart2.Series.Clear();
            Chart2.Series.Add(skser4);
            #endregion

            #region Grafica3
            SeriesChartType tipo3 = SeriesChartType.Point;
            tipo3 = SeriesChartType.Pie;

            Series skser5 = new Series();
            skser5.Type = tipo3;
            skser5.CustomAttributes = "DrawingStyle=LightToDark";
            skser5.ChartArea = "Default";
            skser5.Legend = "Default";
            // Custom attribute that places the pie labels outside the slices.
            skser5["PieLabelStyle"] = "Outside";
            skser5.Name = Resources.SupplyTrack.Amount;
            skser5.BorderColor = Color.DarkSlateGray;
            skser5.Color = Color.Blue;
            skser5.Points.DataBind(ds2.Rows, "RowType", "Importe", null);

            Chart3.Series.Clear();
            Chart3.Series.Add(skser5);

            // Turns on 3D for the pie chart's first chart area with no X rotation.
            Chart3.ChartAreas[0].Area3DStyle.Enable3D = true;
            Chart3.ChartAreas[0].Area3DStyle.XAngle = 0;
            #endregion

            #region Grafica4
            SeriesChartType tipo4 = SeriesChartType.Point;
            tipo4 = SeriesChartType.Bar;

            Series skser6 = new Series();
            skser6.Type = tipo4;
            skser6.CustomAttributes = "DrawingStyle=LightToDark";
            skser6.ChartArea = "Default";
            skser6.Legend = "Default";
            skser6.Name = Resources.SupplyTrack.Operations;
            skser6.BorderColor = Color.DarkSlateGray;
            skser6.Color = Color.Blue;

            // Bar series of operation counts per Puerto from table 3.
            skser6.Points.DataBind(ds3.Rows, "Puerto", "Operaciones", null);

            Chart4.Series.Clear();
            Chart4.Series.Add(skser6);

            #endregion
        }

        /// <summary>
        /// Reads the login from session key "objLoginInfo". When the session holds no such entry,
        /// the cast yields null, and the callers here read its members directly.
        /// </summary>
        public static LoginInfo getLoginInfo()
        {
            LoginInfo ourSessionLI = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return ourSessionLI;
        }

        /// <summary>
        /// Moves the grid to the requested page and refetches with the current filter, because a
        /// GridView keeps no data source between requests.
        /// </summary>
        protected void GridOnPageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            grdPedimentosReport.PageIndex = e.NewPageIndex;

            DataSet ds = GenerateDataSource(GetFieldValues((ReportFormat)GetDefaultFormat()));
            grdPedimentosReport.DataSource = ds.Tables[0];
            grdPedimentosReport.DataBind();

            //Aqui detectamos el bolean para llamar nuevamente a nuestra funcion ConfigureScreenReport
            if (Convert.ToBoolean(ViewState["banderaGenerarReporteDefault"]))
            {
                // On postback "bandera" is false, so this takes the restore branch, fetching the
                // data a second time and rebinding the grid along with the charts.
                ConfigureScreenReport(GetFieldValues((ReportFormat)GetDefaultFormat()));
            }
        }
    }
}
