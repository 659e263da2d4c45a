/*
 * Records justifications (LORMETO or PPM concepts) against one reception detail, and deletes ones
 * already recorded. Page_Load checks roles, applies the session culture and builds LocRM. On the
 * first request it also localizes labels and grid headers, then calls the loaders. Those loaders
 * fill the header labels, the reason combo and the two grids from SelectLORMETO. Apply walks
 * grdMerchandise and inserts one LORMETO per checked serial or per row without serials through
 * DRMBLL. Delete walks grdLORMETO's nested serial grids. The hidden idReceptionDetail carries the
 * reception detail id across postbacks, and LocRM is rebuilt on every request before any loader or
 * RowDataBound handler reads it.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.WEB.Forms;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Collections.Generic;
using SupplyTrack.BLL;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Threading;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddLORMETO : SupplyTrackPage
    {
        /// <summary>
        /// Not persisted between requests, so Page_Load recreates it each time before loaders,
        /// row-bound handlers and Apply read strings from it.
        /// </summary>
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Role "1062" is required to open the page at all, while role "1063" only controls
                // whether the Apply button is shown.
                SecurityBLL oSecurity = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

                if (!oSecurity.IsInRole("1062"))
                    Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");

                btnApply.Visible = oSecurity.IsInRole("1063");

                // CreateSpecificCulture turns a neutral name such as "es" into a specific culture,
                // so numbers and dates format correctly. The UI culture keeps the name as given
                // and drives which resource strings LocRM returns.
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());

                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());

                // The resource base name comes from the AppStrings setting and is resolved against
                // this assembly's embedded resources.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());                

                #region Inicializar Cultura

                Page.Title = LocRM.GetString("RegistroLORMETO");

                // Makes btnClose cause a full postback instead of a partial one inside the
                // UpdatePanel.
                ScriptManager1.RegisterPostBackControl(btnClose);

                // Cleared on every request so a message from an earlier postback does not stay on
                // screen once its cause is gone.
                lblExceptions.Text = string.Empty;

                if (!IsPostBack)
                {                    
                    try
                    {
                        // Stored in the hidden field so loadHead and loadGridMerchandise can read
                        // the same id on this request and on every later postback.
                        idReceptionDetail.Value = Request.QueryString["IdReceptionDetail"].ToString();
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        return;
                    }

                    #region Set Culture                    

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
                    // Columns 0 and 1 are the hidden id columns handled in loadGridMerchandise, so
                    // localized headers start at column 2.
                    grdMerchandise.Columns[2].HeaderText = LocRM.GetString("Factura");
                    grdMerchandise.Columns[3].HeaderText = LocRM.GetString("Item");
                    grdMerchandise.Columns[4].HeaderText = LocRM.GetString("CantidadEmbarcada");
                    grdMerchandise.Columns[5].HeaderText = LocRM.GetString("UMC");
                    // The header is an HTML table whose two headings sit above the nested serial
                    // grid and its forward combo in column 6.
                    grdMerchandise.Columns[6].HeaderText = @"<div><table width=""300px"" cellpadding=""0"" cellspacing=""0""> <tr align=""center"" style=""color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;""><th scope=""col"" width=""150px""> " + LocRM.GetString("NoSerie") + @"</th><th scope=""col"" width=""150px"">" + LocRM.GetString("EsperarReenvio") + @"</th></tr></table></div>";
                    grdMerchandise.Columns[7].HeaderText = LocRM.GetString("MercanciaEstado");
                    grdMerchandise.Columns[8].HeaderText = LocRM.GetString("Diferencia");

                    grdLORMETO.Columns[1].HeaderText = LocRM.GetString("Factura");
                    grdLORMETO.Columns[2].HeaderText = LocRM.GetString("Item");
                    grdLORMETO.Columns[3].HeaderText = LocRM.GetString("CantidadEmbarcada");
                    grdLORMETO.Columns[4].HeaderText = LocRM.GetString("UMC");
                    // Six sub-headings line up with the columns of the nested serial grid rendered
                    // in column 5, including the delete checkbox used by btnDelete_Click.
                    grdLORMETO.Columns[5].HeaderText = @"<div><table width=""430px"" cellpadding=""0"" cellspacing=""0"" > <tr align=""center"" style=""color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;""><th scope=""col"" width=""60px""> " + LocRM.GetString("NoSerie") + @"</th><th scope=""col"" width=""60px"">" + LocRM.GetString("Cantidadjustificada") + @"</th><th scope=""col"" width=""80px"">" + LocRM.GetString("Razon") + @"</th><th scope=""col"" width=""120px"">" + LocRM.GetString("Observaciones") + @"</th><th scope=""col"" width=""70px"">" + LocRM.GetString("EsperarReenvio") + @"</th><th scope=""col"" width=""40px"">" + LocRM.GetString("Eliminar") + @"</th></tr></table></div>";

                    rfvReason.ToolTip = LocRM.GetString("infoRequerido");                    

                    #endregion Set Culture

                    #region Loaders                    

                    loadHead();

                    // The mere presence of a "lormeto" query value forces LORMETO mode and locks
                    // the PPM choice, whatever the value is.
                    if (Request.QueryString["lormeto"] != null)
                    {
                        rdbPPM.Enabled = false;
                        rdbLORMETO.Checked = true;
                    }

                    // The reason catalog must match the selected justification type. It is loaded
                    // before the grids so the combo is ready when the page first renders.
                    if (rdbLORMETO.Checked)
                        loadRazonLORMETO();
                    else
                        loadRazonPPM();

                    loadGridMerchandise();

                    #endregion Loaders
                }
            }
            #endregion Inicializar Cultura
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #region Loaders

        /// <summary>
        /// Cabezera de pagina
        /// </summary>
        private void loadHead()
        {
            // Login details are rebuilt from session on every call; the same pattern repeats in
            // each loader and handler on this page.
            LoginInfo loginInfo = new LoginInfo();
            loginInfo.Culture = Session["culture"].ToString();
            loginInfo.Login = Session["Login"].ToString();
            loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

            ReceptionDetailBLL oReceptionDetailBLL = new ReceptionDetailBLL(loginInfo);
            ReceptionDetailFinder oReceptionDetailFinder = new ReceptionDetailFinder();
            oReceptionDetailFinder.Culture = loginInfo.Culture;
            oReceptionDetailFinder.IdReceptionDetail = int.Parse(idReceptionDetail.Value);

            IList<ReceptionDetail> lstReceptionDetail = new List<ReceptionDetail>();
            try
            {
                // On a validation failure the list stays empty, so the labels below are not
                // touched and keep whatever they showed before.
                lstReceptionDetail = oReceptionDetailBLL.SelectLORMETO(int.Parse(idReceptionDetail.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // Only the first returned detail feeds the header, e.g. its Difference value becomes
            // lblDifferenceData, which Apply and the status combo later read.
            if (lstReceptionDetail.Count > 0)
            {
                lblPartModelData.Text = lstReceptionDetail[0].PartModelNumber;
                lblDescriptionData.Text = lstReceptionDetail[0].PartModelDescription;
                lblAmountShippedData.Text = lstReceptionDetail[0].ShippedQuantity.ToString();
                lblDifferenceData.Text = lstReceptionDetail[0].Difference.ToString();
                lblAmountJustifyData.Text = lstReceptionDetail[0].JustifiedQuantity.ToString();
            }
        }

        /// <summary>
        /// Llena combo de razones LORMETO
        /// </summary>
        private void loadRazonLORMETO()
        {
            LoginInfo loginInfo = new LoginInfo();
            loginInfo.Culture = Session["culture"].ToString();
            loginInfo.Login = Session["Login"].ToString();
            loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

            CatalogFinder filtro = new CatalogFinder();
            filtro.Culture = loginInfo.Culture;

            CatLORMETOConceptBLL CatLORMETOConcept = new CatLORMETOConceptBLL(loginInfo);

            IList<CatLORMETOConcept> lstCatLORMETOConcept = new List<CatLORMETOConcept>();
            try
            {
                // A validation failure leaves the list empty and shows the message instead of
                // throwing.
                lstCatLORMETOConcept = CatLORMETOConcept.Select(filtro);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // When the catalog is empty or the query failed, Fill is not called, so the combo
            // keeps whatever items it already held.
            if (lstCatLORMETOConcept.Count > 0)
                cmbReason.Fill(lstCatLORMETOConcept, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        /// Llena combo de razones PPM
        /// </summary>
        private void loadRazonPPM()
        {
            LoginInfo loginInfo = new LoginInfo();
            loginInfo.Culture = Session["culture"].ToString();
            loginInfo.Login = Session["Login"].ToString();
            loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

            CatalogFinder filtro = new CatalogFinder();
            filtro.Culture = loginInfo.Culture;

            CatPPMConceptBLL CatPPMConcept = new CatPPMConceptBLL(loginInfo);

            IList<CatPPMConcept> lstCatPPMConcept = new List<CatPPMConcept>();
            try
            {
                // Same pattern as loadRazonLORMETO, but reads the PPM concept catalog into the
                // shared cmbReason.
                lstCatPPMConcept = CatPPMConcept.Select(filtro);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // As with the LORMETO catalog, an empty result leaves cmbReason with its previous
            // items.
            if (lstCatPPMConcept.Count > 0)
                cmbReason.Fill(lstCatPPMConcept, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        /// Llena grid de mercancia recibida
        /// </summary>
        private void loadGridMerchandise()
        {
            LoginInfo loginInfo = new LoginInfo();
            loginInfo.Culture = Session["culture"].ToString();
            loginInfo.Login = Session["Login"].ToString();
            loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

            ReceptionDetailBLL oReceptionDetailBLL = new ReceptionDetailBLL(loginInfo);
            IList<ReceptionDetail> lst = new List<ReceptionDetail>();
            try
            {
                // The same SelectLORMETO call as loadHead, so both grids and the header reflect
                // one snapshot of the reception detail.
                lst = oReceptionDetailBLL.SelectLORMETO(int.Parse(idReceptionDetail.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // The id columns are made visible only while binding so their cells receive the ids
            // that btnApply_Click parses from Cells[0] and Cells[1]. They are hidden again right
            // after.
            this.grdMerchandise.Columns[0].Visible = true;
            this.grdMerchandise.Columns[1].Visible = true;

            grdMerchandise.DataSource = lst;
            grdMerchandise.DataBind();

            this.grdMerchandise.Columns[0].Visible = false;
            this.grdMerchandise.Columns[1].Visible = false;
            // grdLORMETO is bound to the same ReceptionDetail list, but only when the first detail
            // already has LORMETO entries.
            if (lst.Count > 0 && lst[0].LstLORMETO.Count > 0)
            {
                grdLORMETO.Columns[0].Visible = true;
                grdLORMETO.DataSource = lst;
                grdLORMETO.DataBind();
                grdLORMETO.Columns[0].Visible = false;
            }
            else
            {
                // Binding an empty list clears rows left from a previous bind, for example after
                // the last justification is deleted.
                grdLORMETO.DataSource = new List<LORMETO>();
                grdLORMETO.DataBind();
            }
        }

        #endregion Loaders

        /// <summary>
        /// Builds one LORMETO per merchandise row from the row's hidden ids, the chosen reason and
        /// the shared comment text. It then inserts it either once per checked serial or once for
        /// the whole row.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                LORMETO lormeto = new LORMETO();

                DRMBLL oDRMBLL = new DRMBLL(loginInfo);
                ReceptionDetail receptionDetail = new ReceptionDetail();

                foreach (GridViewRow gvRow in grdMerchandise.Rows)
                {
                    lormeto = new LORMETO();
                    lormeto.IdReceptionDetail = int.Parse(gvRow.Cells[0].Text);
                    lormeto.IdPackingListDetail = int.Parse(gvRow.Cells[1].Text);
                    // The reason and remarks come from page-level controls, so every record
                    // inserted in one click shares them.
                    lormeto.IdCatLORMETOConcept = int.Parse(cmbReason.SelectedValue);
                    lormeto.Remarks = txtComments.Text;

                    //Verifica si tiene seriales
                    if (((GridView)gvRow.Cells[6].FindControl("grdSerialNumber")).Rows.Count > 0)
                    {
                        // Rows with serials insert one record per checked serial. They reuse the
                        // same lormeto object and overwrite IdSerialNumber, Forward and Quantity
                        // each time.
                        foreach (GridViewRow gvRowSerial in ((GridView)gvRow.Cells[6].FindControl("grdSerialNumber")).Rows)
                        {
                            RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber = new RelPackageIdentifierSerialNumber();

                            if ((((CheckBox)gvRowSerial.Cells[1].FindControl("chkSerial"))).Checked)
                            {
                                lormeto.IdSerialNumber = int.Parse(gvRowSerial.Cells[0].Text);

                                // Both non-placeholder forward items carry value "1", so choosing
                                // either one sets Forward to true and only "(-----)" gives false.
                                if (((DropDownList)gvRowSerial.Cells[3].FindControl("cmbForward")).SelectedValue != "-1")//Si la guia es diferente
                                    lormeto.Forward = true;
                                else
                                    lormeto.Forward = false;

                                // Serial-based entries carry a fixed quantity of -1 rather than a
                                // value taken from the difference textbox.
                                lormeto.Quantity = decimal.Parse("-1");
                                try
                                {
                                    // A validation failure is shown and the loop moves on to the
                                    // next serial, so other checked serials are still inserted.
                                    oDRMBLL.Insert(lormeto);
                                }
                                catch (SupplyTrackValidationException ex)
                                {
                                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                                }

                                // Header and grids are reloaded right after each insert so the
                                // displayed difference and justified quantities follow the new
                                // record.
                                loadHead();
                                loadGridMerchandise();
                            }
                        }
                    }
                    else
                    {
                        // Rows without serials take their quantity from the status combo, with
                        // values fixed in grdMerchandise_RowDataBound. For "11" the difference
                        // text is used as typed, e.g. "3" gives 3.
                        switch (((DropDownList)gvRow.Cells[7].FindControl("cmbStatusMerchandise")).SelectedValue)
                        {
                            #region Cantidades
                            case "11"://Sobro
                                lormeto.Quantity = decimal.Parse(((TextBox)gvRow.Cells[8].FindControl("txtGrdDifference")).Text);
                                break;
                            case "21"://Falto
                                // Any minus sign is stripped and one is prefixed, so "3" and "-3"
                                // both give -3 and the quantity is always negative for this
                                // status.
                                lormeto.Quantity = decimal.Parse("-" + ((TextBox)gvRow.Cells[8].FindControl("txtGrdDifference")).Text.Replace("-", ""));
                                break;
                            case "22"://No recibio
                                // "22" ignores the row textbox and uses the header difference,
                                // which cmbStatusMerchandise_SelectedIndexChanged also copies into
                                // that disabled textbox. A placeholder "-1" status matches no case
                                // and leaves Quantity unset by this switch.
                                lormeto.Quantity = decimal.Parse(lblDifferenceData.Text);
                                break;
                            #endregion 
                        }

                        // The row-level forward combo in column 6 is shown only for rows without
                        // serials, as set up in grdMerchandise_RowDataBound.
                        if (((DropDownList)gvRow.Cells[6].FindControl("cmbForward")).SelectedValue != "-1")//Si la guia es diferente
                            lormeto.Forward = true;
                        else
                            lormeto.Forward = false;

                        try
                        {
                            // On a validation failure the message is shown and the next row is
                            // still processed; a later failure overwrites an earlier message.
                            oDRMBLL.Insert(lormeto);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        loadHead();
                        loadGridMerchandise();
                    }                
                    
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }            
        }

        /// <summary>
        /// Deletes every justification whose delete checkbox is ticked in any nested serial grid of
        /// grdLORMETO, then reloads once after all deletions.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                LORMETO lormeto = new LORMETO();

                DRMBLL oDRMBLL = new DRMBLL(loginInfo);

                foreach (GridViewRow gvRow in grdLORMETO.Rows)
                {
                    // Rows whose nested grid has no rows contribute nothing to delete.
                    if (((GridView)gvRow.Cells[5].FindControl("grdSerialNumber")).Rows.Count > 0)
                    {
                        foreach (GridViewRow gvRowSerial in ((GridView)gvRow.Cells[5].FindControl("grdSerialNumber")).Rows)
                        {
                            if ((((CheckBox)gvRowSerial.Cells[6].FindControl("chkDelete"))).Checked)
                            {
                                try
                                {
                                    // The record id is read from cell 0 of the nested row, the
                                    // column that grdLORMETO_RowDataBound hides from view.
                                    oDRMBLL.Delete(int.Parse(gvRowSerial.Cells[0].Text));
                                }
                                catch (SupplyTrackValidationException ex)
                                {
                                    // A failed delete shows its message but does not stop the
                                    // remaining checked rows from being deleted.
                                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                                }

                            }
                        }
                    }
                }

                // Reloading after the loop refreshes the justified quantity in the header and
                // drops the deleted rows from grdLORMETO.
                loadHead();
                loadGridMerchandise();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Cambio de razon
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void rdbLORMETO_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers read rdbLORMETO.Checked rather than the sender, so whichever
            // button raised the event, the combo is reloaded for the current selection.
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
        /// Cambio de razon
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void rdbPPM_CheckedChanged(object sender, EventArgs e)
        {
            // Same body as rdbLORMETO_CheckedChanged, so the result does not depend on which radio
            // button fired.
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

        protected void chkSerial_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Walks up from the checkbox to its serial-grid row, then the nested serial grid,
                // then the outer merchandise row that holds txtGrdDifference.
                int count = 0;
                //grd, fila, grdserie
                if (!((TextBox)((CheckBox)sender).NamingContainer.NamingContainer.NamingContainer.FindControl("txtGrdDifference")).Text.Trim().Equals(string.Empty))
                    count = int.Parse(((TextBox)((CheckBox)sender).NamingContainer.NamingContainer.NamingContainer.FindControl("txtGrdDifference")).Text.Trim());

                // Checking a serial lowers the row difference by one and unchecking raises it. For
                // example, "2" becomes "1" after one check, and an empty box starts from 0 and
                // becomes "-1".
                if (((CheckBox)sender).Checked)
                    count = count + -1;
                else
                    count = count + 1;

                ((TextBox)((CheckBox)sender).NamingContainer.NamingContainer.NamingContainer.FindControl("txtGrdDifference")).Text = count.ToString();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdMerchandise_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // Header and footer rows have none of the templated controls looked up below, so
                // only data rows are handled.
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    ((GridView)e.Row.Cells[6].FindControl("grdSerialNumber")).Columns[0].Visible = false;

                    // Rows with serials make the difference read-only, because
                    // chkSerial_CheckedChanged maintains it, and they move forward selection into
                    // the serial grid. Rows without serials edit the difference directly and use
                    // the row-level forward combo.
                    if (((GridView)e.Row.Cells[6].FindControl("grdSerialNumber")).Rows.Count > 0)
                    {
                        ((TextBox)e.Row.Cells[8].FindControl("txtGrdDifference")).ReadOnly = true;//desactiva la diferencia
                        e.Row.Cells[6].FindControl("grdSerialNumber").Visible = true;//habilita grid de seriales
                        e.Row.Cells[6].FindControl("tblForward").Visible = false;
                        e.Row.Cells[6].FindControl("cmbForward").Visible = false;
                    }
                    else
                    {
                        ((TextBox)e.Row.Cells[8].FindControl("txtGrdDifference")).ReadOnly = false;
                        e.Row.Cells[6].FindControl("grdSerialNumber").Visible = false;//oculta grid de seriales
                        e.Row.Cells[6].FindControl("tblForward").Visible = true;
                        e.Row.Cells[6].FindControl("cmbForward").Visible = true;
                        ((DropDownList)e.Row.Cells[6].FindControl("cmbForward")).Items.Add(new ListItem("(-----)", "-1"));
                        ((DropDownList)e.Row.Cells[6].FindControl("cmbForward")).Items.Add(new ListItem(LocRM.GetString("GuiaMisma"), "1"));
                        ((DropDownList)e.Row.Cells[6].FindControl("cmbForward")).Items.Add(new ListItem(LocRM.GetString("GuiaDiferente"), "1"));
                    }

                    ((DropDownList)e.Row.Cells[7].FindControl("cmbStatusMerchandise")).Items.Add(new ListItem("(---)", "-1"));
                    ((DropDownList)e.Row.Cells[7].FindControl("cmbStatusMerchandise")).Items.Add(new ListItem(LocRM.GetString("MercanciaSobro"), "11"));
                    ((DropDownList)e.Row.Cells[7].FindControl("cmbStatusMerchandise")).Items.Add(new ListItem(LocRM.GetString("MercanciaFalto"), "21"));
                    ((DropDownList)e.Row.Cells[7].FindControl("cmbStatusMerchandise")).Items.Add(new ListItem(LocRM.GetString("MercanciaNoLLego"), "22"));
                    ((DropDownList)e.Row.Cells[7].FindControl("cmbStatusMerchandise")).SelectedIndex = 0;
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
                // RowIndex is -1 for header and footer rows, which have no nested serial grid to
                // hide a column on.
                if (e.Row.RowIndex != -1) //Skips header and footer rows.
                {
                    ((GridView)e.Row.Cells[5].FindControl("grdSerialNumber")).Columns[0].Visible = false;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }            
        }

        protected void grdSerialNumber_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // Gives each serial row the same forward choices as rows without serials;
                // btnApply_Click reads cmbForward from cell 3 of these rows.
                if (e.Row.RowIndex != -1) //Skips header and footer rows.
                {
                    ((DropDownList)e.Row.Cells[3].FindControl("cmbForward")).Items.Add(new ListItem("(-----)", "-1"));
                    ((DropDownList)e.Row.Cells[3].FindControl("cmbForward")).Items.Add(new ListItem(LocRM.GetString("GuiaMisma"), "1"));
                    ((DropDownList)e.Row.Cells[3].FindControl("cmbForward")).Items.Add(new ListItem(LocRM.GetString("GuiaDiferente"), "1"));
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }            
        }

        protected void cmbStatusMerchandise_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {//desactiva la diferencia, para no recibio
                // The sender's naming container is the merchandise row, so the textbox found is
                // that row's difference. For "22" it is filled from the header difference and
                // disabled, and btnApply_Click reads lblDifferenceData directly for that status.
                // Any other value enables the textbox again.
                if (((DropDownList)sender).SelectedValue == "22")//no recibio
                {
                    ((TextBox)((DropDownList)sender).NamingContainer.FindControl("txtGrdDifference")).Enabled = false;
                    ((TextBox)((DropDownList)sender).NamingContainer.FindControl("txtGrdDifference")).Text = lblDifferenceData.Text;
                }
                else
                    ((TextBox)((DropDownList)sender).NamingContainer.FindControl("txtGrdDifference")).Enabled = true;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
