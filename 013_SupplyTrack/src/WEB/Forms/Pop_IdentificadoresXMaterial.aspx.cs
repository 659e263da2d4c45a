/*
 * Lists, adds, edits and deletes identifier records in a grid, either for one part or for one
 * material group, chosen by the query string. Every handler branches on IdGroup == -1: part mode
 * goes through IdentificadoresXMaterialBLL and also carries a pedimento key and an operation type,
 * while group mode goes through MaterialGroupTarifaBLL. Page_Load refreshes the operation type in
 * a hidden field on every request and, on the first request only, picks the grid's data key name.
 * Each grid event then adjusts EditIndex, PageIndex or ShowFooter and calls
 * loadIdentificadoresGrid to rebind. During binding, RowDataBound fills the pedimento-key
 * dropdowns from that hidden field, so the field must be set before any bind.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Reflection;
using System.Resources;
using System.Web.UI.WebControls;
using System.Net.Mail;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Popup page. Its state between requests lives only in the query string, the grid's view state
    /// (data keys, edit index, footer visibility) and hdnTipoOperacion; each handler rebuilds its
    /// BLL objects from getLoginInfo().
    /// </summary>
    public class Pop_IdentificadoresXMaterial : SupplyTrackPage
    {
        protected System.Resources.ResourceManager LocRM;
        /// <summary>
        /// Holds "1" or "2", set in Page_Load from the part's type. Its first character becomes the
        /// operation type used to filter pedimento keys, and its trimmed value is stored on
        /// part-mode records.
        /// </summary>
        protected HiddenField hdnTipoOperacion;
        protected Label lblTitle;
        protected Button btnNew;
        protected Button btnClose;
        protected Label lblMsg;
        /// <summary>
        /// Column 5 of this grid holds the row's btnEdit and btnDelete controls. It is hidden in
        /// group mode and for users without the required role.
        /// </summary>
        protected GridView grdIdentificadores;

        #region Atributos

        /// <summary>
        /// Gives -1 when the query string has no IdParte. Any value that is present is parsed with
        /// int.Parse, so a non-numeric value throws FormatException.
        /// </summary>
        public int IdParte
        {
            get
            {
                return int.Parse(Request.QueryString["IdParte"] ?? "-1");
            }
        }        
        
        /// <summary>
        /// Returns the parsed value only when it is present and greater than zero; otherwise it
        /// returns -1. For example, IdGroup=0 gives -1 and IdGroup=7 gives 7. Every handler reads
        /// -1 as part mode.
        /// </summary>
        public int IdGroup
        {
            get
            {
                return Request.QueryString["IdGroup"] != null && int.Parse(Request.QueryString["IdGroup"].ToString()) > 0 ? int.Parse(Request.QueryString["IdGroup"]) : -1;
            }
        }

        #endregion

        /// <summary>
        /// Runs on every request, so that the hidden operation type is already current when
        /// postback handlers and RowDataBound read it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Se obtienen las cadenas del archivo de recursos
            LocRM = new System.Resources.ResourceManager(ConfigurationManager.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

            lblTitle.Text = Resources.SupplyTrack.Identifiers;
            lblMsg.Text = string.Empty;

            ParteBLL oParteBLL = new ParteBLL(getLoginInfo());
            // Only part mode needs an operation type. A part whose Tipo is 'P' maps to "1", and
            // every other type maps to "2".
            if (IdGroup == -1)
            {
                hdnTipoOperacion.Value = oParteBLL.Select(IdParte).Tipo == 'P' ? "1" : "2";
            }            
            
            // DataKeyNames is set only on the first request. The grid keeps it in view state, and
            // the DataKeys lookups in the update, edit and delete handlers rely on that.
            if (!IsPostBack)
            {
                if (IdGroup == -1)
                {
                    // Part-mode rows are keyed by IdIdentificadorXMaterial.
                    grdIdentificadores.DataKeyNames = new string[] { "IdIdentificadorXMaterial" };
                }
                else
                {
                    // Group-mode rows are keyed by IdIdentificadoresXMaterialGroup, so the group
                    // branches of the handlers read that key name instead.
                    grdIdentificadores.DataKeyNames = new string[] { "IdIdentificadoresXMaterialGroup" };
                    grdIdentificadores.Columns[5].Visible = false;
                }
                
                loadIdentificadoresGrid();
            }

        }

        /// <summary>
        /// Rebinds the grid for the current mode. It uses whatever EditIndex, PageIndex and
        /// ShowFooter the caller has already set, so callers change those values first and call
        /// this afterwards. It never clears lblMsg, so a message set earlier in the same request
        /// stays visible.
        /// </summary>
        protected void loadIdentificadoresGrid()
        {
            if (IdGroup == -1)
            {
                IdentificadoresXMaterialBLL oIdentificadoresXMaterialBLL = new IdentificadoresXMaterialBLL(getLoginInfo());
                IList<IdentificadoresXMaterial> identificadores = new List<IdentificadoresXMaterial>();
                identificadores = oIdentificadoresXMaterialBLL.SelectIdentificadoresXMaterialByIdParte(IdParte);
                grdIdentificadores.DataSource = identificadores;
                grdIdentificadores.DataBind();

                // A GridView bound to an empty list renders no footer row, so the footer dropdown
                // is reset to "-1" (the "(---)" entry) only when at least one record was bound.
                if (identificadores.Count > 0)
                {
                    ((DropDownList)grdIdentificadores.FooterRow.FindControl("ddlIdentificadorN")).SelectedValue = "-1";
                }
            }
            else
            {
                MaterialGroupTarifaBLL oMaterialGroupTarifaBLL = new MaterialGroupTarifaBLL(getLoginInfo());
                IList<IdentificadoresXGrupo> identificadores = new List<IdentificadoresXGrupo>();
                identificadores = oMaterialGroupTarifaBLL.GetGroupIdentifiers(IdGroup);
                grdIdentificadores.DataSource = identificadores;
                grdIdentificadores.DataBind();

                if (identificadores.Count > 0)
                {
                    ((DropDownList)grdIdentificadores.FooterRow.FindControl("ddlIdentificadorN")).SelectedValue = "-1";
                }
            }


            // The role check runs after every bind, so the edit/delete column and the New button
            // stay hidden on every reload for users without role "1571". The check reads the login
            // from Session["objLoginInfo"] rather than from getLoginInfo().
            SecurityBLL oSecurityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            if (!oSecurityBLL.IsInRole("1571"))
            {
                grdIdentificadores.Columns[5].Visible = false;
                btnNew.Visible = false;
            }

        }

        /// <summary>
        /// Opens the footer row used to add a record.
        /// </summary>
        protected void New_IdentificadoresXMaterial(object sender, EventArgs e)
        {
            if (IdGroup == -1)
            {
                IdentificadoresXMaterialBLL oIdentificadoresXMaterialBLL = new IdentificadoresXMaterialBLL(getLoginInfo());
                IList<IdentificadoresXMaterial> identificadores = new List<IdentificadoresXMaterial>();
                identificadores = oIdentificadoresXMaterialBLL.SelectIdentificadoresXMaterialByIdParte(IdParte);
                grdIdentificadores.ShowFooter = true;

                // With no stored records the grid would render no footer. A blank placeholder item
                // is therefore bound so that the footer appears, and the placeholder's edit and
                // delete buttons are hidden so that it cannot be acted on.
                if (identificadores.Count == 0)
                {
                    IdentificadoresXMaterial newRowItinerary = new IdentificadoresXMaterial();
                    identificadores.Insert(0, newRowItinerary);

                    grdIdentificadores.DataSource = identificadores;
                    grdIdentificadores.DataBind();
                    grdIdentificadores.Rows[0].Cells[5].FindControl("btnEdit").Visible = false;
                    grdIdentificadores.Rows[0].Cells[5].FindControl("btnDelete").Visible = false;
                }
                else
                {
                    // When records exist, any row being edited leaves edit mode, and a normal
                    // rebind with ShowFooter now true shows the add row.
                    grdIdentificadores.EditIndex = -1;
                    loadIdentificadoresGrid();
                }
            }
            else
            {
                MaterialGroupTarifaBLL oMaterialGroupTarifaBLL = new MaterialGroupTarifaBLL(getLoginInfo());
                IList<IdentificadoresXGrupo> identificadores = new List<IdentificadoresXGrupo>();
                identificadores = oMaterialGroupTarifaBLL.GetGroupIdentifiers(IdGroup);
                grdIdentificadores.ShowFooter = true;

                if (identificadores.Count == 0)
                {
                    IdentificadoresXGrupo newRowItinerary = new IdentificadoresXGrupo();
                    identificadores.Insert(0, newRowItinerary);

                    grdIdentificadores.DataSource = identificadores;
                    grdIdentificadores.DataBind();
                    // The group branch finds the buttons through the whole row instead of through
                    // Cells[5]. In group mode, column 5 was hidden on the first load.
                    grdIdentificadores.Rows[0].FindControl("btnEdit").Visible = false;
                    grdIdentificadores.Rows[0].FindControl("btnDelete").Visible = false;
                }
                else
                {
                    grdIdentificadores.EditIndex = -1;
                    loadIdentificadoresGrid();
                }
            }
        }

        /// <summary>
        /// The new page index has to be set before the rebind, because loadIdentificadoresGrid
        /// binds whatever page is current.
        /// </summary>
        protected void grdIdentificadores_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdIdentificadores.PageIndex = e.NewPageIndex;
            loadIdentificadoresGrid();
        }

        /// <summary>
        /// Saves the row being edited. It reads the edit controls of the row at e.RowIndex,
        /// validates the selection and checks for duplicates before saving. It always leaves edit
        /// mode and rebinds at the end, whatever the outcome.
        /// </summary>
        protected void grdIdentificadores_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            int dtgRow = e.RowIndex;
            TextBox txtComplemento1 = (TextBox)grdIdentificadores.Rows[dtgRow].FindControl("txtComplemento1");
            TextBox txtComplemento2 = (TextBox)grdIdentificadores.Rows[dtgRow].FindControl("txtComplemento2");
            TextBox txtComplemento3 = (TextBox)grdIdentificadores.Rows[dtgRow].FindControl("txtComplemento3");

            // A negative value means the "(---)" entry is selected. Both branches then show
            // SelectIdentifier instead of saving.
            int intIdentificador = Convert.ToInt32(((DropDownList)grdIdentificadores.Rows[dtgRow].FindControl("ddlIdentificador")).SelectedValue);
            
            if (IdGroup == -1)
            {
                string tipoOperacion = hdnTipoOperacion.Value.Trim();
                
                // The pedimento key is stored exactly as selected, so choosing "(---)" stores -1.
                // The add path in RowCommand maps values of zero or less to null instead.
                int intIdClavePedimento = Convert.ToInt32(((DropDownList)grdIdentificadores.Rows[dtgRow].FindControl("ddlClavePedimento")).SelectedValue);

                IdentificadoresXMaterialBLL oIdentificadoresXMaterialBLL = new IdentificadoresXMaterialBLL(getLoginInfo());
                IdentificadoresXMaterial identificador = new IdentificadoresXMaterial();
                //Obtenemos el valor de la llave a traves del DataKeyNames del grid, pasándole la posición o índice del renglón a actualizar
                int intIdIdentificadorXMaterial = (int)grdIdentificadores.DataKeys[dtgRow].Values["IdIdentificadorXMaterial"];
                identificador.IdIdentificadorXMaterial = intIdIdentificadorXMaterial;
                identificador.IdParte = IdParte;
                identificador.IdIdentificador = intIdentificador;
                identificador.Complemento1 = txtComplemento1.Text.Trim();
                identificador.Complemento2 = txtComplemento2.Text.Trim();
                identificador.Complemento3 = txtComplemento3.Text.Trim();
                identificador.Origin = 'F';
                identificador.IdClavePedimento = intIdClavePedimento;
                identificador.TipoOperacion = tipoOperacion;                                

                if (intIdentificador < 0)
                {
                    lblMsg.Visible = true;
                    lblMsg.Text = Resources.SupplyTrack.SelectIdentifier;
                }
                else
                {
                    IdentificadoresXMaterial iXM = oIdentificadoresXMaterialBLL.SelectIdentificadoresXMaterialById(intIdIdentificadorXMaterial);

                    // ValidateIXMExist returns the records that match the edited values. An empty
                    // result means no duplicate, so the update goes ahead.
                    IList<IdentificadoresXMaterial> identificadorExists = oIdentificadoresXMaterialBLL.ValidateIXMExist(identificador);
                    if (identificadorExists.Count == 0)
                    {
                        oIdentificadoresXMaterialBLL.UpdateIdentificadoresXMaterial(identificador);
                    }
                    else
                    {
                        // A match is accepted only when it is the record being edited. For
                        // example, editing record 12 while the matches contain 12 saves the
                        // record. If the matches contain only 15, nothing is saved and the
                        // IdentifiersMaterial message is shown.
                        bool flag = false;
                        foreach (IdentificadoresXMaterial identificador2 in identificadorExists)
                        {
                            if (identificador2.IdIdentificadorXMaterial == intIdIdentificadorXMaterial)
                            {
                                oIdentificadoresXMaterialBLL.UpdateIdentificadoresXMaterial(identificador);
                                flag = true;
                            }
                        }

                        if (!flag)
                        {
                            lblMsg.Visible = true;
                            lblMsg.Text = Resources.SupplyTrack.IdentifiersMaterial;
                        }
                    }
                }
            }
            else
            {
                MaterialGroupTarifaBLL oMaterialGroupTarifaBLL = new MaterialGroupTarifaBLL(getLoginInfo());
                IdentificadoresXGrupo identificador = new IdentificadoresXGrupo();
                //Obtenemos el valor de la llave a traves del DataKeyNames del grid, pasándole la posición o índice del renglón a actualizar
                int intIdIdentificadoresXMaterialGroup = (int)grdIdentificadores.DataKeys[dtgRow].Values["IdIdentificadoresXMaterialGroup"];
                identificador.IdIdentificadoresXMaterialGroup = intIdIdentificadoresXMaterialGroup;
                identificador.IdMaterialGroup = IdGroup;
                identificador.IdIdentificador = intIdentificador;
                identificador.Complemento1 = txtComplemento1.Text.Trim();
                identificador.Complemento2 = txtComplemento2.Text.Trim();
                identificador.Complemento3 = txtComplemento3.Text.Trim();                

                if (intIdentificador < 0)
                {
                    lblMsg.Visible = true;
                    lblMsg.Text = Resources.SupplyTrack.SelectIdentifier;
                }
                else
                {
                    IdentificadoresXGrupo iXM = oMaterialGroupTarifaBLL.SelectIdentificadoresXGrupoById(intIdIdentificadoresXMaterialGroup);

                    // Group mode uses the same duplicate rule: no match, or a match that is this
                    // same row, allows the update.
                    IList<IdentificadoresXGrupo> identificadorExists = oMaterialGroupTarifaBLL.ValidateIXMGExist(identificador);
                    if (identificadorExists.Count == 0)
                    {
                        oMaterialGroupTarifaBLL.UpdateIdentificadoresXGroups(identificador);
                    }
                    else
                    {
                        bool flag = false;
                        foreach (IdentificadoresXGrupo identificador2 in identificadorExists)
                        {
                            if (identificador2.IdIdentificadoresXMaterialGroup == intIdIdentificadoresXMaterialGroup)
                            {
                                oMaterialGroupTarifaBLL.UpdateIdentificadoresXGroups(identificador);
                                flag = true;
                            }
                        }

                        if (!flag)
                        {
                            lblMsg.Visible = true;
                            lblMsg.Text = Resources.SupplyTrack.IdentifiersMaterial;
                        }
                    }
                }
            }
            // Leaves edit mode whether the save succeeded, failed validation or hit a duplicate.
            // Any message set above survives the rebind.
            grdIdentificadores.EditIndex = -1;
            loadIdentificadoresGrid();
        }

        /// <summary>
        /// The order of steps matters here. The edit template's ddlIdentificador exists only after
        /// the grid is rebound with the new EditIndex. The stored record is then loaded so that the
        /// dropdown shows its current identifier. The footer is hidden so that adding and editing
        /// are not open at the same time.
        /// </summary>
        protected void grdIdentificadores_RowEditing(object sender, GridViewEditEventArgs e)
        {
            grdIdentificadores.EditIndex = e.NewEditIndex;
            grdIdentificadores.ShowFooter = false;
            loadIdentificadoresGrid();
            
            if (IdGroup == -1)
            {
                //Obtenemos el valor de la llave a traves del DataKeyNames del grid, pasándole la posición o índice del renglón a actualizar
                int intIdIdentificadoresXMaterial = (int)grdIdentificadores.DataKeys[e.NewEditIndex].Values["IdIdentificadorXMaterial"];

                IdentificadoresXMaterialBLL oIdentificadoresXMaterialBLL = new IdentificadoresXMaterialBLL(getLoginInfo());
                IdentificadoresXMaterial identificador = new IdentificadoresXMaterial();
                identificador = oIdentificadoresXMaterialBLL.SelectIdentificadoresXMaterialById(intIdIdentificadoresXMaterial);
                DropDownList ddlIdentificador = (DropDownList)grdIdentificadores.Rows[e.NewEditIndex].FindControl("ddlIdentificador");
                // The identifier is read again through the BLL by key instead of being taken from
                // the bound row.
                ddlIdentificador.SelectedValue = Convert.ToString(identificador.IdIdentificador);
            }
            else
            {
                //Obtenemos el valor de la llave a traves del DataKeyNames del grid, pasándole la posición o índice del renglón a actualizar
                int intIdIdentificadoresXMaterialGroup = (int)grdIdentificadores.DataKeys[e.NewEditIndex].Values["IdIdentificadoresXMaterialGroup"];

                MaterialGroupTarifaBLL oMaterialGroupTarifaBLL = new MaterialGroupTarifaBLL(getLoginInfo());
                IdentificadoresXGrupo identificador = new IdentificadoresXGrupo();
                identificador = oMaterialGroupTarifaBLL.SelectIdentificadoresXGrupoById(intIdIdentificadoresXMaterialGroup);
                DropDownList ddlIdentificador = (DropDownList)grdIdentificadores.Rows[e.NewEditIndex].FindControl("ddlIdentificador");
                ddlIdentificador.SelectedValue = Convert.ToString(identificador.IdIdentificador);
            }
        }

        /// <summary>
        /// Drops edit mode and rebinds, so any unsaved changes in the row are discarded.
        /// </summary>
        protected void grdIdentificadores_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            grdIdentificadores.EditIndex = -1;
            loadIdentificadoresGrid();
        }

        /// <summary>
        /// Handles the footer's AddNew and CancelNew commands. The footer controls are all read
        /// before the mode branch, so they must exist in both modes.
        /// </summary>
        protected void grdIdentificadores_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName.Equals("AddNew"))
            {
                int intIdentificadorPadre = Convert.ToInt32(((DropDownList)grdIdentificadores.FooterRow.FindControl("ddlIdentificadorN")).SelectedValue);
                TextBox txtComplemento1 = (TextBox)grdIdentificadores.FooterRow.FindControl("txtComplemento1N");
                TextBox txtComplemento2 = (TextBox)grdIdentificadores.FooterRow.FindControl("txtComplemento2N");
                TextBox txtComplemento3 = (TextBox)grdIdentificadores.FooterRow.FindControl("txtComplemento3N");                
                // Part mode stores the pedimento key and operation type. The group branch below
                // does not use them.
                int intIdClavePedimento = Convert.ToInt32(((DropDownList)grdIdentificadores.FooterRow.FindControl("ddlAddClavePedimento")).SelectedValue);
                string tipoOperacion = hdnTipoOperacion.Value.Trim();
                if (IdGroup == -1)
                {
                    IdentificadoresXMaterialBLL oIdentificadoresXMaterialBLL = new IdentificadoresXMaterialBLL(getLoginInfo());
                    IdentificadoresXMaterial identificador = new IdentificadoresXMaterial();
                    identificador.IdParte = IdParte;
                    identificador.IdIdentificador = intIdentificadorPadre;
                    identificador.Complemento1 = txtComplemento1.Text.Trim();
                    identificador.Complemento2 = txtComplemento2.Text.Trim();
                    identificador.Complemento3 = txtComplemento3.Text.Trim();
                    identificador.Origin = 'F';
                    // Zero or less, including the "(---)" value of -1, is stored as a null
                    // pedimento key.
                    identificador.IdClavePedimento = intIdClavePedimento <= 0 ? default(int?) : intIdClavePedimento;
                    identificador.TipoOperacion = tipoOperacion;

                    // Valida que haya algún identificador seleccionado
                    if (intIdentificadorPadre < 0)
                    {
                        lblMsg.Visible = true;
                        lblMsg.Text = Resources.SupplyTrack.SelectIdentifier;
                    }
                    else
                    {
                        // Unlike an update, an add treats any match as a duplicate.
                        IList<IdentificadoresXMaterial> identificadorExists = oIdentificadoresXMaterialBLL.ValidateIXMExist(identificador);
                        if (identificadorExists.Count == 0)
                        {
                            oIdentificadoresXMaterialBLL.InsertIdentificadoresXMaterial(identificador);
                        }
                        else
                        {
                            lblMsg.Visible = true;
                            lblMsg.Text = Resources.SupplyTrack.IdentifiersMaterial;
                        }
                    }
                }
                else
                {
                    MaterialGroupTarifaBLL oMaterialGroupTarifaBLL = new MaterialGroupTarifaBLL(getLoginInfo());
                    IdentificadoresXGrupo identificador = new IdentificadoresXGrupo();
                    identificador.IdMaterialGroup = IdGroup;
                    identificador.IdIdentificador = intIdentificadorPadre;
                    identificador.Complemento1 = txtComplemento1.Text.Trim();
                    identificador.Complemento2 = txtComplemento2.Text.Trim();
                    identificador.Complemento3 = txtComplemento3.Text.Trim();                    

                    // Valida que haya algún identificador seleccionado
                    if (intIdentificadorPadre < 0)
                    {
                        lblMsg.Visible = true;
                        lblMsg.Text = Resources.SupplyTrack.SelectIdentifier;
                    }
                    else
                    {
                        IList<IdentificadoresXGrupo> identificadorExists = oMaterialGroupTarifaBLL.ValidateIXMGExist(identificador);
                        if (identificadorExists.Count == 0)
                        {
                            oMaterialGroupTarifaBLL.InsertIdentificadoresXGroups(identificador);
                        }
                        else
                        {
                            lblMsg.Visible = true;
                            lblMsg.Text = Resources.SupplyTrack.IdentifiersMaterial;
                        }
                    }
                }
                // ShowFooter is left as it is, so after an insert or an error the add row stays
                // open for another entry.
                loadIdentificadoresGrid();
            }
            // Hides the add row. The grid is rebound because ShowFooter only takes effect at
            // binding time.
            if (e.CommandName.Equals("CancelNew"))
            {
                grdIdentificadores.ShowFooter = false;
                loadIdentificadoresGrid();
            }
        }

        /// <summary>
        /// Deletes the clicked row by key only. The entity passed to the BLL carries nothing but
        /// the id taken from the grid's DataKeys at e.RowIndex.
        /// </summary>
        protected void grdIdentificadores_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            int dtgRow = e.RowIndex;
            
            if (IdGroup == -1)
            {
                IdentificadoresXMaterialBLL oIdentificadoresXMaterialBLL = new IdentificadoresXMaterialBLL(getLoginInfo());

                //Obtenemos el valor de la llave a traves del DataKeyNames del grid, pasándole la posición o índice del renglón a actualizar
                int intIdIdentificadoresXMaterial = (int)grdIdentificadores.DataKeys[dtgRow].Values["IdIdentificadorXMaterial"];

                IdentificadoresXMaterial identificador = new IdentificadoresXMaterial();
                identificador.IdIdentificadorXMaterial = intIdIdentificadoresXMaterial;

                oIdentificadoresXMaterialBLL.DeleteIdentificadoresXMaterial(identificador);
            }
            else
            {
                MaterialGroupTarifaBLL oMaterialGroupTarifaBLL = new MaterialGroupTarifaBLL(getLoginInfo());

                //Obtenemos el valor de la llave a traves del DataKeyNames del grid, pasándole la posición o índice del renglón a actualizar
                int intIdIdentificadoresXMaterialGroup = (int)grdIdentificadores.DataKeys[dtgRow].Values["IdIdentificadoresXMaterialGroup"];

                IdentificadoresXGrupo identificador = new IdentificadoresXGrupo();
                identificador.IdIdentificadoresXMaterialGroup = intIdIdentificadoresXMaterialGroup;

                oMaterialGroupTarifaBLL.DeleteIdentificadoresXGroups(identificador);
            }

            loadIdentificadoresGrid();
        }

        /// <summary>
        /// Returns every identifier from SelectAllIdentificadores(-1), with a "(---)" entry whose
        /// id is -1 inserted at the top. That -1 is the value the handlers treat as no selection
        /// and the value loadIdentificadoresGrid selects in the footer.
        /// </summary>
        public IList<IdentificadoresXMaterial> identificadores()
        {
            int IdParent = -1;
            IdentificadoresXMaterialBLL itinararyBLL = new IdentificadoresXMaterialBLL(getLoginInfo());
            IList<IdentificadoresXMaterial> identificadores = new List<IdentificadoresXMaterial>();
            identificadores = itinararyBLL.SelectAllIdentificadores(IdParent);

            IdentificadoresXMaterial defaultItem = new IdentificadoresXMaterial();
            defaultItem.Identificador = "(---)";
            defaultItem.IdIdentificador = -1;
            identificadores.Insert(0, defaultItem);

            return identificadores;
        }

        /// <summary>
        /// Fills the pedimento-key controls, but only in part mode; group-mode rows are left as
        /// bound. Each row type is handled differently: the edit row, the display rows and the
        /// footer.
        /// </summary>
        protected void grdIdentificadores_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            Label lblClave = null;

            if (IdGroup == -1)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // An edit row's state is either Edit or Alternate|Edit, depending on its
                    // position. Both are checked because the state is a flags value compared for
                    // equality.
                    if (e.Row.RowState == DataControlRowState.Edit || e.Row.RowState == (DataControlRowState.Alternate | DataControlRowState.Edit))
                    {
                        var login = LoginInfo.CurrentLoginInfo;
                        var pedimentoBll = new PedimentoBLL(login);
                        var clavePedimento = new ClavePedimento();                         
                        // The filter takes the first character of the hidden field ("1" or "2").
                        // Page_Load must therefore have set the field before binding, or
                        // ToCharArray would throw on an empty value.
                        clavePedimento.TipoOperacion = hdnTipoOperacion.Value.ToCharArray(0, 1)[0];
                        clavePedimento.IdClave = -1;
                        var ddlClavePedimento = (DropDownList)e.Row.FindControl("ddlClavePedimento");
                        var defaultItem = new ListItem("(---)", "-1");
                        ddlClavePedimento.Items.Clear();
                        ddlClavePedimento.DataTextField = "Clave";
                        ddlClavePedimento.DataValueField = "IdClave";
                        ddlClavePedimento.DataSource = pedimentoBll.SelectActiveClavesPedimentoByOperationType(clavePedimento);
                        var hdnEditIdClavePedimento = (HiddenField)e.Row.FindControl("hdnEditIdClavePedimento");
                        // DataBind replaces the dropdown's items, so the "(---)" default is
                        // inserted only after binding. This places it at index 0 with value "-1".
                        ddlClavePedimento.DataBind();
                        ddlClavePedimento.Items.Insert(0, defaultItem);
                        // Preselects the row's stored key from a hidden field in the edit
                        // template. An empty value falls back to "-1", so a record without a key
                        // shows "(---)".
                        ddlClavePedimento.SelectedValue = string.IsNullOrEmpty(hdnEditIdClavePedimento.Value) ? "-1" : hdnEditIdClavePedimento.Value;
                    }
                    else
                    {
                        // Display rows are handled only when they contain lblIdentificador. Rows
                        // built from other templates are skipped.
                        lblClave = (Label)e.Row.FindControl("lblIdentificador");

                        if (lblClave != null)
                        {
                            var login = LoginInfo.CurrentLoginInfo;
                            var pedimentoBll = new PedimentoBLL(login);
                            var clavePedimento = new ClavePedimento();
                            var parteBll = new ParteBLL(login);

                            var lblClavePedimento = (Label)e.Row.FindControl("lblClavePedimento");
                            var hdnIdClavePedimento = ((HiddenField)e.Row.FindControl("hdnIdClavePedimento")).Value;
                            // An empty hidden value becomes 0. For example, "" gives 0 and no
                            // lookup, while "8" gives 8 and the label shows the text returned for
                            // key 8.
                            var idClavePedimento = Convert.ToInt32(string.IsNullOrEmpty(hdnIdClavePedimento) ? "0" : hdnIdClavePedimento);

                            clavePedimento.TipoOperacion = hdnTipoOperacion.Value.ToCharArray(0, 1)[0];
                            clavePedimento.IdClave = -1;

                            if (idClavePedimento > 0)
                            {  
                                lblClavePedimento.Text = pedimentoBll.SelectClavePedimentoByIdClavePedimento(idClavePedimento);
                            }
                        }
                    }
                }

                // The footer add row gets the same active-key list for the current operation type,
                // always starting at "(---)".
                if (e.Row.RowType == DataControlRowType.Footer)
                {
                    var login = LoginInfo.CurrentLoginInfo;
                    var pedimentoBll = new PedimentoBLL(login);
                    var clavePedimento = new ClavePedimento();
                    var parteBll = new ParteBLL(login);
                    clavePedimento.TipoOperacion = hdnTipoOperacion.Value.ToCharArray(0, 1)[0];
                    clavePedimento.IdClave = -1;
                    var ddlClavePedimento = (DropDownList)e.Row.FindControl("ddlAddClavePedimento");
                    var defaultItem = new ListItem("(---)", "-1");
                    ddlClavePedimento.Items.Clear();
                    ddlClavePedimento.DataTextField = "Clave";
                    ddlClavePedimento.DataValueField = "IdClave";
                    ddlClavePedimento.DataSource = pedimentoBll.SelectActiveClavesPedimentoByOperationType(clavePedimento);
                    ddlClavePedimento.DataBind();
                    ddlClavePedimento.Items.Insert(0, defaultItem);
                    ddlClavePedimento.SelectedValue = "-1";
                }
            }
        }

        /// <summary>
        /// Shows the description of the identifier picked in the footer. It queries
        /// SelectAllIdentificadores with the selected id. For a positive id the label gets the
        /// Descripcion of the last item returned; for "(---)" (-1) the label is cleared.
        /// </summary>
        protected void ddlIdentificadorFooterRow_SelectedIndexChanged(object sender, EventArgs e)
        {            
            string fatherDescription = string.Empty;
            Label lblDescripcionN = (Label)grdIdentificadores.FooterRow.FindControl("lblDescripcionN");
            int intIdentificadorPadre = Convert.ToInt32(((DropDownList)grdIdentificadores.FooterRow.FindControl("ddlIdentificadorN")).SelectedValue);
            
            IdentificadoresXMaterialBLL oIdentificadoresXMaterialBLL = new IdentificadoresXMaterialBLL(getLoginInfo());
            IList<IdentificadoresXMaterial> identificadores = new List<IdentificadoresXMaterial>();
            identificadores = oIdentificadoresXMaterialBLL.SelectAllIdentificadores(intIdentificadorPadre);
            // Ids of zero or less skip the loop, so fatherDescription stays empty.
            if (intIdentificadorPadre > 0)
            {
                foreach(IdentificadoresXMaterial xmaterial in identificadores)
                {
                    fatherDescription = xmaterial.Descripcion;
                }
            }

            lblDescripcionN.Text = fatherDescription;
        }

        /// <summary>
        /// Does the same description lookup for the row being edited. The row is found from the
        /// sender: the dropdown's parent is the grid cell, and the cell's parent is the
        /// GridViewRow, whose RowIndex then locates the row's other controls.
        /// </summary>
        protected void ddlIdentificador_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList ddl = (DropDownList)sender;
            GridViewRow row = (GridViewRow)ddl.Parent.Parent;
            int dtgRow = row.RowIndex;      

            string fatherDescription = string.Empty;
            Label lblDescripcion = (Label)grdIdentificadores.Rows[dtgRow].FindControl("lblDescripcion");
            int intPartidaPadre = Convert.ToInt32(((DropDownList)grdIdentificadores.Rows[dtgRow].FindControl("ddlIdentificador")).SelectedValue);
            
            IdentificadoresXMaterialBLL oIdentificadoresXMaterialBLL = new IdentificadoresXMaterialBLL(getLoginInfo());
            IList<IdentificadoresXMaterial> identificadores = new List<IdentificadoresXMaterial>();
            identificadores = oIdentificadoresXMaterialBLL.SelectAllIdentificadores(intPartidaPadre);
            // Only a positive id copies a description. When several items come back, the last one
            // wins.
            if (intPartidaPadre > 0)
            {
                foreach (IdentificadoresXMaterial xmaterial in identificadores)
                {
                    fatherDescription = xmaterial.Descripcion;
                }
            }

            lblDescripcion.Text = fatherDescription;
        }

    }
}
