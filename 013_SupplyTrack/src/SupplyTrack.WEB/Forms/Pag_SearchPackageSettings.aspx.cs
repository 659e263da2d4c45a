/*
 * Lets a user choose between a part/supplier search and a model/customer search, find a part or
 * model through the search user control, and list the matching entities in a paged grid. Page_Load
 * fills the radio options and an empty grid on the first request. Changing the option resets the
 * search control and the grid. A successful validation from the search control calls loadEntity,
 * and paging calls it again to rebind. A session "Tipo" of "P" adds the user's login to the lookup
 * and stores their supplier id in session.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchPackageSettings : SupplyTrackPage
    {
        #region Propierties

        /// <summary>
        /// Reassigned by UserGroup on every load, postbacks included; -1 is only the value before
        /// Page_Load runs.
        /// </summary>
        int IntIdGroup = -1;

        protected bool IsPartSupplier
        {
            get { return rblOptions.SelectedValue == "S"; }
        }

        protected string TypeEntity
        {
            // Maps the radio choice to the entity type filter that loadEntity uses: "S" gives "P",
            // and any other value (here "C") gives "L".
            get { return rblOptions.SelectedValue == "S" ? "P" : "L"; }
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                lblErrors.Text = string.Empty;
                IntIdGroup = UserGroup(SupplyTrackPage.getLoginInfo());
                if (!IsPostBack)
                {
                    rblOptions.Items.Add(new ListItem(Resources.SupplyTrack.PartSupplier, "S"));
                    // Selecting "S" right after adding it makes part/supplier the default, which
                    // matches the Part type set on the search control below.
                    rblOptions.SelectedValue = "S";
                    rblOptions.Items.Add(new ListItem(Resources.SupplyTrack.ModelCustomer, "C"));

                    // Runs only on the first request: users whose session type is "P" have their
                    // own supplier id looked up and kept in session as "tmpIdSupplier".
                    if (Session["Tipo"].ToString() == "P")
                    {
                        int idsupplier = GetIdSupplier(SupplyTrackPage.getLoginInfo());
                        Session.Add("tmpIdSupplier", idsupplier);
                    }
                        
                    searchPartModel.Type = SupplyTrackSearchPartModelType.Part;
                    grdCustomerSupplier.Columns[1].HeaderText = Resources.SupplyTrack.Number;
                    grdCustomerSupplier.Columns[2].HeaderText = Resources.SupplyTrack.CompanyName;
                    grdCustomerSupplier.DataSource = new List<Entidad>();
                    grdCustomerSupplier.DataBind();
                }
            }
            catch (SupplyTrackValidationException stVEx)
            {
                lblErrors.Text = this.getSupplyTrackErrorMessage(stVEx.Message);
            }
        }

        protected void rblOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the control and emptying the grid stops results from the previous mode
                // from staying on screen under the other mode's labels.
                searchPartModel.Clear();
                searchPartModel.Type = IsPartSupplier ? SupplyTrackSearchPartModelType.Part : SupplyTrackSearchPartModelType.Model;
                searchPartModel.ReferenceNumberLabelText = IsPartSupplier ? Resources.SupplyTrack.Part : Resources.SupplyTrack.Model;
                grdCustomerSupplier.DataSource = new List<Entidad>();
                grdCustomerSupplier.DataBind();
            }
            catch (SupplyTrackValidationException stVEx)
            {
                lblErrors.Text = this.getSupplyTrackErrorMessage(stVEx.Message);
            }
        }

        protected void searchPartModel_Validated(object sender, SupplyTrackSearchControlEventArgs<ParteModelo> e)
        {
            try
            {
                // A reported exception takes precedence over the not-found message; the grid loads
                // only when an object was found and no exception was reported.
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = this.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = IsPartSupplier ? Resources.Errors.PartNotFound : Resources.Errors.ModelNotFound;
                }
                else
                {
                    this.loadEntity();
                }
            }
            catch (SupplyTrackValidationException stVEx)
            {
                lblErrors.Text = this.getSupplyTrackErrorMessage(stVEx.Message);
            }
        }

        protected void loadEntity()
        {
            try
            {
                var entityBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                var entidadFinder = new EntidadFinder();
                // Filters by the id the search control resolved, the entity type from the radio
                // choice and the user's company; for session type "P" the login is added as a
                // further filter.
                entidadFinder.IdPartModel = searchPartModel.ObjectId;
                entidadFinder.TipoEntidad = TypeEntity;
                entidadFinder.IdCompania = SupplyTrackPage.getLoginInfo().IdCompany;
                if (Session["Tipo"].ToString() == "P")
                    entidadFinder.Login = SupplyTrackPage.getLoginInfo().Login;
                grdCustomerSupplier.DataSource = entityBLL.Select(entidadFinder);
                grdCustomerSupplier.DataBind();
            }
            catch (SupplyTrackValidationException stVEx)
            {
                lblErrors.Text = this.getSupplyTrackErrorMessage(stVEx.Message);
            }
        }

        protected void grdCustomerSupplier_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                // The grid keeps no data between requests, so the new index must be set and the
                // data selected again before the requested page shows.
                grdCustomerSupplier.PageIndex = e.NewPageIndex;
                this.loadEntity();
            }
            catch (SupplyTrackValidationException stVEx)
            {
                lblErrors.Text = this.getSupplyTrackErrorMessage(stVEx.Message);
            }
        }

        protected void grdCustomerSupplier_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // Header, footer and pager rows are skipped. For each data row, the select
                // button's client click script is built from three values: the found part or model
                // id, the entity id parsed from the row's lblIdEntidad text, and the current mode.
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    var btnSelect = (Button)e.Row.FindControl("btnSelect");
                    var lblIdEntidad = (Label)e.Row.FindControl("lblIdEntidad");
                    btnSelect.OnClientClick = Script.PackingSettingsPopUpLink(searchPartModel.ObjectId, int.Parse(lblIdEntidad.Text.Trim()), this.IsPartSupplier);
                }
            }
            catch (SupplyTrackValidationException stVEx)
            {
                lblErrors.Text = this.getSupplyTrackErrorMessage(stVEx.Message);
            }
        }
        #endregion

        //Metodo para obtener el grupo al que el usuario pertenece
        protected int UserGroup(LoginInfo Li)
        {
            // Returns the IdEntidad of the first group that UserBelongsToGroup gives. An empty
            // list makes Grupo[0] throw ArgumentOutOfRangeException, which Page_Load does not
            // catch.
            List<EntidadFinder> Grupo = new List<EntidadFinder>();
            var UsuarioBLL = new UserBLL(Li);

            Grupo = (List<EntidadFinder>)UsuarioBLL.UserBelongsToGroup();

            return Grupo[0].IdEntidad;
        }

        private int GetIdSupplier(LoginInfo Li)
        {
            int IdSupplier;
            // Selects entities by login alone and takes the first result's IdEntidad as the
            // supplier id; with no match the [0] index throws.
            var EntityFinder = new EntidadFinder();
            var EntityBLL = new EntidadBLL(Li);

            EntityFinder.Login = Li.Login;
            IdSupplier = EntityBLL.Select(EntityFinder)[0].IdEntidad;
            
            return IdSupplier;
        }
    }
}
