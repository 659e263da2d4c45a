/*
 * Collects filters for a movement notice report and turns them into an Excel report's data and
 * captions. Page_Load checks a role and fills the operation and transfer type lists on first load.
 * GetFieldValues packs the chosen ids and date texts into a dictionary whose keys
 * GenerateDataSource and GenerateParameters read back. GenerateDataSource runs a stored procedure
 * for the session culture and, when a type filter is set, runs it again with the ids translated to
 * the other culture and merges both results. GenerateParameters supplies the company line, the
 * dates and localized captions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Tools.XML_CFDI;
using System.Data.SqlClient;

namespace SupplyTrack.WEB.Reports
{
    public partial class MovementNoticeReport1 : SupplyTrack.Controls.ReportPage
    {
        /// <summary>
        /// Shared by all requests because it is static; GenerateDataSource sets it from the current
        /// login before reading IdCompany.
        /// </summary>
        private static SupplyTrack.Objects.LoginInfo li;

        #region Constants

        #endregion

        #region Public Methods

        #endregion Public Methods
        protected void Page_Load(object sender, EventArgs e)
        {

            SupplyTrack.BLL.SecurityBLL agnSecurity = new SupplyTrack.BLL.SecurityBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo);
            // Users lacking this role are sent to the no-access page; Response.Redirect ends the
            // request there, so the lists are not loaded.
            if (!agnSecurity.IsInRole("1772"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }
            // Lists are bound only on the first request; on postbacks view state keeps their items
            // and the user's selection.
            if (!Page.IsPostBack)
            {
                this.loadDropDownList();
            }
        }

        protected void Page_LoadComplete(object sender, EventArgs e)
        {
            // Runs after Load on every request, postbacks included, passing the localized movement
            // notice title to the client function MyFunction.
            Page.ClientScript.RegisterStartupScript(this.GetType(), "CallMyFunction", "MyFunction('" + Resources.SupplyTrack.MovementNotice + "');", true);
        }

        protected void loadDropDownList()
        {
            SupplyTrack.Objects.LoginInfo l_LoginInfo = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            SupplyTrack.BLL.MovementNoticeLngBLL c_MovementNoticeLngBLL = new SupplyTrack.BLL.MovementNoticeLngBLL(l_LoginInfo);

            // Both lists are fetched in the language held in Session["culture"], which must be set
            // or ToString throws.
            IList<MovementNoticeLng> l_OperationType = c_MovementNoticeLngBLL.SelectMovementNoticeLng("TipoOperacion", "M", HttpContext.Current.Session["culture"].ToString());
            IList<MovementNoticeLng> l_TranferType = c_MovementNoticeLngBLL.SelectMovementNoticeLng("TipoTraslado", "M", HttpContext.Current.Session["culture"].ToString());

            // A "----" entry with id 0 is put first so that SelectedValue "0" exists;
            // GetFieldValues parses it to 0, which fails the > 0 tests in GenerateDataSource.
            l_OperationType.Insert(0, new MovementNoticeLng { IdMovementNoticeLng = 0, Description = "----" });
            l_TranferType.Insert(0, new MovementNoticeLng { IdMovementNoticeLng = 0, Description = "----" });

            ddlOperationType.DataSource = l_OperationType;
            ddlOperationType.DataValueField = "IdMovementNoticeLng";
            ddlOperationType.DataTextField = "Description";
            ddlOperationType.DataBind();

            ddlTransferType.DataSource = l_TranferType;
            ddlTransferType.DataValueField = "IdMovementNoticeLng";
            ddlTransferType.DataTextField = "Description";
            ddlTransferType.DataBind();

            ddlOperationType.SelectedValue = "0";
            ddlTransferType.SelectedValue = "0";
        }

        #region Report

        #region Constants

        #endregion

        #region Public Methods

        /// <summary>
        /// Static, needing no page instance: title, rdlc path and format list, where Excel is the
        /// only format offered and also the default.
        /// </summary>
        public static string GetReportTitle()
        {
            return "MovementNotice";
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/MovementNoticeReport.rdlc";
        }

        public static ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[] { ReportFormat.Excel };
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.Excel;
        }

        /// <summary>
        /// Field keys must match those written by GetFieldValues; an empty date text leaves its
        /// bound null, while any non-empty text must be parseable by DateTime.Parse or it throws.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, object> fields)
        {
            String dtpFechaInicio = GetString(fields, "dtpFechaInicio");
            String dtpFechaFinal = GetString(fields, "dtpFechaFinal");
            int? ddlTipoOperacion = GetInt32Null(fields, "ddlOperationType");
            int? ddlMovementNoticeType = GetInt32Null(fields, "ddlMovementNoticeType");
            DateTime? dtpFechaInicioDate = null;
            DateTime? dtpFechaFinalDate = null;
            

            if (!string.IsNullOrEmpty(dtpFechaInicio))
            {
                dtpFechaInicioDate = DateTime.Parse(dtpFechaInicio);
            }
            if (!string.IsNullOrEmpty(dtpFechaFinal))
            {
                dtpFechaFinalDate = DateTime.Parse(dtpFechaFinal);
            }
            li = LoginInfo.CurrentLoginInfo;

            // Passed as @formatoFecha: 103 when the session culture is exactly "es-MX", 101 for
            // any other culture.
            int llanguageID = HttpContext.Current.Session["culture"].ToString().Equals("es-MX") ? 103 : 101;

            string Query = "EXEC [dbo].[ST_GetMovementNoticeReportData] @culture, @formatoFecha, @fechaInicial, @fechaFinal, @idOperationType, @idMovementNoticeType, @idCompany";

            // The first pass uses the ids as the user picked them, in the session culture; a 0
            // from the placeholder is sent as is.
            DataSet dtResult = Tools.DataSetHelper.ExecuteDateSet(Query,
            new object[,] 
            {
                { "@culture", HttpContext.Current.Session["culture"].ToString() },
                { "@formatoFecha", llanguageID },
                { "@fechaInicial", dtpFechaInicioDate },
                { "@fechaFinal", dtpFechaFinalDate },
                { "@idOperationType", ddlTipoOperacion },
                { "@idMovementNoticeType", ddlMovementNoticeType },
                { "@idCompany", li.IdCompany }
            });

            MovementNoticeLng newItem = new MovementNoticeLng();
            SupplyTrack.BLL.MovementNoticeLngBLL c_MovementNoticeLngBLL = new SupplyTrack.BLL.MovementNoticeLngBLL(li);
            // Flips the culture: "en-US" becomes "es-MX" and any other value becomes "en-US", so
            // the lookups below find each chosen type's counterpart in the other language.
            newItem.Culture = HttpContext.Current.Session["culture"].ToString().Equals("en-US") ? "es-MX" : "en-US";            
            // A null or 0 id fails the > 0 test, since a lifted comparison with null is false; for
            // example, operation 5 and transfer 0 translates only the operation id and keeps 0 for
            // transfer in the second query.
            if (ddlTipoOperacion > 0 || ddlMovementNoticeType > 0)
            {
                if(ddlTipoOperacion > 0)
                {
                    newItem.IdMovementNoticeLng = ddlTipoOperacion.Value;
                    // newItem is reused; the translated operation id is read back before
                    // IdMovementNoticeLng is overwritten for the transfer lookup.
                    ddlTipoOperacion = c_MovementNoticeLngBLL.SelectTranslateMovementNotice(newItem).IdMovementNoticeLng;
                }
                if (ddlMovementNoticeType > 0)
                {
                    newItem.IdMovementNoticeLng = ddlMovementNoticeType.Value;
                    ddlMovementNoticeType = c_MovementNoticeLngBLL.SelectTranslateMovementNotice(newItem).IdMovementNoticeLng;
                }

                // Rows from the second run are merged into the first DataSet, so the report holds
                // rows matched by the original ids and by the translated ones.
                dtResult.Merge(Tools.DataSetHelper.ExecuteDateSet(Query,
                    new object[,] 
                    {
                        { "@culture", HttpContext.Current.Session["culture"].ToString() },
                        { "@formatoFecha", llanguageID },
                        { "@fechaInicial", dtpFechaInicioDate },
                        { "@fechaFinal", dtpFechaFinalDate },
                        { "@idOperationType", ddlTipoOperacion },
                        { "@idMovementNoticeType", ddlMovementNoticeType },
                        { "@idCompany", li.IdCompany }
                    }));
            }

            // Checked after merging, so an empty first pass still yields a report when the
            // translated pass found rows; a fully empty result throws with a localized message.
            if (DataSetHelper.IsEmpty(dtResult))
                throw new Exception(global::Resources.SupplyTrack.NoInformationToCreateTheReport);

            // Only the first table is renamed, getting DataSet1 as both name and namespace
            // whatever the procedure result carried.
            dtResult.Tables[0].Namespace = "DataSet1";
            dtResult.Tables[0].TableName = "DataSet1";

            return dtResult;
        }

        /// <summary>
        /// The company line is NumeroEntidad / RazonSocial of the first entity found for the
        /// login's IdCompany; the lookup must return at least one row or entidad[0] throws.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            BLL.EntidadBLL BLL_Entidad = new BLL.EntidadBLL(new SupplyTrack.Objects.LoginInfo());
            EntidadFinder finder_Entidad = new EntidadFinder();
            IList<Entidad> entidad = new List<Entidad>();
            finder_Entidad.IdEntidad = LoginInfo.CurrentLoginInfo.IdCompany;
            entidad = BLL_Entidad.SelectentityById(finder_Entidad);

            parameters.Add("Title", global::Resources.SupplyTrack.MovementNotice);
            parameters.Add("TituloCompania", global::Resources.SupplyTrack.Company);
            parameters.Add("Empresa", entidad[0].NumeroEntidad + " / " + entidad[0].RazonSocial);
            parameters.Add("TituloFechaInicio", global::Resources.SupplyTrack.DateStart);
            parameters.Add("TituloFechaFinal", global::Resources.SupplyTrack.DateEnd);
            String fechaInicio = GetString(fields, "dtpFechaInicio");
            String fechaFinal = GetString(fields, "dtpFechaFinal");
            // Dates are shown as typed, and an empty one prints "-"; the entries after these are
            // localized captions for the report's labels and columns.
            parameters.Add("FechaInicio", fechaInicio.Equals("") ? "-" : fechaInicio);
            parameters.Add("FechaFinal", fechaFinal.Equals("") ? "-" : fechaFinal);
            parameters.Add("Folio", global::Resources.SupplyTrack.Folio);
            parameters.Add("TipoOperacion", global::Resources.SupplyTrack.OperationType);
            parameters.Add("TipoTraslado", global::Resources.SupplyTrack.TypeOfTransfer);
            parameters.Add("FechaCreacion", global::Resources.SupplyTrack.ElaborationDate);
            parameters.Add("OriginLocationRFC", global::Resources.SupplyTrack.OriginLocationRFC);
            parameters.Add("OriginLocationProgramNumber", global::Resources.SupplyTrack.OriginLocationProgramNumber);
            parameters.Add("OriginLocationRazonSocial", global::Resources.SupplyTrack.OriginLocationCompanyName);
            parameters.Add("OriginLocationDomicilio", global::Resources.SupplyTrack.OriginLocationAddress);
            parameters.Add("DestinationLocationRFC", global::Resources.SupplyTrack.DestinationLocationRFC);
            parameters.Add("DestinationLocationProgramNumber", global::Resources.SupplyTrack.DestinationLocationProgramNumber);
            parameters.Add("DestinationLocationRazonSocial", global::Resources.SupplyTrack.DestinationLocationCompanyName);
            parameters.Add("DestinationLocationDomicilio", global::Resources.SupplyTrack.DestinationLocationAddress);
            parameters.Add("Sequence", global::Resources.SupplyTrack.Secuencia);
            parameters.Add("ReferenceNumber", global::Resources.SupplyTrack.ReferenceNumber);
            parameters.Add("ItemNumber", global::Resources.SupplyTrack.ItemNumber);
            parameters.Add("Parte", global::Resources.SupplyTrack.CommercialDescription);
            parameters.Add("UMC", global::Resources.SupplyTrack.CommercializationMeasurementUnit);
            parameters.Add("Quantity", global::Resources.SupplyTrack.Quantity);
            parameters.Add("DollarValue", global::Resources.SupplyTrack.DollarsValue);
            parameters.Add("NameElaborate", global::Resources.SupplyTrack.NameOfWhoElaboratedNotice);
            parameters.Add("CURP", global::Resources.SupplyTrack.CURPofWhoElaborated);
            parameters.Add("NumeroSerie", global::Resources.SupplyTrack.NoSerie);
            parameters.Add("Aduana", global::Resources.SupplyTrack.CustomsExitGoods);

            
            return parameters;
        }

        public override void ClearFields()
        {
            // Empties both date boxes and calendars and puts both lists back on the id 0
            // placeholder.
            dtpFechaFinal.Text = string.Empty;
            dtpFechaInicio.Text = string.Empty;
            calInitialDate.SelectedDate = DateTime.MinValue;
            calEndDate.SelectedDate = DateTime.MinValue;
            ddlOperationType.SelectedValue = "0";
            ddlTransferType.SelectedValue = "0";
        }

        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            // Int32.Parse relies on every list value being a numeric id, the placeholder included;
            // the transfer list is stored under ddlMovementNoticeType, the key GenerateDataSource
            // reads, and date texts are trimmed.
            Dictionary<string, object> values = new Dictionary<string, object>
            {
               { "ddlOperationType", Int32.Parse(ddlOperationType.SelectedValue) },
               { "ddlMovementNoticeType", Int32.Parse(ddlTransferType.SelectedValue) },
               { "dtpFechaInicio", dtpFechaInicio.Text.Trim() },
               { "dtpFechaFinal", dtpFechaFinal.Text.Trim() },
            };

            return values;
        }

        #endregion Public Methods


        #endregion
    }
}
