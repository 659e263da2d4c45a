/*
 * Shows the norms that apply to each tariff fraction of one pre-pedimento, whose id comes from the
 * query string, and saves what the user picks for them. On the first request it loads the
 * pedimento and uses its key and operation type to fill the grid, then fills the permission
 * drop-down. Later postbacks keep that grid so the apply button can read each row's checkbox,
 * exception text and hidden ids. For each checked row it stores an identifier when exception text
 * is given, or a permission for the row's partida when it is not. The culture is set from the
 * session on every request before any of this runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Configuration;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Utility;
using Resources;

using Microsoft.Office.Interop;

using Newtonsoft.Json;
using System.Web.Services;



namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddNormasXFraccion : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt by Cultura on every request from the resource base name held in the "AppStrings"
        /// app setting, looked up in the executing assembly.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// Read again on each access and passed to every BLL object this page creates.
        /// </summary>
        LoginInfo li //Login Informacion del Usuario.
        {
            get { return LoginInfo.CurrentLoginInfo; }
        }

        /// <summary>
        /// Read from the query string on every access, so it stays the same across postbacks of the
        /// same URL. It is -1 when the parameter is missing, and int.Parse throws on a non-numeric
        /// value.
        /// </summary>
        public int IdPrepedimento // get id from query
        {
            get
            {
                int t = -1;

                if (Request.QueryString["IdPrepedimento"] != null)
                {
                    t = int.Parse(Request.QueryString["IdPrepedimento"].ToString());
                }
                return t;
            }
        }

        /// <summary>
        /// Cultura runs first on every request so event handlers format and look up text in the
        /// user's culture. Binding only on the first load matters: rebinding on a postback would
        /// reset the checkboxes and textboxes before btnApply_Click reads them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Cultura();
            if (!IsPostBack)
            {
                FillgrdNormasXFraccion();
                loadddl();
            }
        }

        /// <summary>
        /// For "en" the formatting culture becomes the specific "en-US", while other values such as
        /// "es" are used as they stand. The UI culture always takes the raw session value, so with
        /// "en" resources resolve for "en" while numbers and dates follow "en-US".
        /// </summary>
        private void Cultura()
        {
            if (Session["culture"].ToString() == "en")
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString() + "-US");
            else
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString());

            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());

            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// The query filter combines the page's IdPrepedimento with the pedimento's
        /// IdClavePedimento and its TipoOperacion as text. When Select returns null, the grid is
        /// bound to the empty list, so it shows no rows rather than stale ones.
        /// </summary>
        private void FillgrdNormasXFraccion()
        {
            NormasXFraccionBLL oNormasXFraccionBLL = new NormasXFraccionBLL(li);
            NormasXFraccion oNormasXFraccion = new NormasXFraccion();
            IList<NormasXFraccion> oNormasXFraccionList = new List<NormasXFraccion>();

            //request for fill claveped and tipop
            PedimentoBLL oPedimentoBLL = new PedimentoBLL(li);
            Pedimento oPedimento = oPedimentoBLL.Select(IdPrepedimento);
            if (oPedimento != null)
            {
                oNormasXFraccion.IdPrepedimento = IdPrepedimento;
                oNormasXFraccion.IdClavePedimento = oPedimento.IdClavePedimento;
                oNormasXFraccion.TipoOperacion = oPedimento.TipoOperacion.ToString();

                oNormasXFraccionList = oNormasXFraccionBLL.GetNormasXFraccion(oNormasXFraccion);
            }

            grdNormasXFraccion.DataSource = oNormasXFraccionList;
            grdNormasXFraccion.DataBind();
            // Refreshes the update panel holding the grid so a partial postback also shows the new
            // rows.
            upGrdNormasXFraccion.Update();
        }

        /// <summary>
        /// Adds client-side behaviour to rows as they are bound. The header checkbox gets the
        /// select-all script, and each data row's checkbox toggles its own exception textbox and
        /// updates the header state. A fraction link becomes a script that opens
        /// Pop_Fracciones.aspx in a new window with the fraction in the query string.
        /// </summary>
        protected void grdNormasXFraccion_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                CheckBox chkAll = (CheckBox)e.Row.FindControl("grdChbAll");
                chkAll.Attributes.Add("onclick", "SelectAllCheckboxes(this)");
            }
            else if (e.Row.RowType == DataControlRowType.DataRow)
            {
                NormasXFraccionBLL oNormasXFraccionBLL = new NormasXFraccionBLL(li);

                CheckBox chk = (CheckBox)e.Row.FindControl("grdChbItem");
                TextBox txtExc = (TextBox)e.Row.FindControl("grdTxtExcepcion");

                chk.Attributes.Add("onclick", "EnableDisableTextBoxes(this);IsAllChecked(this)");
                // The server-side state matches the checkbox at bind time, so a row that is bound
                // unchecked starts with its textbox disabled until the client script enables it.
                txtExc.Enabled = chk.Checked;

                HyperLink fraccion = (HyperLink)e.Row.FindControl("Fraccion");
                if (fraccion != null)
                {
                    String frac = fraccion.Text;
                    fraccion.NavigateUrl = "javascript:var w =window.open('Pop_Fracciones.aspx?Fraccion=" + frac + "','','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                }
            }
        }

        /// <summary>
        /// Walks every data row and acts only on checked ones. Non-empty exception text leads to an
        /// identifier record, and empty text leads to a permission record for the row's partida.
        /// Any exception, such as int.Parse on an empty hidden field, stops the loop at that row
        /// and shows the exception message instead of the result message.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                bool IsSelected = false;

                foreach (GridViewRow row in grdNormasXFraccion.Rows)
                {
                    if (row.RowType == DataControlRowType.DataRow)
                    {
                        CheckBox chk = (CheckBox)row.FindControl("grdChbItem");

                        // IsSelected becomes true for a checked row even when its exception
                        // textbox is missing and nothing is saved for it.
                        if (chk != null && chk.Checked)
                        {
                            //flag row to be selected
                            IsSelected = true;

                            string Id = grdNormasXFraccion.DataKeys[row.RowIndex].Value.ToString();
                            TextBox txtExc = (TextBox)row.FindControl("grdTxtExcepcion");
                            Label lblPermisoCode = row.FindControl("lblNumeroPermiso") as Label;
                            HiddenField hdnIdPartida = (HiddenField)row.FindControl("IdPartida");
                            HiddenField hdnIdPermiso = (HiddenField)row.FindControl("IdPermiso");
                            HiddenField hdnIdIdentificador = (HiddenField)row.FindControl("IdIdentificador");
                            HiddenField hdnComplemento2 = (HiddenField)row.FindControl("Complemento2");
                            HiddenField hdnComplemento3 = (HiddenField)row.FindControl("Complemento3");
                            Label lblClaveIdentificador = row.FindControl("lblClaveIdentificador") as Label;

                            if (txtExc != null)
                            {
                                if (!string.IsNullOrEmpty(txtExc.Text))
                                {
                                    IdentificadoresPedimento oIP = new IdentificadoresPedimento();
                                    IdentificadoresXPedimentoBLL oBLL = new IdentificadoresXPedimentoBLL(li);

                                    oIP.IdPrepedimento = IdPrepedimento;
                                    oIP.IdIdentificador = int.Parse(hdnIdIdentificador.Value);
                                    oIP.Identificador = lblClaveIdentificador.Text;
                                    oIP.Origen = 'P';
                                    oIP.Complemento1 = txtExc.Text;
                                    oIP.Complemento2 = hdnComplemento2.Value;
                                    oIP.Complemento3 = hdnComplemento3.Value;
                                    oIP.IdPartida = int.Parse(hdnIdPartida.Value);

                                    // The identifier is inserted only when no matching record
                                    // comes back, so applying the same row twice adds no
                                    // duplicate.
                                    IList<IdentificadoresPedimento> oList = oBLL.ValidateIXPExist(oIP);

                                    if (oList.Count == 0)
                                    {
                                        oBLL.InsertIdentificadoresXPedimento(oIP);
                                    }
                                }
                                else
                                {
                                    PermisosXPartida oPP = new PermisosXPartida();
                                    PermisosXPartidaBLL oBLL = new PermisosXPartidaBLL(li);

                                    oPP.IdPartida = int.Parse(hdnIdPartida.Value);
                                    oPP.IdPermiso = int.Parse(hdnIdPermiso.Value);
                                    oPP.NumeroPermiso = lblPermisoCode.Text;
                                    // The grid supplies no amounts or discharge signature, so the
                                    // permission is stored with zero values and an empty
                                    // FirmaDescargo.
                                    oPP.ValorComercialDolares = 0;
                                    oPP.CantidadUMTUMC = 0;
                                    oPP.FirmaDescargo = string.Empty;

                                    oBLL.Insert(oPP);
                                }
                                // Clearing the row after it is saved means a second click does not
                                // send the same row again.
                                txtExc.Text = string.Empty;
                                chk.Checked = false;
                            }
                        }
                    }
                }

                // Shows the saved message when at least one row was checked, and otherwise asks
                // the user to select a record.
                if (IsSelected)
                {
                    lblMessage.Text = Resources.SupplyTrack.CambiosGuardados;
                    lblMessage.Visible = true;
                }
                else
                {
                    lblMessage.Text = Resources.SupplyTrack.SelectRecord;
                    lblMessage.Visible = true;
                }
            }
            catch (System.Exception ex)
            {
                lblMessage.Text = ex.Message;
                lblMessage.Visible = true;
                upGrdNormasXFraccion.Update();
            }
        }

        protected void btnAplyPermiso_Click(object sender, EventArgs e)
        {
        }

        protected void loadddl()
        {
            ddlPermisoCode.DataSource = lstPermisos();
            ddlPermisoCode.DataBind();
        }

        /// <summary>
        /// Builds the drop-down list from SelectAllPermission(-1). It then puts a "(---)" entry
        /// with IdPermiso -1 at index 0, so the list opens on no real permission. This method gets
        /// its login info from SupplyTrackPage.getLoginInfo() rather than from li.
        /// </summary>
        public IList<Permisos> lstPermisos()
        {
            int idPermiso = -1;
            PermisosBLL oBLL = new PermisosBLL(SupplyTrackPage.getLoginInfo());
            IList<Permisos> lpbytype = new List<Permisos>();
            lpbytype = oBLL.SelectAllPermission(idPermiso);

            Permisos objPermiso = new Permisos();
            objPermiso.ClavePermiso = "(---)";
            objPermiso.IdPermiso = -1;
            lpbytype.Insert(0, objPermiso);

            return lpbytype;
        }

         /// <summary>
         /// A static page method that client script can call, returning JSON with page fixed at 1,
         /// total and records both set to the list's count, and rows holding one single-cell array
         /// per description string.
         /// </summary>
         [WebMethod]
         [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
         public static string GetDescByFraccion(int IdPrepedimento, string Fraccion)
        {
            SupplyTrack.Objects.LoginInfo _li = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            NormasXFraccionBLL _NormasXFraccionBLL = new NormasXFraccionBLL(_li);
            IList<string> listDesc = null;

            var data = new
            {
                page = 1,
                total = listDesc.Count(),
                records = listDesc.Count(),
                rows = from item in listDesc
                       select new { cell = new string[]{
                        item
                       }}
            };
            return JsonConvert.SerializeObject(data);
        }

    }
}
