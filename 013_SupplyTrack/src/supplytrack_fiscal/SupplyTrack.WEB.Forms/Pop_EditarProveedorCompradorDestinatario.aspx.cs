/*
 * Lets a user edit and delete the supplier/buyer and recipient records attached to one
 * prepedimento, which is identified by the IdPrepedimento query string. Page_Load checks the
 * user's role, binds both Obout grids with their edit fields disabled on the first request, and on
 * every request locks the page when the pedimento is modulated. Selecting a grid row copies it
 * into the edit fields, enables them and rebuilds that section's country, state and city dropdown
 * cascade from the catalog. The apply buttons and grid delete events write changes back only after
 * three checks: the id is positive, the pedimento is not modulated, and the id belongs to the
 * current prepedimento. After each write the page rebinds the grid, disables the fields and clears
 * them. Between the select and the apply, the selected record id is carried across postbacks in a
 * hidden field.
 */
#region Directives

#region System
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data;
#endregion

#region Custom
using SupplyTrack.Objects;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects.Others;
using Brimelor.Shared;
using Obout.Grid;
#endregion

#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_EditarProveedorCompradorDestinatario : SupplyTrackPage
    {

        #region Properties
        /// <summary>
        /// Query-string id of the prepedimento being edited, read again on every access. Grid
        /// fills, membership checks and modulation checks all use it. A missing value gives -1,
        /// which makes the Inicializar methods bind an empty grid and the Pertenece checks return
        /// false. A non-numeric value makes int.Parse throw.
        /// </summary>
        private int IdPrepedimento
        {
            get { return (Request.QueryString["IdPrepedimento"] != null) ? int.Parse(Request.QueryString["IdPrepedimento"].ToString()) : -1; }
        }
        #endregion

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Built from the session's login info. The role check runs on every request, postbacks
            // included, before any grid or data work.
            SecurityBLL Security = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

            // Cargamos los permisos para este usuario
            if (!Security.IsInRole("1681"))
            {
                // Si no tiene el permiso para acceder
                Response.Redirect("~/formas/noacceso.aspx");
            }
            // Grids are bound and fields disabled only on the first request. On postbacks, the
            // handlers below rebind the grid they change.
            if (!IsPostBack)
            {
                // Inicializamos el Grid
                InicializarProveedorComprador();
                InicializarDestinatario();
                habilitarCamposProveedorComprador(false);
                habilitarCamposDestinatario(false);
            }

            // Checked on every request, not only the first, so the grids and fields are locked on
            // each load while the pedimento is modulated. The write handlers also check it again
            // before touching data.
            if (IsPedimentoModulado(IdPrepedimento))
                PedimentoModulado();

            // This new instance is replaced by the one the lookup returns. Only TipoOperacion is
            // read from it.
            Pedimento objPedimento = new Pedimento();
            PedimentoBLL bllPedimento = new PedimentoBLL(SupplyTrackPage.getLoginInfo());

            objPedimento = bllPedimento.ObetenerPedimentoPorId(IdPrepedimento);
            // When TipoOperacion equals 1, the recipient row is hidden. Its grid is still bound by
            // the code above.
            if (objPedimento.TipoOperacion == 1)
                trDestinatario.Visible = false;
        }


        #region buttons
        /// <summary>
        /// Writes the edited supplier/buyer fields over the record whose id
        /// grdProveedorComprador_Select stored in hdfIdProveedorComprador.
        /// </summary>
        protected void btnApplyProveedorComprador_OnClick(object sender, EventArgs e)
        {
            PrepedimentoProveedorCompradorBLL prepedimentoProveedorCompradorBLL = new PrepedimentoProveedorCompradorBLL(SupplyTrackPage.getLoginInfo());
            PrepedimentoProveedorComprador objPrepedimentoProveedorComprador = new PrepedimentoProveedorComprador();

            // Guardamos los datos en el objeto
            objPrepedimentoProveedorComprador.IdPrepedimentoProveedorComprador = int.Parse(hdfIdProveedorComprador.Value);
            objPrepedimentoProveedorComprador.RazonSocial = txtRazonSocialProveedorComprador.Text;
            objPrepedimentoProveedorComprador.TaxId = txtRFCProveedorComprador.Text;            
            objPrepedimentoProveedorComprador.CP = txtCpProveedor.Text;
            // The location ids come from the dropdowns, where the "(---)" placeholder converts to
            // -1. The state and city names stored alongside them are the selected items' display
            // text.
            objPrepedimentoProveedorComprador.IdPais = Convert.ToInt32(ddlPaisProveedor.SelectedValue);
            objPrepedimentoProveedorComprador.IdEstado = Convert.ToInt32(ddlEstadoProveedor.SelectedValue);
            objPrepedimentoProveedorComprador.Estado = ddlEstadoProveedor.SelectedItem.Text;
            objPrepedimentoProveedorComprador.IdCiudad = Convert.ToInt32(ddlCiudadProveedor.SelectedValue);
            objPrepedimentoProveedorComprador.Ciudad = ddlCiudadProveedor.SelectedItem.Text;
            objPrepedimentoProveedorComprador.ExtNumber = txtExtNumProveedor.Text;
            objPrepedimentoProveedorComprador.IntNumber = txtIntNumProveedor.Text;
            objPrepedimentoProveedorComprador.Neighborhood = txtColoniaProveedor.Text;
            // The checkbox state maps directly to the Vinculacion flag.
            if (chkVinculacionProveedorComprador.Checked)
                objPrepedimentoProveedorComprador.Vinculacion = true;
            else
                objPrepedimentoProveedorComprador.Vinculacion = false;
            objPrepedimentoProveedorComprador.Direccion = txtDireccionProveedorComprador.Text;
            // These guards short-circuit in order. A non-positive id, such as the "-1" left by
            // limpiarCamposProveedorComprador, skips both database checks. A modulated pedimento
            // blocks the update. The id must be one of this prepedimento's records, so a value
            // carried in the hidden field is never written against another prepedimento. If a
            // guard fails, nothing is written and the form still resets.
            if (objPrepedimentoProveedorComprador.IdPrepedimentoProveedorComprador > 0
                && !IsPedimentoModulado(IdPrepedimento)
                && PerteneceProveedorComprador(objPrepedimentoProveedorComprador.IdPrepedimentoProveedorComprador))
                prepedimentoProveedorCompradorBLL.UpdatePrepedimentoProveedorComprador(objPrepedimentoProveedorComprador);

            // Inicializamos el Grid
            InicializarProveedorComprador();
            // Rebinding, then disabling, then clearing returns the section to its read-only
            // starting state whether or not the update ran.
            habilitarCamposProveedorComprador(false);
            limpiarCamposProveedorComprador();
        }

        #endregion
        /// <summary>
        /// Takes the id from the grid's own record rather than from the hidden edit field, so a
        /// delete does not depend on a prior select.
        /// </summary>
        protected void grdProveedorComprador_Delete(object sender, GridRecordEventArgs e)
        {
            PrepedimentoProveedorCompradorBLL prepedimentoProveedorCompradorBLL = new PrepedimentoProveedorCompradorBLL(SupplyTrackPage.getLoginInfo());
            int IdPrepedimentoProveedorComprador;

            // Recuperamos datos del grid
            IdPrepedimentoProveedorComprador = int.Parse(e.Record["IdPrepedimentoProveedorComprador"].ToString());

            // Eliminamos el registro
            if (IdPrepedimentoProveedorComprador > 0
                && !IsPedimentoModulado(IdPrepedimento)
                && PerteneceProveedorComprador(IdPrepedimentoProveedorComprador))
                prepedimentoProveedorCompradorBLL.DeletePrepedimentoProveedorComprador(IdPrepedimentoProveedorComprador);

            // Inicializamos el Grid
            InicializarProveedorComprador();
            // Clearing also sets the hidden id back to "-1". An apply without a new selection
            // therefore cannot target the deleted id.
            habilitarCamposProveedorComprador(false);
            limpiarCamposProveedorComprador();
        }

        /// <summary>
        /// Loads the selected grid record into the edit fields, then rebuilds the location
        /// dropdowns from the stored record.
        /// </summary>
        protected void grdProveedorComprador_Select(object sender, GridRecordEventArgs e)
        {
            PrepedimentoProveedorCompradorBLL prepedimentoProveedorCompradorBLL = new PrepedimentoProveedorCompradorBLL(SupplyTrackPage.getLoginInfo());
            PrepedimentoProveedorComprador objPrepedimentoProveedorComprador = new PrepedimentoProveedorComprador();

            // The supplier/buyer location dropdowns are not part of
            // habilitarCamposProveedorComprador, so this call leaves their enabled state
            // unchanged.
            habilitarCamposProveedorComprador(true);
            // Obtenemos los datos del grid y los guardamos en los txt
            hdfIdProveedorComprador.Value = ((Hashtable)e.RecordsCollection[0])["IdPrepedimentoProveedorComprador"].ToString();
            // Only RecordsCollection[0] is read. If several rows arrive, the first one is the one
            // edited.
            txtRazonSocialProveedorComprador.Text = ((Hashtable)e.RecordsCollection[0])["RazonSocial"].ToString();
            txtRFCProveedorComprador.Text = ((Hashtable)e.RecordsCollection[0])["TaxId"].ToString();
            txtDireccionProveedorComprador.Text = ((Hashtable)e.RecordsCollection[0])["Direccion"].ToString();
            txtCpProveedor.Text = ((Hashtable)e.RecordsCollection[0])["CP"].ToString();
            txtExtNumProveedor.Text= ((Hashtable)e.RecordsCollection[0])["ExtNumber"].ToString();
            txtIntNumProveedor.Text = ((Hashtable)e.RecordsCollection[0])["IntNumber"].ToString();
            txtColoniaProveedor.Text = ((Hashtable)e.RecordsCollection[0])["Neighborhood"].ToString();
            // The link flag arrives as display text. Exactly "NO" unchecks the box; any other
            // value, including an empty one, checks it.
            if (((Hashtable)e.RecordsCollection[0])["VinculacionText"].ToString() == "NO")
                chkVinculacionProveedorComprador.Checked = false;
            else
                chkVinculacionProveedorComprador.Checked = true;

            //Recuperar los datos Origen de la base de datos
            objPrepedimentoProveedorComprador = prepedimentoProveedorCompradorBLL.SelectPrepedimentoDatosProveedorById(int.Parse(hdfIdProveedorComprador.Value));

            // Location ids are taken from the record reloaded by id above, not from the grid row.
            // The country list is rebuilt on every select because limpiarCamposProveedorComprador
            // empties the dropdown entirely.
            string strConnectionString = ApplicationSettings.ConnectionString;
            // Countries are sorted by name and bound with a "(---)" entry of value -1 at the top.
            DataView dvPais = clsCatalogos.ConsultaCatalogo(strConnectionString, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
            dvPais.Sort = " nombre asc ";
            LlenarCombo(ddlPaisProveedor, dvPais, "Nombre", "IdCatalogo", true);

            if (Convert.ToInt32(objPrepedimentoProveedorComprador.IdPais) > 0)
            {
                // Loading states with -1 selects the state placeholder and leaves the city list
                // with only its placeholder. The stored state and city are then selected one level
                // at a time.
                ddlPaisProveedor.SelectedValue = objPrepedimentoProveedorComprador.IdPais.ToString();
                // Llenamos el combo de estado con respecto al pais
                LlenarComboEstadoProveedor(int.Parse(ddlPaisProveedor.SelectedValue), -1);

                if (int.Parse(objPrepedimentoProveedorComprador.IdEstado.ToString()) > 0)
                {
                    // Setting SelectedValue to a value missing from a DropDownList throws, so each
                    // id is looked up first. Example: IdEstado 40 is absent from the freshly
                    // loaded list, so the state falls back to "-1" and the city list keeps only
                    // its placeholder.
                    if (ddlEstadoProveedor.Items.FindByValue(objPrepedimentoProveedorComprador.IdEstado.ToString()) != null)
                    {
                        ddlEstadoProveedor.SelectedValue = objPrepedimentoProveedorComprador.IdEstado.ToString();
                        // Llenamos el combo de ciudad con respecto al estado
                        LlenarComboCiudadProveedor(int.Parse(ddlEstadoProveedor.SelectedValue), -1);

                        // An IdCiudad of 0 or less leaves the city on the placeholder selected
                        // while its list was loaded.
                        if (int.Parse(objPrepedimentoProveedorComprador.IdCiudad.ToString()) > 0)
                        {
                            if (ddlCiudadProveedor.Items.FindByValue(objPrepedimentoProveedorComprador.IdCiudad.ToString()) != null)
                            {
                                ddlCiudadProveedor.SelectedValue = objPrepedimentoProveedorComprador.IdCiudad.ToString();
                            }
                            else
                                ddlCiudadProveedor.SelectedValue = "-1";
                        }
                    }
                    else
                        ddlEstadoProveedor.SelectedValue = "-1";
                }
            }
        }
        /// <summary>
        /// Follows the same flow as the supplier/buyer apply, but without a link flag. The id comes
        /// from hdfIdPrepedimentoDatosDestinatario, which grdDestinatario_Select sets.
        /// </summary>
        protected void btnApplyDestinatario_OnClick(object sender, EventArgs e)
        {
            PrepedimentoDatosDestinatarioBLL prepedimentoDatosDestinatarioBLL = new PrepedimentoDatosDestinatarioBLL(SupplyTrackPage.getLoginInfo());
            PrepedimentoDatosDestinatario objPrepedimentoDatosDestinatario = new PrepedimentoDatosDestinatario();

            // Guardamos los datos en el objeto
            objPrepedimentoDatosDestinatario.IdPrepedimentoDatosDestinatario = int.Parse(hdfIdPrepedimentoDatosDestinatario.Value);
            objPrepedimentoDatosDestinatario.RFC = txtRFCDestinatario.Text;
            objPrepedimentoDatosDestinatario.RazonSocial = txtRazonSocialDestinatario.Text;
            objPrepedimentoDatosDestinatario.Direccion = txtDireccionDesinatario.Text;
            objPrepedimentoDatosDestinatario.CP = txtCPDesinatario.Text;
            // As above, the placeholder converts to -1, and the state and city names are the
            // selected items' display text.
            objPrepedimentoDatosDestinatario.IdPais = Convert.ToInt32(ddlPaisDestinatario.SelectedValue);
            objPrepedimentoDatosDestinatario.IdEstado = Convert.ToInt32(ddlEstadoDestinatario.SelectedValue);
            objPrepedimentoDatosDestinatario.Estado = ddlEstadoDestinatario.SelectedItem.Text;
            objPrepedimentoDatosDestinatario.IdCiudad = Convert.ToInt32(ddlCiudadDestinatario.SelectedValue);
            objPrepedimentoDatosDestinatario.Ciudad = ddlCiudadDestinatario.SelectedItem.Text;
            objPrepedimentoDatosDestinatario.ExtNumber = txtExtNumDestinatario.Text;
            objPrepedimentoDatosDestinatario.IntNumber = txtIntNumDestinatario.Text;
            objPrepedimentoDatosDestinatario.Neighborhood = txtColoniaDestinatario.Text;
            
            // Same guard order: a positive id, a pedimento that is not modulated, and an id among
            // this prepedimento's recipients. Otherwise nothing is written, but the form is still
            // reset.
            if (objPrepedimentoDatosDestinatario.IdPrepedimentoDatosDestinatario > 0
                && !IsPedimentoModulado(IdPrepedimento)
                && PerteneceDestinatario(objPrepedimentoDatosDestinatario.IdPrepedimentoDatosDestinatario))
                prepedimentoDatosDestinatarioBLL.UpdatePrepedimentoDatosDestinatario(objPrepedimentoDatosDestinatario);

            // Inicializamos el Grid
            InicializarDestinatario();
            habilitarCamposDestinatario(false);
            limpiarCamposDestinatario();
        }
        /// <summary>
        /// Deletes using the grid record's id, with the same three guards as the apply.
        /// </summary>
        protected void grdDestinatario_Delete(object sender, GridRecordEventArgs e)
        {
            PrepedimentoDatosDestinatarioBLL prepedimentoDatosDestinatarioBLL = new PrepedimentoDatosDestinatarioBLL(SupplyTrackPage.getLoginInfo());
            int IdPrepedimentoDatosDestinatario;

            // Recuperamos datos del grid
            IdPrepedimentoDatosDestinatario = int.Parse(e.Record["IdPrepedimentoDatosDestinatario"].ToString());
            if (IdPrepedimentoDatosDestinatario > 0
                && !IsPedimentoModulado(IdPrepedimento)
                && PerteneceDestinatario(IdPrepedimentoDatosDestinatario))
                prepedimentoDatosDestinatarioBLL.DeletePrepedimentoDatosDestinatario(IdPrepedimentoDatosDestinatario);
            // Rebinds, disables and clears, leaving the hidden recipient id at "-1".
            InicializarDestinatario();
            habilitarCamposDestinatario(false);
            limpiarCamposDestinatario();
        }

        /// <summary>
        /// Loads the first selected recipient into the fields. It then rebuilds the recipient
        /// cascade with LlenarComboEstado and LlenarComboCiudad, which target the Destinatario
        /// dropdowns.
        /// </summary>
        protected void grdDestinatario_Select(object sender, GridRecordEventArgs e)
        {
            PrepedimentoDatosDestinatarioBLL prepedimentoDatosDestinatarioBLL = new PrepedimentoDatosDestinatarioBLL(SupplyTrackPage.getLoginInfo());

            // All recipient controls are enabled here, including the three location dropdowns.
            habilitarCamposDestinatario(true);
            // Obtenemos los datos del grid y los guardamos en los txt
            hdfIdPrepedimentoDatosDestinatario.Value = ((Hashtable)e.RecordsCollection[0])["IdPrepedimentoDatosDestinatario"].ToString();
            txtRazonSocialDestinatario.Text = ((Hashtable)e.RecordsCollection[0])["RazonSocial"].ToString();
            txtRFCDestinatario.Text = ((Hashtable)e.RecordsCollection[0])["RFC"].ToString();
            txtDireccionDesinatario.Text = ((Hashtable)e.RecordsCollection[0])["Direccion"].ToString();
            txtCPDesinatario.Text = ((Hashtable)e.RecordsCollection[0])["CP"].ToString();            
            txtExtNumDestinatario.Text = ((Hashtable)e.RecordsCollection[0])["ExtNumber"].ToString();
            txtIntNumDestinatario.Text = ((Hashtable)e.RecordsCollection[0])["IntNumber"].ToString();
            txtColoniaDestinatario.Text = ((Hashtable)e.RecordsCollection[0])["Neighborhood"].ToString();

            //Recuperar los datos Origen de la base de datos
            PrepedimentoDatosDestinatario objPrepedimentoDatosDestinatario = prepedimentoDatosDestinatarioBLL.SelectPrepedimentoDatosDestinatarioById(int.Parse(hdfIdPrepedimentoDatosDestinatario.Value));

            string strConnectionString = ApplicationSettings.ConnectionString;
            // Same country catalog query, sorting and placeholder as in the supplier/buyer select.
            DataView dvPais = clsCatalogos.ConsultaCatalogo(strConnectionString, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
            dvPais.Sort = " nombre asc ";
            LlenarCombo(ddlPaisDestinatario, dvPais, "Nombre", "IdCatalogo", true);

            // Same cascade as grdProveedorComprador_Select. State and city are selected only after
            // FindByValue confirms they exist in the newly loaded list; otherwise the -1
            // placeholder is chosen.
            if (Convert.ToInt32(objPrepedimentoDatosDestinatario.IdPais) > 0)
            {
                ddlPaisDestinatario.SelectedValue = objPrepedimentoDatosDestinatario.IdPais.ToString();
                // Llenamos el combo de estado con respecto al pais
                LlenarComboEstado(int.Parse(ddlPaisDestinatario.SelectedValue), -1);

                if (int.Parse(objPrepedimentoDatosDestinatario.IdEstado.ToString()) > 0)
                {
                    if (ddlEstadoDestinatario.Items.FindByValue(objPrepedimentoDatosDestinatario.IdEstado.ToString()) != null)
                    {
                        ddlEstadoDestinatario.SelectedValue = objPrepedimentoDatosDestinatario.IdEstado.ToString();
                        // Llenamos el combo de ciudad con respecto al estado
                        LlenarComboCiudad(int.Parse(ddlEstadoDestinatario.SelectedValue), -1);

                        if (int.Parse(objPrepedimentoDatosDestinatario.IdCiudad.ToString()) > 0)
                        {
                            if (ddlCiudadDestinatario.Items.FindByValue(objPrepedimentoDatosDestinatario.IdCiudad.ToString()) != null)
                            {
                                ddlCiudadDestinatario.SelectedValue = objPrepedimentoDatosDestinatario.IdCiudad.ToString();
                            }
                            else
                                ddlCiudadDestinatario.SelectedValue = "-1";
                        }
                    }
                    else
                        ddlEstadoDestinatario.SelectedValue = "-1";
                }
            }
        }

        /// <summary>
        /// Reloads states for the chosen country. Choosing the placeholder (-1) resets both the
        /// state and city lists to the placeholder only.
        /// </summary>
        protected void ddlPaisDestinatario_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Llenamos el combo de estado con respecto al pais seleccionado
            LlenarComboEstado(int.Parse(ddlPaisDestinatario.SelectedValue), -1);
        }

        /// <summary>
        /// Reloads cities for the chosen state. Choosing the placeholder leaves a city list with
        /// only the placeholder.
        /// </summary>
        protected void ddlEstadoDestinatario_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Llenamos el combo de ciudad con respecto al estado seleccionado
            LlenarComboCiudad(int.Parse(ddlEstadoDestinatario.SelectedValue), -1);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Binds every supplier/buyer record of the current prepedimento into the grid. Without a
        /// positive id, the grid is bound to null.
        /// </summary>
        private void InicializarProveedorComprador()
        {
            if (IdPrepedimento > 0)
            {
                PrepedimentoProveedorCompradorBLL prepedimentoProveedorCompradorBLL = new PrepedimentoProveedorCompradorBLL(SupplyTrackPage.getLoginInfo());
                IList<PrepedimentoProveedorComprador> listPrepedimentoProveedorComprador;
                PrepedimentoProveedorComprador objPrepedimentoProveedorComprador = new PrepedimentoProveedorComprador();
                objPrepedimentoProveedorComprador.IdPrepedimento = IdPrepedimento;
                // The culture is cut to its first two characters (for example "es-MX" becomes
                // "es"), while the grid fill below receives the full culture string.
                objPrepedimentoProveedorComprador.Culture = Session["culture"].ToString().Substring(0, 2);

                // Page size is then set to the record count so all rows fit on one page. For
                // example, 4 records give PageSize 4.
                listPrepedimentoProveedorComprador = prepedimentoProveedorCompradorBLL.SelectPrepedimentoProveedorCompradorByIdPrepedimento(objPrepedimentoProveedorComprador);

                // Indicamos la cantidad de registros a mostrar  
                grdProveedorComprador.PageSize = listPrepedimentoProveedorComprador.Count;

                // Llenamos el Grid
                FillObjects.FillOboutGrid(grdProveedorComprador, listPrepedimentoProveedorComprador, Session["culture"].ToString());
            }
            else
            {
                FillObjects.FillOboutGrid(grdProveedorComprador, null, Session["culture"].ToString());
            }
        }

        /// <summary>
        /// Same as InicializarProveedorComprador, for the recipient grid.
        /// </summary>
        private void InicializarDestinatario()
        {
            if (IdPrepedimento > 0)
            {
                PrepedimentoDatosDestinatarioBLL prepedimentoDatosDestinatarioBLL = new PrepedimentoDatosDestinatarioBLL(SupplyTrackPage.getLoginInfo());
                IList<PrepedimentoDatosDestinatario> listPrepedimentoDatosDestinatario;
                PrepedimentoDatosDestinatario objPrepedimentoDatosDestinatario = new PrepedimentoDatosDestinatario();
                objPrepedimentoDatosDestinatario.IdPrepedimento = IdPrepedimento;
                objPrepedimentoDatosDestinatario.Culture = Session["culture"].ToString().Substring(0, 2);

                // The page size again equals the record count, so recipients are not split across
                // pages.
                listPrepedimentoDatosDestinatario = prepedimentoDatosDestinatarioBLL.SelectPrepedimentoDatosDestinatarioByIdPrepedimento(objPrepedimentoDatosDestinatario);

                // Indicamos la cantidad de registros a mostrar  
                grdDestinatario.PageSize = listPrepedimentoDatosDestinatario.Count;
                
                // Llenamos el Grid
                FillObjects.FillOboutGrid(grdDestinatario, listPrepedimentoDatosDestinatario, Session["culture"].ToString());
            }
            else
            {
                FillObjects.FillOboutGrid(grdDestinatario, null, Session["culture"].ToString());
            }
        }

        /// <summary>
        /// Binds dv to cbo with the given text and value columns. The "(---)" item with value -1 is
        /// inserted at index 0 after DataBind, so the binding does not replace it. Every caller
        /// here passes true, so -1 consistently means that nothing is chosen.
        /// </summary>
        private void LlenarCombo(System.Web.UI.WebControls.DropDownList cbo, System.Data.DataView dv, string strTexto, string strValor, bool AgregarItem)
        {
            cbo.DataTextField = strTexto;
            cbo.DataValueField = strValor;
            cbo.DataSource = dv;
            cbo.DataBind();

            if (AgregarItem)
            {
                System.Web.UI.WebControls.ListItem objItem = new System.Web.UI.WebControls.ListItem("(---)", "-1");
                cbo.Items.Insert(0, objItem);
            }
        }

        /// <summary>
        /// Llena el combo de estado de acuerdo al pais seleccionado
        /// </summary>
        /// <param name="idPais">Id del pais</param>
        /// <param name="idEstado">Id del estado</param>
        private void LlenarComboEstado(int idPais, int idEstado)
        {
            // Limpiamos los combos siguientes
            LimpiarCombo(ddlCiudadDestinatario);
            // The city list is cleared first so it never shows cities from the previous country.
            // With idPais -1, the state list is reduced to its placeholder. Otherwise states are
            // loaded, idEstado is selected, and cities are loaded for that state; with -1, the
            // result is a placeholder-only city list.
            if (idPais == -1)
            {
                LimpiarCombo(ddlEstadoDestinatario);
            }
            else
            {
                string strConnectionString = ApplicationSettings.ConnectionString;
                DataView dvEstado = clsCatalogos.ConsultaCatalogo(strConnectionString, int.MinValue, idPais, 23, true, Session["culture"].ToString()).Tables[0].DefaultView;
                dvEstado.Sort = " Nombre asc ";
                LlenarCombo(ddlEstadoDestinatario, dvEstado, "Nombre", "IdCatalogo", true);
                // Every caller passes -1, which matches the placeholder that LlenarCombo inserted,
                // so this assignment does not throw.
                ddlEstadoDestinatario.SelectedValue = idEstado.ToString();

                // Llenamos el combo de ciudad dependiendo del estado
                LlenarComboCiudad(idEstado, -1);
            }
        }


        /// <summary>
        /// Limpia el combo
        /// </summary>
        /// <param name="cbo">Referencia al combo que se va a limpiar</param>
        private void LimpiarCombo(DropDownList cbo)
        {
            // Leaves exactly one item: the "(---)" placeholder with value -1, the same entry that
            // LlenarCombo adds.
            cbo.Items.Clear();
            cbo.Items.Insert(0, new ListItem("(---)", "-1"));
        }

        /// <summary>
        /// Llena el combo de ciudad de acuerdo con el estado seleccionado
        /// </summary>
        /// <param name="idEstado">Id del estado</param>
        /// <param name="idCiudad">Id de la ciudad seleccionar como predeterminado si se manda -1 no se elige ningun predeterminado</param>
        private void LlenarComboCiudad(int idEstado, int idCiudad)
        {
            // With a real state id, cities are loaded and sorted by name. If idCiudad is above -1,
            // it is searched by value first. If that leaves the placeholder selected, the catalog
            // name for that id is matched against item text instead.
            if (idEstado == -1)
            {
                LimpiarCombo(ddlCiudadDestinatario);
            }
            else
            {
                string strConnectionString = ApplicationSettings.ConnectionString;
                DataView dvCiudad = clsCatalogos.ConsultaCatalogo(strConnectionString, int.MinValue, idEstado, 10, true, Session["culture"].ToString()).Tables[0].DefaultView;
                dvCiudad.Sort = " Nombre asc ";
                LlenarCombo(ddlCiudadDestinatario, dvCiudad, "Nombre", "IdCatalogo", true);

                // Si se mando una ciudad como valor predeterminado, seleccionarla
                if (idCiudad > -1)
                {
                    // Example: idCiudad 12 is not among the item values, so "-1" stays selected.
                    // The name of catalog entry 12 is then fetched and searched for as text.
                    BuscarEnCombo(ddlCiudadDestinatario, idCiudad.ToString());
                    if (ddlCiudadDestinatario.SelectedValue == "-1")
                    {
                        BuscarEnCombo(ddlCiudadDestinatario, new CatalogoBLL(new LoginInfo()).SelectNameFromCatalogo(new Catalogo { IdCatalog = idCiudad }));
                    }
                }
            }
        }

        /// <summary>
        /// Busca y posiciona el item seleccionado del combo, mandado la clave.
        /// </summary>
        /// <param name="Combo">DropDownList en el que se va a buscar</param>
        /// <param name="Valor">El valor o texto que se esta buscando</param>
        public void BuscarEnCombo(DropDownList Combo, string Valor)
        {
            // Selects the first item matching Valor, first by value and then by display text. The
            // text scan always runs, so a text match overrides any earlier value match.
            Boolean Busqueda = false;
            int valorNumerico;
            // The value scan runs only for a positive integer. A city name, or a value such as "0"
            // or "-1", is matched by text alone.
            if (int.TryParse(Valor, out valorNumerico) && valorNumerico > 0)
            {
                for (int i = 0; i <= Combo.Items.Count - 1; i++)
                {
                    if (Combo.Items[i].Value == Valor)
                    {
                        Combo.SelectedIndex = i;
                        Busqueda = true;
                        break;
                    }
                }
            }

            // Buscar tambien por el texto
            for (int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Text == Valor)
                {
                    Combo.SelectedIndex = i;
                    Busqueda = true;
                    break;
                }
            }

            // When neither scan matches, the selection stays where it was and the selected item's
            // display text is changed to "()".
            if (!Busqueda)
                Combo.SelectedItem.Text = "()";
        }



        /// <summary>
        /// Resets the supplier/buyer form. The hidden id becomes "-1", so the apply guard skips any
        /// update until a row is selected again. The location dropdowns are emptied completely, not
        /// reset to the placeholder, and the next select rebuilds them.
        /// </summary>
        public void limpiarCamposProveedorComprador()
        {
            hdfIdProveedorComprador.Value = "-1";
            txtRazonSocialProveedorComprador.Text = string.Empty;
            txtRFCProveedorComprador.Text = string.Empty;
            txtDireccionProveedorComprador.Text = string.Empty;
            chkVinculacionProveedorComprador.Checked = false;
            ddlCiudadProveedor.Items.Clear();
            ddlEstadoProveedor.Items.Clear();
            ddlPaisProveedor.Items.Clear();
            txtCpProveedor.Text = string.Empty;
            txtExtNumProveedor.Text = string.Empty;
            txtIntNumProveedor.Text = string.Empty;
            txtColoniaProveedor.Text = string.Empty;
        }

        /// <summary>
        /// Resets the recipient form in the same way. The hidden id becomes "-1", and the three
        /// location dropdowns are left with no items.
        /// </summary>
        public void limpiarCamposDestinatario()
        {
            hdfIdPrepedimentoDatosDestinatario.Value = "-1";
            txtRazonSocialDestinatario.Text = string.Empty;
            txtRFCDestinatario.Text = string.Empty;
            txtDireccionDesinatario.Text = string.Empty;
            txtCPDesinatario.Text = string.Empty;
            ddlPaisDestinatario.Items.Clear();
            ddlEstadoDestinatario.Items.Clear();
            ddlCiudadDestinatario.Items.Clear();
            txtExtNumDestinatario.Text = string.Empty;
            txtIntNumDestinatario.Text = string.Empty;
            txtColoniaDestinatario.Text = string.Empty;
        }

        /// <summary>
        /// Enables or disables the supplier/buyer text fields, checkbox and apply button together.
        /// This section's location dropdowns are not included.
        /// </summary>
        public void habilitarCamposProveedorComprador(Boolean estado)
        {
            txtRazonSocialProveedorComprador.Enabled = estado;
            txtRFCProveedorComprador.Enabled = estado;
            txtDireccionProveedorComprador.Enabled = estado;
            chkVinculacionProveedorComprador.Enabled = estado;
            btnApplyProveedorComprador.Enabled = estado;
            txtExtNumProveedor.Enabled = estado;
            txtIntNumProveedor.Enabled = estado;
            txtColoniaProveedor.Enabled = estado;
        }

        /// <summary>
        /// Enables or disables every recipient edit control, including its three location dropdowns
        /// and the apply button.
        /// </summary>
        public void habilitarCamposDestinatario(Boolean estado)
        {
            txtRazonSocialDestinatario.Enabled = estado;
            txtRFCDestinatario.Enabled = estado;
            txtDireccionDesinatario.Enabled = estado;
            txtCPDesinatario.Enabled = estado;
            ddlPaisDestinatario.Enabled = estado;
            ddlEstadoDestinatario.Enabled = estado;
            ddlCiudadDestinatario.Enabled = estado;
            btnApplyDestinatario.Enabled = estado;
            txtExtNumDestinatario.Enabled = estado;
            txtIntNumDestinatario.Enabled = estado;
            txtColoniaDestinatario.Enabled = estado;
        }

        /// <summary>
        /// Locks both sections. Fields and apply buttons are disabled, and both grids are disabled
        /// with record selection and select postback turned off, so no row can be loaded for
        /// editing. Page_Load calls it on every request while the pedimento is modulated.
        /// </summary>
        public void PedimentoModulado()
        {
            //Se deshabilitan los botones de edición y los renglones del grid
            habilitarCamposDestinatario(false);
            habilitarCamposProveedorComprador(false);
            grdDestinatario.Enabled = false;
            grdDestinatario.AutoPostBackOnSelect = false;
            grdDestinatario.AllowRecordSelection = false;
            grdProveedorComprador.Enabled = false;
            grdProveedorComprador.AutoPostBackOnSelect = false;
            grdProveedorComprador.AllowRecordSelection = false;
        }
        /// <summary>
        /// Queries the business layer on every call with no caching, so Page_Load and each write
        /// handler query it separately.
        /// </summary>
        public bool IsPedimentoModulado(int Id_Prepedimento)
        {
            PedimentoBLL pedimentoBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
            return pedimentoBLL.IsPedimentoModulado(Id_Prepedimento);
        }

        /// <summary>
        /// Reloads the current prepedimento's supplier/buyer list and scans it for the id. It
        /// returns false when there is no positive prepedimento id, when the list is null, or when
        /// no entry matches. The query uses the same two-letter culture as the grid.
        /// </summary>
        private bool PerteneceProveedorComprador(int idProveedorComprador)
        {
            if (IdPrepedimento <= 0)
                return false;
            PrepedimentoProveedorCompradorBLL bll = new PrepedimentoProveedorCompradorBLL(SupplyTrackPage.getLoginInfo());
            PrepedimentoProveedorComprador filtro = new PrepedimentoProveedorComprador();
            filtro.IdPrepedimento = IdPrepedimento;
            filtro.Culture = Session["culture"].ToString().Substring(0, 2);
            IList<PrepedimentoProveedorComprador> lista = bll.SelectPrepedimentoProveedorCompradorByIdPrepedimento(filtro);
            if (lista == null)
                return false;
            foreach (PrepedimentoProveedorComprador item in lista)
            {
                if (item.IdPrepedimentoProveedorComprador == idProveedorComprador)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same membership check for recipient ids, against the current prepedimento's recipient
        /// list.
        /// </summary>
        private bool PerteneceDestinatario(int idDestinatario)
        {
            if (IdPrepedimento <= 0)
                return false;
            PrepedimentoDatosDestinatarioBLL bll = new PrepedimentoDatosDestinatarioBLL(SupplyTrackPage.getLoginInfo());
            PrepedimentoDatosDestinatario filtro = new PrepedimentoDatosDestinatario();
            filtro.IdPrepedimento = IdPrepedimento;
            filtro.Culture = Session["culture"].ToString().Substring(0, 2);
            IList<PrepedimentoDatosDestinatario> lista = bll.SelectPrepedimentoDatosDestinatarioByIdPrepedimento(filtro);
            if (lista == null)
                return false;
            foreach (PrepedimentoDatosDestinatario item in lista)
            {
                if (item.IdPrepedimentoDatosDestinatario == idDestinatario)
                    return true;
            }
            return false;
        }
        #endregion

        #region Methods precedencia



        /// <summary>
        /// Llena el combo de estado de acuerdo al pais seleccionado
        /// </summary>
        /// <param name="idPais">Id del pais</param>
        /// <param name="idEstado">Id del estado</param>
        private void LlenarComboEstadoProveedor(int idPais, int idEstado)
        {
            // Limpiamos los combos siguientes
            LimpiarCombo(ddlCiudadProveedor);
            // Copy of LlenarComboEstado with the same catalog queries and placeholder handling,
            // but it fills ddlEstadoProveedor and ddlCiudadProveedor. The city list is cleared
            // first, and -1 as the country leaves both lists with only their placeholder.
            if (idPais == -1)
            {
                LimpiarCombo(ddlEstadoProveedor);
            }
            else
            {
                string strConnectionString = ApplicationSettings.ConnectionString;
                DataView dvEstado = clsCatalogos.ConsultaCatalogo(strConnectionString, int.MinValue, idPais, 23, true, Session["culture"].ToString()).Tables[0].DefaultView;
                dvEstado.Sort = " Nombre asc ";
                LlenarCombo(ddlEstadoProveedor, dvEstado, "Nombre", "IdCatalogo", true);
                // Callers pass -1 here, which selects the placeholder and avoids selecting a value
                // missing from the list.
                ddlEstadoProveedor.SelectedValue = idEstado.ToString();

                // Llenamos el combo de ciudad dependiendo del estado
                LlenarComboCiudadProveedor(idEstado, -1);
            }
        }

        /// <summary>
        ///  Llena el combo de ciudad de acuerdo con el estado seleccionado
        /// </summary>
        /// <param name="idEstado">Id del estado</param>
        /// <param name="idCiudad">Id de la ciudad seleccionar como predeterminado si se manda -1 no se elige ningun predeterminado</param>
        private void LlenarComboCiudadProveedor(int idEstado, int idCiudad)
        {
            // Copy of LlenarComboCiudad for ddlCiudadProveedor. A -1 state gives a
            // placeholder-only list; otherwise cities are loaded sorted by name.
            if (idEstado == -1)
            {
                LimpiarCombo(ddlCiudadProveedor);
            }
            else
            {
                string strConnectionString = ApplicationSettings.ConnectionString;
                DataView dvCiudad = clsCatalogos.ConsultaCatalogo(strConnectionString, int.MinValue, idEstado, 10, true, Session["culture"].ToString()).Tables[0].DefaultView;
                dvCiudad.Sort = " Nombre asc ";
                LlenarCombo(ddlCiudadProveedor, dvCiudad, "Nombre", "IdCatalogo", true);

                // Si se mando una ciudad como valor predeterminado, seleccionarla
                if (idCiudad > -1)
                {
                    // If the value search leaves "-1" selected, the catalog name for idCiudad is
                    // looked up and matched by text.
                    BuscarEnCombo(ddlCiudadProveedor, idCiudad.ToString());
                    if (ddlCiudadProveedor.SelectedValue == "-1")
                    {
                        BuscarEnCombo(ddlCiudadProveedor, new CatalogoBLL(new LoginInfo()).SelectNameFromCatalogo(new Catalogo { IdCatalog = idCiudad }));
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Reloads supplier/buyer states for the chosen country. The placeholder resets both the
        /// state and city lists.
        /// </summary>
        public void ddlPaisProveedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Llenamos el combo de estado con respecto al pais seleccionado
            LlenarComboEstadoProveedor(int.Parse(ddlPaisProveedor.SelectedValue), -1);
        }

        /// <summary>
        /// Reloads supplier/buyer cities for the chosen state. The placeholder leaves a city list
        /// with only the placeholder.
        /// </summary>
        public void ddlEstadoProveedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Llenamos el combo de ciudad con respecto al estado seleccionado
            LlenarComboCiudadProveedor(int.Parse(ddlEstadoProveedor.SelectedValue), -1);
        }
    }
}
