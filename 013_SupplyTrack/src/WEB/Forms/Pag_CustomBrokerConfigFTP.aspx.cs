/*
 * Lets a user who passes a role check search, create, edit and delete FTP connection settings tied
 * to an IdEntidadDespacho, and shows them in one GridView. Each action builds a
 * CustomBrokerConfigFTP object from the form controls and hands it to a new
 * CustomBrokerConfigFTPBLL created with the current login. Apply, row selection, paging and
 * deletion all end by calling LoadGrid. LoadGrid rebinds the grid to a list filtered by the
 * session Tipo value, so a search result stays on screen only until the next of these actions.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
//SupplyTrack
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// CLASE DE PAGINA DE CONFIGURACION DE CUSTOM BROKER FTP
    /// </summary>
    public partial class Pag_CustomBrokerConfigFTP : SupplyTrackPage
    {
        /// <summary>
        /// EVENTO INICIAL PAGINA
        /// </summary>
        protected void Page_Load(Object sender, EventArgs e)
        {
            //Carga role
            SecurityBLL securityBLL;
            // The role check runs on every request, postbacks included, before any data is loaded;
            // Response.Redirect with one argument ends the response, so a user without the role
            // never reaches LoadGrid.
            securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            if (!securityBLL.IsInRole("1771"))
            {
                Response.Redirect("~/formas/noacceso.aspx");
            }

            // The grid is filled only on the first GET; on postbacks each event handler decides
            // whether and how to rebind it.
            if (!IsPostBack)
            {
                LoadGrid();
            }
        }
        
        /// <summary>
        /// EVENTO DE GENERACION DE NUEVO CUSTOM BROKER
        /// </summary>
        protected void btnNew_Click(Object sender, EventArgs e)
        {
            // Binding an empty list drops the rows the grid carried in view state, and hiding it
            // leaves only the empty form for a new entry.
            ClearControls();
            IList<CustomBrokerConfigFTP> lstCustomBrokerConfigFTP = new List<CustomBrokerConfigFTP>();
            grdCBConfigFTP.DataSource = lstCustomBrokerConfigFTP;
            grdCBConfigFTP.DataBind();
            grdCBConfigFTP.Visible = false;
        }

        /// <summary>
        /// EVENTO PARA BOTON DE LIMPIEZA DE CONTROLES DE PAGINA
        /// </summary>
        protected void btnClear_Click(Object sender, EventArgs e)
        {
            ClearControls();
        }

        /// <summary>
        /// BOTON DE BUSQUEDA DE CONFIGURACION DE FTP EN CUSTOM BROKER
        /// </summary>
        protected void btnSearch_OnClick(Object sender, EventArgs e)
        {
            CustomBrokerConfigFTPBLL customBrokerConfigFTPBLL = new CustomBrokerConfigFTPBLL(getLoginInfo());
            IList<CustomBrokerConfigFTP> lstCustomBrokerConfigFTP = new List<CustomBrokerConfigFTP>();
            CustomBrokerConfigFTP objCustomBrokerConfigFTP = new CustomBrokerConfigFTP();
            // Only non-empty inputs are copied into the filter object, so blank fields leave their
            // properties at their defaults.
            if (!string.IsNullOrEmpty(txtAutoCompEntidadDespacho.valueID))
            {
                objCustomBrokerConfigFTP.IdEntidadDespacho = Convert.ToInt32(txtAutoCompEntidadDespacho.valueID);
            }
            if (!string.IsNullOrEmpty(txtUserFTP.Text)) 
            {
                objCustomBrokerConfigFTP.UserFTP = txtUserFTP.Text.Trim();
            }
            if (!string.IsNullOrEmpty(txtPasswordFTP.Text))
            {
                objCustomBrokerConfigFTP.PasswordFTP = txtPasswordFTP.Text.Trim();
            }
            if (!string.IsNullOrEmpty(txtDownloadDir.Text))
            {
                objCustomBrokerConfigFTP.ResponseDirectory = txtDownloadDir.Text.Trim();
            }
            if (!string.IsNullOrEmpty(txtUploadDir.Text))
            {
                objCustomBrokerConfigFTP.UploadDirectory = txtUploadDir.Text.Trim();
            }
            // The placeholder item has value -1 (see ClearControls), so the protocol filter is set
            // only when a positive option is chosen.
            if (Convert.ToInt32(ddlProtocolo.SelectedValue) > 0)
            {
                objCustomBrokerConfigFTP.Protocolo = Convert.ToInt32(ddlProtocolo.SelectedValue);
            }
            if (!string.IsNullOrEmpty(txtURLFTP.Text))
            {
                objCustomBrokerConfigFTP.URLServerFTP = txtURLFTP.Text.Trim();
            }
            // The company filter always comes from the login here, whatever the Tipo value, unlike
            // LoadGrid.
            objCustomBrokerConfigFTP.IdCompany = getLoginInfo().IdCompany;
            lstCustomBrokerConfigFTP = customBrokerConfigFTPBLL.SelectCustomBrokerConfigFTP(objCustomBrokerConfigFTP);
            grdCBConfigFTP.DataSource = lstCustomBrokerConfigFTP;
            grdCBConfigFTP.DataBind();
            grdCBConfigFTP.Visible = true;
        }

        /// <summary>
        /// BOTON PARA APLICAR CAMBIOS EN CUSTOM BROKER FTP
        /// </summary>
        protected void btnApply_OnClick(Object sender, EventArgs e)
        {
            CustomBrokerConfigFTPBLL customBrokerConfigFTPBLL = new CustomBrokerConfigFTPBLL(getLoginInfo());
            IList<CustomBrokerConfigFTP> lstCustomBrokerConfigFTP = new List<CustomBrokerConfigFTP>();
            CustomBrokerConfigFTP objCustomBrokerConfigFTP = new CustomBrokerConfigFTP();
            // The existing record is looked up by IdEntidadDespacho alone: if the search returns
            // any match, the first match's id is reused and that record is updated; otherwise a
            // new record is inserted, so this page inserts only when no record for that entity is
            // found.
            int intEntidadDespacho = Convert.ToInt32(txtAutoCompEntidadDespacho.valueID);
            objCustomBrokerConfigFTP.IdEntidadDespacho = intEntidadDespacho;
            lstCustomBrokerConfigFTP = customBrokerConfigFTPBLL.SelectCustomBrokerConfigFTP(objCustomBrokerConfigFTP);
            if (lstCustomBrokerConfigFTP.Count > 0)
            {
                // Every editable field is overwritten from the form, blank ones included, since
                // Trim on an empty text box gives an empty string rather than keeping the stored
                // value.
                objCustomBrokerConfigFTP.IdCustomBrokerConfigFTP = lstCustomBrokerConfigFTP[0].IdCustomBrokerConfigFTP;
                objCustomBrokerConfigFTP.UserFTP = txtUserFTP.Text.Trim();
                objCustomBrokerConfigFTP.PasswordFTP = txtPasswordFTP.Text.Trim();
                objCustomBrokerConfigFTP.Protocolo = Convert.ToInt32(ddlProtocolo.SelectedValue);
                objCustomBrokerConfigFTP.URLServerFTP = txtURLFTP.Text.Trim();
                objCustomBrokerConfigFTP.UploadDirectory = txtUploadDir.Text.Trim();
                objCustomBrokerConfigFTP.ResponseDirectory = txtDownloadDir.Text.Trim();
                objCustomBrokerConfigFTP.IdCompany = getLoginInfo().IdCompany;
                customBrokerConfigFTPBLL.UpdateCustomBrokerConfigFTP(objCustomBrokerConfigFTP);
            }
            else
            {
                objCustomBrokerConfigFTP.IdEntidadDespacho = Convert.ToInt32(txtAutoCompEntidadDespacho.valueID);
                objCustomBrokerConfigFTP.UserFTP = txtUserFTP.Text.Trim();
                objCustomBrokerConfigFTP.PasswordFTP = txtPasswordFTP.Text.Trim();
                objCustomBrokerConfigFTP.Protocolo = Convert.ToInt32(ddlProtocolo.SelectedValue);
                objCustomBrokerConfigFTP.URLServerFTP = txtURLFTP.Text.Trim();
                objCustomBrokerConfigFTP.UploadDirectory = txtUploadDir.Text.Trim();
                objCustomBrokerConfigFTP.ResponseDirectory = txtDownloadDir.Text.Trim();
                objCustomBrokerConfigFTP.IdCompany = getLoginInfo().IdCompany;
                customBrokerConfigFTPBLL.InsertCustomBrokerConfigFTP(objCustomBrokerConfigFTP);
            }
            // Clearing and then reloading shows the saved state in the default session-filtered
            // list instead of any earlier search result.
            ClearControls();
            LoadGrid();
        }

        /// <summary>
        /// EVENTO UTILIZADO PARA LA LISTA DE CUSTOM BROKER CONFIGURADOS
        /// </summary>
        protected void grdCBConfigFTP_PageIndexChanged(Object sender, GridViewPageEventArgs e)
        {
            // PageIndex must be set before rebinding; since LoadGrid rebuilds the list from the
            // session filter, paging after a search pages through the default list, not the search
            // result.
            grdCBConfigFTP.PageIndex = e.NewPageIndex;
            LoadGrid();
        }

        /// <summary>
        /// EVENTO DE SELECCION DE ROW EN LA LISTA DE 
        /// </summary>
        protected void grdCBConfigFTP_SelectedIndexChanged(Object sender, EventArgs e)
        {
            CustomBrokerConfigFTPBLL customBrokerConfigFTPBLL = new CustomBrokerConfigFTPBLL(getLoginInfo());
            CustomBrokerConfigFTP objCustomBrokerConfigFTP = new CustomBrokerConfigFTP();
            int intIdCustomBrokerConfigFTP = -1;
            // DataKeys is indexed by the row's position on the current page, and
            // IdCustomBrokerConfigFTP must be one of the grid's data keys for the cast to int to
            // succeed.
            int intItemIndex = grdCBConfigFTP.SelectedIndex;
            intIdCustomBrokerConfigFTP = (int)grdCBConfigFTP.DataKeys[intItemIndex].Values["IdCustomBrokerConfigFTP"];
            // The full record is fetched by its id and copied field by field into the form,
            // including valueID of the autocomplete, so a later Apply targets the same
            // IdEntidadDespacho.
            objCustomBrokerConfigFTP = customBrokerConfigFTPBLL.SelectObjectCustomBrokerConfigFTP(intIdCustomBrokerConfigFTP);
            txtAutoCompEntidadDespacho.Text = objCustomBrokerConfigFTP.EntidadDespacho;
            txtAutoCompEntidadDespacho.valueID = objCustomBrokerConfigFTP.IdEntidadDespacho.ToString();
            txtUserFTP.Text = objCustomBrokerConfigFTP.UserFTP;
            txtPasswordFTP.Text = objCustomBrokerConfigFTP.PasswordFTP;
            txtURLFTP.Text = objCustomBrokerConfigFTP.URLServerFTP;
            txtUploadDir.Text = objCustomBrokerConfigFTP.UploadDirectory;
            txtDownloadDir.Text = objCustomBrokerConfigFTP.ResponseDirectory;
            // Protocolo is matched against the drop-down values by its string form, so the list
            // must contain that value.
            ddlProtocolo.SelectedValue = objCustomBrokerConfigFTP.Protocolo.ToString();
            LoadGrid();
        }

        /// <summary>
        /// EVENTO DE EVENTO DE BORRADO DESDE LA LSTA DE CUSTOM BROKER CONFIGURADOS 
        /// </summary>
        protected void grdCBConfigFTP_OnRowDeletingClick(Object sender, GridViewDeleteEventArgs e)
        {
            #region Variables locales
            // RowIndex is the row's position on the current page, which is the same index DataKeys
            // uses for that page.
            int intIndex = e.RowIndex;
            CustomBrokerConfigFTPBLL customBrokerConfigFTPBLL = new CustomBrokerConfigFTPBLL(getLoginInfo());
            int intIdCustomBrokerConfigFTP = (int)grdCBConfigFTP.DataKeys[intIndex].Values["IdCustomBrokerConfigFTP"];
            customBrokerConfigFTPBLL.DeleteCustomBrokerConfigFTP(intIdCustomBrokerConfigFTP);
            #endregion Variables locales
            LoadGrid();
        }

        #region Metodos

        /// <summary>
        /// ACTUALIZAR LISTA DE CUSTOM BROKERS CONFIGURADOS A BD
        /// </summary>
        public void LoadGrid()
        {
            CustomBrokerConfigFTPBLL customBrokerConfigFTPBLL = new CustomBrokerConfigFTPBLL(getLoginInfo());
            IList<CustomBrokerConfigFTP> lstCustomBrokerConfigFTP = new List<CustomBrokerConfigFTP>();
            CustomBrokerConfigFTP objCustomBrokerConfigFTP = new CustomBrokerConfigFTP();
            // Session Tipo picks the filter: for A the login's IdCompany is used as
            // IdEntidadDespacho, for C it is used as IdCompany, and any other value leaves the
            // filter empty.
            if (Session["Tipo"].ToString() == "A")
            {
                objCustomBrokerConfigFTP.IdEntidadDespacho = getLoginInfo().IdCompany;
            }
            else if (Session["Tipo"].ToString() == "C")
            {
                objCustomBrokerConfigFTP.IdCompany = getLoginInfo().IdCompany;
            }
            lstCustomBrokerConfigFTP = customBrokerConfigFTPBLL.SelectCustomBrokerConfigFTP(objCustomBrokerConfigFTP);
            grdCBConfigFTP.DataSource = lstCustomBrokerConfigFTP;
            grdCBConfigFTP.DataBind();
            grdCBConfigFTP.Visible = true;
        }

        /// <summary>
        /// METODO PARA BORRADO DE PANTALLA DE CONFIGURACIONES
        /// </summary>
        public void ClearControls()
        {
            txtAutoCompEntidadDespacho.Text = string.Empty;
            txtAutoCompEntidadDespacho.Clear();
            txtUserFTP.Text = string.Empty;
            txtPasswordFTP.Text = string.Empty;
            txtURLFTP.Text = string.Empty;
            txtUploadDir.Text = string.Empty;
            txtDownloadDir.Text = string.Empty;
            // Resetting to -1 selects the placeholder, which the search treats as no protocol
            // filter because it is not greater than zero.
            ddlProtocolo.SelectedValue = "-1";
        }

        #endregion Metodos
    }
}
