/*
 * Report page that lists customs-form transfers. GetFieldValues reads the filter controls into a
 * dictionary and turns blank text boxes and the "all" dropdown choice into null.
 * GenerateDataSource passes those values as parameters to the ST_SelectTransferGaldaRioFile stored
 * procedure. GenerateParameters supplies localized captions, the company logo URL and the company
 * name for the .rdlc report at GetReportVirtualPath. The static methods read
 * LoginInfo.CurrentLoginInfo directly rather than any page field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using Brimelor.Shared.DataAccesLayer;
using Brimelor.Shared.Objects;
using SupplyTrack.Objects;
using SupplyTrack.Controls;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using System.Resources;

namespace SupplyTrack.WEB.Reports
{
    public partial class TransferGaldaRioFile : ReportPage
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        #region Properties

        /// <summary>
        /// Access is granted only when the current login is in the role identified by "1600".
        /// </summary>
        public bool HasAccess
        {
            get { return new SecurityBLL(LoginInfo.CurrentLoginInfo).IsInRole("1600"); }
        }

        #endregion

        public static String GetReportTitle()
        {
            return "Customs Agency Pedimentos Transfer Report";
        }
        /// <summary>
        /// This static field is shared by every instance of the page and is overwritten on each
        /// load; the static report methods below do not read it.
        /// </summary>
        private static LoginInfo li;
        protected ResourceManager LocRM;

        /// <summary>
        /// The dropdown values are "-1" for all items, "true" and "false"; GetFieldValues maps "-1"
        /// to null.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            li = LoginInfo.CurrentLoginInfo;
            ddlEnviado.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb,"-1"));
            ddlEnviado.Items.Add(new ListItem(Resources.SupplyTrack.Sent, "true"));
            ddlEnviado.Items.Add(new ListItem("No " + Resources.SupplyTrack.Sent, "false"));
        }
        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/TransferGaldaRioFile.rdlc";
        }

        /// <summary>
        /// CrystalViewer is the only format that sets the Screen flag to true in GetFieldValues.
        /// </summary>
        public static ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[] { ReportFormat.Excel, 
                                        ReportFormat.Csv,
                                        ReportFormat.Pdf, 
                                        ReportFormat.Web,                     
                                        ReportFormat.WordOpenXml,
                                        ReportFormat.CrystalViewer };
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.Web;
        }

        /// <summary>
        /// se hace una llamada a un SP para obtener los datos que van en el reporte 
        /// </summary>
        /// <param name="fields"></param>
        /// <returns></returns>
        public static DataSet GenerateDataSource(Dictionary<String, Object> fields)
        {
            // Fields are read by key, so the keys must match those written by GetFieldValues;
            // company and culture come from the current login rather than from the dictionary.
            List<SqlParameter> prms = new List<SqlParameter>();
            prms.Add(new SqlParameter("@idCompany", LoginInfo.CurrentLoginInfo.IdCompany));
            prms.Add(new SqlParameter("@culture", LoginInfo.CurrentLoginInfo.Culture));
            prms.Add(new SqlParameter("@Screen", GetBoolean(fields, "Screen")));
            prms.Add(new SqlParameter("@Estado", GetString(fields, "Estado")));
            prms.Add(new SqlParameter("@IDTransaccion", GetString(fields, "IDTransaccion")));
            prms.Add(new SqlParameter("@Pedimento", GetString(fields, "Pedimento")));
            prms.Add(new SqlParameter("@Enviado", GetBooleanNull(fields, "Enviado")));
            prms.Add(new SqlParameter("@Patente", GetString(fields, "Patente")));
            prms.Add(new SqlParameter("@Aduana", GetString(fields, "Aduana")));
            prms.Add(new SqlParameter("@FechaEnvio", GetDateTimeNull(fields, "FechaEnvio")));
            prms.Add(new SqlParameter("@FechaEnvioF", GetDateTimeNull(fields, "FechaEnvioF")));

            DataSet ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_SelectTransferGaldaRioFile", prms.ToArray());

            // An empty result stops the report with an exception that carries the localized
            // no-information message, instead of rendering an empty report.
            if (DataSetHelper.IsEmpty(ds)) { throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport); }

            //Changes table and dataset name to match the .rldc definition
            ds.Tables[0].Namespace = "DataSet1";
            ds.Tables[0].TableName = "DataSet1";
            return ds;
        }

        public static Dictionary<String, Object> GenerateParameters(Dictionary<String, Object> fields)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The keys are report parameter names, and most values are captions taken from the
            // SupplyTrack resources.
            parameters.Add("Title", Resources.SupplyTrack.PedimentosTranfer);
            parameters.Add("NumeroPedimento", Resources.SupplyTrack.ImpoExpoForm);
            parameters.Add("Patente", Resources.SupplyTrack.PatentNumber);
            parameters.Add("Aduana", Resources.SupplyTrack.CustomNumber);
            parameters.Add("Intentos", Resources.SupplyTrack.IntentosEnvio);
            parameters.Add("Estatus", Resources.SupplyTrack.Status);
            parameters.Add("Mensaje", Resources.SupplyTrack.Message);
            parameters.Add("RutaImagen", MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.GetCurrentCompanyLogoURL());
            parameters.Add("lblCompañia", Resources.SupplyTrack.Company);
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            EntidadBLL bll = new EntidadBLL(li);
            // The current company must exist as an Entidad, because FirstOrDefault yields null
            // otherwise and reading RazonSocial then throws NullReferenceException.
            Entidad entity = bll.SelectentityById(new EntidadFinder { IdEntidad = li.IdCompany }).FirstOrDefault();
            parameters.Add("Compañia", entity.RazonSocial);
            
            parameters.Add("Fecha", Resources.SupplyTrack.SendingDate);
            return parameters;
        }

        /// <summary>
        /// Text filters are trimmed and become null when blank, so "  123 " becomes "123" and "   "
        /// becomes null. Screen is true only for CrystalViewer, and the dates are passed as the
        /// pickers return them.
        /// </summary>
        public override Dictionary<String, Object> GetFieldValues(ReportFormat format)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            return new Dictionary<String, Object> {
                {"idCompany",li.IdCompany},
                {"culture",li.Culture},
                {"Screen",format == ReportFormat.CrystalViewer},
                {"Estado",(String.IsNullOrEmpty(txtEstado.Text.Trim())? null : txtEstado.Text.Trim()) },
                {"IDTransaccion",(String.IsNullOrEmpty(txtIDTransaccion.Text.Trim())? null : txtIDTransaccion.Text.Trim()) },
                {"Pedimento",(String.IsNullOrEmpty(txtPedimetno.Text.Trim())? null : txtPedimetno.Text.Trim()) },
                {"Enviado",(ddlEnviado.SelectedValue.ToString() == "-1"? null : ddlEnviado.SelectedValue) },
                {"Patente",(String.IsNullOrEmpty(txtPatente.Text.Trim())? null : txtPatente.Text.Trim()) },
                {"Aduana",(String.IsNullOrEmpty(txtAduana.Text.Trim())? null : txtAduana.Text.Trim()) },
                {"FechaEnvio",dpFechaEnvio.SelectedValue },
                {"FechaEnvioF",dpFechaEnvioF.SelectedValue },
            };
        }

        /// <summary>
        /// The override is empty, so calling it leaves the filter controls unchanged.
        /// </summary>
        public override void ClearFields()
        {
        }
    }
}
