/*
 * Report page for movement notices, built on ReportPage. GetFieldValues gathers the filter
 * controls into a dictionary keyed by control id. The static GenerateDataSource and
 * GenerateParameters read that dictionary back by the same keys, so a key renamed on one side
 * breaks the other. GenerateDataSource runs a stored procedure scoped to the current company.
 * GenerateParameters supplies the labels and the company heading for the RDLC layout named by
 * GetReportVirtualPath.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MELTEMEX.SupplyTrack.Clases;
using System.Data.SqlTypes;
using System.Collections.Generic;
using SupplyTrack.Tools;
using System.Web.Services;
using System.Web.Script.Serialization;
using SupplyTrack.Controls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Reports
{
    /// <summary>
    /// Reporte - Añade Aviso de movimiento.
    /// </summary>
    public partial class MovementNoticeReport : ReportPage
    {
        #region PublicFunctions
        /// <summary>
        /// Title taken from the application resources; also placed in the report's "Title"
        /// parameter.
        /// </summary>
        public static string GetReportTitle()
        {
            return Resources.SupplyTrack.HeaderMovementNotice;
        }

        /// <summary>
        /// RDLC layout used to render this report.
        /// </summary>
        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/HeadersMovementNoticeReport.rdlc";
        }

        /// <summary>
        /// Formats the report can be exported to; PDF is also the default below.
        /// </summary>
        public static ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[] {
                ReportFormat.PDF, ReportFormat.EXCEL, };
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.PDF;
        }
        #endregion

        #region Métodos Heredados de Report Page
        /// <summary>
        /// Each date filter is parsed only when present and is otherwise passed as null.
        /// DateTime.Parse uses the current culture and throws on unreadable text. Location ids come
        /// through GetInt32Null, so an absent location is also null.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, Object> fields)
        {
            int? intIdUbOrigen = GetInt32Null(fields, "txtUbicacionOrigen");
            int? intIdUbDestino = GetInt32Null(fields, "txtUbicacionDestino");
            string strAviso = GetString(fields, "txtFolioAviso");
            string strNoControl = GetString(fields, "txtNoControl");
            
            string strFechaInicioLiberacion = GetString(fields, "dtpFechaInicioL");
            string strFechaFinLiberacion = GetString(fields, "dtpFechaFinL");
            string strFechaInicioNotificacion = GetString(fields, "dtpFechaInicioN");
            string strFechaFinNotificacion = GetString(fields, "dtpFechaFinN");
            DateTime? dtmInicioN; dtmInicioN = null;
            DateTime? dtmFinN; dtmFinN = null;
            DateTime? dtmInicioL; dtmInicioL = null;
            DateTime? dtmFinL; dtmFinL = null; 

            if (!String.IsNullOrEmpty(strFechaInicioLiberacion))
            {
                dtmInicioL = DateTime.Parse(strFechaInicioLiberacion);
            }
            if (!String.IsNullOrEmpty(strFechaFinLiberacion))
            {
                dtmFinL = DateTime.Parse(strFechaFinLiberacion);
            }
            if (!String.IsNullOrEmpty(strFechaInicioNotificacion))
            {
                dtmInicioN = DateTime.Parse(strFechaInicioNotificacion);
            }
            if (!String.IsNullOrEmpty(strFechaFinNotificacion))
            {
                dtmFinN = DateTime.Parse(strFechaFinNotificacion);
            }

            // The parameter order in this EXEC text must match the procedure's parameter order,
            // because the values are passed by position.
            string strQuery = "EXEC [dbo].[ST_HeadersMovementNoticeReport] @CompanyReport, @avisos, @nocontrol, @idUbOrigen, @idUbDestino, @fechaInicialN, @fechaFinalN, @fechaInicialL,@fechaFinalL";
            DataSet ds =  DataSetHelper.ExecuteDateSet(strQuery,
                new Object[,] 
                { 
                    {"@CompanyReport", LoginInfo.CurrentLoginInfo.IdCompany},
                    {"@avisos", strAviso},
                    {"@nocontrol", strNoControl},
                    {"@idUbOrigen", intIdUbOrigen }, 
                    {"@idUbDestino", intIdUbDestino }, 
                    {"@fechaInicialN", dtmInicioN }, 
                    {"@fechaFinalN", dtmFinN }, 
                    {"@fechaInicialL", dtmInicioL }, 
                    {"@fechaFinalL", dtmFinL }
                }
            );
            // An empty result stops report generation with the NoInformationToCreateTheReport
            // message instead of rendering an empty report.
            if (DataSetHelper.IsEmpty(ds))
            {
                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
            }
            // The first table is renamed "DataSet1", the name under which the report receives its
            // rows.
            ds.Tables[0].Namespace = "DataSet1";
            ds.Tables[0].TableName = "DataSet1";
            return ds;
        }

        /// <summary>
        /// Looks up the current company's entity and uses the first match for the "Empresa"
        /// heading; ld[0] throws if the lookup returns nothing. "FechaInicio" and "FechaFinal"
        /// carry only the notification dates, as the raw trimmed text.
        /// </summary>
        public static Dictionary<string, Object> GenerateParameters(Dictionary<string, Object> fields)
        {
            Dictionary<string, Object> dic =
                new Dictionary<string, Object>();
	        EntidadBLL entidad = new EntidadBLL(new LoginInfo());
	        EntidadFinder filtro = new EntidadFinder();
	        IList<Entidad> ld = new List<Entidad>();
	        filtro.IdEntidad = LoginInfo.CurrentLoginInfo.IdCompany;
        	ld = entidad.SelectentityById(filtro);
            dic.Add("Title", GetReportTitle());
            dic.Add("TituloCompania",Resources.SupplyTrack.Company);
            dic.Add("Empresa", ld[0].NumeroEntidad + " / " + ld[0].RazonSocial);
            dic.Add("TituloFechaInicio", Resources.SupplyTrack.DateStart);
            dic.Add("TituloFechaFinal", Resources.SupplyTrack.DateEnd);
            string fechaInicioN = GetString(fields, "dtpFechaInicioN");
            string fechaFinalN = GetString(fields, "dtpFechaFinN");
            dic.Add("FechaInicio", fechaInicioN);
            dic.Add("FechaFinal", fechaFinalN);
	        dic.Add("Caja", Resources.SupplyTrack.Box);
            dic.Add("Origen",Resources.SupplyTrack.Origin);
            dic.Add("Destino",Resources.SupplyTrack.Destination);
            dic.Add("FolioAviso",Resources.SupplyTrack.FolioOfNotice);
            dic.Add("NoControl", Resources.SupplyTrack.ControlNumber);
            dic.Add("FechaNotificacion", Resources.SupplyTrack.NotificationDate);
            dic.Add("FechaLiberacion", Resources.SupplyTrack.ReleaseDateO);
            dic.Add("CompanyLogo", clsImpresionDocumentos.GetCurrentCompanyLogoURL());
            return dic;
        }
        /// <summary>
        /// Obtiene los campos de la pagina y los regresa en un diccionario
        /// Clave = Id del control
        /// Valor = valor del campo
        /// </summary>
        /// <returns></returns>
        public override Dictionary<string, Object> GetFieldValues(ReportFormat format)
        {
            // A location id is kept only when the text is non-empty and valueID is neither null,
            // empty nor "0". For example, Text "X" with valueID "0" gives null. Text values are
            // trimmed.
            return new Dictionary<string, Object> { 
                { "txtUbicacionOrigen", (string.IsNullOrEmpty(txtUbicacionOrigen.Text) || txtUbicacionOrigen.valueID == null) || (txtUbicacionOrigen.Text != string.Empty && txtUbicacionOrigen.valueID == "0") || string.IsNullOrEmpty(txtUbicacionOrigen.valueID) ? null : txtUbicacionOrigen.valueID },
                { "txtUbicacionDestino", (string.IsNullOrEmpty(txtUbicacionDestino.Text) || txtUbicacionDestino.valueID == null) || (txtUbicacionDestino.Text != string.Empty && txtUbicacionDestino.valueID == "0") || string.IsNullOrEmpty(txtUbicacionDestino.valueID) ? null : txtUbicacionDestino.valueID },
                { "txtFolioAviso", txtFolioAviso.Text.Trim() },
                { "txtNoControl", txtNoControl.Text.Trim() },
                { "dtpFechaInicioN", dtpFechaInicioN.Text.Trim() },
                { "dtpFechaFinN", dtpFechaFinN.Text.Trim() },
                { "dtpFechaInicioL", dtpFechaInicioL.Text.Trim() },               
                { "dtpFechaFinL", dtpFechaFinL.Text.Trim() }
	     };
        }
        /// <summary>
        /// Limpia los campos de la página
        /// </summary>
        public override void ClearFields()
        {
            // Resets the text boxes and both autocomplete controls. It also sets the four
            // calendars' SelectedDate to DateTime.MinValue so no date stays selected.
            txtFolioAviso.Text = string.Empty;
            txtNoControl.Text = string.Empty;
            txtUbicacionDestino.Clear();
            txtUbicacionOrigen.Clear();
            dtpFechaInicioL.Text = string.Empty;
            dtpFechaFinL.Text = string.Empty;
            dtpFechaInicioN.Text = string.Empty;
            dtpFechaFinN.Text = string.Empty;
            calInitialDateL.SelectedDate = DateTime.MinValue;
            calEndDateL.SelectedDate = DateTime.MinValue;
            calInitialDateN.SelectedDate = DateTime.MinValue;
            calEndDateN.SelectedDate = DateTime.MinValue;
        }
        #endregion

        #region Métodos de Page
        protected void Page_Load(object sender, EventArgs e)
        {           
        }

        #endregion
    }//End MovementNoticeReport
}
