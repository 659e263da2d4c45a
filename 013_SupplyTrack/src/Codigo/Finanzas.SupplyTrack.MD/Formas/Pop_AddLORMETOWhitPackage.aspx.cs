/*
 * Popup page that registers LORMETO or PPM records against one received package content. The id
 * read from the query string is kept in a hidden field and keys every query, insert and refresh on
 * later postbacks. loadHead fills the summary labels. loadGridMerchandise binds grdMerchandise
 * with the items still to justify and grdLORMETO with the records already registered. Apply
 * inserts records through DRMBLL, one for each checked serial or for each serial-less row with a
 * negative difference. Delete removes checked serial records, and both handlers then reload the
 * head and both grids. The reason dropdown is filled from the LORMETO or the PPM concept catalog,
 * depending on the radio buttons.
 */
#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Threading;
using System.Reflection;
using WebControlsEx;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
#endregion

namespace SupplyTrack.WEB.Forms
{
    public class Pop_AddLORMETOWhitPackage : SupplyTrackPage
    {
        #region Propiedades

        protected ScriptManager ScriptManager1;
        protected UpdatePanel udpAddLORMETO;
        protected HtmlGenericControl lblTitle;
        /// <summary>
        /// Carries the package content id across postbacks; loadHead, loadGridMerchandise and
        /// btnApply_Click all parse it with int.Parse.
        /// </summary>
        protected HiddenField idRelReceptionPackageContent;
        protected Button btnClose;
        protected Label lblPartModel;
        protected Label lblPartModelData;
        protected Label lblType;
        protected RadioButton rdbLORMETO;
        protected RadioButton rdbPPM;
        protected Label lblDescription;
        protected Label lblDescriptionData;
        protected Label lblReason;
        protected WebControlsEx.DropDownListEx cmbReason;
        protected RequiredFieldValidator rfvReason;
        protected Label lblAmountShipped;
        protected Label lblAmountShippedData;
        protected Label lblComments;
        protected TextBox txtComments;
        protected Label lblDifference;
        protected Label lblDifferenceData;
        protected Label lblAmountJustify;
        protected Label lblAmountJustifyData;
        protected Label lblEquipmentReceived;
        protected GridView grdMerchandise;
        protected Button btnApply;
        protected Label lblEquipmentInTransit;
        protected GridView grdLORMETO;
        protected Button btnDelete;
        protected Label lblExceptions;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;

        /// <summary>
        /// Recreated in every Page_Load, which runs before the click and change handlers, so those
        /// handlers can use it.
        /// </summary>
        protected ResourceManager LocRM;
        #endregion

        #region Eventos de página

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                SecurityBLL security = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // Without this role the request is redirected and ends, so nothing below runs; the
                // second role only controls whether Apply is shown.
                if (!security.IsInRole("1062")) Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");

                btnApply.Visible = security.IsInRole("1063");

                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);

                string strAppName;
                strAppName = ConfigurationSettings.AppSettings["AppStrings"];
                LocRM = new ResourceManager(strAppName, Assembly.GetExecutingAssembly());

                Page.Title = LocRM.GetString("RegistroLORMETO");
                //Registra el control de tipo "botón" como postback para prevenir errores en carga del formulario
                ScriptManager1.RegisterPostBackControl(this.btnClose);

                if (!IsPostBack)
                {
                    try
                    {
                        // Copied into the hidden field once, so postbacks do not depend on the
                        // query string again.
                        idRelReceptionPackageContent.Value = Request.QueryString["idRelReceptionPackageContent"].ToString();
                        
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        return;
                    }

                    lblTitle.InnerHtml = LocRM.GetString("RegistroLORMETO");
                    lblPartModel.Text = LocRM.GetString("PartesModelos");
                    lblType.Text = LocRM.GetString("DefectType");
                    lblDescription.Text = LocRM.GetString("Descripcion");
                    lblAmountShipped.Text = LocRM.GetString("CantidadEmbarcada");
                    lblDifference.Text = LocRM.GetString("Diferencia");
                    lblAmountJustify.Text = LocRM.GetString("Cantidadjustificada");
                    lblReason.Text = LocRM.GetString("Razon");
                    lblComments.Text = LocRM.GetString("Observaciones");
                    btnApply.Text = LocRM.GetString("Aplicar");
                    btnDelete.Text = LocRM.GetString("Eliminar");
                    
                    //Grid Merchandise
                    grdMerchandise.Columns[2].HeaderText = LocRM.GetString("Identificador");
                    grdMerchandise.Columns[3].HeaderText = LocRM.GetString("Empaque");
                    grdMerchandise.Columns[4].HeaderText = LocRM.GetString("Factura");
                    grdMerchandise.Columns[5].HeaderText = LocRM.GetString("Item");
                    grdMerchandise.Columns[6].HeaderText = LocRM.GetString("CantidadEmbarcada");
                    grdMerchandise.Columns[7].HeaderText = LocRM.GetString("UMC");
                    // The header is a small HTML table whose two 150px cells add up to its 300px
                    // width, so they line up with the serial-number subgrid columns in that cell.
                    grdMerchandise.Columns[8].HeaderText = "<div><table width=\"300px\" cellpadding=\"0\" cellspacing=\"0\"> " +
                                                           "<tr align=\"center\" style=\"color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;\"\">" +
                                                           "<th scope=\"col\" width=\"150px\"> " + LocRM.GetString("NoSerie") + "</th>" +
                                                           "<th scope=\"col\" width=\"150px\">" + LocRM.GetString("EsperarReenvio") + "</th></tr></table></div>";
                    grdMerchandise.Columns[9].HeaderText = LocRM.GetString("Diferencia");

                    //Grid LORMETO
                    grdLORMETO.Columns[2].HeaderText = LocRM.GetString("Identificador");
                    grdLORMETO.Columns[3].HeaderText = LocRM.GetString("Empaque");
                    grdLORMETO.Columns[4].HeaderText = LocRM.GetString("Factura");
                    grdLORMETO.Columns[5].HeaderText = LocRM.GetString("Item");
                    grdLORMETO.Columns[6].HeaderText = LocRM.GetString("CantidadEmbarcada");
                    grdLORMETO.Columns[7].HeaderText = LocRM.GetString("UMC");
                    // Six header cells of 60, 60, 80, 120, 70 and 40px add up to the 430px table
                    // width and line up with the registered-record subgrid.
                    grdLORMETO.Columns[8].HeaderText = "<div><table width=\"430px\" cellpadding=\"0\" cellspacing=\"0\" > " +
                                                   "<tr align=\"center\" style=\"color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;\">" +
                                                   "<th scope=\"col\" width=\"60px\"> " + LocRM.GetString("NoSerie") + "</th>" +
                                                   "<th scope=\"col\" width=\"60px\">" + LocRM.GetString("Cantidadjustificada") + "</th>" +
                                                   "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Razon") + "</th>" +
                                                   "<th scope=\"col\" width=\"120px\">" + LocRM.GetString("Observaciones") + "</th>" +
                                                   "<th scope=\"col\" width=\"70px\">" + LocRM.GetString("EsperarReenvio") + "</th>" +
                                                   "<th scope=\"col\" width=\"40px\">" + LocRM.GetString("Eliminar") + "</th></tr></table></div>";

                    loadHead();

                    // Any value of the "lormeto" parameter locks the type to LORMETO by checking
                    // that radio and disabling the PPM one.
                    if (Request.QueryString["lormeto"] != null) {
                        rdbPPM.Enabled = false;
                        rdbLORMETO.Checked = true;
                    }

                    // The reason catalog follows the radio state; with no "lormeto" parameter it
                    // depends on which radio the markup leaves checked.
                    if (rdbLORMETO.Checked)
                        loadRazonLORMETO();
                    else
                        loadRazonPPM();

                    loadGridMerchandise();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                return;
            }

        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                var loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                // Every session value used here must be present, and IdCompania must parse as an
                // integer.
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                LORMETO _LORMETO = new LORMETO();
                DRMBLL _DRMBLL = new DRMBLL(loginInfo);
                ReceptionDetail _ReceptionDetail = new ReceptionDetail();
                RelPackageIdentifierSerialNumber _RelPackageIdentifierSerialNumber;

                foreach (GridViewRow row in grdMerchandise.Rows)
				{
                    // A new record is created per merchandise row, but the reason and remarks come
                    // from the single dropdown and textbox, so every inserted record shares them;
                    // the reason must be a numeric selected value.
                    _LORMETO = new LORMETO();
                    _LORMETO.IdRelReceptionPackageContent = int.Parse(idRelReceptionPackageContent.Value);
                    // Cells 0 and 1 hold the package identifier and packing list detail ids, which
                    // were bound while those columns were briefly visible in loadGridMerchandise.
                    _LORMETO.IdPackageIdentifier = int.Parse(row.Cells[0].Text);
                    _LORMETO.IdPackingListDetail = int.Parse(row.Cells[1].Text);
                    _LORMETO.IdCatLORMETOConcept = int.Parse(cmbReason.SelectedValue);
                    _LORMETO.Remarks = txtComments.Text;

                    var grdSerial = (GridView)row.Cells[8].FindControl("grdSerialNumber");             

                    // Rows with serial numbers insert one record per checked serial, each with
                    // Quantity -1, reusing the row's object and changing only IdSerialNumber and
                    // Forward; three checked serials give three inserts of -1.
                    if(grdSerial.Rows.Count>0)
                    {
                        foreach (GridViewRow rowSerial in grdSerial.Rows)
                        {
                            _RelPackageIdentifierSerialNumber = new RelPackageIdentifierSerialNumber();
                            var chkSerial = (CheckBox)rowSerial.Cells[1].FindControl("chkSerial");

                            if (chkSerial.Checked)
                            {
                                _LORMETO.IdSerialNumber = int.Parse(rowSerial.Cells[0].Text);
                                _LORMETO.Forward = ((CheckBox)rowSerial.Cells[3].FindControl("chkForward")).Checked;
                                _LORMETO.Quantity = decimal.Parse("-1");                                
                                try
                                {
                                    // Each insert has its own catch, so one failing record does
                                    // not stop the rest; the label keeps only the last message.
                                    _DRMBLL.Insert(_LORMETO);
                                }
                                catch (SupplyTrackValidationException ex)
                                {
                                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                                }
                            }
                        }                        
                    }
                    else
                    {
                        // Rows without serials are registered only when the difference is
                        // negative; for example, -2 becomes Quantity -2, while 0 or a positive
                        // value inserts nothing. Empty text makes decimal.Parse throw.
                        if (decimal.Parse(((TextBox)row.Cells[7].FindControl("txtGrdDifference")).Text) < 0)
                        {
                            _LORMETO.Quantity = decimal.Parse(((TextBox)row.Cells[9].FindControl("txtGrdDifference")).Text);
                            _LORMETO.Forward = ((CheckBox)row.Cells[8].FindControl("chkForward")).Checked;
                            try
                            {
                                _DRMBLL.Insert(_LORMETO);
                            }
                            catch (SupplyTrackValidationException ex)
                            {
                                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                            }
                        }
                    }
				}

                // The head and both grids are reloaded after all inserts, so totals and lists
                // reflect the new records.
                loadHead();
                loadGridMerchandise();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                var loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                LORMETO _LORMETO = new LORMETO();
                DRMBLL _DRMBLL = new DRMBLL(loginInfo);

                // Only registered rows whose serial subgrid has rows are examined; each checked
                // chkDelete deletes the record whose id sits in cell 0 of that subgrid row.
                foreach (GridViewRow row in grdLORMETO.Rows)
                {
                    var grdSerial = (GridView)row.Cells[8].FindControl("grdSerialNumber");

                    if (grdSerial.Rows.Count > 0)
                    {
                        foreach (GridViewRow rowSerial in grdSerial.Rows)
                        {
                            var chkDelete = (CheckBox)rowSerial.Cells[6].FindControl("chkDelete");

                            if (chkDelete.Checked)
                            {
                                try
                                {
                                    // Cell 0 of the subgrid is the column hidden in
                                    // grdLORMETO_RowDataBound; its text must parse as an integer.
                                    _DRMBLL.Delete(int.Parse(rowSerial.Cells[0].Text));
                                }
                                catch (SupplyTrackValidationException ex)
                                {
                                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                                }
                            }
                        }
                    }

                }

                loadHead();
                loadGridMerchandise();                
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        private void loadHead()
        {
            var packageContentBLL = new PackageContentBLL(new LoginInfo()
                     {
                         Culture = Session["culture"].ToString(),
                         Login = Session["Login"].ToString(),
                         IdCompany = int.Parse(Session["IdCompania"].ToString())
                     });
            // Starts as a new object, so if the query below raises a validation exception, the
            // labels show that object's values rather than failing on null.
            PackageContent head = new PackageContent();

            try
            {
                head = packageContentBLL.SelectLORMETO(int.Parse(idRelReceptionPackageContent.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            
            lblPartModelData.Text = head.PartModelNumber;
            lblDescriptionData.Text = head.PartModelDescription;
            lblAmountShippedData.Text = head.Total.ToString();
            lblDifferenceData.Text = head.Diference.ToString();
            lblAmountJustifyData.Text = head.JustifiedQuantity.ToString();
        }

        /// <summary>
        /// Loads the culture-filtered LORMETO concept catalog into cmbReason, with Name as text and
        /// IdCatalog as value; an empty result leaves the dropdown as it was.
        /// </summary>
        private void loadRazonLORMETO()
        {
            var loginInfo = new LoginInfo();
            loginInfo.Culture = Session["culture"].ToString();
            loginInfo.Login = Session["Login"].ToString();
            loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
            var finderCatLORMETOConcept = new CatalogFinder();
            finderCatLORMETOConcept.Culture = loginInfo.Culture;

            IList<CatLORMETOConcept> _CatLORMETOConcept = new List<CatLORMETOConcept>();
            var catLORMETOConceptBLL = new CatLORMETOConceptBLL(loginInfo);                        

            try
            {
                _CatLORMETOConcept = catLORMETOConceptBLL.Select(finderCatLORMETOConcept);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            if (_CatLORMETOConcept.Count > 0)
                cmbReason.Fill(_CatLORMETOConcept, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        /// Same as loadRazonLORMETO, but with the PPM concept catalog.
        /// </summary>
        private void loadRazonPPM()
        {
            var loginInfo = new LoginInfo();
            loginInfo.Culture = Session["culture"].ToString();
            loginInfo.Login = Session["Login"].ToString();
            loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
            var finderCatPPMConcept = new CatalogFinder();
            finderCatPPMConcept.Culture = loginInfo.Culture;
            IList<CatPPMConcept> _CatPPMConcept = new List<CatPPMConcept>();
            var catPPMConceptBLL = new CatPPMConceptBLL(loginInfo);            

            try
            {
                _CatPPMConcept = catPPMConceptBLL.Select(finderCatPPMConcept);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            
            if (_CatPPMConcept.Count > 0)
                cmbReason.Fill(_CatPPMConcept, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        /// The hidden id columns 0 and 1 are made visible only around DataBind so their cells
        /// receive values, then hidden again so they are not shown; btnApply_Click reads those
        /// cells back.
        /// </summary>
        private void loadGridMerchandise()
        {
            var packageIdentifierBLL = new PackageIdentifierBLL(new LoginInfo()
            {
                Culture = Session["culture"].ToString(),
                Login = Session["Login"].ToString(),
                IdCompany = int.Parse(Session["IdCompania"].ToString())
            });
            IList<PackageIdentifier> _PackageIdentifier = new List<PackageIdentifier>();

            try
            {
                // grdMerchandise gets the items still pending for this package content, and
                // grdLORMETO gets the records already registered from the second query; the same
                // list variable holds each result in turn.
                _PackageIdentifier = packageIdentifierBLL.SelectForLORMETO(int.Parse(idRelReceptionPackageContent.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            
            grdMerchandise.Columns[0].Visible = true;
            grdMerchandise.Columns[1].Visible = true;
            grdMerchandise.DataSource = _PackageIdentifier;
            grdMerchandise.DataBind();
            grdMerchandise.Columns[0].Visible = false;
            grdMerchandise.Columns[1].Visible = false;

            try
            {
                _PackageIdentifier = packageIdentifierBLL.SelectLORMETO(int.Parse(idRelReceptionPackageContent.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            
            grdLORMETO.Columns[0].Visible = true;
            grdLORMETO.Columns[1].Visible = true;
            grdLORMETO.DataSource = _PackageIdentifier;
            grdLORMETO.DataBind();
            grdLORMETO.Columns[0].Visible = false;
            grdLORMETO.Columns[1].Visible = false;
            

        }

        /// <summary>
        /// The choice reads rdbLORMETO alone, so this handler and rdbPPM_CheckedChanged give the
        /// same result whichever radio raised the event.
        /// </summary>
        protected void rdbLORMETO_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdbLORMETO.Checked)
                    loadRazonLORMETO();
                else
                    loadRazonPPM();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            
        }

        protected void rdbPPM_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdbLORMETO.Checked)
                    loadRazonLORMETO();
                else
                    loadRazonPPM();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            
        }

        /// <summary>
        /// Keeps the row's difference box in step with the serial checkboxes: checking subtracts
        /// one and unchecking adds one. For example, "0" becomes -1 and then returns to 0; empty
        /// text counts as 0.
        /// </summary>
        protected void chkSerial_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int _Difference = 0;
                CheckBox chk = (sender as CheckBox);
                // Three NamingContainer steps go from the checkbox to the subgrid row, then to the
                // subgrid, then to the outer merchandise row that owns txtGrdDifference.
                if (!((TextBox)(chk.NamingContainer.NamingContainer.NamingContainer.FindControl("txtGrdDifference"))).Text.Trim().Equals(string.Empty))
                    _Difference = int.Parse(((TextBox)(chk.NamingContainer.NamingContainer.NamingContainer.FindControl("txtGrdDifference"))).Text.Trim());

                if (chk.Checked) { _Difference = _Difference + -1;}
                else { _Difference++; }

                ((TextBox)(chk.NamingContainer.NamingContainer.NamingContainer.FindControl("txtGrdDifference"))).Text = _Difference.ToString();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            

        }

        /// <summary>
        /// RowIndex is -1 for header and footer rows, which are skipped. This relies on the nested
        /// serial grid already being bound when the event fires, since its row count picks the
        /// layout.
        /// </summary>
        protected void grdMerchandise_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowIndex != -1)
                {
                    var grdSerial = (GridView)e.Row.Cells[8].FindControl("grdSerialNumber");
                    // Column 0 of the serial subgrid holds the serial id that btnApply_Click
                    // reads, and it is hidden from view.
                    grdSerial.Columns[0].Visible = false;
                    
                    // With serials present, the difference can only change through the serial
                    // checkboxes and the forward flag is chosen per serial; without serials, the
                    // difference is typed in and the row-level forward checkbox is shown.
                    if (grdSerial.Rows.Count > 0)
                    {
                        ((TextBox)e.Row.Cells[9].FindControl("txtGrdDifference")).ReadOnly = true;
                        e.Row.Cells[8].FindControl("tblForward").Visible = false;
                        e.Row.Cells[8].FindControl("chkForward").Visible = false;
                        e.Row.Cells[8].FindControl("grdSerialNumber").Visible = true;
                    }
                    else
                    {
                        ((TextBox)e.Row.Cells[9].FindControl("txtGrdDifference")).ReadOnly = false;
                        e.Row.Cells[8].FindControl("tblForward").Visible = true;
                        e.Row.Cells[8].FindControl("chkForward").Visible = true;
                        e.Row.Cells[8].FindControl("grdSerialNumber").Visible = false;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            
            
        }

        protected void grdLORMETO_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowIndex != -1)
                {
                    var grdSerial = (GridView)e.Row.Cells[8].FindControl("grdSerialNumber");
                    // Hides the id column that btnDelete_Click reads from cell 0 of each serial
                    // subgrid row.
                    grdSerial.Columns[0].Visible = false;   
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            
        }

        #endregion
    }
}
