/*
 * Lets the user list, add, edit and delete permits per item for one pedimento, whose id comes from
 * the query string. Every handler changes the grid state and then calls `loadGrid` to rebind from
 * the database. New rows are entered in the grid footer and existing ones through the row edit
 * template. Dropdown sources start with a "(---)" entry whose id is -1, and both save paths refuse
 * negative ids with a message. Editing is hidden once the pedimento is closed, authorized or has
 * status 'C'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_PermisosXPartida : SupplyTrackPage
    {
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// Evaluated on each access; a missing parameter yields -1, and a non-numeric one makes
        /// `int.Parse` throw.
        /// </summary>
        public int IdPedimento => int.Parse(Request.QueryString["IdPrepedimento"] ?? "-1");

        protected void Page_Load(object sender, EventArgs e)
        {
            lblTitle.Text = Resources.SupplyTrack.Permissions;
            // Cleared on every request, so a validation message shows only on the postback that
            // set it.
            lblMsg.Text = string.Empty;
            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

            // Later postbacks keep the grid from view state, and each handler rebinds it itself.
            if (!IsPostBack)
            {
                loadGrid();
            }
        }

        protected void grdItemPermissions_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index only takes effect after the rebind.
            grdItemPermissions.PageIndex = e.NewPageIndex;
            loadGrid();
        }

        protected void loadGrid()
        {
            LoginInfo oLoginInfo = getLoginInfo();
            PedimentoBLL oPedimentoBLL = new PedimentoBLL(oLoginInfo);
            // The pedimento is loaded to decide below whether editing is still allowed.
            Pedimento oPedimento = oPedimentoBLL.Select(IdPedimento);
            PermisosXPartidaBLL oItemPermissionsBLL = new PermisosXPartidaBLL(oLoginInfo);

            IList<PermisosXPartida> lstItemPermissions = new List<PermisosXPartida>();
            lstItemPermissions = oItemPermissionsBLL.SelectPermisosXPartidaByIdPedimento(IdPedimento);

            grdItemPermissions.DataSource = lstItemPermissions;
            grdItemPermissions.DataBind();



            // When the pedimento is locked, the column at index 7 and the New button are hidden
            // after binding.
            if (oPedimento.Estatus == 'C' || oPedimento.Cerrado || oPedimento.Autorizado)
            {
                grdItemPermissions.Columns[7].Visible = false;
                btnNew.Visible = false;
            }
            // With an empty list the grid creates no footer row, so the footer dropdowns are reset
            // to the "(---)" entry (-1) only when rows exist.
            if (lstItemPermissions.Count > 0)
            {
                ((DropDownList)grdItemPermissions.FooterRow.FindControl("ddlItemLevelN")).SelectedValue = "-1";
                ((DropDownList)grdItemPermissions.FooterRow.FindControl("ddlPermissionCodeN")).SelectedValue = "-1";
            }
        }

        /// <summary>
        /// Shows the footer for a new entry.
        /// </summary>
        protected void New_PermisosXPartida(object sender, EventArgs e)
        {
            PermisosXPartidaBLL oItemPermissionsBLL = new PermisosXPartidaBLL(getLoginInfo());
            IList<PermisosXPartida> lstItemPermissions = new List<PermisosXPartida>();
            lstItemPermissions = oItemPermissionsBLL.SelectPermisosXPartidaByIdPedimento(IdPedimento);
            grdItemPermissions.ShowFooter = true;
            // With no stored rows, one blank unsaved object is bound so the grid renders a row and
            // its footer. Otherwise the grid leaves edit mode and rebinds.
            if (lstItemPermissions.Count == 0)
            {
                PermisosXPartida oPermisosXPartida = new PermisosXPartida();

                lstItemPermissions.Add(oPermisosXPartida);
                grdItemPermissions.DataSource = lstItemPermissions;
                grdItemPermissions.DataBind();
            }
            else
            {
                grdItemPermissions.EditIndex = -1;
                loadGrid();
            }
        }

        /// <summary>
        /// Builds the record from the controls of the edited row, with the key taken from
        /// `DataKeys` at the same index.
        /// </summary>
        protected void grdItemPermissions_RowUpdating(Object sender, GridViewUpdateEventArgs e)
        {
            PermisosXPartidaBLL oItemPermissionsBLL = new PermisosXPartidaBLL(getLoginInfo());
            PermisosXPartida oPermisosXPartida = new PermisosXPartida();

            int iIndex = e.RowIndex;
            int iIdItemPermission = (int)grdItemPermissions.DataKeys[iIndex].Values["IdPermisoXPartida"];

            int IdItemLevel = Convert.ToInt32(((DropDownList)grdItemPermissions.Rows[iIndex].FindControl("ddlItemLevel")).SelectedValue);
            oPermisosXPartida.IdPartida = IdItemLevel;
            int IdPermissionCode = Convert.ToInt32(((DropDownList)grdItemPermissions.Rows[iIndex].FindControl("ddlPermissionCode")).SelectedValue);
            oPermisosXPartida.IdPermiso = IdPermissionCode;
            TextBox txtboxPermissionNumber = (TextBox)grdItemPermissions.Rows[iIndex].FindControl("txtPermissionNumber");
            oPermisosXPartida.NumeroPermiso = txtboxPermissionNumber.Text;
            TextBox txtboxDischargeSignature = (TextBox)grdItemPermissions.Rows[iIndex].FindControl("txtDischargeSignature");
            oPermisosXPartida.FirmaDescargo = txtboxDischargeSignature.Text;
            TextBox txtComercialValue = (TextBox)grdItemPermissions.Rows[iIndex].FindControl("txtComercialValue");
            decimal dcomercialValue = 0;
            // An empty box is stored as 0; any other text goes through `Convert.ToDecimal` under
            // the current culture, which throws on text that is not a number.
            if (txtComercialValue.Text != string.Empty)
                dcomercialValue = Convert.ToDecimal(txtComercialValue.Text);
            oPermisosXPartida.ValorComercialDolares = dcomercialValue;
            TextBox txtTUMCUMQuantity = (TextBox)grdItemPermissions.Rows[iIndex].FindControl("txtTUMCUMQuantity");
            decimal dTUMCUM = 0;
            if (txtTUMCUMQuantity.Text != string.Empty)
                dTUMCUM = Convert.ToDecimal(txtTUMCUMQuantity.Text);
            oPermisosXPartida.CantidadUMTUMC = dTUMCUM;
            oPermisosXPartida.IdPermisoXPartida = iIdItemPermission;

            // A negative id means the "(---)" entry was left selected. For example, an item id of
            // -1 shows the message and nothing is saved.
            if (oPermisosXPartida.IdPartida < 0 || oPermisosXPartida.IdPermiso < 0)
            {
                lblMsg.Visible = true;
                lblMsg.Text = Resources.SupplyTrack.SelectItemPermission;
            }
            else
            {
                IList<PermisosXPartida> lstItemPermissionExists = oItemPermissionsBLL.SelectPermisosXPartidaByUK(oPermisosXPartida);
                IEnumerable<int> lstTestIds = from itmPermisoXPartida in lstItemPermissionExists select itmPermisoXPartida.IdPermisoXPartida;


                oItemPermissionsBLL.Update(oPermisosXPartida);

            }

            // Runs in both branches, so the row leaves edit mode even when the update was refused.
            grdItemPermissions.EditIndex = -1;
            loadGrid();
        }

        /// <summary>
        /// The rebind must come before `FindControl`, because the edit-template dropdowns exist
        /// only after the row is bound at the new edit index.
        /// </summary>
        protected void grdItemPermissions_RowEditing(Object sender, GridViewEditEventArgs e)
        {
            grdItemPermissions.EditIndex = e.NewEditIndex;
            // Hiding the footer keeps a new-entry row from being open at the same time as an edit.
            grdItemPermissions.ShowFooter = false;
            loadGrid();

            int iIdItemPermission = (int)grdItemPermissions.DataKeys[e.NewEditIndex].Values["IdPermisoXPartida"];
            PermisosXPartidaBLL oItemPermissionsBLL = new PermisosXPartidaBLL(getLoginInfo());
            PermisosXPartida oPermisosXPartida = new PermisosXPartida();

            // The stored record is read again to preselect the row's item and permit dropdowns.
            oPermisosXPartida = oItemPermissionsBLL.Select(iIdItemPermission);
            DropDownList ddlItemLevel = (DropDownList)grdItemPermissions.Rows[e.NewEditIndex].FindControl("ddlItemLevel");
            ddlItemLevel.SelectedValue = Convert.ToString(oPermisosXPartida.IdPartida);
            DropDownList ddlPermissionCode = (DropDownList)grdItemPermissions.Rows[e.NewEditIndex].FindControl("ddlPermissionCode");
            ddlPermissionCode.SelectedValue = Convert.ToString(oPermisosXPartida.IdPermiso);
        }

        protected void grdItemPermissions_RowCancelingEdit(Object sender, GridViewCancelEditEventArgs e)
        {
            grdItemPermissions.EditIndex = -1;
            loadGrid();
        }

        /// <summary>
        /// "AddNew" reads the footer controls with the same rules as the update, and inserts unless
        /// a "(---)" entry is still selected. "CancelNew" hides the footer.
        /// </summary>
        protected void gridView_RowCommand(Object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName.Equals("AddNew"))
            {
                PermisosXPartidaBLL oItemPermissionsBLL = new PermisosXPartidaBLL(getLoginInfo());
                PermisosXPartida oPermisosXPartida = new PermisosXPartida();
                int IdItemLevel = Convert.ToInt32(((DropDownList)grdItemPermissions.FooterRow.FindControl("ddlItemLevelN")).SelectedValue);
                oPermisosXPartida.IdPartida = IdItemLevel;
                int IdPermissionCode = Convert.ToInt32(((DropDownList)grdItemPermissions.FooterRow.FindControl("ddlPermissionCodeN")).SelectedValue);
                oPermisosXPartida.IdPermiso = IdPermissionCode;
                TextBox txtboxPermissionNumber = (TextBox)grdItemPermissions.FooterRow.FindControl("txtPermissionNumberN");
                oPermisosXPartida.NumeroPermiso = txtboxPermissionNumber.Text;
                TextBox txtboxDischargeSignature = (TextBox)grdItemPermissions.FooterRow.FindControl("txtDischargeSignatureN");
                oPermisosXPartida.FirmaDescargo = txtboxDischargeSignature.Text;
                TextBox txtComercialValue = (TextBox)grdItemPermissions.FooterRow.FindControl("txtComercialValueN");
                decimal dcomercialValue = 0;
                if (txtComercialValue.Text != string.Empty)
                    dcomercialValue = Convert.ToDecimal(txtComercialValue.Text);
                oPermisosXPartida.ValorComercialDolares = dcomercialValue;
                TextBox txtTUMCUMQuantity = (TextBox)grdItemPermissions.FooterRow.FindControl("txtTUMCUMQuantityN");
                decimal dTUMCUM = 0;
                if (txtTUMCUMQuantity.Text != string.Empty)
                    dTUMCUM = Convert.ToDecimal(txtTUMCUMQuantity.Text);
                oPermisosXPartida.CantidadUMTUMC = dTUMCUM;

                if (oPermisosXPartida.IdPartida < 0 || oPermisosXPartida.IdPermiso < 0)
                {
                    lblMsg.Visible = true;
                    lblMsg.Text = Resources.SupplyTrack.SelectItemPermission;
                }
                else
                {
                    IList<PermisosXPartida> lstItemPermissionExists = oItemPermissionsBLL.SelectPermisosXPartidaByUK(oPermisosXPartida);
                    oItemPermissionsBLL.Insert(oPermisosXPartida);
                }
                // `ShowFooter` is not changed here, so the footer stays visible after an insert.
                loadGrid();
            }
            if (e.CommandName.Equals("CancelNew"))
            {
                grdItemPermissions.ShowFooter = false;
                loadGrid();
            }
        }

        /// <summary>
        /// Deletes the record by the row's data key with `PhysicalDelete`, then rebinds.
        /// </summary>
        protected void grdItemPermissions_RowDeleting(Object sender, GridViewDeleteEventArgs e)
        {
            PermisosXPartidaBLL oItemPermissionsBLL = new PermisosXPartidaBLL(getLoginInfo());
            int iIndex = e.RowIndex;
            int iIdItemPermission = (int)grdItemPermissions.DataKeys[iIndex].Values["IdPermisoXPartida"];
            oItemPermissionsBLL.PhysicalDelete(iIdItemPermission);

            loadGrid();
        }

        #region Metodos Extra

        /// <summary>
        /// All permits are fetched with company id -1. A "(---)" entry with id -1 is put first,
        /// matching the -1 that `loadGrid` preselects and the save handlers reject.
        /// </summary>
        public IList<SupplyTrack.Objects.Permisos> lstPermisos()
        {
            int iIdCompania = -1;
            PermisosBLL oPermisosBLL = new PermisosBLL(getLoginInfo());
            IList<SupplyTrack.Objects.Permisos> lstPermisos = new List<SupplyTrack.Objects.Permisos>();
            lstPermisos = oPermisosBLL.SelectAllPermission(iIdCompania);
            SupplyTrack.Objects.Permisos oPermisos = new SupplyTrack.Objects.Permisos();
            oPermisos.ClavePermiso = "(---)";
            oPermisos.IdPermiso = -1;
            lstPermisos.Insert(0, oPermisos);
            return lstPermisos;
        }

        /// <summary>
        /// Builds this pedimento's items with the same leading "(---)" entry, id -1.
        /// </summary>
        public IList<ObjectWS> lstPartidasXPedimentos()
        {
            PartidaXPedimentoBLL oPartidaXPedimentoBLL = new PartidaXPedimentoBLL(getLoginInfo());
            IList<ObjectWS> lstPartidasXPedimentos = new List<ObjectWS>();
            lstPartidasXPedimentos = oPartidaXPedimentoBLL.SelectPartidasbyIdPedimentoPartidas(IdPedimento);

            ObjectWS oPartidaXPedimento = new ObjectWS();
            oPartidaXPedimento.Value = "(---)";
            oPartidaXPedimento.ID = -1;
            lstPartidasXPedimentos.Insert(0, oPartidaXPedimento);
            return lstPartidasXPedimentos;
        }

        /// <summary>
        /// Shows, in the footer label, the HTS code text returned for the item chosen in the footer
        /// dropdown.
        /// </summary>
        protected void ddlItemLevelFooterRow_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strHtsCode = string.Empty;
            Label lblHtsCode = (Label)grdItemPermissions.FooterRow.FindControl("lblHTSCodeN");
            int iIdItemLevel = Convert.ToInt32(((DropDownList)grdItemPermissions.FooterRow.FindControl("ddlItemLevelN")).SelectedValue);

            PartidaXPedimentoBLL oPartidaXPedimentoBLL = new PartidaXPedimentoBLL(getLoginInfo());
            PartidaXPedimento oPartidaXPedimento = new PartidaXPedimento();
            oPartidaXPedimento.IdPartida = iIdItemLevel;

            strHtsCode = oPartidaXPedimentoBLL.SelectFraccionesIdPartidas(oPartidaXPedimento);

            lblHtsCode.Text = strHtsCode;

        }

        protected void ddlItemLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList ddl = (DropDownList)sender;
            // Goes from the dropdown to its cell and then to the row, so the dropdown must sit
            // directly in the grid cell for the cast to hold.
            GridViewRow gvr = (GridViewRow)ddl.Parent.Parent;
            int iIndex = gvr.RowIndex;
            string strHtsCode = string.Empty;
            Label lblHtsCode = (Label)grdItemPermissions.Rows[iIndex].FindControl("lblHTSCode");
            int iIdItemLevel = Convert.ToInt32(((DropDownList)grdItemPermissions.Rows[iIndex].FindControl("ddlItemLevel")).SelectedValue);

            PartidaXPedimentoBLL oPartidaXPedimentoBLL = new PartidaXPedimentoBLL(getLoginInfo());
            PartidaXPedimento oPartidaXPedimento = new PartidaXPedimento();
            oPartidaXPedimento.IdPartida = iIdItemLevel;

            strHtsCode = oPartidaXPedimentoBLL.SelectFraccionesIdPartidas(oPartidaXPedimento);

            lblHtsCode.Text = strHtsCode;
        }

        /// <summary>
        /// On data rows only, the `Fraccion` link becomes a script that opens `Pop_Fracciones.aspx`
        /// in a pop-up window, passing the link's own text as the `Fraccion` parameter.
        /// </summary>
        protected void grdItemPermissions_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                HyperLink oLink = (HyperLink)e.Row.FindControl("Fraccion");

                if (oLink != null)
                {
                    string fraccion = oLink.Text;
                    oLink.NavigateUrl = "javascript:var w =window.open('Pop_Fracciones.aspx?Fraccion=" + fraccion + "','','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                }

            }

        }

        #endregion
    }
}
