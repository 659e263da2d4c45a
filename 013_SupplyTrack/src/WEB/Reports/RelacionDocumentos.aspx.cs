/*
 * Produces the document relation report as a PDF with Crystal Reports. On first load with a valid
 * IdPrepedimento it generates the report at once, and the button generates it from what is set in
 * the ReportRelacionDocumentos control. Both GeneraReporte overloads take the report path, data
 * set and parameters from that control, export to PDF and pass the bytes to ImprimirDocumento.
 * ImprimirDocumento writes an encrypted copy to a temporary file, deletes it and sends a PDF
 * inline in the response. When the first attempt fails with the ErrorNotHaveTheSameCAAT marker,
 * PreCargaControles fills and locks the control from the pedimento instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using System.Xml.Serialization;
using SupplyTrack.Tools.AduanetFacturas;

namespace SupplyTrack.WEB.Reports
{
    public class RelacionDocumentos : SupplyTrackPage
    {
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected WEB.Controls.ReportRelacionDocumentos ctrlReportRelacionDocumentos;
        protected System.Web.UI.WebControls.Label lblErrorGenerarReporte;
        protected System.Web.UI.WebControls.Button btnGenerarReporte;

        private int IdListDoc
        {
            get { return int.Parse(Request.QueryString["idListDoc"]); }
        }

        // Propiedad IdPrepedimento
        public int IdPrepedimento
        {
            // The query string comes first, and ViewState is consulted only when that value is
            // missing or empty. Anything that still is not an integer gives -1, so
            // IdPrepedimento=abc returns -1 without looking at ViewState.
            get
            {
                int IdPrepedimento = -1;
                string qsIdPrepedimento = Request.QueryString["IdPrepedimento"];
                if (String.IsNullOrEmpty(qsIdPrepedimento))
                {
                    if (ViewState["IdPrepedimento"] != null)
                        qsIdPrepedimento = ViewState["IdPrepedimento"].ToString();
                }

                if (!int.TryParse(qsIdPrepedimento, out IdPrepedimento))
                    IdPrepedimento = -1;

                return IdPrepedimento;

            }
            set { ViewState["IdPrepedimento"] = value; }
        } // Fin de la propiedad IdPrepedimento

        // Metodo que carga los valores de la página
        protected void Page_Load(object sender, EventArgs e)
        {
            // Si el postback es falso, es la primera vez que se está llamando a la página
            if (!IsPostBack)
            {
                // Popup mode is on only when the popup value is exactly "1"; the inherited PopUp
                // property is set on every first load, so it is false otherwise.
                bool isPopUp = false;
                string qsPopUp = Request.QueryString["popup"];
                if (!String.IsNullOrEmpty(qsPopUp) && qsPopUp.CompareTo("1") == 0)
                {
                    isPopUp = true;
                }
                PopUp = isPopUp;

                // -1 means no usable id, and the page then only shows the control.
                if (IdPrepedimento > -1)
                {
                    try
                    {
                        GeneraReporte(IdPrepedimento);
                    }
                    catch (Exception ex)
                    {
                        // Only exceptions whose Data holds the key ErrorNotHaveTheSameCAAT lead to
                        // pre-filling the controls. Any other exception is rethrown, with the
                        // original kept as InnerException.
                        if (ex.Data != null && ex.Data.Contains("ErrorNotHaveTheSameCAAT"))
                        {
                            PreCargaControles(IdPrepedimento);
                        }
                        else
                            throw new Exception(ex.Message, ex);
                    }
                }
            }

        } // Fin del metodo Page_Load

        /// <summary>
        /// Builds the report for one pedimento: the data comes from the control's
        /// GenerateDataSource(id), while the path and parameters come through the ReportControl
        /// reference.
        /// </summary>
        public void GeneraReporte(int IdPrepedimento)
        {
            ReportDocument report = new ReportDocument();
            ReportControl rep = ctrlReportRelacionDocumentos;

            string reportVirtualPath = rep.ReportVirtualPath;
            DataSet data = ctrlReportRelacionDocumentos.GenerateDataSource(IdPrepedimento);

            // Load has to come before SetDataSource and SetParameterValue, because both act on the
            // loaded report definition.
            report.Load(Server.MapPath(reportVirtualPath));
            report.SetDataSource(data);

            IDictionary<string, object> parameters = rep.GenerateParameters();
            foreach (string key in parameters.Keys)
            {
                report.SetParameterValue(key, parameters[key]);
            }

            // The export stream is cast to MemoryStream so ToArray can return its bytes. Close and
            // Dispose run only after ImprimirDocumento has written and closed the response.
            byte[] reporteBytes = ((MemoryStream)(report.ExportToStream(ExportFormatType.PortableDocFormat))).ToArray();
            ImprimirDocumento(reporteBytes);

            report.Close();
            report.Dispose();
        }

        /// <summary>
        /// Same steps as the overload above, except the control builds the data set from its own
        /// current selection; the button calls this one.
        /// </summary>
        public void GeneraReporte()
        {
            ReportDocument report = new ReportDocument();
            ReportControl rep = ctrlReportRelacionDocumentos;

            string reportVirtualPath = rep.ReportVirtualPath;
            DataSet data = rep.GenerateDataSource();

            report.Load(Server.MapPath(reportVirtualPath));
            report.SetDataSource(data);

            IDictionary<string, object> parameters = rep.GenerateParameters();
            foreach (string key in parameters.Keys)
            {
                report.SetParameterValue(key, parameters[key]);
            }

            byte[] reporteBytes = ((MemoryStream)(report.ExportToStream(ExportFormatType.PortableDocFormat))).ToArray();
            ImprimirDocumento(reporteBytes);

            report.Close();
            report.Dispose();
        }

        /// <summary>
        /// Imprimir Documento
        /// </summary>
        private void ImprimirDocumento(byte[] pdf)
        {
            try
            {
                // The file name comes from DateTime.Now.Ticks and is appended directly to the
                // ReportPath setting, so that setting must end with a path separator.
                string temporalArchivo = DateTime.Now.Ticks.ToString() + ".pdf";

                FileStream filestream = new FileStream(ConfigurationSettings.AppSettings["ReportPath"] + temporalArchivo, FileMode.Create, FileAccess.Write, FileShare.None);
                iTextSharp.text.pdf.PdfReader pdfRead = new iTextSharp.text.pdf.PdfReader(pdf);
                // Encrypts with 128-bit strength and an empty user password, so the file opens
                // without one. The owner password comes from the PDFEncryptPassword setting, and
                // printing is the only permission granted.
                iTextSharp.text.pdf.PdfEncryptor.Encrypt(pdfRead, filestream, true, string.Empty, System.Configuration.ConfigurationSettings.AppSettings["PDFEncryptPassword"], iTextSharp.text.pdf.PdfWriter.ALLOW_PRINTING);
                filestream.Close();


                // The encrypted file is read back with a single Read of its full length, then
                // deleted if it exists, so the temporary file does not stay in ReportPath.
                FileStream oF = System.IO.File.Open(ConfigurationSettings.AppSettings["ReportPath"] + temporalArchivo, FileMode.Open);


                byte[] pdfData = new byte[oF.Length];
                oF.Read(pdfData, 0, (int)oF.Length);
                oF.Close();

                if (System.IO.File.Exists(ConfigurationSettings.AppSettings["ReportPath"] + temporalArchivo))
                    System.IO.File.Delete(ConfigurationSettings.AppSettings["ReportPath"] + temporalArchivo);

                // Clearing content and headers first keeps earlier page output out of the PDF. The
                // inline disposition lets the browser display it under the fixed name
                // NombreArchivo.pdf.
                Response.ClearContent();
                Response.ClearHeaders();
                Response.Buffer = true;
                Response.ContentType = "application/pdf";
                Response.AddHeader("Content-Disposition", "inline;filename=NombreArchivo.pdf");                
                Response.BinaryWrite(pdf);
                Response.Flush();
                // Closing the response ends the connection, so nothing the page renders afterwards
                // reaches the client.
                Response.Close();

            }
            catch (Exception ex)
            {
                // Any failure in these steps is written as plain text into the response, so no
                // exception from here ever reaches the callers.
                Response.Write(ex.Message);
            }
        } // Fin del evento imprimir

        protected void btnGenerarReporte_Click(object sender, EventArgs e)
        {
            try
            {
                GeneraReporte();
            }
            catch (Exception ex)
            {
                // The error is logged and shown in the label instead of propagating; the text
                // falls back to ex.ToString() when Message is null.
                ErrorLog.Insert(ex);
                lblErrorGenerarReporte.Visible = true;
                lblErrorGenerarReporte.Text = ex.Message ?? ex.ToString();
            }
        } // Fin del evento del boton btnGenerarReporte_Click

        private void PreCargaControles(int IdPrepedimento)
        {
            // Gets the login itself, since this class keeps no login field.
            LoginInfo li = SupplyTrackPage.getLoginInfo();
            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
            Pedimento est = pedimentoBLL.Select(IdPrepedimento);
            
            // When no pedimento is found for the id, the control is left as it is.
            if (est != null)
            {
                // The operation type and a release date of now are set from the pedimento and then
                // locked.
                ctrlReportRelacionDocumentos.SetTipoOperacion(est.TipoOperacion);
                ctrlReportRelacionDocumentos.SetEnableTipoOperacion(false);
                ctrlReportRelacionDocumentos.SetDateTimePicker(DateTime.Now);
                ctrlReportRelacionDocumentos.SetEnableReleaseDate(false);
                // Each list is loaded before its selection call, and each field is disabled after
                // its value is chosen, so the customs office and patent stay as the pedimento sets
                // them.
                ctrlReportRelacionDocumentos.LoadAduanas();
                ctrlReportRelacionDocumentos.SeleccionaAduana(est.IdAduanaDespacho);
                ctrlReportRelacionDocumentos.SetEnableAduana(false);
                ctrlReportRelacionDocumentos.LoadPatentes();
                ctrlReportRelacionDocumentos.SeleccionaPatente(est.IdPatente);
                ctrlReportRelacionDocumentos.SetEnablePatente(false);
                ctrlReportRelacionDocumentos.LoadPrepedimentoInCheckBoxList(IdPrepedimento);
                // The pedimento panel is hidden and the remesas panel shown, filled with the
                // remesas of this prepedimento.
                ctrlReportRelacionDocumentos.SetVisiblePHPedimentos(false);
                ctrlReportRelacionDocumentos.SetVisiblePHRemesas(true);
                ctrlReportRelacionDocumentos.LoadRemesasInCheckBoxList(IdPrepedimento);
                ctrlReportRelacionDocumentos.SetEnableBtnReturnToSelPedimentos(false);
                ctrlReportRelacionDocumentos.SetNotChargeAgain();
            }

        }

    }// Fin de la clase
} // Fin del Namespace SupplyTrack.WEB.Reports
