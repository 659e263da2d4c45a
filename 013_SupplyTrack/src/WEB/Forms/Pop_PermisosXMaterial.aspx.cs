/*
 * Shows every permission as a checklist and stores which ones apply either to one part (IdParte in
 * the query string) or to one group (IdGroup). On the first request Page_Load checks the role and
 * picks group mode when IdGroup is positive, otherwise part mode. It then fills the list, ticks
 * the assignments already stored and hides the other mode's apply button. Each apply handler
 * reloads the stored assignments and compares them with the checkboxes, inserting newly ticked
 * items and deleting unticked stored ones. Exceptions raised inside the fill and apply loops are
 * shown in lblMsg rather than rethrown.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Web.UI.WebControls;

using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Controls;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_PermisosXMaterial : SupplyTrackPage
    {
        /// <summary>
        /// A missing IdParte gives -1, while a non-numeric value makes int.Parse throw
        /// FormatException.
        /// </summary>
        public int IdParte
        {
            get
            {
                return int.Parse(Request.QueryString["IdParte"] ?? "-1");
            }
        }

        public int IdGroup
        {
            get
            {
                // A missing value or one that parses to zero or less gives -1, which Page_Load
                // reads as part mode. For example, IdGroup=0 gives -1 and IdGroup=7 gives 7. A
                // non-numeric value throws.
                return (Request.QueryString["IdGroup"] != null && int.Parse(Request.QueryString["IdGroup"].ToString()) > 0) ? int.Parse(Request.QueryString["IdGroup"]) : -1;
            }
        }

        protected System.Resources.ResourceManager LocRM;
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.Button btnClose;
        protected System.Web.UI.WebControls.Label lblMsg;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div1;
        protected System.Web.UI.WebControls.CheckBoxList chkListPermisos;
        protected System.Web.UI.HtmlControls.HtmlTableRow Tr1;
        protected System.Web.UI.WebControls.Button btnApply;
        protected System.Web.UI.WebControls.Button btnApplyGroup;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with one argument ends the response, so users without the role
            // never reach the list code below.
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1568"))
            {
                Response.Redirect("noacceso.aspx?OcultarMenu=1");
            }

            lblTitle.Text = Resources.SupplyTrack.Permissions;
            // The message is cleared on every request, so an error from an earlier postback is not
            // shown again.
            lblMsg.Text = String.Empty;

            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            // The list is built only on the first request. On postback the checkbox states come
            // from view state and the posted form, and the apply handlers compare those states.
            if(!IsPostBack)
                if (IdGroup == -1)
                {
                    LoadPermisos();
                    btnApplyGroup.Visible = false;
                }
                else
                {
                    LoadPermisosGrupo();
                    btnApply.Visible = false;
                }
            
        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
            PermisosXMaterialBLL pm = new PermisosXMaterialBLL(getLoginInfo());
            // The stored rows are loaded outside the try, so a failure here is not caught below.
            // The as cast needs the business layer to return a List, because any other IList gives
            // null.
            List<PermisosXMaterial> li_pm = loadPermisosXMaterial() as List<PermisosXMaterial>;

            try
            {
                foreach (ListItem li in chkListPermisos.Items)
                {
                    if (li.Selected == true)
                    {
                        // The match compares the stored IdPermiso as text with the item value, so
                        // permission 12 matches the item "12".
                        bool exist = li_pm.Exists(delegate(PermisosXMaterial pxm) { return pxm.IdPermiso.ToString().Equals(li.Value); });
                        if (!exist)
                        {
                            PermisosXMaterial p = new PermisosXMaterial{
                                IdParte = IdParte,
                                IdPermiso = int.Parse(li.Value)
                            };
                            // Rows are written one call at a time. If a call throws, earlier items
                            // stay changed, later items are skipped and the message is shown.
                            pm.InsertPermisosXMaterial(p);                            
                        }
                    }else{
                        PermisosXMaterial p1 = li_pm.Find(delegate(PermisosXMaterial pxm) { return pxm.IdPermiso.ToString().Equals(li.Value); });
                        if (p1 != null)
                        {
                            // Only a row that is actually stored is deleted, so unticked items
                            // that were never assigned cause no call.
                            pm.DeletePermisosXMaterial(p1);                            
                        }
                    }
                }
            }
            catch (SupplyTrackUnhandledException ex)
            {
                lblMsg.Text = ex.Message;
            }
            catch (Exception)
            {
                lblMsg.Text = Resources.Errors.UnknownError;
            }
        }

        protected void btnApplyGroup_Click(object sender, EventArgs e)
        {
            MaterialGroupTarifaBLL material = new MaterialGroupTarifaBLL(getLoginInfo());
            // Same comparison as btnApply_Click, but against the group's stored permissions.
            List<PermisosXMaterialGroup> pxmg = loadPermisosXGruoup() as List<PermisosXMaterialGroup>;

            try
            {
                foreach (ListItem li in chkListPermisos.Items)
                {
                    if (li.Selected == true)
                    {
                        bool exist = pxmg.Exists(delegate(PermisosXMaterialGroup pmg) { return pmg.IdPermiso.ToString().Equals(li.Value); });
                        if (!exist)
                        {
                            material.InsertPermisosXGroups(int.Parse(li.Value), IdGroup);
                        }
                    }
                    else
                    {
                        PermisosXMaterialGroup p1 = pxmg.Find(delegate(PermisosXMaterialGroup pmg) { return pmg.IdPermiso.ToString().Equals(li.Value); });
                        if (p1 != null)
                        {
                            // The delete is keyed by the item value and IdGroup, not by the found
                            // row. The find only decides whether a delete call is made.
                            material.DeletePermisosXGroups(int.Parse(li.Value), IdGroup);
                        }
                    }
                }
            }
            catch (SupplyTrackUnhandledException ex)
            {
                lblMsg.Text = ex.Message;
            }
            catch (Exception)
            {
                lblMsg.Text = Resources.Errors.UnknownError;
            }
        }

        /// <summary>
        /// Rebuilds the checklist from all permissions and ticks each one already stored for
        /// IdParte. Clearing first keeps a repeat call from duplicating items.
        /// </summary>
        protected void LoadPermisos()
        {
            chkListPermisos.Items.Clear();
            IList<Permisos> lstpermisos = this.lstPermisos();
            List<PermisosXMaterial> li_pm = loadPermisosXMaterial() as List<PermisosXMaterial>;

            try
            {
                foreach (Permisos p in lstpermisos)
                {
                    chkListPermisos.Items.Add(new ListItem { Text = p.ToString(), Value = p.IdPermiso.ToString() });
                }

                foreach (ListItem li in chkListPermisos.Items)
                {
                    if (li_pm.Exists(delegate(PermisosXMaterial pm) { return pm.IdPermiso.ToString().Equals(li.Value); }))
                        li.Selected = true;
                }
            }
            catch (SupplyTrackUnhandledException ex)
            {
                lblMsg.Text = ex.Message;
            }
            catch (Exception)
            {
                lblMsg.Text = Resources.Errors.UnknownError;
            }
        }
        /// <summary>
        /// Llenar una lista de permisos de un grupo
        /// </summary>
        protected void LoadPermisosGrupo()
        {
            // Same steps as LoadPermisos, but the ticks come from the group's stored permissions
            // for IdGroup.
            chkListPermisos.Items.Clear();
            IList<Permisos> lstpermisos = this.lstPermisos();
            List<PermisosXMaterialGroup> li_pm = loadPermisosXGruoup() as List<PermisosXMaterialGroup>;

            try
            {
                foreach (Permisos p in lstpermisos)
                {
                    chkListPermisos.Items.Add(new ListItem { Text = p.ToString(), Value = p.IdPermiso.ToString() });
                }

                foreach (ListItem li in chkListPermisos.Items)
                {
                    if (li_pm.Exists(delegate(PermisosXMaterialGroup pmg) { return pmg.IdPermiso.ToString().Equals(li.Value); }))
                        li.Selected = true;
                }
            }
            catch (SupplyTrackUnhandledException ex)
            {
                lblMsg.Text = ex.Message;
            }
            catch (Exception)
            {
                lblMsg.Text = Resources.Errors.UnknownError;
            }
        }

        /// <summary>
        /// Carga permisos por componente
        /// </summary>
        protected IList<PermisosXMaterial> loadPermisosXMaterial()
        {
            // Uses the current IdParte, so in part mode both loading and applying read the same
            // query value.
            PermisosXMaterialBLL pm = new PermisosXMaterialBLL(getLoginInfo());
            IList<PermisosXMaterial> lstPermisos = new List<PermisosXMaterial>();
            lstPermisos = pm.SelectPermisosXMaterialByIdParte(IdParte);

            return lstPermisos;
        }

        /// <summary>
        /// Cargar permisos por grupo
        /// </summary>
        protected IList<PermisosXMaterialGroup> loadPermisosXGruoup()
        {
            MaterialGroupTarifaBLL pmg = new MaterialGroupTarifaBLL(getLoginInfo());
            IList<PermisosXMaterialGroup> lstpermisos = new List<PermisosXMaterialGroup>();
            // When IdGroup is -1 (part mode) this still queries with -1; it is only called in
            // group mode.
            lstpermisos = pmg.GetGroupPermissions(IdGroup);

            return lstpermisos;
        }


        

        public IList<Permisos> lstPermisos()
        {
            // The full permission list is always fetched with -1, whatever IdParte the page was
            // opened with.
            int idparte = -1;
            PermisosBLL ppb = new PermisosBLL(getLoginInfo());
            IList<Permisos> li = new List<Permisos>();
            li = ppb.SelectAllPermission(idparte);
            return li;
        }
    }
}
