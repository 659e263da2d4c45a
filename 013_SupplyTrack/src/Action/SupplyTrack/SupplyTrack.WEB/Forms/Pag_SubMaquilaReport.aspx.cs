/*
 * Produces the submaquila report as a PDF download. On the first request it sets localized
 * captions and fills the storehouse list with storehouses of type "SM". The part and supplier
 * handlers turn typed text, hidden ids or popup event arguments into ids kept in hidden fields,
 * and the supplier id is also stored in session. btnApply_Click parses those ids and the optional
 * storehouse, queries the report data with the configured IMMEX number, renders the Crystal report
 * to PDF bytes and hands them to PrintFile.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Scripts;
using Resources;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SubMaquilaReport : SupplyTrackPage
    {
        /// <summary>
        /// Starts at -1 and is set only when a postback comes from btnValidatePart; page fields are
        /// rebuilt on every request, so the value does not carry over to later postbacks.
        /// </summary>
        private int idPart = -1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // On postbacks, view state keeps the captions and the storehouse items; binding again
            // would add duplicates because AppendDataBoundItems is true.
            if (!IsPostBack)
            {
                lblTitulo.InnerText = Resources.SupplyTrack.SubmaquilaReport;

                btnApply.Text = Resources.SupplyTrack.ViewReport;

                lblPart.Text = Resources.SupplyTrack.PartNum;
                lblSupplier.Text = Resources.SupplyTrack.SubmaquilaSupplier;
                lblStoreHouse.Text = Resources.SupplyTrack.Storehouse;

                LoadStoreHouse();

            }

            // The source is matched by the button's full unique name inside ContentPlaceHolder1,
            // so renaming or moving the control stops this branch from matching; a non-integer
            // argument makes int.Parse throw.
            if (Request.Params[postEventSourceID] != null && Request.Params[postEventSourceID] == "ctl00$ContentPlaceHolder1$btnValidateSupplier")
            {
                int supplierId = int.Parse(Request.Params[postEventArgumentID].ToString());
                Session.Add("SubmaquilaSupplier", supplierId);
            }

            if (Request.Params[postEventSourceID] != null && Request.Params[postEventSourceID] == "ctl00$ContentPlaceHolder1$btnValidatePart")
            {
                idPart = int.Parse(Request.Params[postEventArgumentID].ToString());
            }

            Script scr = new Script();

            // The key check registers the popup script only once; it targets Pop_SearchParts.aspx
            // at 700x550 and receives the client ids of btnValidatePart and txtPart.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPart"))
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchPart", scr.OpenPopUpWindow("OpenWindowSearchPart", "Pop_SearchParts.aspx", btnValidatePart.ClientID, txtPart.ClientID, 700, 550), true);
            }


        }


        /// <summary>
        /// When the BLL returns no storehouses of type "SM", nothing is added, not even the "(---)"
        /// placeholder.
        /// </summary>
        protected void LoadStoreHouse()
        {
            LoginInfo login = getLoginInfo();

            StorehouseBLL storeBLL = new StorehouseBLL(login);
            IList<Storehouse> list = new List<Storehouse>();

            list = storeBLL.SelectStoreHousexType("SM");

            if (list.Count > 0)
            {
                // The placeholder's value is "(---)", which btnApply_Click treats as "no
                // storehouse" (-1); AppendDataBoundItems keeps it ahead of the bound rows.
                ddlStoreHouse.Items.Add(new System.Web.UI.WebControls.ListItem("(---)", "(---)"));
                ddlStoreHouse.AppendDataBoundItems = true;
                ddlStoreHouse.DataSource = list;
                ddlStoreHouse.DataTextField = "StorehouseName";
                ddlStoreHouse.DataValueField = "IdStorehouse";
                ddlStoreHouse.DataBind();
            }
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {

            // Removes every storehouse item, the placeholder included; Page_Load refills the list
            // only on a non-postback request.
            ddlStoreHouse.Items.Clear();
            txtPart.Text = string.Empty;
            // btnApply_Click parses these hidden ids, so a part and a supplier must be validated
            // again before applying.
            hdnPartId.Value = string.Empty;
            txtSupplier.Text = string.Empty;
            hdnIdInsuranceSupplier.Value = string.Empty;
        }
        protected void btnApply_Click(object sender, EventArgs e)
        {
            LoginInfo login = getLoginInfo();


            CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            System.Data.DataSet MyData = new System.Data.DataSet();


            // The path is relative to this page's folder and is resolved later with
            // Server.MapPath.
            string ReportPath = "../../Reportes/SubMaquila.rpt";

            // Both hidden fields must hold integers written by the validate handlers; an empty
            // value makes int.Parse throw.
            int supplierId =int.Parse(hdnIdInsuranceSupplier.Value);
            int partId = int.Parse(hdnPartId.Value);

            string numberIMMEX = System.Configuration.ConfigurationSettings.AppSettings["NumberIMMEX"];
            //Storehouse
            int storehouseId = -1;
            // For example, the placeholder leaves -1, and a storehouse whose IdStorehouse is 4
            // gives 4.
            if (ddlStoreHouse.SelectedValue.ToString() != "(---)") storehouseId = int.Parse(ddlStoreHouse.SelectedValue.ToString());


            MyData = clsRecepcionUbicacion.ConsultarSubmaquilaReport(ApplicationSettings.ConnectionString, partId, supplierId, storehouseId, numberIMMEX);


            Byte[] bytes = clsImpresionDocumentos.CrearArchivo(Server.MapPath(ReportPath), MyData, CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
            PrintFile(bytes);

        }
        private void PrintFile(Byte[] pdf)
        {
            try
            {
                // Tick counts change every 100 ns, which gives each temporary file its own name;
                // ReportPath is joined by plain concatenation, so it must end with a directory
                // separator.
                String name = System.DateTime.Now.Ticks.ToString() + ".pdf";
                FileStream outFile = new FileStream(ConfigurationSettings.AppSettings["ReportPath"] + name, FileMode.Create, FileAccess.Write, FileShare.None);

                iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(pdf);

                // The output has an empty user password, an owner password taken from
                // configuration, the strong-encryption flag set, and only printing allowed.
                iTextSharp.text.pdf.PdfEncryptor.Encrypt(reader, outFile, true, string.Empty, ConfigurationSettings.AppSettings["PDFEncryptPassword"], iTextSharp.text.pdf.PdfWriter.AllowPrinting);
                outFile.Close();

                FileStream fs = File.Open(ConfigurationSettings.AppSettings["ReportPath"] + name, FileMode.Open);
                Byte[] MyData1 = new Byte[fs.Length];
                fs.Read(MyData1, 0, (int)fs.Length);
                fs.Close();

                // The temporary copy is deleted once it has been read back, so files do not pile
                // up under ReportPath.
                if (System.IO.File.Exists(ConfigurationSettings.AppSettings["ReportPath"] + name))
                    System.IO.File.Delete(ConfigurationSettings.AppSettings["ReportPath"] + name);

                // Clearing the content and headers drops the page markup, so the response carries
                // only the PDF, sent as an attachment under the fixed name NombreArchivo.pdf.
                Response.ClearContent();
                Response.ClearHeaders();
                Response.Buffer = true;
                Response.ContentType = "application/pdf";
                Response.AddHeader("Content-Disposition", "attachment;filename=NombreArchivo.pdf");
                Response.BinaryWrite(pdf);
                Response.Flush();
                Response.End();
                Response.Close();
            }
            catch (Exception ex)
            {
                // Any failure writes the exception text into the response instead of a file.
                Response.Write(ex.Message);
            }
           



        }

        protected void btnValidatePart_Click(object sender, EventArgs e)
        {
            try
            {
                string numPart;

                // The popup's event argument is used only when the sender is not the page itself;
                // otherwise the id comes from the hidden field.
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    numPart = Request.Params[postEventArgumentID].Trim();
                else
                    numPart = hdnPartId.Value; 

                // With no id and no typed text, no lookup runs and the fields are left as they
                // are.
                if (numPart != string.Empty || txtPart.Text != string.Empty)
                {
                    LoginInfo login = getLoginInfo();
                    ParteModeloFinder ppf = new ParteModeloFinder();
                    // A known id takes precedence over the typed part number.
                    if (numPart != string.Empty)
                        ppf.IdParteModelo = int.Parse(numPart);
                    else
                        ppf.NumeroParteCompania = txtPart.Text.Trim();

                    // Session must already contain "IdCompania" and "culture"; a missing entry
                    // makes ToString throw.
                    ppf.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    ppf.Culture = Session["culture"].ToString();

                    IList<Parte> entityList = null;

                    // A validation error here leaves entityList null, so the else branch below
                    // then replaces the message with PartNotFound.
                    try
                    {
                        ParteBLL gcBLL = new ParteBLL(login);
                        entityList = gcBLL.Select(ppf);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);

                    }

                    // Only a single match is accepted; zero matches or several matches clear the
                    // text box and report that the part was not found.
                    if (entityList != null && entityList.Count == 1)
                    {
                        txtPart.Text = entityList[0].NumeroCompania;
                        hdnPartId.Value = Convert.ToInt32(entityList[0].IdCatalog).ToString();

                        int idPart = int.Parse(hdnPartId.Value);
                    }
                    else
                    {
                        txtPart.Text = string.Empty;
                        lblMessage.Text = Resources.SupplyTrack.PartNotFound;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Looks up entities of type "P" for the logged-in company and culture, then stores the
        /// match in the text box, the hidden field and the session.
        /// </summary>
        protected void btnValidateSupplier_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo lg = getLoginInfo();

                EntidadFinder finder = new EntidadFinder();
                finder.IdCompania = lg.IdCompany;
                finder.Culture = lg.Culture;
                finder.TipoEntidad = "P";

                // The id is taken first from the event argument (except "Details"), then from the
                // hidden field when it is not "-1" or empty, and last from the typed supplier
                // number.
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty)
                    && Request.Params[postEventArgumentID] != "Details")
                {
                    // For example, the argument "15,ABC" gives IdEntidad 15.
                    string[] vals = Request.Params[postEventArgumentID].Trim().Split(',');
                    finder.IdEntidad = Convert.ToInt32(vals[0]);
                }
                else
                {
                    if (hdnIdInsuranceSupplier.Value != "-1" && hdnIdInsuranceSupplier.Value != string.Empty)
                        finder.IdEntidad = int.Parse(hdnIdInsuranceSupplier.Value);
                    else
                        finder.NumeroEntidad = txtSupplier.Text;
                }

                IList<Entidad> entityList = null;

                EntidadBLL eBLL = new EntidadBLL(lg);
                entityList = eBLL.Select(finder);

                // On a single match, the text box ends up showing RazonSocial, and the id is
                // stored under the same session key that Page_Load uses.
                if (entityList.Count == 1)
                {
                    txtSupplier.Text = entityList[0].NumeroEntidad;
                    txtSupplier.Text = entityList[0].RazonSocial;
                    hdnIdInsuranceSupplier.Value = entityList[0].IdEntidad.ToString();

                    Session.Add("SubmaquilaSupplier", int.Parse(hdnIdInsuranceSupplier.Value));

                }
                else
                {
                    // If there is no single match and the text box is empty, the hidden id is
                    // reset to the "-1" sentinel that the lookup above skips; otherwise the
                    // previous id is kept.
                    if (txtSupplier.Text == string.Empty)
                    {
                        hdnIdInsuranceSupplier.Value = "-1";
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }       
    }
}
