/*
 * Popup page that lists, filters, adds, edits and deletes storehouses of one location, which is
 * taken from view state or the IdLocation query string. Storehouse reads and writes go through a
 * StorehouseBLL built from the current LoginInfo. Add, edit, update, delete, cancel and paging
 * each rebind the unfiltered list with LoadGrid(true), and only Search applies filters. The grid's
 * EditIndex is shared state: Apply and Search refuse to run while a row is open for editing, and
 * Update and Cancel reset it to -1. The default-storehouse checkbox and grid column appear only
 * when the company setting read by ShowDefault is on.
 */
#region usings
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Resources;
using SupplyTrack.Objects.Others;
using SupplyTrack.BLL;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.WEB.Scripts;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
#endregion
namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddStorehouse : SupplyTrackPage
    {
        /// <summary>
        /// View state wins once it holds a value; otherwise a missing or empty IdLocation parameter
        /// becomes "-1". Any result of 0 or below is normalized to -1, so ?IdLocation=0 and no
        /// parameter both yield -1.
        /// </summary>
        protected int IdLocation
        {
            get
            {
                string strIdLocation = Request.QueryString["IdLocation"];
                int idLocation = object.ReferenceEquals(this.ViewState["IdLocation"], null) ? int.Parse(!string.IsNullOrEmpty(strIdLocation) ? strIdLocation : "-1") : (int)this.ViewState["IdLocation"];

                return idLocation > 0 ? idLocation : -1;
            }
            set
            {
                // Applies the same normalization as the getter, so the stored value is either
                // positive or -1.
                this.ViewState["IdLocation"] = value > 0 ? value : -1;
            }
        }

        /// <summary>
        /// Not cached: every read builds a new SettingsBLL and calls SelectDefaultStorehouse again.
        /// AddStorehouse alone can read it up to three times.
        /// </summary>
        protected bool ShowDefault
        {
            get
            {
                LoginInfo lInfo = getLoginInfo();
                Settings settings = new Settings(lInfo.IdCompany);
                SettingsBLL settingsBLL = new SettingsBLL(lInfo);

                return settingsBLL.SelectDefaultStorehouse(lInfo.IdCompany);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden at the start of every request so an error from an earlier postback does not
            // linger; handlers below show it again when needed.
            lblError.Visible = false;

            if (!IsPostBack)
            {
                LoadGrid(true);
                LoadStatus();
            }

            // Runs on every request, not only the first. Grid column index 2 is the one revealed,
            // so reordering the grid's columns changes which column appears.
            if (ShowDefault)
            {
                chkDefault.Visible = true;
                grdStorehouses.Columns[2].Visible = true;
            }
        }

        /// <summary>
        /// Binds the status catalog in the current culture, then adds a -1 item after DataBind so
        /// binding does not clear it, and selects that item. When the catalog is empty the list
        /// stays unbound and gets no -1 item.
        /// </summary>
        private void LoadStatus()
        {
            LoginInfo lInfo = getLoginInfo();
            CatalogFinder finder = new CatalogFinder();
            CatStatusWMSBLL statusBLL = new CatStatusWMSBLL(lInfo);
            IList<CatStatusWMS> status = new List<CatStatusWMS>();

            finder.Culture = lInfo.Culture;
            status = statusBLL.Select(finder);

            if (status.Count > 0)
            {
                ddlStatus.DataSource = status;
                ddlStatus.DataValueField = "IdCatalog";
                ddlStatus.DataTextField = "Name";
                ddlStatus.DataBind();
                ddlStatus.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                ddlStatus.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// With all=true only location and culture are set on the finder, so name, default flag and
        /// status keep a new Storehouse's values. With all=false the search controls are copied in,
        /// and the status filter is ddlStatus's current value, which is -1 for its extra item.
        /// </summary>
        private void LoadGrid(bool all)
        {
            LoginInfo lInfo = getLoginInfo();
            IList<Storehouse> storehouses = new List<Storehouse>();
            StorehouseBLL storehouseBLL = new StorehouseBLL(lInfo);
            Storehouse finder = new Storehouse();

            if(!all)
            {
                finder.StorehouseName = txbName.Text;
                finder.IsDefault = chkDefault.Checked;
                finder.IdStatusWMS = int.Parse(ddlStatus.SelectedValue);
            }

            finder.IdLocation = this.IdLocation;
            finder.Culture = lInfo.Culture;
            storehouses = storehouseBLL.Select(finder);
            grdStorehouses.DataSource = storehouses;
            grdStorehouses.DataBind();
        }

        /// <summary>
        /// Inserts only when no storehouse with the same name exists at this location and, if
        /// defaults are enabled, either the box is unchecked or no default exists yet. Example:
        /// defaults on, one default already present, chkDefault checked — a new, unique name is
        /// still rejected with DuplicatedDefault.
        /// </summary>
        private void AddStorehouse()
        {
            LoginInfo lInfo = getLoginInfo();
            IList<Storehouse> storehouseExist = new List<Storehouse>();
            IList<Storehouse> defaultStore= new List<Storehouse>();
            StorehouseBLL storehouseBLL = new StorehouseBLL(lInfo);
            Storehouse searchStore = new Storehouse();
            Storehouse defaultStoreSearch = new Storehouse();
            Storehouse newStore = new Storehouse();

            // When defaults are off, defaultStore stays an empty list, so the Count checks below
            // never index into it.
            if (ShowDefault)
            {
                defaultStoreSearch.IdLocation = IdLocation;
                defaultStoreSearch.IsDefault = true;
                defaultStore = storehouseBLL.Select(defaultStoreSearch);
            }

            searchStore.StorehouseName = txbName.Text;
            searchStore.IdLocation = this.IdLocation;
            storehouseExist = storehouseBLL.Select(searchStore);

            if (storehouseExist.Count == 0 && (!ShowDefault || defaultStore.Count <= 0 || !chkDefault.Checked))
            {
                newStore.StorehouseName = txbName.Text;
                newStore.IdLocation = this.IdLocation;
                newStore.IsDefault = chkDefault.Checked;
                newStore.IdStatusWMS = int.Parse(ddlStatus.SelectedValue);
                storehouseBLL.Insert(newStore);
            }
            else
            {
                // If both the name and the default flag conflict, the default message is shown.
                if (ShowDefault && defaultStore.Count > 0 && defaultStore[0].IsDefault && chkDefault.Checked)
                    lblError.Text = Resources.SupplyTrack.DuplicatedDefault;
                else
                    lblError.Text = Resources.SupplyTrack.DuplicatedName;

                lblError.Visible = true;
            }
        }

        //Post: Se limpian las cajas
        protected void btnNew_Click(object sender, EventArgs e)
        {
            // The default checkbox and the grid's edit state are left unchanged.
            txbName.Text = string.Empty;
            ddlStatus.SelectedValue = "-1";
        }

        //Valida que no exista un almacen con el mismo nombre y lo agrega
        protected void btnApply_Click(object sender, EventArgs e)
        {
            // A SupplyTrackValidationException ends the handler with no message and no rebind.
            try
            {
                // Adding is refused while a grid row is open for editing, that is, while EditIndex
                // is not -1.
                if (grdStorehouses.EditIndex == -1)
                {
                    AddStorehouse();
                    LoadGrid(true);
                }
                else
                {
                    lblError.Text = Resources.SupplyTrack.ExitEditMode;
                    lblError.Visible = true;
                }
            }

            catch (SupplyTrackValidationException) { }
        }

        //Busca por filtros
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the only path that rebinds with the filters.
                if(grdStorehouses.EditIndex == -1)
                {
                    LoadGrid(false);
                }
                else
                {
                    lblError.Text = Resources.SupplyTrack.ExitEditMode;
                    lblError.Visible = true;
                }
            }

            catch (SupplyTrackValidationException) { }
        }

        //El usuario quiere modificar un renglon en especial
        protected void grdStorehouses_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                // Setting EditIndex before rebinding makes that row render in edit mode, and
                // RowDataBound then fills its status list.
                grdStorehouses.EditIndex = e.NewEditIndex;
                LoadGrid(true);
            }

            catch (SupplyTrackValidationException) { }
        }

        //El usuario quiere eliminar un renglon en especial
        protected void grdStorehouses_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            LoginInfo lInfo = getLoginInfo();
            IList<Storehouse> storehouses = new List<Storehouse>();
            StorehouseBLL storehouseBLL = new StorehouseBLL(lInfo);
            Storehouse delStore = new Storehouse();

            try
            {
                // The id comes from the grid's data keys, so IdStorehouse must be one of its
                // DataKeyNames. Only the id is set on delStore before PhysicalDelete.
                int idStorehouse = int.Parse(grdStorehouses.DataKeys[e.RowIndex].Values["IdStorehouse"].ToString());

                delStore.IdStorehouse = idStorehouse;
                storehouseBLL.PhysicalDelete(delStore);
                LoadGrid(true);
            }

            catch (SupplyTrackValidationException) { }
        }

        //El usuario quiere guardar una edicion
        protected void grdStorehouses_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            LoginInfo lInfo = getLoginInfo();
            IList<Storehouse> storehouses = new List<Storehouse>();
            StorehouseBLL storehouseBLL = new StorehouseBLL(lInfo);
            Storehouse updateStorehouse = new Storehouse();

            try
            {
                // The row is located through EditIndex rather than e.RowIndex.
                int idStorehouse = int.Parse(grdStorehouses.DataKeys[grdStorehouses.EditIndex].Values["IdStorehouse"].ToString());
                TextBox txb = grdStorehouses.Rows[grdStorehouses.EditIndex].FindControl("txbStoreHouseNameEdit") as TextBox;
                DropDownList ddl = grdStorehouses.Rows[grdStorehouses.EditIndex].FindControl("ddlStatusEdit") as DropDownList;
                CheckBox chk = grdStorehouses.Rows[grdStorehouses.EditIndex].FindControl("chkDefaultEdit") as CheckBox;

                updateStorehouse.StorehouseName = txb.Text;
                updateStorehouse.IdStorehouse = idStorehouse;
                updateStorehouse.IdStatusWMS = int.Parse(ddl.SelectedValue);

                // When no chkDefaultEdit control is found, IsDefault keeps the value of a new
                // Storehouse.
                if (chk != null)
                {
                    updateStorehouse.IsDefault = chk.Checked;
                }

                storehouseBLL.Update(updateStorehouse);
                // Leaving edit mode before LoadGrid makes the rebind render the row read-only
                // again.
                grdStorehouses.EditIndex = -1;
                LoadGrid(true);
            }

            catch (SupplyTrackValidationException) { }
        }

        //No quiere editar el renglon
        protected void grdStorehouses_CancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                grdStorehouses.EditIndex = -1;
                LoadGrid(true);
            }

            catch (SupplyTrackValidationException) { }
        }

        protected void grdStorehouses_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            LoginInfo lInfo = getLoginInfo();

            if (row.RowType == DataControlRowType.DataRow)
            {
                // RowState is a set of flags, for example Edit combined with Alternate on odd
                // rows, so the Edit bit is tested instead of comparing for equality.
                if ((row.RowState & DataControlRowState.Edit) == DataControlRowState.Edit)
                {
                    CatalogFinder finder = new CatalogFinder();
                    CatStatusWMSBLL statusBLL = new CatStatusWMSBLL(lInfo);
                    IList<CatStatusWMS> status = new List<CatStatusWMS>();
                    // This local hides the page's filter list of the same name; only the row's
                    // ddlStatusEdit is changed here.
                    DropDownList ddlStatus;

                    finder.Culture = lInfo.Culture;
                    status = statusBLL.Select(finder);
                    ddlStatus = row.FindControl("ddlStatusEdit") as DropDownList;

                    if (status.Count > 0)
                    {
                        ddlStatus.DataSource = status;
                        ddlStatus.DataValueField = "IdCatalog";
                        ddlStatus.DataTextField = "Name";
                        ddlStatus.DataBind();
                        // As in LoadStatus, the -1 item is added after DataBind. The selection is
                        // then replaced with the row's own status from the bound Storehouse.
                        ddlStatus.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                        ddlStatus.SelectedValue = "-1";

                        Storehouse nidrc = (Storehouse)row.DataItem;

                        ddlStatus.SelectedValue = nidrc.IdStatusWMS.ToString();
                    }
                }
            }
        }

        protected void grdStorehouses_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                // Paging reloads the unfiltered list, so any search filter is dropped when the
                // page changes.
                grdStorehouses.PageIndex = e.NewPageIndex;
                LoadGrid(true);
            }

            catch (SupplyTrackValidationException) { }
        }
    }
}
