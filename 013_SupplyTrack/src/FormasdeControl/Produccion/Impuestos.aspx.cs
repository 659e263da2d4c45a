/*
 * Code-behind for a pop-up page that searches, creates, edits and deactivates tax records.
 * Page_Load sets the thread culture from the session. On the first request, if an IdImpuesto query
 * value is present, it searches by that id and fills the form with the first match. Every search
 * goes through loadTaxes, which can rebuild the finder kept in ViewState and then queries TaxBLL
 * through Consultar. Saving a new tax returns its id to the opener window, while saving an
 * existing one updates it or logically deletes it. Validation exceptions in the handlers appear
 * through cusError.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using SupplyTrack.Objects;
using Resources;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Formas {
    public partial class Impuestos : SupplyTrack.SupplyTrackPage {

        /// <summary>
        /// The finder is stored in ViewState so it survives postbacks. Paging and saving therefore
        /// reuse the last search criteria, not whatever is in the text boxes now.
        /// </summary>
        public TaxFinder CurrentTaxFinder {
            get {return (TaxFinder)(ViewState["CurrentTaxFinder"] ?? (ViewState["CurrentTaxFinder"] = new TaxFinder()));}
            // Assigning null stores a fresh finder, so the getter never returns null.
            set {ViewState["CurrentTaxFinder"] = (value ?? new TaxFinder());}
        }

        protected void Page_Load(object sender, EventArgs e) {
            try {
                // This runs on every request, postbacks included, so DateTime.Parse and
                // decimal.Parse in btnAplicar_Click read input with the session's culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                // LocRM is rebuilt on each request because it is a plain field and does not
                // persist between postbacks; loadTaxes and the grid handlers rely on it being set
                // here first.
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                // The close button only runs client script; a click does not post back.
                btnCerrar.Attributes.Add("onclick", "window.close();");
                if (!IsPostBack) {
                    tblGrid.Visible = false;
                    // These column indexes must match the grid layout;
                    // grdImpuestos_SelectedIndexChanged and grdImpuestos_ItemDataBound read cells
                    // by the same positions.
                    grdImpuestos.Columns[2].HeaderText = LocRM.GetString("Nombre");
                    grdImpuestos.Columns[3].HeaderText = LocRM.GetString("Tasa2");
                    grdImpuestos.Columns[5].HeaderText = LocRM.GetString("FechaInicial");
                    grdImpuestos.Columns[6].HeaderText = LocRM.GetString("FechaFinal");
                    // With an id passed, the finder is built from that id and the name box, which
                    // is still empty on first load. Because the id is positive, the first result
                    // is loaded into the form. A non-numeric value throws FormatException, which
                    // this handler does not catch.
                    if (Request.QueryString["IdImpuesto"] != null) {
                        loadTaxes(true, int.Parse(Request.QueryString["IdImpuesto"]));
                    }
                }
            } catch (SupplyTrackValidationException ex) {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Prepares the form for a new entry by blanking the inputs and defaulting Active to
        /// checked.
        /// </summary>
        protected void btnNuevo_Click(object sender, EventArgs e) {
            try {
                txtFechaFinal.Text = string.Empty;
                txtFechaInicial.Text = string.Empty;
                txtNombre.Text = string.Empty;
                txtTasa.Text = string.Empty;
                chkActivo.Checked = true;
                chkImpuestoSobreImpuesto.Checked = false;
                chkRedondeo.Checked = false;
            } catch (SupplyTrackValidationException ex) {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }
        }

        protected void btnAplicar_Click(object sender, EventArgs e) {
            try {
                // The business object gets culture, login and company from the session, and
                // Session["IdCompania"] must parse as an int.
                TaxBLL bll = new TaxBLL(new LoginInfo { Culture = Session["culture"].ToString(), Login = Session["login"].ToString(), IdCompany = int.Parse(Session["IdCompania"].ToString()) });
                Tax tax = new Tax();
                // An empty date box leaves that date unset on the Tax; otherwise the text is
                // parsed with the thread culture.
                if (!txtFechaFinal.Text.Equals(string.Empty))
                    tax.FinalEffectiveDate = DateTime.Parse(txtFechaFinal.Text);

                if (!txtFechaInicial.Text.Equals(string.Empty))
                    tax.InitialEffectiveDate = DateTime.Parse(txtFechaInicial.Text);

                tax.Name = txtNombre.Text;
                tax.Rate = decimal.Parse(txtTasa.Text);
                tax.Rounding = chkRedondeo.Checked;
                tax.TaxOverTax = chkImpuestoSobreImpuesto.Checked;
                // Every tax saved from this page is marked as a template.
                tax.Template = true;
                // An empty hidden id means the form holds a new record. Insert returns the new id,
                // which goes to the opener's __doPostBack as the argument for target 'Impuesto'
                // before this window closes. For example, id 42 produces
                // window.opener.__doPostBack('Impuesto','42').
                if (hiddenIdTax.Value.Equals(string.Empty)) {
                    int idImpuesto = bll.Insert(tax);

                    ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>" + "javascript:window.opener.__doPostBack('Impuesto','" + idImpuesto + "');window.close();</script>");
                } else {
                    tax.IdTax = int.Parse(hiddenIdTax.Value);
                    // For an existing record, clearing Active makes the save a logical delete
                    // instead of an update.
                    if (chkActivo.Checked) {
                        bll.Update(tax);
                    } else {
                        bll.LogicalDelete(tax);
                    }
                }

                // Rebinds the grid from the stored finder, so after a save the last search is
                // shown again.
                loadTaxes(false, -1);
            } catch (SupplyTrackValidationException ex) {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Runs the query with the stored finder. On a validation error it sets the error message
        /// and returns an empty list, so callers never receive null.
        /// </summary>
        private IList<Tax> Consultar() {
            IList<Tax> impuestos = null;
            try {
                LoginInfo login = new LoginInfo();
                login.Culture = Session["culture"].ToString();
                login.Login = Session["login"].ToString();
                login.IdCompany = int.Parse(Session["IdCompania"].ToString());
                TaxBLL loBLL = new TaxBLL(login);
                TaxFinder finder = CurrentTaxFinder;
                impuestos = loBLL.Select(finder);
            } catch (SupplyTrackValidationException ex) {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }
            return impuestos ?? new List<Tax>();
        }

        /// <summary>
        /// When updateFinder is true, the stored finder is replaced with one holding idTax and the
        /// trimmed name box.
        /// </summary>
        private void loadTaxes(bool updateFinder, int idTax) {
            if (updateFinder) {
                CurrentTaxFinder = new TaxFinder();
                CurrentTaxFinder.IdTax = idTax;
                CurrentTaxFinder.Name = txtNombre.Text.Trim();
            }
            IList<Tax> impuestos = Consultar();
            // An empty result hides the grid and shows the "no results" message.
            if (impuestos.Count == 0) {
                lblMensajes.Text = LocRM.GetString("BusquedaNula");
                tblGrid.Visible = false;
            } else {
                //Select first occurence to edit.
                if (idTax > 0) Seleccionar(impuestos[0]);
                // A positive idTax loads the first row into the form for editing.
                tblGrid.Visible = true;
                grdImpuestos.DataSource = impuestos;
                grdImpuestos.DataBind();
                // The count is the size of the whole result list, not of the current grid page.
                lblMensajes.Text = LocRM.GetString("RegistrosEncontrados") + ": " + impuestos.Count.ToString();
            }
        }

        /// <summary>
        /// Fills the form from a Tax, showing a null or DateTime.MinValue date as an empty box. It
        /// also stores the id so a later save updates this record.
        /// </summary>
        protected void Seleccionar(Tax tax) {
            hiddenIdTax.Value = tax.IdTax.ToString();
            txtFechaFinal.Text = !tax.FinalEffectiveDate.HasValue || tax.FinalEffectiveDate == DateTime.MinValue ? "" : tax.FinalEffectiveDate.Value.ToString(Resources.SupplyTrack.DateFormat);
            txtFechaInicial.Text = !tax.InitialEffectiveDate.HasValue || tax.InitialEffectiveDate == DateTime.MinValue ? "" : tax.InitialEffectiveDate.Value.ToString(Resources.SupplyTrack.DateFormat);
            txtNombre.Text = tax.Name;
            txtTasa.Text = tax.Rate.ToString();
            chkActivo.Checked = tax.Active;
            chkImpuestoSobreImpuesto.Checked = tax.TaxOverTax;
            chkRedondeo.Checked = tax.Rounding;
        }

        protected void btnBuscar_Click(object sender, EventArgs e) {
            try {
                // A new search uses id -1 and the current name text as criteria.
                loadTaxes(true, -1);
            } catch (SupplyTrackValidationException ex) {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Copies values from the rendered cells of the selected row. Index 1 is id, 2 name, 3
        /// rate, 4 rounding, 5 initial date, 6 final date, 7 tax over tax, and 8 active. bool.Parse
        /// needs those three cells to hold True or False.
        /// </summary>
        protected void grdImpuestos_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                hiddenIdTax.Value = grdImpuestos.SelectedItem.Cells[1].Text;
                txtFechaFinal.Text = grdImpuestos.SelectedItem.Cells[6].Text;
                txtFechaInicial.Text = grdImpuestos.SelectedItem.Cells[5].Text;
                txtNombre.Text = grdImpuestos.SelectedItem.Cells[2].Text;
                txtTasa.Text = grdImpuestos.SelectedItem.Cells[3].Text;
                chkActivo.Checked = bool.Parse(grdImpuestos.SelectedItem.Cells[8].Text);
                chkImpuestoSobreImpuesto.Checked = bool.Parse(grdImpuestos.SelectedItem.Cells[7].Text);
                chkRedondeo.Checked = bool.Parse(grdImpuestos.SelectedItem.Cells[4].Text);
            } catch (SupplyTrackValidationException ex) {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }
        }

        protected void grdImpuestos_PageIndexChanged(object source, DataGridPageChangedEventArgs e) {
            try {
                // The page index must be set before rebinding so the grid shows the requested page
                // of the stored search.
                grdImpuestos.CurrentPageIndex = e.NewPageIndex;
                loadTaxes(false, -1);
            } catch (SupplyTrackValidationException ex) {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }
        }

        protected void grdImpuestos_ItemDataBound(object sender, DataGridItemEventArgs e) {
            try {
                // The LocRM check skips relabeling if binding happens before Page_Load has set it.
                if (LocRM != null) {
                    // Only data rows are changed; header, footer and pager rows have no DataItem.
                    if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem) {
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                        Tax tax = (Tax)e.Item.DataItem;
                        // Overwrites the bound date cells with the resource date format, blanking
                        // null or MinValue. The selection handler later reads these same formatted
                        // strings back.
                        e.Item.Cells[5].Text = !tax.InitialEffectiveDate.HasValue || tax.InitialEffectiveDate == DateTime.MinValue ? "" : tax.InitialEffectiveDate.Value.ToString(Resources.SupplyTrack.DateFormat);
                        e.Item.Cells[6].Text = !tax.FinalEffectiveDate.HasValue || tax.FinalEffectiveDate == DateTime.MinValue ? "" : tax.FinalEffectiveDate.Value.ToString(Resources.SupplyTrack.DateFormat);
                    }
                }
            } catch (SupplyTrackValidationException ex) {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }
        }

        protected void grdImpuestos_ItemCreated(object sender, DataGridItemEventArgs e) {
            try {
                if (e.Item.ItemType == ListItemType.Pager) {
                    if (e.Item.Cells.Count > 0) {
                        // Turns the pager cell's ColumnSpan into an explicit colspan attribute on
                        // the rendered cell.
                        e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
                    }
                }
            } catch (SupplyTrackValidationException ex) {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }
        }
    }
}
