/*
 * Lists downloadable layouts and loads filled-in workbooks back into the system. The dropdown
 * combines layouts from LayoutBLL for the user's culture with two fixed entries handled by
 * dedicated LayoutBase classes, plus a -1 placeholder. The download and upload handlers branch the
 * same way. A fixed entry creates a LayoutBase that downloads or uploads itself and reports
 * through a LayoutResult, while a database layout id is either served as a stored file or parsed
 * through LayoutBLL.LoadValues. Errors and results are shown in lblMessage.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Collections;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using System.Transactions;
using Brimelor.Shared.Tools;
using SupplyTrack.Tools;
using Brimelor.Shared.Layout;
using SupplyTrack.Layout;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_GenericLayout : SupplyTrackPage
    {
        #region Methods

        /// <summary>
        /// Writes the exception to the error log with the connection string, current login and
        /// request URL, then shows its message, falling back to the AnErrorOccurredLoading resource
        /// when Message is null.
        /// </summary>
        private void ShowErrorLoad(Exception ex)
        {
            SupplyTrackUnhandledException.InsertErrorLog(
                                  ex,
                                  SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                                  getLoginInfo().Login,
                                  HttpContext.Current.Request.Url.AbsoluteUri
                                  );

            lblMessage.Text = ex.Message ?? Resources.LogMessages.AnErrorOccurredLoading;
        }

        private void ClearMessage()
        {
            lblMessage.Text = string.Empty;
        }

        #endregion

        #region Events

        /// <summary>
        /// Binds only on the first request so the selection survives postbacks; the two fixed
        /// entries are added after DataBind, so they follow the database layouts.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                LoginInfo logininfo = getLoginInfo();
                LayoutBLL layoutBLL = new LayoutBLL(logininfo);

                LayoutFinder layoutFinder = new LayoutFinder();
                layoutFinder.Culture = logininfo.Culture;

                ddLayout.DataTextField = "description";
                ddLayout.DataValueField = "idLayout";
                ddLayout.DataSource = layoutBLL.Select(layoutFinder);
                ddLayout.DataBind();
                ddLayout.Items.Add(new ListItem(Resources.SupplyTrack.ListImportExportFormVUCEM, "LayoutListarPedimentosVUCEM"));
                ddLayout.Items.Add(new ListItem(Resources.SupplyTrack.ProofTransferOEM, "ProofTransferOEM"));

                string title = "(------)";

                if (ddLayout.Items.Count == 0)
                    title = "(" + Resources.SupplyTrack.NoRecords + ")";

                // Items.Add with a string sets both text and value to that string, so the value is
                // then set to -1, which both handlers read as no layout chosen.
                ddLayout.Items.Add(title);
                ddLayout.Items[ddLayout.Items.Count - 1].Value = "-1";
                ddLayout.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// For a database layout, the first record for the id gives the server path to transmit and
        /// the download name: the trimmed description plus .xlsx, quoted in the header so names
        /// with spaces survive. Response.End ends the request, so the layoutbase step below is
        /// reached only for the two fixed entries; if no record matches, the click does nothing.
        /// </summary>
        protected void lnkLayout_OnClick(object sender, EventArgs e)
        {
            LayoutBase layoutbase = null;
            if (ddLayout.SelectedValue == "LayoutListarPedimentosVUCEM")
            {
                layoutbase = new ListarPedimentosVucemLayout();
            }
            else if (ddLayout.SelectedValue == "ProofTransferOEM")
                layoutbase = new TransferProofLayout();
            else if (ddLayout.SelectedItem.Value != "-1")
            {
                LoginInfo logininfo = getLoginInfo();
                LayoutBLL layoutBLL = new LayoutBLL(logininfo);

                LayoutFinder layoutFinder = new LayoutFinder();
                layoutFinder.IdLayout = int.Parse(ddLayout.SelectedItem.Value);
                IList<SupplyTrack.Objects.Layout> retorno = layoutBLL.Select(layoutFinder);

                if (retorno.Count > 0)
                {
                    string filePath = Server.MapPath(retorno[0].PathFileLayout);
                    string fileName = retorno[0].Description.Trim() + ".xlsx";

                    Response.Clear();
                    Response.ClearContent();
                    Response.ClearHeaders();
                    Response.AddHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
                    Response.ContentType = "application/ms_excel";

                    Response.TransmitFile(filePath);
                    Response.End();
                }
            }

            if (layoutbase != null)
            {
                LayoutResult result = new LayoutResult();

                // DownloadLayout writes to the response itself; on a false return, the
                // LayoutResult messages joined with <br/> are logged and shown as one error.
                if (!layoutbase.DownloadLayout(this.Page.Response, result))
                {
                    ShowErrorLoad(new Exception(result.GenerateMessage("<br/>")));
                }

            }
        }

        /// <summary>
        /// Uploads the workbook for the selected layout. A database layout is parsed through
        /// LayoutBLL.LoadValues, with a row limit and notifications for the Import-Export Form
        /// layout. The two fixed entries pass uplSupplier's file to their LayoutBase.
        /// </summary>
        protected void btnUploadFile_Click(object sender, EventArgs e)
        {
            try
            {
                LayoutBase layoutbase = null;
                List<string> ListMessage = new List<string>();
                // ListMessage is assigned by LoadValues through its out parameter before any read
                // below.
                ListMessage = null;
                if (ddLayout.SelectedValue == "LayoutListarPedimentosVUCEM")
                {
                    layoutbase = new ListarPedimentosVucemLayout();
                }
                else if (ddLayout.SelectedValue == "ProofTransferOEM")
                    layoutbase = new TransferProofLayout();
                else if (ddLayout.SelectedItem.Value != "-1")
                {
                    LoginInfo logininfo = getLoginInfo();
                    ClearMessage();

                    HttpFileCollection hfc = Request.Files;
                    // Reads the first posted file of the request and opens it as an ExcelBook from
                    // its stream.
                    HttpPostedFile hpf = hfc[0];
                    ExcelBook excelBook = new ExcelBook(hpf.FileName, hpf.InputStream);

                    LayoutBLL layoutBLL = new LayoutBLL(logininfo);

                    LayoutFinder layoutFinder = new LayoutFinder();
                    layoutFinder.IdLayout = int.Parse(ddLayout.SelectedItem.Value);
                    IList<SupplyTrack.Objects.Layout> layout = layoutBLL.Select(layoutFinder);

                    // LoadValues sets this by ref, and its Value is passed to the success and
                    // error notifications.
                    int? idLayoutLgo = int.MinValue;

                    // RowsCountInfo stays -1 except for the layout described exactly as
                    // Import-Export Form, where it takes the row count of the sheet at index 2.
                    int RowsCountInfo = -1;
                    bool ImpoExpoLayout = false;

                    if (layout[0].Description.Equals("Import-Export Form"))
                    {
                        RowsCountInfo = excelBook.Sheets[2].RowCount;
                        ImpoExpoLayout = true;
                    }


                    PedimentoBLL Pedi = new PedimentoBLL(getLoginInfo());


                    if (layout.Count > 0)
                    {
                        // Example: 501 rows on that sheet give vRows 500, which is rejected when
                        // the maximum is 500; for other layouts vRows is -2 and the description
                        // check keeps them out of this branch.
                        int vRows = RowsCountInfo - 1;
                        if (vRows >= ApplicationSettings.MaximumImpoExpoLayoutRows && ApplicationSettings.MaximumImpoExpoLayoutRows != null && layout[0].Description.Equals("Import-Export Form"))
                        {
                            string Errorcarga = Resources.SupplyTrack.mensajeMaximumImpoExpoLayoutRowsEx + ' ' + ApplicationSettings.MaximumImpoExpoLayoutRows + '.';
                     
                            lblMessage.Text = Errorcarga;
                        }
                        else
                        {
                            // A non-null return from LoadValues counts as success; idLayoutLgo and
                            // ListMessage come back through ref and out for the steps below.
                            if (layoutBLL.LoadValues(excelBook, layout[0], hpf.FileName, ref idLayoutLgo, out ListMessage) != null)
                            {
                            
                                lblMessage.Text = Resources.SupplyTrack.FileLoadedSuccessfully;

                                if (layout[0].Description.Equals("Import-Export Form"))
                                {
                                    Pedi.SendSuccessLayoutLoadNotification(idLayoutLgo.Value);
                                }

                                if (ImpoExpoLayout)
                                {
                                    FraccionBLL Fracion = new FraccionBLL(getLoginInfo());
                                    Fracion.TriggerImportExportFormHTSCodeAutomaticallyCreated();
                                }

                                // On success the first entry is a marker of the load, so it is
                                // removed and the remaining entries replace the success text.
                                if (ListMessage.Count > 0)
                                {
                                    //Eliminamos el parametro que indica que fue cargado.
                                    ListMessage.RemoveAt(0);
                                    ShowMessageRectificacion(ListMessage);
                                }
                            }
                            else
                            {
                                // On failure, a non-empty list whose first entry is not
                                // MassageRectificacionTrue is shown as is. Otherwise, including an
                                // empty list, the FileWithErrors text is shown and the
                                // Import-Export Form layout sends an error notification.
                                if (ListMessage.Count > 0 && ListMessage[0] != "MassageRectificacionTrue")
                                {
                                    ShowMessageRectificacion(ListMessage);
                                }
                                else
                                {
                                    lblMessage.Text = Resources.SupplyTrack.FileWithErrors;
                                    if (layout[0].Description.Equals("Import-Export Form"))
                                    {
                                        Pedi.SendErrorLayoutLoadNotification(idLayoutLgo.Value);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        lblMessage.Text = Resources.SupplyTrack.LayoutConfigurationNotFound;
                    }
                }

                if (layoutbase != null)
                {
                    LayoutResult result = new LayoutResult();
                    // A false return or a result holding exceptions is logged and shown through
                    // ShowErrorLoad; only a clean result shows the success text.
                    if (!layoutbase.UploadLayout(uplSupplier.PostedFile, result))
                    {
                        ShowErrorLoad(new Exception(result.GenerateMessage("<br/>")));
                    }
                    else
                        if (result.ContainsExceptions())
                    {
                        ShowErrorLoad(new Exception(result.GenerateMessage("<br/>")));
                    }
                    else
                    {
                        lblMessage.Text = Resources.SupplyTrack.FileLoadedSuccessfully;
                    }
                }
            }
            catch (SupplyTrackUnhandledException ex)
            {
                // Only SupplyTrackUnhandledException is caught; the shown text is the Error
                // resource, the value returned by InsertErrorLog, and the exception message.
                ErrorLogBLL.InsertErrorLog(ex, getLoginInfo());
                lblMessage.Visible = true;
                lblMessage.Text = Resources.LogMessages.Error + ": " + ErrorLogBLL.InsertErrorLog(ex, getLoginInfo()) + " " + ex.Message;
            }
        }

        /// <summary>
        /// Appends each entry followed by &lt;br&gt; and replaces lblMessage with the result; for
        /// example [a, b] gives a&lt;br&gt;b&lt;br&gt;, and an empty list leaves the label empty.
        /// </summary>
        public void ShowMessageRectificacion(List<string> listMassage)
        {
            string massage = string.Empty;
            for (int i = 0; i < listMassage.Count; i++)
            {
                massage = massage + listMassage[i] + "<br>";
            }

            lblMessage.Text = massage;
        }

        #endregion
    }
}
