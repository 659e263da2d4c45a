/*
 * Uploads a spreadsheet, runs it through the layout described as "Import-Export Form" and shows
 * the pedimento numbers it produced. btnUpload_Click hides the result controls, wraps the first
 * posted file in an ExcelBook, looks up the layout and calls LoadValues, which returns an XML
 * result or null. A non-null result goes to ViewDocuments, which builds a pipe-separated list, a
 * popup link and a count; after that the HTS code routine is triggered. A null result sends an
 * error notification instead. Exceptions are logged and their message is shown in lblMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml.Linq;
using Brimelor.Shared.Tools;
using Resources;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Xml;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Page for loading import-export pedimento documents from a layout file
    /// </summary>
    public partial class Pag_UploadPedimentoFromLayout : SupplyTrackPage
    {
        #region Specific Methods


        /// <summary>
        /// Sets the exception error message in the execution context
        /// </summary>
        /// <param name="ex">Exception</param>
        private void ShowErrorLoad(Exception ex)
        {
            // Writes the exception to the error log together with the user's login and the request
            // URL before showing it.
            SupplyTrackUnhandledException.InsertErrorLog(ex, ApplicationSettings.ConnectionString, getLoginInfo().Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            // Falls back to the generic loading message when the exception has no message.
            lblMessage.Text = ex.Message ?? LogMessages.AnErrorOccurredLoading;
        }

        /// <summary>
        /// Clears messages in the execution context
        /// </summary>
        private void ClearMessage()
        {
            lblMessage.Text = string.Empty;
        }
        #endregion Specific Methods

       

        #region Events
        #region Load Events

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        #endregion Load Events
        #region Button events

        /// <summary>
        /// Loads the file data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo logedUser = getLoginInfo();
                ClearMessage();
                // Hides the count and link first, so results of an earlier upload do not stay on
                // screen if this one fails or finds nothing.
                EnableViewControls(false);
                //Getting the file
                HttpFileCollection files = Request.Files;

                // Only the first posted file is read.
                HttpPostedFile file = files[0];

                ExcelBook book = new ExcelBook(file.FileName, file.InputStream);
                //Getting the layout
                LayoutBLL layList = new LayoutBLL(logedUser);
                LayoutFinder layoutFinder = new LayoutFinder();
              
                int? Idlayout;
                Idlayout = null;
                // The layout is looked up by this description.
                layoutFinder.Description = "Import-Export Form";

                PedimentoBLL framBLL = new PedimentoBLL(getLoginInfo());
                IList<Objects.Layout> layouts = new List<Objects.Layout>();
                layouts = layList.Select(layoutFinder);


                List<string> warnings = new List<string>();

                warnings = null; 
                // When at least one layout matches, only the first is passed to LoadValues, which
                // sets Idlayout through ref and the warnings through out. A null document then
                // leads to the error notification.
                if (layouts.Count > 0)
                {
                    //Considering the new layout functionality, the XML returned by the execution
                    //of the excel layout could contain warnings instead of errors
                    XmlDocument mensajeArchivo = layList.LoadValues(book, layouts[0], file.FileName, ref Idlayout, out warnings);
                    
                    //Validates the execution result from the layout
                    if (mensajeArchivo != null)
                    {
                        ViewDocuments(mensajeArchivo);
                        //triggering operations for the new Import - Export Pedimento documents
                        FraccionBLL fraccionBLL = new FraccionBLL(getLoginInfo());
                        fraccionBLL.TriggerImportExportFormHTSCodeAutomaticallyCreated();
                    }                    
                    else
                    {
                        //Sending error notification mails 
                        framBLL.SendErrorLayoutLoadNotification(Idlayout.Value);

                        lblMessage.Text = Resources.SupplyTrack.FileWithErrors;
                    }
                }
                else
                {
                    //Sending success notification mail
                    if (Idlayout.HasValue)
                        framBLL.SendSuccessLayoutLoadNotification(Idlayout.Value);
                    // Reached when no layout matches. Idlayout is still null here, so no
                    // notification is sent and only this message is shown.
                    lblMessage.Text = Resources.SupplyTrack.LayoutConfigurationNotFound;
                }
            }
            catch (SupplyTrackException mex)
            {
                ShowErrorLoad(mex);
            }
            catch (Exception ex)
            {
                // Other exceptions are stored through ErrorLogBLL, and the returned id is put into
                // a new message. ShowErrorLoad then logs that wrapper exception as well and shows
                // its text.
                ShowErrorLoad(new Exception(LogMessages.AnErrorOccurredLoading + " The error Id is: " + ErrorLogBLL.InsertErrorLog(ex, getLoginInfo())));
            }
        }

        /// <summary>
        /// Expects a GenericLayout root with a Layout element. For each child whose Name attribute
        /// is "Pedimento", it reads the Serie rows ordered by their Item attribute and joins the
        /// Patente, NumeroAduana, Seccion and NumeroPedimento values, ending each pedimento with a
        /// pipe. When called from btnUpload_Click, a missing element or attribute throws a
        /// NullReferenceException that the general catch reports.
        /// </summary>
        public void ViewDocuments(XmlDocument Layout)
        {
            string line = string.Empty;
            // Wraps the XmlDocument in an XmlNodeReader so LINQ to XML can query it.
            XDocument document = XDocument.Load(new System.Xml.XmlNodeReader(Layout));

               XElement root = document.Element("GenericLayout");
                    IEnumerable<XElement> tablerow = root.Element("Layout").Elements();
            foreach (var t in tablerow)
            {
                if (t.Attribute("Name").Value == "Pedimento")
                {
                      var pedimentos = t.Element("Serie");
              
                                    // Items are ordered as text, so an Item of "10" sorts before
                                    // "2".
                                    var pedimento = pedimentos.Elements("SerieValues").OrderBy(Values => Values.Attribute("Item").Value);
                                    foreach (var pedim in pedimento)                                        
                                    {
                                        switch (pedim.Element("Values").Attribute("Name").Value)
                                        {
                                            case "Patente":
                                                line = line + pedim.Element("Values").Attribute("Value").Value;
                                                break;
                                            case "NumeroAduana":
                                                line = line + pedim.Element("Values").Attribute("Value").Value;
                                                break;
                                            case "Seccion":
                                                line = line + pedim.Element("Values").Attribute("Value").Value;
                                                break;
                                            case "NumeroPedimento":
                                                // Values are appended with no separator, so row
                                                // values 12, 34, 5 and 678 become "12345678|". Rows
                                                // with any other name are ignored.
                                                line = line + pedim.Element("Values").Attribute("Value").Value + "|";
                                                break;
                                        }
                                    }
                }
            }

            // The list is URL-encoded for the query string, and the whole URL is then escaped for
            // the JavaScript string in onclick.
            string url = "Pop_AddPedimentosFromGLOSA.aspx?Values=" + HttpUtility.UrlEncode(line);
            hlViewUpdated.Attributes["onclick"] = string.Format("javascript:OpenPopPedimentos('{0}')", HttpUtility.JavaScriptStringEncode(url));
            // Counts the pipes: "A|B|" splits into three parts, giving 2, and an empty list gives
            // 0.
            int cnt = line.Split('|').Length - 1;
            lblCount.Text = cnt.ToString();
            EnableViewControls(true);
            // Overrides the call above for the link and its label, which stay hidden when no
            // pedimento was found; lblUpdated and lblCount remain shown.
            lblViewUpdated.Visible = hlViewUpdated.Visible = (cnt > 0 ? true : false);
        }

        /// <summary>
        /// Shows or hides the four result controls together.
        /// </summary>
        public void EnableViewControls(bool enable)
        {
            lblUpdated.Visible = enable;
            hlViewUpdated.Visible = enable;
            lblViewUpdated.Visible = enable;
            lblCount.Visible = enable;
        }
        #endregion Button events

        #endregion Events
    }
}
