/*
 * Code-behind for a popup that edits the FDA classification of one part, named by the IdParte
 * query value, and the affirmation rows under it. ConsultarFDAClassification is the central
 * refresh. It rebinds the country and storage drop-downs, loads any existing classification into
 * the form, and fills the affirmations grid only when a classification exists. Every button and
 * grid handler writes through the business layer and then calls this refresh, so the page always
 * shows stored data. Affirmations depend on a classification, so they are removed before it on
 * delete and can only be added once one exists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Web.UI.WebControls;

using System.Resources;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using MELTEMEX.SupplyTrack.Clases;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_FDAClassification : SupplyTrackPage
    {
        /// <summary>
        /// Used by LlenarCombo for the "no records" text.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// Login context for every business-layer object on the page; reassigned on each request in
        /// Page_Load.
        /// </summary>
        private LoginInfo li;

        /// <summary>
        /// Part id from the query string; it reads -1 when the IdParte value is absent, and
        /// int.Parse throws if the value is not numeric.
        /// </summary>
        public int IdParte
        {
            get
            {
                 return int.Parse(Request.QueryString["IdParte"] ?? "-1");
            }
        }
       
        protected void Page_Load(object sender, EventArgs e)
        {
            // Assigned before the IsPostBack check because button and grid handlers on postbacks
            // also build business objects from it.
            li = getLoginInfo();
            if (!IsPostBack)
            {
                ConsultarFDAClassification();
            }
        }
        /// <summary>
        /// Binds a drop-down to a DataTable with the given text and value columns, and can add a
        /// placeholder item.
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {

            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;

            Combo.DataSource = tblTabla;

            Combo.DataBind();

            // The placeholder goes at the end with value "-1" and is selected. Its text is
            // "(---)", or the "NoRegistros" resource in parentheses when the table has no rows.
            if (AgregarItem == true)
            {
                string textoMostrar = "(---)";
                if (tblTabla.Rows.Count == 0)
                    textoMostrar = "(" + LocRM.GetString("NoRegistros") + ")";

                Combo.Items.Add(textoMostrar);
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }

        }        

        /// <summary>
        /// Saves the form as an update when the part already has a classification, otherwise as an
        /// insert.
        /// </summary>
        protected void btnApplyFDAClassification_Click(object sender, EventArgs e)
        {
             //Creación de objetos necesarios
                FDAClassification objFDAClassification = new FDAClassification();
                FDAClassificationBLL objFDAClassificationBLL = new FDAClassificationBLL(li);
                IList<FDAClassification> lstFDAClassification = new List<FDAClassification>();

                //Código para saber si se va a insertar o actualizar
                objFDAClassification.IdParte = IdParte;
                // This lookup tells update from insert: any result means a classification already
                // exists for the part.
                lstFDAClassification = objFDAClassificationBLL.SelectFDAClassification(objFDAClassification);

                //Código para la inserción o actualización
                objFDAClassification.ProductCode = txtProductCode.Text;
                objFDAClassification.Marker = txtMarker.Text;
                // With the placeholder still selected, both drop-downs parse to -1.
                objFDAClassification.IdFDAStorageStatus = int.Parse(ddlStorage.SelectedValue);
                objFDAClassification.IdPaisFDA = int.Parse(ddlCountry.SelectedValue);
                if (lstFDAClassification.Count > 0)
                {
                    // The first result supplies the id to update; other values come from the form.
                    objFDAClassification.IdFDAClassification = lstFDAClassification[0].IdFDAClassification;
                    objFDAClassificationBLL.UpdateFDAClassification(objFDAClassification);
                }
                else
                {
                    objFDAClassificationBLL.InsertFDAClassification(objFDAClassification);
                }
                // Reloads the form and, now that a classification exists, the affirmations grid.
                ConsultarFDAClassification();
        }

        /// <summary>
        /// Rebinds both drop-downs from the database and then shows the part's stored
        /// classification, if any. Rebinding resets the selections, so the stored values are
        /// reapplied afterwards. Requires Session["culture"] to be set, since it is converted with
        /// ToString.
        /// </summary>
        protected void ConsultarFDAClassification()
        {
            //Llenado de combo box de los catalogos
            DataTable dtbAgenTransporte = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, (int)EnumUtils.SupplyTrackCatalogType.Country, true, Session["culture"].ToString()).Tables[0];
            // Country catalog, bound with the placeholder item added at the end.
            LlenarCombo(ddlCountry, dtbAgenTransporte, "Nombre", "IdCatalogo", true);

            //Llenado de combo box de FDA Storage

            IList<FDAStorageStatus> lstFDAStorageStatus = new List<FDAStorageStatus>();
            FDAStorageStatus objFDAStorageStatus = new FDAStorageStatus();
            FDAStorageStatusBLL objFDAStorageStatusBLL = new FDAStorageStatusBLL(li);

            // Storage statuses in the login culture, bound without a placeholder item.
            lstFDAStorageStatus = objFDAStorageStatusBLL.SelectFDAStorageStatus(li.Culture);
            ddlStorage.DataTextField = "Description";
            ddlStorage.DataValueField = "IdFDAStorageStatus";
            ddlStorage.DataSource = lstFDAStorageStatus;
            ddlStorage.DataBind();

            //Colocarle los valores si ya estan dados de alta en la DB
            FDAClassification objFDAClassification = new FDAClassification(); 
            FDAClassificationBLL objFCDLL = new FDAClassificationBLL(li);
            IList<FDAClassification> lstFDAClassification = new List<FDAClassification>();

            objFDAClassification.IdParte = IdParte;
            lstFDAClassification = objFCDLL.SelectFDAClassification(objFDAClassification);

            // When a classification exists, its values fill the form and the delete button,
            // affirmations label and grid are shown.
            if (lstFDAClassification.Count > 0)
            {

                txtProductCode.Text = lstFDAClassification[0].ProductCode;
                txtMarker.Text = lstFDAClassification[0].Marker;
                // Setting SelectedValue to an id missing from the bound items throws, so the
                // stored ids must exist in the rebuilt lists.
                ddlStorage.SelectedValue = lstFDAClassification[0].IdFDAStorageStatus.ToString();
                ddlCountry.SelectedValue = lstFDAClassification[0].IdPaisFDA.ToString();
                btnDeleteConfiguration.Visible = true;
                lblAffirmations.Visible = true;

                // Filled only in this branch, because FillGrdAffirmations needs an existing
                // classification.
                FillGrdAffirmations();

            }
            else
            {
                // With no classification, each drop-down gets a "(---)" item with value "-1"
                // inserted at the top.
                string textoMostrar = "(---)";
                ddlStorage.Items.Insert(0, textoMostrar);
                ddlStorage.Items[0].Value = "-1";

                ddlCountry.Items.Insert(0, textoMostrar);
                ddlCountry.Items[0].Value = "-1";

                lblAffirmations.Visible = false;
            }
             
        }

        /// <summary>
        /// Removes the part's classification together with all of its affirmations.
        /// </summary>
        protected void btnDeleteConfiguration_Click(object sender, EventArgs e)
        {
            //Creación de objetos necesarios
            FDAClassification objFDAClassification = new FDAClassification();
            FDAClassificationBLL objFDAClassificationBLL = new FDAClassificationBLL(li);
            IList<FDAClassification> lstFDAClassification = new List<FDAClassification>();

            //Código para saber si se va a insertar o actualizar
            objFDAClassification.IdParte = IdParte;
            lstFDAClassification = objFDAClassificationBLL.SelectFDAClassification(objFDAClassification);

            //Código para la eliminación

            if (lstFDAClassification.Count>0)
            {
                FDAAffirmation objFDAAffirmation = new FDAAffirmation();
                FDAAffirmationBLL objFDAAffirmationBLL = new FDAAffirmationBLL(li);

                // Affirmations are deleted first, by classification id, so none is left pointing
                // at a removed classification.
                objFDAAffirmation.IdFDAClassification=lstFDAClassification[0].IdFDAClassification;
                objFDAAffirmationBLL.DeleteFDAAffirmationByClassification(objFDAAffirmation);

                objFDAClassification.IdFDAClassification = lstFDAClassification[0].IdFDAClassification;
                objFDAClassificationBLL.DeleteFDAClassification(objFDAClassification);
                txtProductCode.Text = "";
                txtMarker.Text = "";
                btnDeleteConfiguration.Visible = false;
                lblAffirmations.Visible = false;

                // After the refresh, the grid is hidden here because the refresh's
                // no-classification branch does not hide it.
                ConsultarFDAClassification();
                grdAffirmations.Visible = false;

            }
        }

        /// <summary>
        /// Adds an affirmation from the grid's footer text boxes to the part's classification.
        /// </summary>
        protected void btnAddFDAAffirmation_Click(object sender, EventArgs e)
        {
            // Leaves any row edit mode so the refresh after the insert shows plain rows.
            this.grdAffirmations.EditIndex = -1;

            FDAAffirmation objFDAAffirmation = new FDAAffirmation();
            FDAAffirmationBLL objFDAAffirmationBLL = new FDAAffirmationBLL(li);

            FDAClassification objFDAClassification = new FDAClassification();
            FDAClassificationBLL objFCDLL = new FDAClassificationBLL(li);
            IList<FDAClassification> lstFDAClassification = new List<FDAClassification>();
            try
            {
                objFDAClassification.IdParte = IdParte;
                lstFDAClassification = objFCDLL.SelectFDAClassification(objFDAClassification);

                // Throws when the part has no classification; the catch below ignores any
                // exception, so nothing is inserted or refreshed.
                objFDAAffirmation.IdFDAClassification = lstFDAClassification[0].IdFDAClassification;
                // The footer row exists even with no affirmations, because FillGrdAffirmations
                // then binds a hidden dummy row.
                objFDAAffirmation.Code = ((TextBox)grdAffirmations.FooterRow.FindControl("txtAddCode")).Text;
                objFDAAffirmation.Qualifier = ((TextBox)grdAffirmations.FooterRow.FindControl("txtAddQualifier")).Text;
                objFDAAffirmationBLL.InsertFDAAffirmation(objFDAAffirmation);

                FillGrdAffirmations();
            }
            catch(Exception)
            {
                
            }
            

        }

        /// <summary>
        /// Binds the grid to the affirmations of the part's classification and makes it visible.
        /// The first lookup result is indexed directly, so a classification must exist.
        /// </summary>
        protected void FillGrdAffirmations()
        {
            FDAClassification objFDAClassification = new FDAClassification();
            FDAClassificationBLL objFCDLL = new FDAClassificationBLL(li);
            IList<FDAClassification> lstFDAClassification = new List<FDAClassification>();

            objFDAClassification.IdParte = IdParte;
            lstFDAClassification = objFCDLL.SelectFDAClassification(objFDAClassification);

            //Código para llenar el grid de las afirmaciones
            FDAAffirmation objFDAAffirmation = new FDAAffirmation();
            FDAAffirmationBLL objFDAAffirmationBLL = new FDAAffirmationBLL(li);
            IList<FDAAffirmation> lstFDAAffirmation = new List<FDAAffirmation>();

            objFDAAffirmation.IdFDAClassification = lstFDAClassification[0].IdFDAClassification;

            lstFDAAffirmation = objFDAAffirmationBLL.SelectFDAAffirmation(objFDAAffirmation);

            // A GridView bound to an empty list shows no footer, which would hide the add text
            // boxes.
            if (lstFDAAffirmation.Count > 0)
            {
                grdAffirmations.DataSource = lstFDAAffirmation;
                grdAffirmations.DataBind();
            }
            else
            {
                // A single placeholder affirmation with ids -1 and empty text keeps the grid and
                // its footer rendered.
                IList<FDAAffirmation> ltsFDAAffirmation = new List<FDAAffirmation>();
                FDAAffirmation objFDAAffirmationIncial = new FDAAffirmation();
                objFDAAffirmationIncial.IdFDAAffirmation = -1;
                objFDAAffirmationIncial.IdFDAClassification = -1;
                objFDAAffirmationIncial.Code = string.Empty;
                objFDAAffirmationIncial.Qualifier = string.Empty;
                ltsFDAAffirmation.Add(objFDAAffirmationIncial);

                grdAffirmations.DataSource = ltsFDAAffirmation;
                grdAffirmations.DataBind();
                // The placeholder row is hidden so it never appears as data.
                grdAffirmations.Rows[0].Visible = false;
            }

            grdAffirmations.Visible = true;
        }

        /// <summary>
        /// Enters edit mode on the clicked row, then rebinds through the full refresh so the row
        /// renders its edit template.
        /// </summary>
        protected void grdAffirmationsRowEdit(object sender, GridViewEditEventArgs e)
        {
            this.grdAffirmations.EditIndex = e.NewEditIndex;
            ConsultarFDAClassification();
        }

        /// <summary>
        /// Leaves edit mode and rebinds; the cancel is flagged handled because the grid is bound by
        /// hand, not through a data source control.
        /// </summary>
        protected void grdAffirmationsCancelCommand(object sender, GridViewCancelEditEventArgs e)
        {
            e.Cancel = true;
            this.grdAffirmations.EditIndex = -1;
            ConsultarFDAClassification();
        }
        /// <summary>
        /// Saves the edited row's code and qualifier for the affirmation whose id is in the row's
        /// data key.
        /// </summary>
        protected void grdAffirmationsRowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            GridViewRow grdRow = this.grdAffirmations.Rows[e.RowIndex];

            try
            {
                TextBox txtCode = (TextBox)grdRow.FindControl("txtCode");
                TextBox txtQualifier = (TextBox)grdRow.FindControl("txtQualifier");

                FDAAffirmation objFDAAffirmation = new FDAAffirmation();
                FDAAffirmationBLL objFDAAffirmationBLL = new FDAAffirmationBLL(li);
                IList<FDAAffirmation> ltsFDAAffirmation = new List<FDAAffirmation>();

                // The affirmation id comes from the grid's DataKeys for the edited row, not from a
                // visible cell.
                objFDAAffirmation.IdFDAAffirmation = int.Parse(grdAffirmations.DataKeys[e.RowIndex].Value.ToString());
                objFDAAffirmation.Code = txtCode.Text;
                objFDAAffirmation.Qualifier = txtQualifier.Text;
                objFDAAffirmationBLL.UpdateFDAAffirmation(objFDAAffirmation);

                // Flagging the update as handled stops the grid's own update step, which needs a
                // data source control; the row then leaves edit mode.
                e.Cancel = true;
                this.grdAffirmations.EditIndex = -1;
                ConsultarFDAClassification();
            }
            catch (Exception exp)
            {

                // A failure is shown in red in the row's lblValueError label, and the row stays in
                // edit mode.
                Label lblError = (Label)grdRow.FindControl("lblValueError");
                lblError.Text = exp.Message;
                lblError.Visible = true;
                lblError.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Deletes the affirmation whose id is the clicked row's data key, then rebinds through the
        /// refresh.
        /// </summary>
        protected void grdAffirmationsRowDeleting(object sender, GridViewDeleteEventArgs e)
        {

            int intIdSelected = int.Parse(grdAffirmations.DataKeys[e.RowIndex].Value.ToString());

            FDAAffirmation objFDAAffirmation = new FDAAffirmation();
            FDAAffirmationBLL objFDAAffirmationBLL = new FDAAffirmationBLL(li);

            objFDAAffirmation.IdFDAAffirmation = intIdSelected;

            objFDAAffirmationBLL.DeleteFDAAffirmation(objFDAAffirmation);

            ConsultarFDAClassification();
        }
        
    }
}
