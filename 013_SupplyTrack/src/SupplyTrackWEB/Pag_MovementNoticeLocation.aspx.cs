/*
 * Edits the movement notice data of one location, named by the IdLocation query-string value, for
 * the logged-in company, and produces its notice file. On first load, loadData fills the
 * address-type and patent lists and, if a record exists for the location and company, copies it
 * into the form. btnApply_Click saves the form, inserting or updating by that same location and
 * company pair. Validate and Generate File store their mode in ViewState and open the
 * movement-type dialog; btnApplyMessage_Click then saves the chosen type and calls
 * GenerateFileMovementNotice. The answer button downloads acknowledgement files over FTP through
 * ConsultarRespuesta and reloads the form.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DrameTec.Window;
using System.Resources;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using MELTEMEX.Binding.AduanetManager;
using System.Text;
using System.IO;
using System.Linq;
using SupplyTrack.Data.AduanetManager;
using SupplyTrack.Shared.Log;
using SupplyTrack.Objects.TLCManager;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB
{
    public class Pag_MovementNoticeLocation : SupplyTrackPage
    {
        protected ScriptManager Manager;
        protected Button btnClear;
        protected HtmlInputButton btnClose;
        protected Label lblPersonData;
        protected Label lblLocationNumber;
        protected DropDownList ddlAddressType;
        protected CompareValidator compPais;
        protected TextBox txtStartDate;
        protected DrameTec.Calendar2.Calendar CalCalendarStartDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtEndDate;
        protected DrameTec.Calendar2.Calendar CalendarEndDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected RequiredFieldValidator rfvSupplierLocation;
        protected Label lblClavePlanta;
        protected TextBox txtClavePlanta;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected Label Label2;
        protected TextBox txtName;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox txtCURP;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected DropDownList ddlPatente;
        protected CompareValidator CompareValidator1;
        protected TextBox txtAcknoledgment;
        protected HtmlInputButton btnImagen;
        protected CustomValidator CustomValidator1;
        protected CustomValidator custError;
        protected Button btnApply;
        protected Button btnValidate;
        protected Button btnGenerateValidationFile;
        protected Button btnConsultAnswer;
        protected DrameTec.Window.Dialog dlgMovementType;
        protected RadioButtonList rblMovementType;
        protected Button btnApplyMessage;
        protected Button btnCancelMessage;

        #region EventHandler
        protected void Page_Load(object sender, EventArgs e)
        {
            // Reset on every request so the dialog only shows on the postback where a Validate or
            // Generate File handler sets it true; those handlers run after Page_Load, so their
            // value wins.
            dlgMovementType.VisibleOnLoad = false;
            if (!Page.IsPostBack)
            {
                loadData();
            }
        }
        /// <summary>
        /// Also called by ConsultarRespuesta after each acknowledgement is stored, so the form
        /// shows the updated values without a new page load.
        /// </summary>
        protected void loadData()
        {
            LoginInfo li = getLoginInfo();

            UbicacionBLL locationBLL = new UbicacionBLL(li);
            Ubicacion loc = new Ubicacion();

            // int.Parse throws when IdLocation is missing or not a number, so the page needs it in
            // the URL on every request.
            int idLocation = int.Parse (Request.QueryString["IdLocation"]);
            loc.IdUbicacion = idLocation;
            loc = locationBLL.SelectLocationById(loc);
            lblLocationNumber.Text = loc.NumeroUbicacion;

            MovementNoticeLocationBLL mnLocationBLL = new MovementNoticeLocationBLL(li);
            MovementNoticeLocation mnLocation;

            //LLenando el ddl de tipo de domicilio
            MovementNoticeLngBLL mnlLngBLL = new MovementNoticeLngBLL(li);
            IList<Objects.MovementNoticeLng> mnllDomicilio = (IList<Objects.MovementNoticeLng>)mnlLngBLL.SelectMovementNoticeLng("TipoDomicilio", "L", li.Culture);
            // The "---" entry with value 0 is added only when the catalog has rows; btnClear_Click
            // and the existing-record branch set SelectedValue, so they rely on the matching items
            // being in the list.
            if (mnllDomicilio.Count > 0)
            {
                mnllDomicilio.Insert(0, new MovementNoticeLng() { Description = "---", IdMovementNoticeLng = 0 });
                ddlAddressType.DataSource = mnllDomicilio;
                ddlAddressType.DataTextField = "Description";
                ddlAddressType.DataValueField = "IdMovementNoticeLng";
                ddlAddressType.DataBind();
                ddlAddressType.SelectedValue = "0";
            }

            PatentXEntityBLL patente = new PatentXEntityBLL(li);
            IList<PatentXEntity> listPatents = patente.SelectAllPatentesActivasByCompany(li.IdCompany);
            if (listPatents.Count > 0)
            {
                listPatents.Insert(0, new PatentXEntity() { IdPatent = 0, Number = "---" });
                ddlPatente.DataSource = listPatents;
                ddlPatente.DataTextField = "Number";
                ddlPatente.DataValueField = "IdPatent";
                ddlPatente.DataBind();
                ddlPatente.SelectedValue = "0";
            }

            mnLocation = new MovementNoticeLocation() { IdUbicacion = idLocation, IdCompany = li.IdCompany };
            // The record is looked up by location and company only; with no record the form stays
            // blank and the attach button gets no click handler.
            if (mnLocationBLL.ExistsMovementNoticeLocation(mnLocation))
            {
                mnLocation = mnLocationBLL.SelectMovementNoticeLocation(mnLocation);
                txtStartDate.Text = mnLocation.StartDateValidity.ToShortDateString().ToString();
                CalCalendarStartDate.SelectedDate = mnLocation.StartDateValidity;
                txtEndDate.Text = mnLocation.EndDateValidity.ToShortDateString().ToString();
                CalendarEndDate.SelectedDate = mnLocation.EndDateValidity;
                txtName.Text = mnLocation.NameElaborate;
                txtCURP.Text = mnLocation.CURP;
                txtAcknoledgment.Text = mnLocation.Acknowledgement;
                txtClavePlanta.Text = mnLocation.ClavePlanta;

                // The stored address-type and patent IDs must be among the listed items for the
                // selection to be set.
                ddlAddressType.SelectedValue = mnLocation.IdAddressType.ToString();
                ddlPatente.SelectedValue = mnLocation.IdPatente.ToString();
                // The attachment window is opened with the record's own ID, so attaching needs a
                // saved record.
                btnImagen.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=ATL&Id=" + mnLocation.IdMovementNoticeLocation.ToString() + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");

                if (!string.IsNullOrEmpty(mnLocation.Acknowledgement)) txtAcknoledgment.Text = mnLocation.Acknowledgement;
                else txtAcknoledgment.Text = string.Empty;

            }
        }
        #endregion
        
        #region Methods
        /// <summary>
        /// Value "0" selects the "---" entry that loadData inserts into both lists.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtStartDate.Text = string.Empty;
            CalCalendarStartDate.SelectedDate = DateTime.MinValue;
            txtEndDate.Text = string.Empty;
            CalendarEndDate.SelectedDate = DateTime.MinValue;
            txtName.Text = string.Empty;
            txtCURP.Text = string.Empty;
            txtAcknoledgment.Text = string.Empty;
            ddlAddressType.SelectedValue = "0";
            ddlPatente.SelectedValue = "0";
            txtClavePlanta.Text = string.Empty;
        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
            LoginInfo li = getLoginInfo();
            MovementNoticeLocation mnLocation = new MovementNoticeLocation();
            MovementNoticeLocationBLL mnLocationBLL = new MovementNoticeLocationBLL(li);

            int idLocation = int.Parse(Request.QueryString["IdLocation"]);

            // "---" posts 0, so an unselected patent or address type is saved as 0.
            mnLocation.IdPatente = int.Parse(ddlPatente.SelectedValue);
            // Dates come from the calendar controls, not from the text boxes.
            mnLocation.StartDateValidity = CalCalendarStartDate.SelectedDate;
            mnLocation.EndDateValidity = CalendarEndDate.SelectedDate;
            mnLocation.NameElaborate = txtName.Text;
            mnLocation.IdUbicacion = idLocation;
            mnLocation.Acknowledgement = txtAcknoledgment.Text;
            mnLocation.CURP = txtCURP.Text;
            mnLocation.IdAddressType = int.Parse(ddlAddressType.SelectedValue);
            mnLocation.IdCompany = li.IdCompany;
            mnLocation.ClavePlanta = txtClavePlanta.Text;

            // No record ID is set here; whether to insert or update is decided by the location and
            // company pair, the same key loadData uses.
            if (!mnLocationBLL.ExistsMovementNoticeLocation(mnLocation))
            {
                mnLocationBLL.Insert(mnLocation);
            }
            else
            {
                mnLocationBLL.Update(mnLocation);
            }

        }
        /// <summary>
        /// Only records the mode in ViewState and opens the dialog; nothing is generated until
        /// btnApplyMessage_Click runs on the next postback. "Validate" leads to the FTP branch of
        /// GenerateFileMovementNotice.
        /// </summary>
        protected void btnValidate_Click(object sender, EventArgs e)
        {
            ViewState["btnApplyMsg"] = "Validate";
            dlgMovementType.VisibleOnLoad = true;
            rblMovementType.SelectedIndex = 0;
            rblMovementType.DataBind();
        }
        /// <summary>
        /// "GenerateFile" leads to the download branch of GenerateFileMovementNotice.
        /// </summary>
        protected void btnGenerateValidationFile_Click(object sender, EventArgs e)
        {
            ViewState["btnApplyMsg"] = "GenerateFile";
            dlgMovementType.VisibleOnLoad = true;
            rblMovementType.SelectedIndex = 0;
            rblMovementType.DataBind();
        }
        protected void btnConsultarAnswer_Click(object sender, EventArgs e)
        {
            MovementNoticeLocation mnLocation;
            LoginInfo li = getLoginInfo();
            MovementNoticeLocationBLL mnLocationBLL = new MovementNoticeLocationBLL(li);
            dlgMovementType.VisibleOnLoad = false;

            int idLocation = int.Parse(Request.QueryString["IdLocation"]);
            mnLocation = new MovementNoticeLocation()
            {
                IdUbicacion = idLocation,
                IdCompany = li.IdCompany
            };

            // If no record exists for the location and company, nothing is queried.
            mnLocation = mnLocationBLL.SelectMovementNoticeLocation(mnLocation);
            if (mnLocation != null)
            {
                ConsultarRespuesta(mnLocation.IdMovementNoticeLocation);
            }

        }
        /// <summary>
        /// Runs when the dialog is confirmed: saves the chosen movement type on the stored record,
        /// then generates the file in the mode stored by the earlier button.
        /// </summary>
        protected void btnApplyMessage_Click(object sender, EventArgs e)
        {
            dlgMovementType.VisibleOnLoad = false;
            string fileName = string.Empty, file = string.Empty;

            LoginInfo li = getLoginInfo();
            MovementNoticeLocationBLL mnLocationBLL = new MovementNoticeLocationBLL(li);
            MovementNoticeLocation mnLocation;

            int idLocation = int.Parse(Request.QueryString["IdLocation"]);
            mnLocation = new MovementNoticeLocation()
            {
                IdUbicacion = idLocation,
                IdCompany = li.IdCompany
            };

            mnLocation = mnLocationBLL.SelectMovementNoticeLocation(mnLocation);
            int moveNotLngMov = 0;

            // If the selected value is not an integer, the record is not updated and no file is
            // made.
            if (int.TryParse(rblMovementType.SelectedValue, out moveNotLngMov))
            {
                mnLocation.IdMovementType = moveNotLngMov;
                // The movement type is saved before generation, so the generated file reflects the
                // chosen type.
                mnLocationBLL.Update(mnLocation);

                
                // Without a stored mode, only the movement type is saved.
                if (ViewState["btnApplyMsg"] != null)
                {
                    if (ViewState["btnApplyMsg"].Equals("GenerateFile"))
                    {
                        GenerateFileMovementNotice(mnLocation.IdMovementNoticeLocation, out fileName, out file, true);
                    }
                    else
                    {
                        GenerateFileMovementNotice(mnLocation.IdMovementNoticeLocation, out fileName, out file, false);
                    }
                }               
            }

        }
        protected List<MovementNoticeLng> getMovementType()
        {
            LoginInfo li = getLoginInfo();
            MovementNoticeLngBLL mnlLngBLL = new MovementNoticeLngBLL(li);

            // The as cast yields null if the BLL result is not a List of MovementNoticeLng.
            List<MovementNoticeLng> l = mnlLngBLL.SelectMovementNoticeLng("TipoMovimiento", "L", li.Culture) as List<MovementNoticeLng>;
            return l;
        }
        /// <summary>
        /// Funcion que sirve para generar el archivo que contiene el Aviso de Traslado ya sea para la validacion o envio
        /// </summary>
        /// <param name="idMovementNoticeLocation"></param>
        /// <param name="fileName"></param>
        /// <param name="file"></param>
        /// <param name="download"> True si se desea que lo descargue al explorador,
        ///                         False si se desea guardarlo en el ftp</param>
        public void GenerateFileMovementNotice(int idMovementNoticeLocation, out string fileName, out string file, bool download)
        {
            // The out values are set first so the caller gets empty strings when an exception
            // stops the method early.
            fileName = string.Empty;
            file = string.Empty;
            LoginInfo li = getLoginInfo();
            MovementNoticeLocationBLL mnBLL = new MovementNoticeLocationBLL(li);
            RelatedFileMovementNoticeLocationBLL rfmBLL = new RelatedFileMovementNoticeLocationBLL(li);


            List<int> idsMovementNoticeLocation = new List<int>();
            idsMovementNoticeLocation.Add(idMovementNoticeLocation);

            try
            {
                // A single-element list is passed because the BLL methods accept a list of IDs.
                file = mnBLL.GenetateFileMovementNoticeLoction(idsMovementNoticeLocation);
                fileName = mnBLL.GenerateNameForMovementNoticeLocationFile(idMovementNoticeLocation);
                using (MemoryStream ms = GenerateMemoryStream(file))
                {
                    // Any earlier notice for this record is removed before the new file is
                    // attached and registered.
                    mnBLL.eliminaAnteriorAvisoTrasladoUbicacion(idMovementNoticeLocation, true);
                    mnBLL.AttachedFileToMovementNotice(idMovementNoticeLocation, ms, fileName, "text/plain", "Movement Notice Location");
                    // Registers the generated file name; ConsultarRespuesta later reads these
                    // names to find the matching acknowledgements.
                    rfmBLL.GenerateRelatedFileMovementNoticeLocation(idMovementNoticeLocation, fileName);

                    if (download)
                    {
                        // Clears any page output already buffered so the response contains only
                        // the file bytes.
                        Response.Clear();
                        Response.ClearContent();
                        Response.ClearHeaders();
                        Response.AppendHeader("Content-Disposition", "attachment;filename=" + fileName);
                        Response.AppendHeader("Content-Type", "binary/octet-stream");
                        // Content-length uses the stream length, which equals the byte count of
                        // the ASCII-encoded text.
                        Response.AppendHeader("Content-length", ms.Length.ToString());
                        Response.BinaryWrite(ms.ToArray());
                        Response.Flush();
                        Response.Clear();
                        // Response.End stops the rest of the page from running once the file has
                        // been sent.
                        Response.End();
                    }
                    else
                    {
                        // In the FTP branch the file is uploaded and RunThread is given the
                        // current HttpContext, the file name and the ID list.
                        mnBLL.UploadStreamToFTP(ms, fileName);
                        mnBLL.RunThread(fileName, idsMovementNoticeLocation, System.Web.HttpContext.Current);
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are shown through the custError validator instead of failing the request.
                custError.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                custError.IsValid = false;
            }
        }

        private MemoryStream GenerateMemoryStream(string inputString)
        {
            // ASCII encoding turns each character outside the ASCII range into '?', so one
            // character maps to one byte.
            byte[] bFile = Encoding.ASCII.GetBytes(inputString);
            MemoryStream ms = new MemoryStream(bFile);
            return ms;
        }
        /// <summary>
        /// Funcion que sirve para recuperar los acuses que fueron generados despues de cada envío
        /// </summary>
        /// <param name="idMovementNoticeLocation"></param>
        private void ConsultarRespuesta(int idMovementNoticeLocation)
        {
            try
            {
                LoginInfo li = getLoginInfo();
                RelatedFileMovementNoticeLocationBLL rfmBLL = new RelatedFileMovementNoticeLocationBLL(li);
                RelatedFileMovementNoticeLocation rfm = new RelatedFileMovementNoticeLocation();
                rfm.IdMovementNoticeLocation = idMovementNoticeLocation;

                IList<RelatedFileMovementNoticeLocation> rfmls = rfmBLL.Select(rfm);
                MovementNoticeLocationBLL mnLocationBLL = new MovementNoticeLocationBLL(li);

                foreach (RelatedFileMovementNoticeLocation rfml in rfmls)
                {

                    string fileName = rfml.FileNameGenerated;
                    // The acknowledgement name is the generated name with its first character
                    // replaced by "R": "X123.txt" becomes "R123.txt". An empty name makes
                    // Substring throw, and the outer catch stops the loop.
                    string fileAcknowledge = "R" + fileName.Substring(1, fileName.Length - 1);

                    Stream st = null;
                    try
                    {
                        // A failed download is reported through custError, and the loop moves on
                        // to the next file with st left null.
                        st = mnLocationBLL.DownloadFileFromFTP(fileAcknowledge);
                    }
                    catch (Exception exc)
                    {
                        custError.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                        custError.IsValid = false;

                    }

                    if (st != null)
                    {
                        using (Stream streamA = st)
                        using (var memoryStream = new MemoryStream())
                        {
                            // The FTP stream is copied into memory so it can be both attached and
                            // read again.
                            st.CopyTo(memoryStream);
                            mnLocationBLL.AttachedFileToMovementNotice(idMovementNoticeLocation, memoryStream, fileAcknowledge, "text/plain", "Movement Notice Location Acknowledgment");
                            // CopyTo leaves the position at the end; rewinding lets the reader
                            // parse the acknowledgement from its first byte.
                            memoryStream.Position = 0;
                            mnLocationBLL.ActualizaAcuseDeValidacion(new StreamReader(memoryStream));
                            loadData();
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                custError.IsValid = false;
            }

        }
        #endregion
    }
}
