/*
 * Manages a company's settings page: it fills controls from stored settings and writes each
 * section back through the settings business layer when that section's apply button is pressed.
 * The attachment-type list for invoices is stored as one comma-separated string; the grid shows it
 * one entry per row, and the add and delete handlers rebuild that string and then rebind the grid
 * through LoadAttachmentManager. The grid's footer holds the add, apply and cancel buttons and the
 * type dropdown, and ocultarControles switches between them. Because binding rebuilds the footer,
 * the dropdown is refilled and the footer reset after every bind. Report defaults share one
 * interval table, but some combos store the interval id and others its code.
 */
#region using 

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Microsoft.Reporting.WebForms;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Data;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CompanySettings : SupplyTrackPage
    {
        /// <summary>
        /// Switches the grid footer between its two states: true shows apply, cancel and the type
        /// dropdown and hides the add button; false does the reverse. It reads the footer, so it
        /// only works after the grid has been bound with a footer row.
        /// </summary>
        public void ocultarControles(Boolean ocultar)
        {
            // These lookups cast without null checks, so each control ID must exist in the footer
            // template or the assignments below throw.
            Button btnAttachmentFileInvoiceApply = (Button)grdAttachmentManager.FooterRow.FindControl("btnApplyAT");
            Button btnAttachmentFileInvoiceCancel = (Button)grdAttachmentManager.FooterRow.FindControl("btnCancelAT");
            DropDownList ddlAttachemntType = (DropDownList)grdAttachmentManager.FooterRow.FindControl("ddlAttachmentManager");
            Button btnAddAT = (Button)grdAttachmentManager.FooterRow.FindControl("btnAddAT");
            btnAttachmentFileInvoiceApply.Visible = ocultar;
            btnAttachmentFileInvoiceCancel.Visible = ocultar;
            ddlAttachemntType.Visible = ocultar;
            btnAddAT.Visible = !ocultar;
        }

        /// <summary>
        /// Builds one grid row per stored attachment entry. Each row's AttachmentFileInvoice holds
        /// the result of resolving that entry in the user's culture. For example, a stored "A,,B,"
        /// splits into "A" and "B" (empty entries removed), giving two rows.
        /// </summary>
        public void cargaGridAttachmentManager(Settings objSettings)
        {
            SettingsBLL oSettingsBLL = new SettingsBLL(getLoginInfo());
            IList<Settings> ListSettings = new List<Settings>();
            AttachmentTypeBLL oAttachmentTypeBLL = new AttachmentTypeBLL(getLoginInfo());
            // The stored string is fetched here and again inside the block; an empty or null value
            // skips the loop and leads to the placeholder-row path.
            if (!string.IsNullOrEmpty(oSettingsBLL.SelectAttachmentFileInvoice(objSettings)))
            {
                // crear lis<String> con los nombres de los attachmentType
                var split = oSettingsBLL.SelectAttachmentFileInvoice(objSettings).Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // parsear los displayName en lng-DOC
                foreach (var x in split)
                {
                    // Each stored entry is passed as the finder's DisplayName in the login
                    // culture. The resolved string, not the raw entry, is what the grid displays.
                    string nameAttamentType = x;
                    AttachmentTypeFinder criteria = new AttachmentTypeFinder();
                    criteria.Culture = getLoginInfo().Culture;
                    criteria.DisplayName = nameAttamentType;

                    Settings objSettingsAdd = new Settings();
                    objSettingsAdd.AttachmentFileInvoice = oAttachmentTypeBLL.SelectAttachmentTypeLngDoc(criteria);
                    ListSettings.Add(objSettingsAdd);

                }
            }
            // llenar grid
            if (ListSettings.Count == 0)
            {
                // With no entries, a single blank Settings is bound so the grid still renders a
                // row and its footer. That row's delete button is hidden because there is nothing
                // to delete.
                Settings objSettingsZero = new Settings();
                ListSettings.Insert(0, objSettingsZero);
                grdAttachmentManager.DataSource = ListSettings;
                grdAttachmentManager.DataBind();
                // Resets the footer to show only the add button; this runs after DataBind because
                // binding recreates the footer controls.
                ocultarControles(false);
                Button btnDeleteAT = (Button)grdAttachmentManager.Rows[0].FindControl("btnDeleteAT");
                btnDeleteAT.Visible = false;

            }
            else
            {
                grdAttachmentManager.DataSource = ListSettings;
                grdAttachmentManager.DataBind();
                // The footer is switched on only on this path. The empty path relies on it already
                // being enabled, since ocultarControles reads the footer there.
                grdAttachmentManager.ShowFooter = true;
            }
        }

        /// <summary>
        /// Fills the footer dropdown with attachment types for the login culture, showing
        /// DisplayName and using IdAttachmentType as the value. The footer is recreated on each
        /// bind, so this must run after cargaGridAttachmentManager.
        /// </summary>
        public void cargarDDLAttachmentType()
        {
            AttachmentTypeFinder criteria = new AttachmentTypeFinder();
            AttachmentTypeBLL oAttachmentTypeBLL = new AttachmentTypeBLL(getLoginInfo());
            criteria.Culture = getLoginInfo().Culture;
            DropDownList ddlAttachemntType = (DropDownList)grdAttachmentManager.FooterRow.FindControl("ddlAttachmentManager");
            DataTable table = ConvertToDataTable(oAttachmentTypeBLL.SelectAttachmentTypeGALDARIO(criteria));
            LlenarCombo(ddlAttachemntType, table, "DisplayName", "IdAttachmentType", true);
        }

        /// <summary>
        /// Required order: bind the grid, fill the new footer's dropdown, then hide the edit
        /// controls. Every add, delete and cancel path that rebinds goes through this method.
        /// </summary>
        public void LoadAttachmentManager(Settings objSettings)
        {
            cargaGridAttachmentManager(objSettings);
            cargarDDLAttachmentType();
            ocultarControles(false);
        }

        public void grdAttachmentManagerPageIndexChanged(object sender, GridViewPageEventArgs e)
        {
        }

        public void grdAttachmentManagerRowUpdating(object sender, GridViewUpdateEventArgs e)
        {
        }

        /// <summary>
        /// Removes the deleted row's entry from the company's stored list. It reads the row's
        /// label, maps it back to the stored name with the "en-US" culture, and keeps every entry
        /// that differs. For example, stored "A,B,C" with the row resolving to "B" becomes "A,C,".
        /// The trailing comma is harmless because every reader splits with RemoveEmptyEntries.
        /// </summary>
        public void grdAttachmentManagerRowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            int row = e.RowIndex;
            Label lblAttFileInvoice = (Label)grdAttachmentManager.Rows[row].FindControl("lblAttFI");
            Settings objSettings = new Settings();
            SettingsBLL oSettingsBLL = new SettingsBLL(getLoginInfo());
            IList<String> output = new List<String>();
            // Settings are re-read from the company record rather than taken from the row, so the
            // rewrite starts from the current stored value.
            objSettings = oSettingsBLL.SelectCompany(getLoginInfo().IdCompany);
            if (!string.IsNullOrEmpty(oSettingsBLL.SelectAttachmentFileInvoice(objSettings)))
            {
                output = oSettingsBLL.SelectAttachmentFileInvoice(objSettings).Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            // Cleared before the loop so the surviving entries are appended from scratch.
            objSettings.AttachmentFileInvoice = "";
            AttachmentTypeBLL oAttachmentTypeBLL = new AttachmentTypeBLL(getLoginInfo());
            AttachmentTypeFinder criteria = new AttachmentTypeFinder();
            criteria.Culture = "en-US";
            criteria.DisplayName = lblAttFileInvoice.Text;
            foreach (var x in output)
            {
                // String.Compare here is culture-sensitive and case-sensitive. Only exact matches
                // of the resolved name are dropped, and every duplicate of it goes. If the label
                // resolves to nothing that matches, the list is written back unchanged apart from
                // a trailing comma.
                if (String.Compare(oAttachmentTypeBLL.SelectAttachmentTypeLngDoc(criteria), x) != 0)
                {
                    objSettings.AttachmentFileInvoice = objSettings.AttachmentFileInvoice + x + ",";
                }
            }
            // Persists the rebuilt string before rebinding, so the reload shows the stored state.
            oSettingsBLL.UpdateAttachmentFileInvoice(objSettings);
            LoadAttachmentManager(objSettings);
            LoadAttachmentManager(objSettings);
        }

        /// <summary>
        /// Cancelling only restores the footer's add-button state; nothing is saved.
        /// </summary>
        public void grdAttachmentManagerCancelCommand(object sender, GridViewCancelEditEventArgs e)
        {
            ocultarControles(false);
        }

        /// <summary>
        /// Reveals the dropdown with apply and cancel so the user can pick a type; saving happens
        /// in On_clickBtnApplyAT.
        /// </summary>
        public void On_clickBtnAddAT(object sender, EventArgs e)
        {
            ocultarControles(true);
        }

        /// <summary>
        /// Adds the dropdown's selected type to the stored list unless it is already there. The
        /// item text is resolved with the "en-US" culture into the stored name. For example, stored
        /// "A,B" plus a selection resolving to "C" becomes "A,B,C". A selection already in the list
        /// writes nothing but still rebinds.
        /// </summary>
        public void On_clickBtnApplyAT(object sender, EventArgs e)
        {

            Settings objSettings = new Settings();
            SettingsBLL oSettingsBLL = new SettingsBLL(getLoginInfo());
            IList<String> output = new List<String>();
            // SelectedItem is used without a null check, so the dropdown must have an item
            // selected when apply is pressed.
            DropDownList ddlAttachemntType = (DropDownList)grdAttachmentManager.FooterRow.FindControl("ddlAttachmentManager");
            objSettings = oSettingsBLL.SelectCompany(getLoginInfo().IdCompany);
            if (!string.IsNullOrEmpty(oSettingsBLL.SelectAttachmentFileInvoice(objSettings)))
            {
                output = oSettingsBLL.SelectAttachmentFileInvoice(objSettings).Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            AttachmentTypeBLL oAttachmentTypeBLL = new AttachmentTypeBLL(getLoginInfo());
            AttachmentTypeFinder criteria = new AttachmentTypeFinder();
            criteria.Culture = "en-US";
            criteria.DisplayName = ddlAttachemntType.SelectedItem.Text;
            // The duplicate check compares against the split entries, which are exact,
            // case-sensitive list matches.
            if (output.Contains(oAttachmentTypeBLL.SelectAttachmentTypeLngDoc(criteria)) == false)
            {
                // A comma is always prepended. An empty stored value therefore becomes ",C", which
                // still splits to one entry because empty entries are dropped.
                objSettings.AttachmentFileInvoice = objSettings.AttachmentFileInvoice + "," + oAttachmentTypeBLL.SelectAttachmentTypeLngDoc(criteria);
                oSettingsBLL.UpdateAttachmentFileInvoice(objSettings);
            }
            // Rebinding resets the footer to the add-button state and refills the dropdown.
            LoadAttachmentManager(objSettings);
        }

        /// <summary>
        /// Binds the company's purchase invoice templates (Compra = true) to the purchase default
        /// dropdown. The "(---)" item with value "-1" is added after DataBind, so it ends up last
        /// and is preselected as the no-default choice.
        /// </summary>
        public void LoadInvoiceTemplatesDDLPurchase(Settings objSettings)
        {
            InvoiceTemplateBLL oInvoiceTemplateBLL = new InvoiceTemplateBLL(getLoginInfo());
            InvoiceTemplate objTemplate = new InvoiceTemplate();
            objTemplate.IdCompany = objSettings.IdCompany;
            objTemplate.Compra = true;
            ddlDefaultInvoiceTemplatePurchase.DataSource = oInvoiceTemplateBLL.Select(objTemplate);
            ddlDefaultInvoiceTemplatePurchase.DataBind();
            ListItem item = new ListItem("(---)", "-1");
            this.ddlDefaultInvoiceTemplatePurchase.Items.Add(item);
            ddlDefaultInvoiceTemplatePurchase.SelectedValue = "-1";
        }

        /// <summary>
        /// Sale counterpart of the purchase loader: same steps with Compra = false, ending with
        /// "(---)" / "-1" selected.
        /// </summary>
        public void LoadInvoiceTemplatesDDLSale(Settings objSettings)
        {
            InvoiceTemplateBLL oInvoiceTemplateBLL = new InvoiceTemplateBLL(getLoginInfo());
            InvoiceTemplate objTemplate = new InvoiceTemplate();
            objTemplate.IdCompany = objSettings.IdCompany;
            objTemplate.Compra = false;
            ddlDefaultInvoiceTemplateSale.DataSource = oInvoiceTemplateBLL.Select(objTemplate);
            ddlDefaultInvoiceTemplateSale.DataBind();
            ListItem item = new ListItem("(---)", "-1");
            this.ddlDefaultInvoiceTemplateSale.Items.Add(item);
            ddlDefaultInvoiceTemplateSale.SelectedValue = "-1";
        }



        /// <summary>
        /// Each read builds a new WebService helper and returns the URL registered for the
        /// behalf-to customer/supplier service; nothing is cached.
        /// </summary>
        public String URLWSCustomersBehalfTo
        {
            get
            {
                String URL = new SupplyTrack.Tools.WebService().URLWS(SupplyTrack.Tools.WService.CustomerSupplierBehalfTo);
                return URL;
            }
        }

        /// <summary>
        /// Same as URLWSCustomersBehalfTo but for the deliver-to service.
        /// </summary>
        public String URLWSCustomersDeliverTo
        {
            get
            {
                String URL = new SupplyTrack.Tools.WebService().URLWS(SupplyTrack.Tools.WService.CustomerSupplierDeliverTo);
                return URL;
            }
        }

        /// <summary>
        /// Fills the deliver-to and behalf-company autocomplete fields from the company's default
        /// invoice settings. Each entity id is looked up separately, and only the first match is
        /// used. The visible text is "NumeroEntidad / RazonSocial" (for example "1001 / Name"), and
        /// the hidden field keeps the raw id. When a lookup returns nothing, that pair of controls
        /// is left as it was.
        /// </summary>
        public void cargaConfiguracionDefaultInvoice()
        {
            SettingsBLL oSettingsBLL = new SettingsBLL(getLoginInfo());
            Settings objSettings = oSettingsBLL.SelectConfiguracionDefaultInvoice(getLoginInfo().IdCompany);
            EntidadBLL oEntidadBLL = new EntidadBLL(getLoginInfo());
            EntidadFinder criteria = new EntidadFinder()
            {
                IdEntidad = objSettings.IdCompanyReceiver
            };
            IList<Entidad> Entidad = oEntidadBLL.SelectByIdUbicacion(criteria);
            if (Entidad.Count > 0)
            {
                //Cargar automplete behalfCompany y deliverTo

                //Para el company Receiver -- deliver to
                this.txtAutoDeliverTo.Text = Entidad[0].NumeroEntidad + " / " + Entidad[0].RazonSocial;
                // The hidden field stores the id from settings rather than the entity returned, so
                // it holds the configured receiver id.
                this.hdnDeliverTo.Value = Convert.ToString(objSettings.IdCompanyReceiver);



            }
            // The finder is replaced rather than edited so the shipper lookup starts from a clean
            // criteria object.
            criteria = new EntidadFinder()
            {
                IdEntidad = objSettings.IdCompanyShipper
            };
            Entidad = oEntidadBLL.SelectByIdUbicacion(criteria);
            if (Entidad.Count > 0)
            {
                this.txtAutoBehalfCompany.Text = Entidad[0].NumeroEntidad + " / " + Entidad[0].RazonSocial;
                this.hdnIdCompanyShipper.Value = Convert.ToString(objSettings.IdCompanyShipper);
            }





        }

        /// <summary>
        /// Fills every report-default combo and selects the company's stored values. One interval
        /// table is loaded once and reused for all interval combos. The remittance, pedimentos and
        /// contributions combos use IdIntervalo as the value, while the deleted-pedimentos, invoice
        /// and asset combos use CodigoIntervalo. The save handler writes back whatever the value
        /// field holds. A stored value is selected only when it is non-null, or above zero for the
        /// contribution ids; a stored value missing from the list makes the SelectedValue
        /// assignment throw.
        /// </summary>
        public void cargaReport()
        {
            LoginInfo oLoginInfo = getLoginInfo();
            TiposFechaReportesBLL othisoTiposFechaReportesBLLBLL = new TiposFechaReportesBLL(oLoginInfo);
            IntervaloFechaReportesBLL othisoIntervaloFechaReportesBLLBLL = new IntervaloFechaReportesBLL(oLoginInfo);
            // Date-type lists are filtered by a report code, so each report combo only offers the
            // date types defined for that report.
            DataTable tableTiposFechas = ConvertToDataTable(othisoTiposFechaReportesBLLBLL.SelectCulturaTiposReportes(new TiposFechaReportes() { CodigoReporte = "Remesas" }));
            IntervaloFechaReportes oIntervaloFechaReportes = new IntervaloFechaReportes();
            TiposFechaReportes oTiposFechaReportes = new TiposFechaReportes();
            DataTable tableIntervalo = ConvertToDataTable(othisoIntervaloFechaReportesBLLBLL.SelectCulturaIntervalo());
            LlenarCombo(ddlTipoFechaRemesas, tableTiposFechas, "Descripcion", "IdTipoFecha", true);
            LlenarCombo(ddlIntervaloRemesas, tableIntervalo, "Descripcion", "IdIntervalo", true);
            Settings oSettings = new Settings();
            SettingsBLL oSettingsBLL = new SettingsBLL(oLoginInfo);
            oSettings.IdCompany = oLoginInfo.IdCompany;
            // Reads the stored date-type and interval defaults into a new Settings keyed only by
            // company id; every later selection uses this object.
            oSettings = oSettingsBLL.SelectTipoFechaIntervalo(oSettings);
            oTiposFechaReportes = othisoTiposFechaReportesBLLBLL.Select(oSettings.TipoFechaRemesa);
            oIntervaloFechaReportes = othisoIntervaloFechaReportesBLLBLL.Select(oSettings.IntervaloFechaRemesa);

            // The stored remittance ids are resolved to entities first, so a missing row (null)
            // leaves the combo on its default item instead of selecting an unknown id.
            if (oTiposFechaReportes != null)
            {
                ddlTipoFechaRemesas.SelectedValue = oTiposFechaReportes.IdTipoFecha.ToString();
                oTiposFechaReportes = othisoTiposFechaReportesBLLBLL.Select(oSettings.TipoFechaRemesa);
            }
            if (oIntervaloFechaReportes != null)
            {
                ddlIntervaloRemesas.SelectedValue = oIntervaloFechaReportes.IdIntervalo.ToString();
                oIntervaloFechaReportes = othisoIntervaloFechaReportesBLLBLL.Select(oSettings.IntervaloFechaRemesa);
            }



            DataTable TableReportTypeDates = ConvertToDataTable(othisoTiposFechaReportesBLLBLL.SelectCulturaTiposReportes(new TiposFechaReportes() { CodigoReporte = "ReportePedimentos" }));

            LlenarCombo(ddlTipoFechaReportePedimentos, TableReportTypeDates, "Descripcion", "IdTipoFecha", true);
            LlenarCombo(ddlIntervaloReportePedimentos, tableIntervalo, "Descripcion", "IdIntervalo", true);
            if (oSettings.DateTypeDefaultPedimentosReport != null)
            {
                ddlTipoFechaReportePedimentos.SelectedValue = Convert.ToString(oSettings.DateTypeDefaultPedimentosReport);
            }
            if (oSettings.IntervalDefaultPedimentosReport != null)
            {
                ddlIntervaloReportePedimentos.SelectedValue = Convert.ToString(oSettings.IntervalDefaultPedimentosReport);
            }

            DataTable TableEliminatedPedimentos = ConvertToDataTable(othisoTiposFechaReportesBLLBLL.SelectCulturaTiposReportes(new TiposFechaReportes() { CodigoReporte = "PedimentosEliminados" }));
            // This combo's value field is Codigo, not IdTipoFecha, so its stored default is a code
            // string.
            LlenarCombo(ddlPedimentosEliminadosDateTypeDefault, TableEliminatedPedimentos, "Descripcion", "Codigo", true);
            LlenarCombo(ddlPedimentosEliminadosIntervalDefault, tableIntervalo, "Descripcion", "CodigoIntervalo", true);
            if (oSettings.DateTypeDefaultPedimentosEliminados != null)
            {
                ddlPedimentosEliminadosDateTypeDefault.SelectedValue = oSettings.DateTypeDefaultPedimentosEliminados.ToString();
            }
            if (oSettings.IntervalDefaultPedimentosEliminados != null)
            {
                ddlPedimentosEliminadosIntervalDefault.SelectedValue = oSettings.IntervalDefaultPedimentosEliminados.ToString();
            }



            DataTable Facturas = ConvertToDataTable(othisoTiposFechaReportesBLLBLL.SelectCulturaTiposReportes(new TiposFechaReportes() { CodigoReporte = "FechaFactura" }));

            LlenarCombo(ddlIntervaloCompra, tableIntervalo, "Descripcion", "CodigoIntervalo", true);
            if (oSettings.IntervalDefaultPurchaseInvoice != null)
            {
                ddlIntervaloCompra.SelectedValue = oSettings.IntervalDefaultPurchaseInvoice.ToString();
            }
            LlenarCombo(ddlIntervaloVenta, tableIntervalo, "Descripcion", "CodigoIntervalo", true);
            if (oSettings.IntervalDefaultSalesInvoice != null)
            {
                ddlIntervaloVenta.SelectedValue = oSettings.IntervalDefaultSalesInvoice.ToString();
            }

            // The significance limits are kept and shown as raw text; any numeric checks happen in
            // the business layer, not here.
            ckbShowMessageOrderReport.Checked = oSettings.ShowMessageOrderReport;
            txtSignificativeDifferenceLowerLimit.Text = oSettings.SignificativeDifferenceLowerLimit;
            txtSignificativeDifferenceUpperLimit.Text = oSettings.SignificativeDifferenceUpperLimit;

            DataTable TableDatesAssets = ConvertToDataTable(othisoTiposFechaReportesBLLBLL.SelectCulturaTiposReportes(new TiposFechaReportes() { CodigoReporte = "ActivosFijos" }));
            LlenarCombo(ddlTipoFechaActivosFijos, TableDatesAssets, "Descripcion", "Codigo", true);
            LlenarCombo(ddlIntervalosActivosFijos, tableIntervalo, "Descripcion", "CodigoIntervalo", true);

            if (oSettings.DateTypeDefaultAssets != null)
            {
                ddlTipoFechaActivosFijos.SelectedValue = Convert.ToString(oSettings.DateTypeDefaultAssets);
            }
            if (oSettings.IntervalDefaultAssets != null)
            {
                ddlIntervalosActivosFijos.SelectedValue = Convert.ToString(oSettings.IntervalDefaultAssets);
            }
            /* Intervalo para el reporte de Aportaciones y Contribuciones Final */
            LlenarCombo(ddlIntervaloFPContribuciones, tableIntervalo, "Descripcion", "IdIntervalo", true);
            // Zero or less counts as no stored interval, matching the save handler, which only
            // writes values above zero.
            if (oSettings.IdIntervalContributionsReport > 0)
            {
                ddlIntervaloFPContribuciones.SelectedValue = Convert.ToString(oSettings.IdIntervalContributionsReport);
            }
            /* Intervalo para el reporte de Aportaciones y Contribuciones Original */
            LlenarCombo(ddlIntervalFPOContributions, tableIntervalo, "Descripcion", "IdIntervalo", true);
            if (oSettings.IdIntervalOriginalContributionsreport > 0)
            {
                ddlIntervalFPOContributions.SelectedValue = Convert.ToString(oSettings.IdIntervalOriginalContributionsreport);
            }


        }

        /// <summary>
        /// Saves every report default on a fresh Settings holding only the company id and these
        /// fields. Int32.Parse and Convert.ToInt16 throw on a value that is not numeric or that
        /// overflows Int16. No exception is caught here, unlike the section apply handlers below.
        /// </summary>
        protected void btnAplicarConfiguracionReportes_Click(object sender, EventArgs e)
        {
            LoginInfo oLoginInfo = getLoginInfo();
            Settings objSettings = new Settings();
            objSettings.IntervaloFechaRemesa = Int32.Parse(ddlIntervaloRemesas.SelectedValue);
            objSettings.TipoFechaRemesa = Int32.Parse(ddlTipoFechaRemesas.SelectedValue);
            objSettings.DateTypeDefaultPedimentosReport = Convert.ToInt16(ddlTipoFechaReportePedimentos.SelectedValue);
            objSettings.IntervalDefaultPedimentosReport = Convert.ToInt16(ddlIntervaloReportePedimentos.SelectedValue);
            // The code-valued combos are saved as strings, matching the Codigo or CodigoIntervalo
            // value fields used when they were filled.
            objSettings.DateTypeDefaultPedimentosEliminados = ddlPedimentosEliminadosDateTypeDefault.SelectedValue.ToString();
            objSettings.IntervalDefaultPedimentosEliminados = ddlPedimentosEliminadosIntervalDefault.SelectedValue.ToString();
            objSettings.IntervalDefaultPurchaseInvoice = ddlIntervaloCompra.SelectedValue.ToString();
            objSettings.IntervalDefaultSalesInvoice = ddlIntervaloVenta.SelectedValue.ToString();
            // Only a positive selection is copied. Otherwise the field keeps whatever a new
            // Settings holds, which is how "no interval" reaches the store.
            if (Convert.ToInt32(ddlIntervaloFPContribuciones.SelectedValue) > 0)
            {
                objSettings.IdIntervalContributionsReport = Convert.ToInt32(ddlIntervaloFPContribuciones.SelectedValue);
            }
            if (Convert.ToInt32(ddlIntervalFPOContributions.SelectedValue) > 0)
            {
                objSettings.IdIntervalOriginalContributionsreport = Convert.ToInt32(ddlIntervalFPOContributions.SelectedValue);
            }
            objSettings.IdCompany = oLoginInfo.IdCompany;
            objSettings.ShowMessageOrderReport = ckbShowMessageOrderReport.Checked;
            objSettings.SignificativeDifferenceLowerLimit = txtSignificativeDifferenceLowerLimit.Text;
            objSettings.SignificativeDifferenceUpperLimit = txtSignificativeDifferenceUpperLimit.Text;
            objSettings.DateTypeDefaultAssets = ddlTipoFechaActivosFijos.SelectedValue.ToString();
            objSettings.IntervalDefaultAssets = ddlIntervalosActivosFijos.SelectedValue.ToString();
            SettingsBLL oSettingsBLL = new SettingsBLL(oLoginInfo);
            oSettingsBLL.UpdateTipoFechaIntervalo(objSettings);

        }

        /// <summary>
        /// Writes only the manual-discharge authorisation flag for the company; the other fields of
        /// the new Settings are not set.
        /// </summary>
        protected void btnAplicarConfiguracionDescargaManual_Click(object sender, EventArgs e)
        {
            LoginInfo oLoginInfo = getLoginInfo();
            Settings objSettings = new Settings();
            SettingsBLL oSettingsBLL = new SettingsBLL(oLoginInfo);
            objSettings.IdCompany = oLoginInfo.IdCompany;
            objSettings.IsOnlyDischargeManualAutorized = ChkManualDichargesAutorized.Checked;


            oSettingsBLL.UpdateManualDischarges(objSettings);

        }

        /// <summary>
        /// A null settings object leaves the checkbox at its current state.
        /// </summary>
        private void LoadConfiguracionDescargaManual(Settings objSettings)
        {
            if (objSettings != null)
            {
                ChkManualDichargesAutorized.Checked = objSettings.IsOnlyDischargeManualAutorized;
            }

        }


        /// <summary>
        /// Saves the explode flag together with the notification text and the model-types text as
        /// entered.
        /// </summary>
        protected void btn_AllowToExplode_Click(object sender, EventArgs e)
        {
            LoginInfo oLoginInfo = getLoginInfo();
            Settings objSettings = new Settings();
            SettingsBLL oSettingsBLL = new SettingsBLL(oLoginInfo);
            objSettings.IdCompany = oLoginInfo.IdCompany;
            objSettings.AllowToExplode = ChkAllowToExplode.Checked;
            objSettings.ExplodedPhysicalInventoryNotification = txtExplodedPhysicalInventoryNotification.Text;
            objSettings.InventoryReportModelTypes = txtInventoryReportModelTypes.Text;


            oSettingsBLL.UpdateAllowToExplode(objSettings);

        }

        /// <summary>
        /// The checkbox comes from a separate SelectAllowToExplode query by company id, while the
        /// two text boxes come from the passed settings. The null check on objSettings gates all
        /// three.
        /// </summary>
        private void LoadAllowToExplode(Settings objSettings)
        {
            LoginInfo oLoginInfo = getLoginInfo();
            Settings objSettingsNotification = new Settings();
            SettingsBLL oSettingsBLL = new SettingsBLL(oLoginInfo);
            if (objSettings != null)
            {
                ChkAllowToExplode.Checked = oSettingsBLL.SelectAllowToExplode(oLoginInfo.IdCompany);

                txtExplodedPhysicalInventoryNotification.Text = objSettings.ExplodedPhysicalInventoryNotification;
                txtInventoryReportModelTypes.Text = objSettings.InventoryReportModelTypes;
            }

        }
        /// <summary>
        /// Copies the weight-unit texts as stored; null settings leave the boxes unchanged.
        /// </summary>
        private void LoadCatalogSection(Settings objSettings)
        {
            if (objSettings != null)
            {
                txtWeightMeasureUnits.Text = objSettings.WeightMeasureUnits;
                txtWeightMeasureUnitDefault.Text = objSettings.WeightMeasureUnitDefault;
                txtWeightMeasureUnitsMiligrams.Text = objSettings.WeightMeasureUnitsMiligrams;
                txtWeightMeasureUnitsGrams.Text = objSettings.WeightMeasureUnitsGrams;
                txtWeightMeasureUnitsTons.Text = objSettings.WeightMeasureUnitsTons;
                txtWeightMeasureUnitsPounds.Text = objSettings.WeightMeasureUnitsPounds;
                txtWeightMeasureUnitsOunces.Text = objSettings.WeightMeasureUnitsOunces;
            }
        }

        /// <summary>
        /// Resolves the trigger entity only when its id is positive, scoping the lookup to the
        /// login company through IdEntidadP. The number goes into the visible text and the id into
        /// HfdId, which btnApplyMilestone_Click reads back.
        /// </summary>
        private void LoadMilestoneSection(Settings objSettings)
        {
            if (objSettings != null)
            {
                if (objSettings.IdEntityAutomaticEventTrigger > 0)
                {

                    Entidad Entity = new Entidad();
                    EntidadBLL oEntidadBLL = new EntidadBLL(getLoginInfo());
                    Entity = oEntidadBLL.SelectIdEntidadByidentidadAndIdEntidadP(new Entidad()
                    {
                        IdEntidad = objSettings.IdEntityAutomaticEventTrigger,
                        IdEntidadP = getLoginInfo().IdCompany
                    });

                    // If the entity is not found for this company, the picker stays empty even
                    // though an id is stored.
                    if (Entity != null)
                    {
                        txtIdEntityAutomaticEventTrigger.Text = Entity.NumeroEntidad;
                        txtIdEntityAutomaticEventTrigger.HfdId = Entity.IdEntidad.ToString();
                    }
                }
                txtUserAutomaticEventTrigger.UserName = objSettings.UserAutomaticEventTrigger;
                ckbAutomaticEventTriggerEnabled.Checked = objSettings.AutomaticEventTriggerEnabled;
                ckbPORequiredPOSent.Checked = objSettings.PORequiredPOSent;
            }
        }

        private void LoadBillOfMaterialsSection(Settings objSettings)
        {
            if (objSettings != null)
            {
                ckbAcceptRepeatInCurrentBom.Checked = objSettings.AcceptRepeatInCurrentBom;
            }
        }

        /// <summary>
        /// Zero or negative lengths and increments are shown as an empty box rather than "0".
        /// </summary>
        private void LoadOrdersSection(Settings objSettings)
        {
            if (objSettings != null)
            {
                txtLongitudItemOrden.Text = objSettings.LongitudItemOrden > 0 ? objSettings.LongitudItemOrden.ToString() : "";
                txtIncrementoItemOrden.Text = objSettings.IncrementoItemOrden > 0 ? objSettings.IncrementoItemOrden.ToString() : "";
                ckbEditOrder.Checked = objSettings.EditOrder;
                ckbClosedOrderAsSpotBuy.Checked = objSettings.ClosedOrderAsSpotBuy;
                ckbUsingCostCenterWS.Checked = objSettings.UsingCostCenterWS;
                ckbActiveCostCenter.Checked = objSettings.ActiveCostCenter;
                txtDefaultEmailUserSAP.Text = objSettings.DefaultEmailUserSAP;
                ckbUpdateOrderDetailItem.Checked = objSettings.UpdateOrderDetailItem;
                ckbTransformationCurrentDateReviewDate.Checked = objSettings.TransformationCurrentDateReviewDate;
                txtMiscelaneousOrderQuantity.Text = objSettings.MiscelaneousOrderQuantity;
            }
        }

        private void LoadTransportDocumentSection(Settings objSettings)
        {
            if (objSettings != null)
            {
                txtTransportType.Text = objSettings.TransportType;
            }
        }

        private void LoadEntitiesSection(Settings objSettings)
        {
            if (objSettings != null)
            {
                ckbDefaultCarrierSite.Checked = objSettings.DefaultCarrierSite;
                txtDefaultISOCity.Text = objSettings.DefaultISOCity;
            }
        }

        private void LoadReleasesSection(Settings objSettings)
        {
            if (objSettings != null)
            {
                ckbDefaultCarrierOnRelease.Checked = objSettings.DefaultCarrierOnRelease;
                ckbMostrarBotonCargarArchivo.Checked = objSettings.MostrarBotonCargarArchivo;
                ckbAutoCreateReleaseOrderOpenPO.Checked = objSettings.AutoCreateReleaseOrderOpenPO;
                ckbAutoConfirmReleaseOrder.Checked = objSettings.AutoConfirmReleaseOrder;
                ckbAutoCreateInvoiceOfReleaseOrder.Checked = objSettings.AutoCreateInvoiceOfReleaseOrder;
            }
        }

        private void LoadEnterpriseResourcePlanningSection(Settings objSettings)
        {
            if (objSettings != null)
            {
                ckbERPEnable.Checked = objSettings.ERPEnable;
            }
        }

        /// <summary>
        /// Writes the weight-unit texts for the company. A SupplyTrackValidationException from the
        /// business layer is shown in lblError, and any other exception propagates.
        /// </summary>
        protected void btnApplyCatalogs_Click(object sender, EventArgs e)
        {
            try
            {
                Settings objSettings = new Settings { IdCompany = getLoginInfo().IdCompany };
                SettingsBLL oSettingsBLL = new SettingsBLL(getLoginInfo());
                objSettings.WeightMeasureUnitDefault = txtWeightMeasureUnitDefault.Text;
                objSettings.WeightMeasureUnits = txtWeightMeasureUnits.Text;
                objSettings.WeightMeasureUnitsGrams = txtWeightMeasureUnitsGrams.Text;
                objSettings.WeightMeasureUnitsMiligrams = txtWeightMeasureUnitsMiligrams.Text;
                objSettings.WeightMeasureUnitsOunces = txtWeightMeasureUnitsOunces.Text;
                objSettings.WeightMeasureUnitsPounds = txtWeightMeasureUnitsPounds.Text;
                objSettings.WeightMeasureUnitsTons = txtWeightMeasureUnitsTons.Text;

                oSettingsBLL.UpdateCatalogSection(objSettings);
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Saves the milestone section. An empty or non-numeric picker id is stored as -1, which
        /// the loader treats as no entity because it only resolves ids above zero.
        /// </summary>
        protected void btnApplyMilestone_Click(object sender, EventArgs e)
        {
            try
            {
                Settings objSettings = new Settings { IdCompany = getLoginInfo().IdCompany };
                SettingsBLL oSettingsBLL = new SettingsBLL(getLoginInfo());
                objSettings.AutomaticEventTriggerEnabled = ckbAutomaticEventTriggerEnabled.Checked;
                int idEntityAutomaticEventTrigger;
                objSettings.IdEntityAutomaticEventTrigger = int.TryParse(txtIdEntityAutomaticEventTrigger.HfdId, out idEntityAutomaticEventTrigger) ? idEntityAutomaticEventTrigger : -1;
                objSettings.UserAutomaticEventTrigger = txtUserAutomaticEventTrigger.UserName;
                objSettings.PORequiredPOSent = ckbPORequiredPOSent.Checked;

                oSettingsBLL.UpdateMilestoneSection(objSettings);
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Saves only the repeat-in-current-BOM flag; validation errors are shown in lblError like
        /// the other section handlers.
        /// </summary>
        protected void btnApplyBillOfMaterials_Click(object sender, EventArgs e)
        {
            try
            {
                Settings objSettings = new Settings { IdCompany = getLoginInfo().IdCompany };
                SettingsBLL oSettingsBLL = new SettingsBLL(getLoginInfo());

                objSettings.AcceptRepeatInCurrentBom = ckbAcceptRepeatInCurrentBom.Checked;

                oSettingsBLL.UpdateBillOfMaterialsSection(objSettings);
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblError.Text = ex.Message;
            }
        }
    }
}
