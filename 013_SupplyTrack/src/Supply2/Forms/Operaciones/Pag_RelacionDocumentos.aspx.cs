/*
 * Renders a document-relation report as a PDF and writes it straight to the HTTP response. On
 * first load the prepedimento id comes from the query string or ViewState. GeneraReporte(int)
 * builds data and parameters from ctrlReportRelacionDocumentos, exports the report to PDF and
 * hands the bytes to ImprimirDocumento. If the report raises an exception tagged
 * ErrorNotHaveTheSameCAAT, PreCargaControles fills and locks the control instead. The button then
 * runs the parameterless GeneraReporte.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Controls;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using System.IO;
using CrystalDecisions.Shared;
using System.Web.Security;
using SupplyTrack.Properties;
using System.Security.Cryptography;
using System.Web.UI.HtmlControls;
using System.Collections;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_RelacionDocumentos : SupplyTrackPage
    {
        /// <summary>
        /// The query string wins over ViewState: ViewState is read only when the query value is
        /// missing or empty, and unparsable text gives -1. For example, ?IdPrepedimento=abc returns
        /// -1 even if ViewState holds 5. The setter only writes ViewState, so a set value is seen
        /// only on requests without the query parameter.
        /// </summary>
        public int IdPrepedimento
        {
            get
            {
                int result = -1;
                String IdPrepedimento = Request.QueryString["IdPrepedimento"];
                if (String.IsNullOrEmpty(IdPrepedimento))
                {
                    if (ViewState["IdPrepedimento"] != null)
                        IdPrepedimento = ViewState["IdPrepedimento"].ToString();
                }

                if (!Int32.TryParse(IdPrepedimento, out result))
                    result = -1;

                return result;
            }
            set
            {
                ViewState["IdPrepedimento"] = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                bool popUp = false;
                String popUpStr = Request.QueryString["popup"];

                // Only the exact text 1 turns pop-up mode on; any other value, or no parameter,
                // leaves it off.
                if (!String.IsNullOrEmpty(popUpStr) && popUpStr.CompareTo("1") == 0)
                {
                    popUp = true;
                }
                PopUp = popUp;

                // -1 is the no-id value from IdPrepedimento, so an id of 0 still generates a
                // report.
                if (IdPrepedimento > -1)
                {
                    try
                    {
                        GeneraReporte(IdPrepedimento);
                    }
                    catch (Exception exc)
                    {
                        // Only exceptions carrying this Data key fall back to pre-filling the
                        // controls for manual selection. Others are rethrown wrapped, with the
                        // original kept as the inner exception.
                        if (exc.Data != null && exc.Data.Contains("ErrorNotHaveTheSameCAAT"))
                        {
                            PreCargaControles(IdPrepedimento);
                        }
                        else
                            throw new Exception(exc.Message, exc);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the report file mapped from the control's virtual path, binds the data set built
        /// for this id and sets every parameter the control supplies. The export stream is cast to
        /// MemoryStream to take its bytes, so any other stream type would throw
        /// InvalidCastException.
        /// </summary>
        public void GeneraReporte(int IdPrepedimento)
        {
            ReportDocument reporte = new ReportDocument();

            SupplyTrack.Tools.ReportControl ctrlReport = ctrlReportRelacionDocumentos;
            String reportVirtualPath = ctrlReport.ReportVirtualPath;

            DataSet ds = ctrlReportRelacionDocumentos.GenerateDataSource( IdPrepedimento );

            reporte.Load(Server.MapPath(reportVirtualPath));
            reporte.SetDataSource(ds);
            IDictionary<String, Object> parameters = ctrlReport.GenerateParameters();
            foreach (String paramName in parameters.Keys)
            {
                reporte.SetParameterValue(paramName, parameters[paramName]);
            }

            var pdf = ((MemoryStream)reporte.ExportToStream( ExportFormatType.PortableDocFormat )).ToArray();

            ImprimirDocumento(pdf);
        }

        /// <summary>
        /// Same pipeline as the id overload, but the data set comes from the control's
        /// parameterless GenerateDataSource; this is the path the button uses after
        /// PreCargaControles. The report is closed and disposed after ImprimirDocumento returns.
        /// </summary>
        public void GeneraReporte( )
        {
            ReportDocument reporte = new ReportDocument();

            SupplyTrack.Tools.ReportControl ctrlReport = ctrlReportRelacionDocumentos;
            String reportVirtualPath = ctrlReport.ReportVirtualPath;

            DataSet ds = ctrlReport.GenerateDataSource();

            reporte.Load(Server.MapPath(reportVirtualPath));
            reporte.SetDataSource(ds);
            IDictionary<String, Object> parameters = ctrlReport.GenerateParameters();
            foreach (String paramName in parameters.Keys)
            {
                reporte.SetParameterValue(paramName, parameters[paramName]);
            }


            var pdf = ((MemoryStream)reporte.ExportToStream( ExportFormatType.PortableDocFormat )).ToArray();

            ImprimirDocumento(pdf);

            reporte.Close();
            reporte.Dispose();
        }


        /// <summary>
        /// Uses a temporary file in the ReportPath folder, named with the current tick count, which
        /// is encrypted, read back and then deleted. Any exception, including file or encryption
        /// errors, is caught, and its message is written to the response in place of the PDF.
        /// </summary>
        private void ImprimirDocumento( byte[] pdf )
        {
            try
            {
                String Name = DateTime.Now.Ticks.ToString() + ".pdf";

                FileStream pdfFile = new FileStream(ConfigurationSettings.AppSettings["ReportPath"] + Name, FileMode.Create, FileAccess.Write, FileShare.None);
                PdfReader pdfReader = new PdfReader(pdf);
                // Encrypts with 128-bit strength and an empty user password, so the file opens
                // without one. The owner password comes from the PDFEncryptPassword setting, and
                // only printing is allowed.
                PdfEncryptor.Encrypt(pdfReader, pdfFile, true,
                    String.Empty, ConfigurationSettings.AppSettings["PDFEncryptPassword"], PdfWriter.ALLOW_PRINTING);
                pdfFile.Close();

                FileStream fs = System.IO.File.Open(ConfigurationSettings.AppSettings["ReportPath"] + Name, FileMode.Open);
                byte[] btFile = new byte[fs.Length];
                fs.Read(btFile, 0, Convert.ToInt32(fs.Length));
                fs.Close();

                if (System.IO.File.Exists(ConfigurationSettings.AppSettings["ReportPath"] + Name))
                    System.IO.File.Delete(ConfigurationSettings.AppSettings["ReportPath"] + Name);

                // Clearing content and headers drops anything already produced, so the response
                // holds only the PDF. The inline disposition asks the browser to display it rather
                // than download it.
                Response.ClearContent();
                Response.ClearHeaders();

                Response.Buffer = true;
                Response.ContentType = "application/pdf";
                Response.AddHeader("Content-Disposition", "inline;filename=NombreArchivo.pdf");
                Response.BinaryWrite(pdf);
                Response.Flush();
                Response.Close();
            }
            catch (Exception ex)
            {
                Response.Write(ex.Message);
            }
        }

        protected void btnGenerarReporte_Click(object sender, EventArgs e)
        {
            try
            {
                GeneraReporte();
            }
            catch (Exception ex)
            {
                // Errors are logged and shown in the label instead of propagating, so the page
                // stays usable; if Message is null, the full exception text is shown.
                SupplyTrack.Objects.ErrorLog.Insert(ex);
                lblErrorGenerarReporte.Visible = true;
                lblErrorGenerarReporte.Text = ex.Message ?? ex.ToString();
            }
        }

        /// <summary>
        /// Loads the stored pedimento through PedimentoBLL with the current login. When one is
        /// found, the control is fixed to its operation type, customs office and patent, the
        /// release date is set to now and locked, and the prepedimento and its remesas are listed.
        /// If Select returns null, the control is left as it was.
        /// </summary>
        private void PreCargaControles(int IdPrepedimento)
        {
            SupplyTrack.Objects.LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            SupplyTrack.BLL.PedimentoBLL ped = new SupplyTrack.BLL.PedimentoBLL(loginInfo);

            Pedimento pedDeatils = ped.Select(IdPrepedimento);

            if (pedDeatils!=null)
            {
                ctrlReportRelacionDocumentos.SetTipoOperacion( pedDeatils.TipoOperacion);
                ctrlReportRelacionDocumentos.SetEnableTipoOperacion(false);

                ctrlReportRelacionDocumentos.SetDateTimePicker(DateTime.Now);
                ctrlReportRelacionDocumentos.SetEnableReleaseDate(false);

                // Each list is loaded before its value is selected, and is then disabled so the
                // user cannot change it.
                ctrlReportRelacionDocumentos.LoadAduanas();
                ctrlReportRelacionDocumentos.SeleccionaAduana(pedDeatils.IdAduanaDespacho);
                ctrlReportRelacionDocumentos.SetEnableAduana(false);

                ctrlReportRelacionDocumentos.LoadPatentes();
                ctrlReportRelacionDocumentos.SeleccionaPatente(pedDeatils.IdPatente);
                ctrlReportRelacionDocumentos.SetEnablePatente(false);

                ctrlReportRelacionDocumentos.LoadPrepedimentoInCheckBoxList(IdPrepedimento);

                // Switches from the pedimento panel to the remesas panel and disables going back,
                // keeping the user on remesa selection for this prepedimento.
                ctrlReportRelacionDocumentos.SetVisiblePHPedimentos(false);
                ctrlReportRelacionDocumentos.SetVisiblePHRemesas(true);
                ctrlReportRelacionDocumentos.LoadRemesasInCheckBoxList(IdPrepedimento);

                ctrlReportRelacionDocumentos.SetEnableBtnReturnToSelPedimentos(false);

                ctrlReportRelacionDocumentos.SetNotChargeAgain();
            }
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
        }

        protected void btnNewSearch_Click(object sender, EventArgs e)
        {
        }

        protected void AutogenerateInvoiceNumber_OnClick(object sender, EventArgs e)
        {
            
        }
    }

}
