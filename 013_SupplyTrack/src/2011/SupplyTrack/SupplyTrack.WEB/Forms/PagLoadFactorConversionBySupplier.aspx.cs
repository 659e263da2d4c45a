    /*
     * Uploads a supplier conversion-factor spreadsheet, runs an SSIS package that loads it, and
     * shows which rows were and weren't loaded. ButtonApply_Click accepts only a .xls name and
     * saves the file under the site's SSIS Excel folder. It then hands that path to
     * ProcessExcelFile, which sets the package's company, login and overwrite variables and both
     * connection strings, executes the package, and turns its first error into a user message. On
     * success, ShowResults queries the accepted and rejected rows for the current login and binds
     * each set to its own grid, shown only when it has rows. The rejected grid's row binding
     * spells out which lookups failed, and a link streams the expected layout file.
     */
    using System;
    using System.Collections;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.Linq;
    using System.Collections.Generic;

    using Microsoft.SqlServer.Dts.Runtime;

    using SupplyTrack.Tools;
    using SupplyTrack.BLL;
    using SupplyTrack.Objects;
    using System.IO;

    namespace SupplyTrack.WEB.Forms
    {
        public class PagLoadFactorConversionBySupplier : SupplyTrackPage
        {
            protected ScriptManager ScriptManager1;
            protected Label lblMessagesDTS;
            protected RadioButtonList RadioButtonListOption;
            protected FileUpload FileUploadExcel;
            protected RequiredFieldValidator rfvFileUploadExcel;
            protected Label lblMessageFileExtension;
            protected LinkButton lnkLayout;
            protected Button ButtonApply;
            protected HtmlTableRow trLayoutWrongMessage;
            protected HtmlTable tableConversionMeasureUnitBySupplierLoaded;
            protected GridView grdConversionMeasureUnitBySupplierLoaded;
            protected HtmlTable tableConversionMeasureUnitBySupplierDidntLoad;
            protected GridView grdConversionMeasureUnitBySupplierDidntLoad;
            protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
            protected Panel pnlPopup;

            /// <summary>
            /// This runs only on the first request; after that, the wrong-layout row keeps whatever
            /// state the last ProcessExcelFile run gave it.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                if (!IsPostBack)
                {
                    trLayoutWrongMessage.Visible = false;
                }
            }

            /// <summary>
            /// Returns false only when the text after the last dot, lowercased, is "xls", so
            /// callers go ahead on false. For "Parts.XLS" the checked text is "xls" and the result
            /// is false; "Parts.xlsx" gives true, and so does "Parts", because Split yields the
            /// whole name as its only piece.
            /// </summary>
            protected bool InvalidFileExtension(string strNombreArchivo)
            {
                bool valid = true;
                string[] split = strNombreArchivo.Split('.');
                string extencio = split[split.Length - 1].ToLower();

                if (extencio == "xls")
                    valid = false;

                return valid;
            }

            protected void ButtonApply_Click(object sender, System.EventArgs e)
            {

                if (FileUploadExcel.PostedFile != null)
                {

                    // Path.GetFileName drops any client-side directory the browser sent, so only
                    // the bare name is joined to the fixed server folder.
                    string strRuta = MapPath("~/SSIS/TempLoadConversionFactorBySupplier/Excel_Files/" + Path.GetFileName(FileUploadExcel.PostedFile.FileName));
                    string strNombreArchivo = strRuta.Substring(strRuta.LastIndexOf("/"));
                    strNombreArchivo = strNombreArchivo.Remove(0, 1);

                    if (!InvalidFileExtension(strNombreArchivo))
                    {
                        // The file must be on disk before the package runs, because the package's
                        // Excel connection is pointed at this saved path.
                        FileUploadExcel.PostedFile.SaveAs(strRuta);
                        if (ProcessExcelFile(strRuta))
                            ShowResults();
                        else
                        {
                            // A failed run hides both grids and their tables, so results from an
                            // earlier successful upload don't stay on screen beside the error
                            // message.
                            grdConversionMeasureUnitBySupplierLoaded.Visible = false;
                            tableConversionMeasureUnitBySupplierLoaded.Visible = false;
                            grdConversionMeasureUnitBySupplierDidntLoad.Visible = false;
                            tableConversionMeasureUnitBySupplierDidntLoad.Visible = false;
                        }

                    }
                    else
                    {
                        if (strNombreArchivo != "")
                        {
                            lblMessageFileExtension.Text = Resources.Errors.OnlyExcelFilesXLS;

                            grdConversionMeasureUnitBySupplierLoaded.Visible = false;
                            tableConversionMeasureUnitBySupplierLoaded.Visible = false;
                            grdConversionMeasureUnitBySupplierDidntLoad.Visible = false;
                            tableConversionMeasureUnitBySupplierDidntLoad.Visible = false;
                        }
                    }
                }
            }



            /// <summary>
            /// Turns each accepted row's part link into a client-side popup for that part;
            /// lblIdParte must hold an integer here, since int.Parse throws on anything else.
            /// </summary>
            protected void grdConversionMeasureUnitBySupplierLoaded_RowDataBound(object sender, GridViewRowEventArgs e)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblIdParte = (Label)e.Row.FindControl("lblIdParte");
                    LinkButton lkbParte = (LinkButton)e.Row.FindControl("lkbParte");
                    lkbParte.OnClientClick = SupplyTrack.WEB.Scripts.Script.PartModelPopUpLink(int.Parse(lblIdParte.Text));
                }
            }

            /// <summary>
            /// The grids are bound from a fresh query rather than from stored data, so paging sets
            /// the new index and re-runs the same query to bind that page.
            /// </summary>
            protected void grdConversionMeasureUnitBySupplierLoaded_PageIndexChanging(object sender, GridViewPageEventArgs e)
            {
                grdConversionMeasureUnitBySupplierLoaded.PageIndex = e.NewPageIndex;
                getConversionMeasureUnitBySupplierLoaded();
            }

            protected void grdConversionMeasureUnitBySupplierDidntLoad_PageIndexChanging(object sender, GridViewPageEventArgs e)
            {
                grdConversionMeasureUnitBySupplierDidntLoad.PageIndex = e.NewPageIndex;
                getConversionMeasureUnitBySupplierDidntLoad();
            }

            /// <summary>
            /// Builds a finder scoped to the current user's culture, login and company and binds
            /// the rows the last load accepted. The rejected-rows method below builds the finder
            /// the same way and differs only in the BLL call.
            /// </summary>
            protected void getConversionMeasureUnitBySupplierLoaded()
            {
                LoginInfo Login = getLoginInfo();
                ConversionesUnidadesMedidaBLL CUMBLL = new ConversionesUnidadesMedidaBLL(Login);
                ConversionesUnidadesMedidaFinder findCUMF = new ConversionesUnidadesMedidaFinder();
                findCUMF.Cultura = Login.Culture;
                findCUMF.Login = Login.Login;
                findCUMF.IdCompania = Login.IdCompany;

                IList<ConversionesUnidadesMedida> CMUList = CUMBLL.SelectConversionMeasurementUnitsBySupplierLoaded(findCUMF);

                grdConversionMeasureUnitBySupplierLoaded.DataSource = CMUList;
                grdConversionMeasureUnitBySupplierLoaded.DataBind();

            }


            protected void getConversionMeasureUnitBySupplierDidntLoad()
            {
                LoginInfo Login = getLoginInfo();
                ConversionesUnidadesMedidaBLL CUMBLL = new ConversionesUnidadesMedidaBLL(Login);
                ConversionesUnidadesMedidaFinder findCUMF = new ConversionesUnidadesMedidaFinder();
                findCUMF.Cultura = Login.Culture;
                findCUMF.Login = Login.Login;
                findCUMF.IdCompania = Login.IdCompany;

                IList<ConversionesUnidadesMedida> CMUList = CUMBLL.SelectConversionMeasurementUnitsBySupplierDidntLoad(findCUMF);

                grdConversionMeasureUnitBySupplierDidntLoad.DataSource = CMUList;
                grdConversionMeasureUnitBySupplierDidntLoad.DataBind();
            }

            /// <summary>
            /// Both grids are bound first because visibility depends on Rows.Count, which counts
            /// only the rows bound for the current page. An empty result hides the grid and its
            /// surrounding table together.
            /// </summary>
            protected void ShowResults()
            {
                getConversionMeasureUnitBySupplierLoaded();
                getConversionMeasureUnitBySupplierDidntLoad();

                if (grdConversionMeasureUnitBySupplierLoaded.Rows.Count > 0)
                {
                    grdConversionMeasureUnitBySupplierLoaded.Visible = true;
                    tableConversionMeasureUnitBySupplierLoaded.Visible = true;
                }
                else
                {
                    grdConversionMeasureUnitBySupplierLoaded.Visible = false;
                    tableConversionMeasureUnitBySupplierLoaded.Visible = false;
                }

                if (grdConversionMeasureUnitBySupplierDidntLoad.Rows.Count > 0)
                {
                    grdConversionMeasureUnitBySupplierDidntLoad.Visible = true;
                    tableConversionMeasureUnitBySupplierDidntLoad.Visible = true;
                }
                else
                {
                    grdConversionMeasureUnitBySupplierDidntLoad.Visible = false;
                    tableConversionMeasureUnitBySupplierDidntLoad.Visible = false;
                }
            }

            /// <summary>
            /// Sends the layout file named in application settings as a download. Headers and
            /// buffered output are cleared first so only the file goes out, and Response.End stops
            /// the page there so no page markup follows the file.
            /// </summary>
            protected void lnkLayout_OnClick(Object sender, EventArgs e)
            {
                string schema = ApplicationSettings.LayoutConvertionFactorBySupplier;
                string path = Server.MapPath("~/SSIS/TempLoadConversionFactorBySupplier/Layout/" + schema);

                Response.Clear();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.AddHeader("Content-Disposition", "attachment; filename=" + schema);
                Response.ContentType = "application/ms_excel";
                Response.TransmitFile(path);
                Response.End();
            }


            /// <summary>
            /// Runs the SSIS package against one saved spreadsheet and returns true only when
            /// execution reports Success; any other result returns false and writes a message into
            /// lblMessagesDTS.
            /// </summary>
            private bool ProcessExcelFile(string excelPath)
            {

                LoginInfo Login = getLoginInfo();
                try
                {
                    bool DTSResult = false;

                    Application app = new Application();
                    Package package = null;
                    string DTSPath = MapPath("~/SSIS/TempLoadConversionFactorBySupplier/" + ApplicationSettings.NameDTS_LoadConvertionFactorBySupplier);

                    package = app.LoadPackage(DTSPath, null, true);

                    Variables DTSVariables = package.Variables; //retrieves all the package variables

                    DTSVariables["IdCompany"].Value = Login.IdCompany; //sets the variable "IdCompany"
                    DTSVariables["Login"].Value = Login.Login; //sets the variable "Login"

                    // The first option (index 0) sends Overwrite = 0; any other selection,
                    // including no selection (index -1), sends 1.
                    if (RadioButtonListOption.SelectedIndex == 0)
                        DTSVariables["Overwrite"].Value = 0;
                    else
                        DTSVariables["Overwrite"].Value = 1;

                    //Se cambiá los parametros de la conexion
                    //La ruta del excel
                    package.Connections["SourceConnectionExcel"].ConnectionString = "Data Source=" + excelPath + ";Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\"";
                    //El string la base de datos destino.
                    package.Connections["DestinationConnectionOLEDB"].ConnectionString = ApplicationSettings.CNetDTS;

                    // Execute runs the package synchronously with the variables and connections
                    // set above; the Excel connection reads the saved file through the Jet 4.0
                    // provider with its first row taken as headers (HDR=Yes).
                    DTSExecResult DTSressult = package.Execute();

                    // This is reset on every run, so the layout hint appears only when this run's
                    // own error calls for it.
                    trLayoutWrongMessage.Visible = false;

                    //Se verifica si el paquete se ejecuto correctamente.
                    if (DTSressult == DTSExecResult.Success)
                    {
                        lblMessagesDTS.Text = Resources.SupplyTrack.FileWasSuccessfullySavedInTempTable + "<br/>";
                        DTSResult = true;
                    }
                    else
                    {
                        // Only the first package error is inspected, and the checks run in order.
                        // VS_NEEDSNEWMETADATA shows the wrong-layout message together with the
                        // layout row; a Conversion Factor column error gets its own resource text;
                        // the code 0x80004005 gets the sheet-name text; anything else is shown as
                        // is. With no errors recorded, the text stays empty, and so does the
                        // label.
                        lblMessagesDTS.Text = string.Empty;
                        string txtMesage = string.Empty;

                        if (package.Errors.Count > 0)
                            txtMesage = package.Errors[0].Description;

                        if (txtMesage.Contains("VS_NEEDSNEWMETADATA"))
                        {
                            lblMessagesDTS.Text = Resources.Errors.WrongLayout;
                            trLayoutWrongMessage.Visible = true;
                        }
                        else
                        {
                            if (txtMesage.Contains("There was an error with output column \"Conversion Factor\""))
                                lblMessagesDTS.Text = Resources.Errors.ErrorConversionFactor;
                            else
                                if (txtMesage.Contains("0x80004005"))
                                    lblMessagesDTS.Text = Resources.Errors.ErrorNameSheetExcelFile;
                                else
                                    lblMessagesDTS.Text = txtMesage;
                        }
                    }
                    return DTSResult;
                }
                catch (Exception ex)
                {
                    // Any exception from loading or running the package reaches the caller as a
                    // new Exception carrying only the original message.
                    throw new Exception(ex.Message);
                }

            }

            /// <summary>
            /// Each id label holds -1 when the load couldn't match that value, and every miss
            /// appends its message to lblErrores, each one preceded by a space.
            /// </summary>
            protected void grdConversionMeasureUnitBySupplierDidntLoad_RowDataBound(object sender, GridViewRowEventArgs e)
            {

                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblIdParte = (Label)e.Row.FindControl("lblIdParte");
                    Label lblIdUnidadDestino = (Label)e.Row.FindControl("lblIdUnidadDestino");
                    Label lblIdUnidadOrigen = (Label)e.Row.FindControl("lblIdUnidadOrigen");
                    Label lblIdSupplier = (Label)e.Row.FindControl("lblIdSupplier");
                    Label lblIdParteProveedor = (Label)e.Row.FindControl("lblIdParteProveedor");
                    Label lblErrores = (Label)e.Row.FindControl("lblErrores");

                    string txtPart = Resources.SupplyTrack.PartNotFound + ".";
                    string txtMeasurementUnitOrigin = Resources.Errors.CommercialMeasureUnitNotFound;
                    string txtMeasurementUnitDestination = Resources.Errors.PlantMeasureUnitNotFound;
                    string txtSupplier = Resources.Errors.SupplierNotFound;
                    string txtPartBySupplier = Resources.Errors.PartBySupplierNotFound;

                    lblErrores.Text = string.Empty;

                    if (lblIdParte.Text == "-1")
                        lblErrores.Text += " " + txtPart;
                    else
                    {
                        // For a found part, the plain part-number label is swapped for a link that
                        // opens the part popup.
                        Label lblNumeroParteCompania = (Label)e.Row.FindControl("lblNumeroParteCompania");
                        LinkButton lkbParte = (LinkButton)e.Row.FindControl("lkbParte");

                        lkbParte.OnClientClick = SupplyTrack.WEB.Scripts.Script.PartModelPopUpLink(int.Parse(lblIdParte.Text));
                        lkbParte.Visible = true;
                        lblNumeroParteCompania.Visible = false;


                    }
                    if (lblIdUnidadDestino.Text == "-1")
                        lblErrores.Text += " " + txtMeasurementUnitDestination;
                    if (lblIdUnidadOrigen.Text == "-1")
                        lblErrores.Text += " " + txtMeasurementUnitOrigin;
                    if (lblIdSupplier.Text == "-1")
                        lblErrores.Text += " " + txtSupplier;
                    // The part-by-supplier miss is reported only when both supplier and part were
                    // found; otherwise it follows from the earlier miss. For example, part -1 with
                    // part-by-supplier -1 yields only the part-not-found text.
                    if (lblIdParteProveedor.Text == "-1")
                        if (lblIdSupplier.Text != "-1" && lblIdParte.Text != "-1")
                            lblErrores.Text += " " + txtPartBySupplier;

                }

            }

        }
    }
