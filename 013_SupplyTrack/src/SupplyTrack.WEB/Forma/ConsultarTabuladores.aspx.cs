/*
 * Shows one logistic route, taken from the IdRuta query value, as a grid of origin, vias and
 * destination, and offers two tabs: one picks an entity and redirects to Tabuladores.aspx to
 * create a tabulator, and the other searches the route's tabulators by reference number or by
 * filter combos. Page_Load fills everything on the first request, storing the route's transport
 * type in ViewState so later postbacks can reload the dependent combos. The entity-type and entity
 * combos come in mirrored pairs, one per tab, kept in step by their change handlers. Search
 * results are cached in ViewState for paging, and choosing a row either hands its key back to an
 * opener window through startup script or redirects. Only SupplyTrackValidationException is
 * caught, and its message is shown through the cust validator.
 */
namespace SupplyTrack.Formas
{
	using System;
	using System.Configuration;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Resources;
	using System.Globalization;
	using System.Threading;
	using MELTEMEX.SupplyTrack.Clases;
	using SupplyTrack.Tools;
	using SupplyTrack.Exceptions;
	using SupplyTrack.Web;
	using SupplyTrack.BLL;
	using SupplyTrack.Objects;

	public class ConsultarTabuladores : SupplyTrackPage
	{
		protected SupplyTrack.WEB.Sections.PageLayout pageContent;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
		protected System.Web.UI.ScriptManager ScriptManager1;
		protected System.Web.UI.UpdatePanel udpPage;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnNuevo;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnConsultar;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
		protected System.Web.UI.WebControls.Label lblTipoTransporte;
		protected System.Web.UI.WebControls.Label lblNumero;
		protected System.Web.UI.WebControls.Label lblDistancia;
		protected System.Web.UI.WebControls.DataGrid grdRuta;
		protected System.Web.UI.WebControls.DropDownList cboTipoEntidad;
		protected System.Web.UI.WebControls.DropDownList cboEntidad;
		protected System.Web.UI.WebControls.CustomValidator custEntidad;
		protected System.Web.UI.WebControls.ValidationSummary Validationsummary1;
		protected System.Web.UI.WebControls.Button btnContinuar;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnCancelarNuevo;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton radReferencia;
		protected System.Web.UI.WebControls.TextBox txtNumeroReferencia;
		protected System.Web.UI.WebControls.DropDownList cboTiposEntidad;
		protected System.Web.UI.WebControls.DropDownList cboEntidades;
		protected System.Web.UI.WebControls.DropDownList cboProveedoresTransporte;
		protected System.Web.UI.WebControls.DropDownList cboEquipos;
		protected System.Web.UI.WebControls.DropDownList cboTipoCarga;
		protected System.Web.UI.WebControls.DropDownList cboServicio;
		protected System.Web.UI.WebControls.DropDownList cboMoneda;
		protected System.Web.UI.WebControls.ValidationSummary valError;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnNuevoTabulador;
		protected System.Web.UI.WebControls.Button btnNuevaBusqueda;
		protected System.Web.UI.WebControls.Button btnBuscar;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnRutas;
		protected System.Web.UI.WebControls.Label lblResultado;
		protected System.Web.UI.HtmlControls.HtmlTable tblTabuladores;
		protected System.Web.UI.WebControls.DataGrid grdTabuladores;
		protected System.Web.UI.WebControls.CustomValidator cust;
		/// <summary>
		/// Set by Page_Load to "1" when Opcion is "Nuevo" and to "2" for any other Opcion; left as
		/// it is when Opcion is absent.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtAreaVisible;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtTipoConsulta;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnRuta;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;

		/// <summary>
		/// Built on every request in Page_Load, postbacks included, so every handler can read
		/// localized captions and messages from it.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The catch below handles only SupplyTrackValidationException; anything else, such as
			// an absent session culture or a non-numeric IdRuta, propagates out of Page_Load.
			try
			{
				// Carga los resources (archivos .resx) de acuerdo al idioma del usuario
				Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
				// CurrentUICulture picks which .resx strings LocRM returns, while CurrentCulture
				// governs number and date formatting.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
				// The resource base name comes from the AppStrings setting and is resolved against
				// this assembly's embedded resources.
				LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

				// All setup runs on the first request only; postback handlers depend on the combo
				// contents, captions and ViewState values established here surviving through
				// ViewState.
				if (!IsPostBack)
				{
					// The close button works purely in the browser; it stays hidden unless one of
					// the popup branches below shows it.
					btnCerrar.Attributes.Add("onclick", "window.close()");
					btnCerrar.Visible = false;
					// Role checks run before the captions are set, but they change only Enabled,
					// Disabled and Visible, so the captions still apply.
					this.Restricciones();

					// Asignar al botón la leyenda del lenguaje que se esta usando
					btnContinuar.Text = LocRM.GetString("Continuar");
					btnCancelarNuevo.Value = LocRM.GetString("Cancelar");
					btnNuevoTabulador.Value = LocRM.GetString("CrearTabulador");
					btnNuevaBusqueda.Text = LocRM.GetString("NuevaBusqueda");
					btnBuscar.Text = LocRM.GetString("Buscar");
					btnRutas.Value = LocRM.GetString("RutaLogistica");
					btnRuta.Value = LocRM.GetString("RutaLogistica");

					custEntidad.ErrorMessage = LocRM.GetString("reqRequerido");

					// Column positions must match the column order declared for grdRuta; column 0
					// is not relabelled here.
					grdRuta.Columns[1].HeaderText = LocRM.GetString("Codigo");
					grdRuta.Columns[2].HeaderText = LocRM.GetString("Pais");
					grdRuta.Columns[3].HeaderText = LocRM.GetString("Estado");
					grdRuta.Columns[4].HeaderText = LocRM.GetString("Ciudad");
					grdRuta.Columns[5].HeaderText = LocRM.GetString("Puerto");
					grdRuta.Columns[6].HeaderText = LocRM.GetString("CP");

					grdTabuladores.Columns[0].HeaderText = LocRM.GetString("Tabulador");
					grdTabuladores.Columns[1].HeaderText = LocRM.GetString("Cotizacion");

					DataTable oTable;
					DataRow oRow;
					// IdRuta is required; int.Parse throws when it is absent or not numeric, and
					// that exception is not caught below.
					int iIdRuta = int.Parse(Request.QueryString["IdRuta"].ToString());
					string strConnection = ApplicationSettings.ConnectionString;
					oTable = MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.Consultar(strConnection, iIdRuta, Session["culture"].ToString()).Tables[0];
					//Llenado de la información de la Ruta Logística
					if (oTable.Rows.Count > 0)
					{
						oRow = oTable.Rows[0];
						// Saved in ViewState because the provider, equipment, load-type and
						// service reloads in later postbacks all need the route's transport type.
						this.ViewState.Add("IdTipoTransporte", oRow["IdTipoTransporte"].ToString());
						lblTipoTransporte.Text = oRow["TipoTransporte"].ToString();
						lblNumero.Text = oRow["Numero"].ToString();
						// Appends an "s" to the unit name, so a distance of 120 with a unit named
						// like "Kilometro" shows as "120 Kilometros".
						lblDistancia.Text = oRow["Distancia"].ToString() + " " + oRow["UMDistancia"].ToString() + "s";
						// Builds the origin, via and destination rows of grdRuta and points the
						// route buttons at this route.
						this.TablaRutas(oRow, iIdRuta);
					}

					if (Request.QueryString["Opcion"] != null)
					{
						if (Request.QueryString["Opcion"].ToString() == "Nuevo")
							txtAreaVisible.Value = "1";
						else
							txtAreaVisible.Value = "2";
					}

					// Defaults come from the logged-in user's session; the picker branch below may
					// replace them with query-string values.
					string strEntidad = Session["Tipo"].ToString();
					int iEntidad = int.Parse(Session["IdEntidad"].ToString());
					// -1 means nothing chosen, matching the value of the "(------)" item
					// CargarCombo can append; currency starts at int.MinValue instead because it
					// is passed directly to the catalog query first.
					int iIdProveedorOperador = -1;
					int iIdEquipo = -1;
					int iIdTipoCarga = -1;
					int iIdTipoServicio = -1;
					int iIdMoneda = int.MinValue;

					if (Request.QueryString["Menu"] != null)
					{
						// es una ventana popup
						pageContent.PopupMode = true;
						tdCeldaIzq.Visible = false;
						tdCeldaDer.Visible = false;
					}

					// Carga los valores que fueron seleccionados en el formulario de retorno
					if (Request.QueryString["CtlRetorno"] != null || Request.QueryString["controlClientId"] != null)
					{
						pageContent.PopupMode = true;
						tdCeldaIzq.Visible = false;
						tdCeldaDer.Visible = false;
						btnCerrar.Visible = true;
						if (Request.QueryString["TipoEntidad"] != null)
							strEntidad = Request.QueryString["TipoEntidad"];
						if (Request.QueryString["IdEntidad"] != null)
							iEntidad = int.Parse(Request.QueryString["IdEntidad"]);
						if (Request.QueryString["IdProveedorTransporte"] != null)
							iIdProveedorOperador = int.Parse(Request.QueryString["IdProveedorTransporte"]);
						if (Request.QueryString["IdEquipo"] != null)
							iIdEquipo = int.Parse(Request.QueryString["IdEquipo"]);
						if (Request.QueryString["IdTipoCarga"] != null)
							iIdTipoCarga = int.Parse(Request.QueryString["IdTipoCarga"]);
						if (Request.QueryString["IdTipoServicio"] != null)
							iIdTipoServicio = int.Parse(Request.QueryString["IdTipoServicio"]);
						if (Request.QueryString["IdMoneda"] != null)
							iIdMoneda = int.Parse(Request.QueryString["IdMoneda"]);

						btnRutas.Visible = false;
						btnRuta.Visible = false;
					}

					// Si se esta redireccionando despues de agregar un registro, registra cierre
					if (Request.QueryString["RedirPopup"] != null)
					{
						pageContent.PopupMode = true;
						btnCerrar.Visible = true;
					}

					// Se cargan las combos
					DataView dv;

					// For entity type "C" the entity-type catalog 26 is read without a type
					// filter; every other type reads the same catalog filtered by that type.
					if (strEntidad == "C")
					{
						dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(strConnection, int.MinValue, 26, true, Session["culture"].ToString()).Tables[0].DefaultView;
					}
					else
					{
						// A "T" session entity is swapped for its parent: the parent's type and id
						// become the entity, and the original id becomes the preselected provider.
						// Example: session entity 50 of type "T" with parent 7 gives iEntidad 7
						// and iIdProveedorOperador 50.
						if (strEntidad == "T")
						{
							oTable = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarEntidadPadre(strConnection, iEntidad).Tables[0];
							strEntidad = oTable.Rows[0]["Tipo"].ToString();
							iIdProveedorOperador = iEntidad;
							iEntidad = int.Parse(oTable.Rows[0]["IdEntidad"].ToString());
						}

						dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(strConnection, 26, strEntidad, true, Session["culture"].ToString()).Tables[0].DefaultView;
					}

					// Both entity-type combos bind the same view with no blank item, so strEntidad
					// must be one of its values.
					this.CargarCombo(cboTipoEntidad, dv, "Nombre", "StringVar1", "Nombre", strEntidad, false);
					this.CargarCombo(cboTiposEntidad, dv, "Nombre", "StringVar1", "Nombre", strEntidad, false);
					// Passes the session company id as idEntidad, so CargarComboEntidad takes its
					// single-entity branch unless that id is -1.
					this.CargarComboEntidad(strEntidad, int.Parse(Session["IdCompania"].ToString()));
					// Order matters: cboEntidades must be bound by the previous call because its
					// selected value filters the provider list.
					this.CargarComboProveedoresTransporte(int.Parse(cboEntidades.SelectedValue), iIdProveedorOperador, int.Parse(this.ViewState["IdTipoTransporte"].ToString()));
					this.CargarComboEquiposCargaServicios(int.Parse(this.ViewState["IdTipoTransporte"].ToString()), iIdEquipo, iIdTipoCarga, iIdTipoServicio);
					// Starts the result cache empty; CargarGridTabuladores fills it when a search
					// returns rows.
					this.ViewState.Add("tblTabuladores", null);

					//****************** PARTE DE LA FORMA CONSULTAR *************************************
					dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(strConnection, iIdMoneda, 2, true, Session["culture"].ToString()).Tables[0].DefaultView;
					// Switched to -1 after the query so CargarCombo appends and selects the blank
					// item when no currency was preselected.
					if (iIdMoneda == int.MinValue)
						iIdMoneda = -1;
					this.CargarCombo(cboMoneda, dv, "Nombre", "IdCatalogo", "Nombre", iIdMoneda.ToString(), iIdMoneda == -1);

					// Runs a search with the initial filter values so results appear on the first
					// load without pressing Buscar.
					this.CargarGridTabuladores();

					if (Request.QueryString["CtlRetorno"] != null)
						lblResultado.Text = LocRM.GetString("SeleccionaTabulador");
					else
						lblResultado.Text = string.Empty;
				}
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}

		/// <summary>
		/// Writes the pager cell's ColumnSpan as a literal colspan attribute on that cell, so the
		/// pager row spans the grid's columns in the rendered table.
		/// </summary>
		private void grdTabuladores_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
					e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}

		/// <summary>
		/// Mirrors the choice into the search tab's entity combo, then reloads providers for the
		/// new entity with no preselection, which adds and selects the blank item.
		/// </summary>
		protected void cboEntidades_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Assigning SelectedValue requires the value to exist in cboEntidad;
				// CargarComboEntidad binds both combos from the same view, so the values match.
				cboEntidad.SelectedValue = cboEntidades.SelectedValue;
				this.CargarComboProveedoresTransporte(int.Parse(cboEntidades.SelectedValue), -1, int.Parse(this.ViewState["IdTipoTransporte"].ToString()));
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}

		/// <summary>
		/// Resets each filter to "-1" only when that item exists; combos loaded with a preselected
		/// value have no blank item and keep their selection.
		/// </summary>
		protected void btnNuevaBusqueda_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (cboEntidad.Items.FindByValue("-1") != null)
					cboEntidad.SelectedValue = "-1";
				if (cboEquipos.Items.FindByValue("-1") != null)
					cboEquipos.SelectedValue = "-1";
				if (cboTipoCarga.Items.FindByValue("-1") != null)
					cboTipoCarga.SelectedValue = "-1";
				if (cboServicio.Items.FindByValue("-1") != null)
					cboServicio.SelectedValue = "-1";

				txtNumeroReferencia.Text = string.Empty;
				// Hides the result table and grid together; the cached table in ViewState is left
				// as is.
				tblTabuladores.Visible = grdTabuladores.Visible = false;
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}

		private void cboTiposTransporte_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.CargarComboEquiposCargaServicios(int.Parse(this.ViewState["IdTipoTransporte"].ToString()), -1, -1, -1);
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}

		#region Pestaña de busqueda
		/// <summary>
		/// The entity is required: with the blank item selected, custEntidad is flagged and no
		/// redirect happens.
		/// </summary>
		protected void btnContinuar_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (cboEntidad.SelectedValue == "-1")
				{
					custEntidad.IsValid = false;
					return;
				}

				// Example: route 4 and entity 12 named "A & B" give
				// Tabuladores.aspx?IdRuta=4&IdEntidad=12&Entidad=A+%26+B; the name is URL-encoded
				// because it is free text.
				string strRedir =
					"Tabuladores.aspx?IdRuta=" + Request.QueryString["IdRuta"].ToString() +
						"&IdEntidad=" + cboEntidad.SelectedValue +
						"&Entidad=" + HttpUtility.UrlEncode(cboEntidad.SelectedItem.Text);
				// In picker mode the return target and the preselected filters are forwarded so
				// Tabuladores.aspx can hand its result back to the same opener.
				if (Request.QueryString["CtlRetorno"] != null || Request.QueryString["controlClientId"] != null)
				{
					// Menu is sent with an empty value; receiving pages of this kind test it only
					// for presence, as Page_Load does.
					strRedir += "&Menu=";
					
					if (Request.QueryString["CtlRetorno"] != null)
						strRedir += "&CtlRetorno=" + Request.QueryString["CtlRetorno"];
					else if (Request.QueryString["controlClientId"] != null)
						strRedir += "&controlClientId=" + Request.QueryString["controlClientId"];
					// The entity type is taken from the current combo selection rather than
					// forwarded from the query string.
					strRedir += "&TipoEntidad=" + cboTipoEntidad.SelectedValue;
					if (Request.QueryString["IdProveedorTransporte"] != null)
						strRedir += "&IdProveedorTransporte=" + Request.QueryString["IdProveedorTransporte"];
					if (Request.QueryString["IdEquipo"] != null)
						strRedir += "&IdEquipo=" + Request.QueryString["IdEquipo"];
					if (Request.QueryString["IdTipoCarga"] != null)
						strRedir += "&IdTipoCarga=" + Request.QueryString["IdTipoCarga"];
					if (Request.QueryString["IdTipoServicio"] != null)
						strRedir += "&IdTipoServicio=" + Request.QueryString["IdTipoServicio"];
					if (Request.QueryString["IdMoneda"] != null)
						strRedir += "&IdMoneda=" + Request.QueryString["IdMoneda"];

					if (Request.QueryString["ctrlUpdate"] != null)
						strRedir += "&ctrlUpdate=" + Request.QueryString["ctrlUpdate"];
					if (Request.QueryString["IdPackingList"] != null)
						strRedir += "&IdPackingList=" + Request.QueryString["IdPackingList"];
				}

				
				// Response.Redirect(string) ends the response with a ThreadAbortException, which
				// is not a SupplyTrackValidationException and so passes the catch below.
				Response.Redirect(strRedir);
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}

		/// <summary>
		/// Mirrors the type into the query tab's combo and reloads both entity combos with -1,
		/// letting CargarComboEntidad choose entities from the session; providers are not reloaded
		/// here, unlike the query-tab handler.
		/// </summary>
		protected void cboTipoEntidad_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				cboTiposEntidad.SelectedValue = cboTipoEntidad.SelectedValue;
				this.CargarComboEntidad(cboTipoEntidad.SelectedValue, -1);
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}
		#endregion

		#region Pestaña de consulta

		/// <summary>
		/// Same mirroring as the search tab, plus a provider reload, because the query tab filters
		/// on the provider combo that depends on the entity.
		/// </summary>
		protected void cboTiposEntidad_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				cboTipoEntidad.SelectedValue = cboTiposEntidad.SelectedValue;
				this.CargarComboEntidad(cboTiposEntidad.SelectedValue, -1);
				this.CargarComboProveedoresTransporte(int.Parse(cboEntidades.SelectedValue), -1, int.Parse(this.ViewState["IdTipoTransporte"].ToString()));
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}

		/// <summary>
		/// In reference mode a non-blank reference number is required; in filter mode at least one
		/// of the six combos must hold something other than "-1".
		/// </summary>
		protected void btnBuscar_Click(object sender, System.EventArgs e)
		{
			try
			{
				bool bCancel = false;

				if (radReferencia.Checked)
				{
					if (txtNumeroReferencia.Text.Trim() == string.Empty)
						bCancel = true;
				}
				else
				{
					if (cboEntidades.SelectedValue == "-1" && cboProveedoresTransporte.SelectedValue == "-1" && cboEquipos.SelectedValue == "-1" && cboTipoCarga.SelectedValue == "-1" && cboServicio.SelectedValue == "-1" && cboMoneda.SelectedValue == "-1")
						bCancel = true;
				}

				if (bCancel)
				{
					this.cust.ErrorMessage = LocRM.GetString("CriteriosRequeridos");
					this.cust.IsValid = false;
					return;
				}

				// Resetting page and selection before rebinding makes each new search start on
				// page 1; a stale page index beyond the new page count would make DataBind throw.
				grdTabuladores.CurrentPageIndex = 0;
				grdTabuladores.SelectedIndex = -1;
				this.CargarGridTabuladores();
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}

		/// <summary>
		/// DataKeys holds the key field of each bound row, so strValue is the selected tabulator's
		/// key; the query string then decides how it is delivered.
		/// </summary>
		protected void grdTabuladores_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				string strValue = grdTabuladores.DataKeys[grdTabuladores.SelectedIndex].ToString();

				// Si proviene de un formulario popup
				if (Request.QueryString["CtlRetorno"] != null)
				{
					// Calls the opener's SurchargesUpdate with the ctrlUpdate id and one
					// comma-joined string; with key 15, IdEquipo 3 and IdPackingList 9 the second
					// argument becomes like '15,3,0.42…,9', the random part being added in the
					// browser. IdEquipo must be in the query string here, since ToString is called
					// on it.
					if(Request.QueryString["ctrlUpdate"] != null)
					{	
                        ScriptManager.RegisterStartupScript(udpPage, this.GetType(), "Update", "window.opener.SurchargesUpdate('" + Request.QueryString["ctrlUpdate"].ToString() + "','" + strValue + "," + Request.QueryString["IdEquipo"].ToString() + ",'+ Math.random().toString()+'," + Request.QueryString["IdPackingList"] + "');window.close();", true);
					} else {
						// Writes the key into the opener's form element named by CtlRetorno,
						// submits the opener's first form and closes this window.
						ScriptManager.RegisterStartupScript(udpPage, this.GetType(), "my", "thisForm = window.opener.document.forms[0].elements['" + Request.QueryString["CtlRetorno"].ToString() + "'].value=" + strValue + ";thisForm = window.opener.document.forms[0].submit();window.close();", true);
					}
				}
				else
				{
					if (Request.QueryString["controlClientId"] != null)
					{
                        // Raises a postback on the opener's control with the key as the event
                        // argument; the current time is used as the script key, so each
                        // registration gets a distinct one.
                        ScriptManager.RegisterStartupScript(udpPage, this.GetType(),
                            System.DateTime.Now.ToString(), "window.opener.__doPostBack('" +
                            Request.QueryString["controlClientId"].ToString() + "'," + strValue +
                            "); window.close();", true);
					}
					else
					{
						// Used as a standalone page, the selected tabulator opens in
						// Tabuladores.aspx.
						Response.Redirect("Tabuladores.aspx?IdTabulador=" + strValue);
					}
				}
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}

		/// <summary>
		/// Rebinds from the table cached in ViewState instead of querying again, so paging shows
		/// the rows of the last search that returned results.
		/// </summary>
		private void grdTabuladores_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			try
			{
				grdTabuladores.CurrentPageIndex = e.NewPageIndex;
				DataTable oTable = (DataTable)this.ViewState["tblTabuladores"];
				grdTabuladores.DataSource = oTable;
				grdTabuladores.DataBind();
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}
		#endregion

		#region Funciones auxiliares
		/// <summary>
		/// Sorts the view, binds it, optionally appends the blank "(------)" item with value "-1"
		/// at the end, then selects strSelectedValue when present and "-1" otherwise. Example:
		/// currency -1 with agregaItem true appends and selects the blank item.
		/// </summary>
		private void CargarCombo(DropDownList cbo, DataView dv, string strSort, string strValue, string strText, string strSelectedValue, bool agregaItem)
		{
			try
			{
				dv.Sort = strSort;
				cbo.DataValueField = strValue;
				cbo.DataTextField = strText;
				cbo.DataSource = dv;
				cbo.DataBind();

				if (agregaItem)
					cbo.Items.Add(new ListItem("(------)", "-1"));

				// When agregaItem is false and the value is not in the data, no "-1" item exists,
				// so callers passing false must pass a value present in the view.
				if (cbo.Items.FindByValue(strSelectedValue) == null)
					cbo.SelectedValue = "-1";
				else
					cbo.SelectedValue = strSelectedValue;
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}

		/// <summary>
		/// Without an entity the combo holds only the blank item. A preselected provider loads just
		/// that one entity record with no blank item; otherwise the entity's providers for the
		/// transport type are loaded with the blank item selected.
		/// </summary>
		private void CargarComboProveedoresTransporte(int idEntidad, int idProveedorTransporte, int idTipoTransporte)
		{
			try
			{
				if (idEntidad == -1)
				{
					cboProveedoresTransporte.Items.Clear();
					cboProveedoresTransporte.Items.Add(new ListItem("(------)", "-1"));
					cboProveedoresTransporte.SelectedValue = "-1";
				}
				else
				{
					DataView dv;
					if (idProveedorTransporte == -1)
					{
						dv = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarProveedoresTransporte(ApplicationSettings.ConnectionString, idEntidad, idTipoTransporte, true).Tables[0].DefaultView;
					}
					else
					{
						dv = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, idProveedorTransporte).Tables[0].DefaultView;
					}

					this.CargarCombo(cboProveedoresTransporte, dv, "RazonSocial", "IdEntidad", "RazonSocial", idProveedorTransporte.ToString(), idProveedorTransporte == -1);
				}
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}

		/// <summary>
		/// Equipment, load type and service follow one rule each: -1 loads the full list for the
		/// transport type with the blank item selected, and a given id loads a list restricted to
		/// it with no blank item.
		/// </summary>
		private void CargarComboEquiposCargaServicios(int idTipoTransporte, int idEquipo, int idTipoCarga, int idTipoServicio)
		{
			try
			{
				DataView dv;
				string strConnection = ApplicationSettings.ConnectionString;
				if (idEquipo == -1)
					dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.Consultar(strConnection, idTipoTransporte, 13, true, Session["culture"].ToString()).Tables[0].DefaultView;
				else
					dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(strConnection, idEquipo, Session["culture"].ToString()).Tables[0].DefaultView;
				this.CargarCombo(cboEquipos, dv, "Nombre", "IdCatalogo", "Nombre", idEquipo.ToString(), idEquipo == -1);

				if (idTipoCarga == -1)
					dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(strConnection, int.MinValue, idTipoTransporte, 32, true, Session["culture"].ToString()).Tables[0].DefaultView;
				else
					dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(strConnection, idTipoCarga, idTipoTransporte, 32, true, Session["culture"].ToString()).Tables[0].DefaultView;
				// Load type and service are sorted and displayed by StringVar1, while equipment
				// uses Nombre.
				this.CargarCombo(cboTipoCarga, dv, "StringVar1", "IdCatalogo", "StringVar1", idTipoCarga.ToString(), idTipoCarga == -1);

				if (idTipoServicio == -1)
					dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(strConnection, int.MinValue, idTipoTransporte, 42, true, Session["culture"].ToString()).Tables[0].DefaultView;
				else
					dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(strConnection, idTipoServicio, idTipoTransporte, 42, true, Session["culture"].ToString()).Tables[0].DefaultView;
				this.CargarCombo(cboServicio, dv, "StringVar1", "IdCatalogo", "StringVar1", idTipoServicio.ToString(), idTipoServicio == -1);
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}

		/// <summary>
		/// A concrete idEntidad lists just that entity, preselected. With -1, the choice depends on
		/// whether the user's session entity is the company itself.
		/// </summary>
		private void CargarComboEntidad(string tipoEntidad, int idEntidad)
		{
			try
			{
				DataView dvEntidad;
				if (idEntidad != -1)
				{
					dvEntidad = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, idEntidad).Tables[0].DefaultView;
				}
				else
				{
					// The user belongs to the company itself: type "C" lists the company and
					// preselects it, and other types list the company's child entities of that
					// type with the blank item.
					if (Session["IdCompania"].ToString() == Session["IdEntidad"].ToString())
					{
						if (tipoEntidad == "C")
						{
							dvEntidad = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString())).Tables[0].DefaultView;
							idEntidad = int.Parse(Session["IdEntidad"].ToString());
						}
						else
						{
							dvEntidad = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarEntidadesHijas(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), tipoEntidad, true).Tables[0].DefaultView;
						}
					}
					else
					{
						// The user belongs to another entity: only that entity is listed, but
						// idEntidad stays -1, so the blank item is appended and selected.
						dvEntidad = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Session["IdEntidad"].ToString())).Tables[0].DefaultView;
					}
				}

				// Both entity combos bind the same view with the same selection, which keeps their
				// values interchangeable for the mirroring handlers.
				this.CargarCombo(cboEntidad, dvEntidad, "RazonSocial", "IdEntidad", "RazonSocial", idEntidad.ToString(), idEntidad == -1);
				this.CargarCombo(cboEntidades, dvEntidad, "RazonSocial", "IdEntidad", "RazonSocial", idEntidad.ToString(), idEntidad == -1);
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}
		#endregion

		#region LlenadoGridTabuladores
		/// <summary>
		/// Reference mode searches by the trimmed reference number alone; otherwise every filter
		/// combo is sent, -1 meaning unfiltered.
		/// </summary>
		private void CargarGridTabuladores()
		{
			try
			{
				string strConnection = ApplicationSettings.ConnectionString;
				int iIdRutaLogistica = int.Parse(Request.QueryString["IdRuta"]);
				DataTable oTable;
				if (radReferencia.Checked)
				{
					oTable = MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.ConsultarTabulador(strConnection, iIdRutaLogistica, txtNumeroReferencia.Text.Trim(), Session["culture"].ToString()).Tables[0];
				}
				else
				{
					string traerCarrier = string.Empty;
					int idVerTambien = 0;

					// TryParse leaves idVerTambien at 0 when the value is absent or not numeric.
					int.TryParse(Request.QueryString["idVerTambien"], out idVerTambien);

					// The carrier flag is the string "true" in picker mode and an empty string
					// otherwise.
					if (Request.QueryString["CtlRetorno"] != null || Request.QueryString["controlClientId"] != null)
						traerCarrier = "true";		// Si es una ventana popup
					
					oTable = MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.ConsultarTabulador(
						strConnection, 
						iIdRutaLogistica,
						int.Parse(cboEntidades.SelectedValue),
						int.Parse(cboProveedoresTransporte.SelectedValue),
						int.Parse(cboEquipos.SelectedValue),
						cboTipoCarga.Items.Count > 0 ? int.Parse(cboTipoCarga.SelectedValue):-1, 
						int.Parse(cboServicio.SelectedValue),
						int.Parse(cboMoneda.SelectedValue),
						traerCarrier,
						true,
						Session["culture"].ToString(),
						idVerTambien).Tables[0];
				}
				
				// With no rows the grid and table are hidden and the cached table is left
				// untouched.
				if (oTable.Rows.Count == 0)
				{
					lblResultado.Text = LocRM.GetString("BusquedaNula");
					grdTabuladores.Visible = 
					tblTabuladores.Visible = false;
				}
				else
				{
					// Cached so page changes can rebind without querying; the DataTable is
					// serialized into the page's ViewState.
					this.ViewState["tblTabuladores"] = oTable;
					lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + oTable.Rows.Count.ToString();
					grdTabuladores.Visible = 
					tblTabuladores.Visible = true;
					grdTabuladores.DataSource = oTable;
					grdTabuladores.DataBind();
				}
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}
		#endregion

		/// <summary>
		/// Builds an eight-column string table of one origin row, one row per via in query order,
		/// and one destination row; a route with two vias gives four rows. IdDestino holds each
		/// point's own id.
		/// </summary>
		private void TablaRutas(DataRow drRuta, int idRutaLogistica)
		{
			try
			{
				DataTable oTable = new DataTable("Ruta");
				DataColumn oCol = new DataColumn();
				oCol.DataType = System.Type.GetType("System.String");
				oCol.ColumnName = "Tipo";
				oTable.Columns.Add(oCol);
				oCol = new DataColumn();
				oCol.DataType = System.Type.GetType("System.String");
				oCol.ColumnName = "Codigos";
				oTable.Columns.Add(oCol);
				oCol = new DataColumn();
				oCol.DataType = System.Type.GetType("System.String");
				oCol.ColumnName = "Pais";
				oTable.Columns.Add(oCol);
				oCol = new DataColumn();
				oCol.DataType = System.Type.GetType("System.String");
				oCol.ColumnName = "Estado";
				oTable.Columns.Add(oCol);
				oCol = new DataColumn();
				oCol.DataType = System.Type.GetType("System.String");
				oCol.ColumnName = "Ciudad";
				oTable.Columns.Add(oCol);
				oCol = new DataColumn();
				oCol.DataType = System.Type.GetType("System.String");
				oCol.ColumnName = "Puerto";
				oTable.Columns.Add(oCol);
				oCol = new DataColumn();
				oCol.DataType = System.Type.GetType("System.String");
				oCol.ColumnName = "IdDestino";
				oTable.Columns.Add(oCol);
				oCol = new DataColumn();
				oCol.DataType = System.Type.GetType("System.String");
				oCol.ColumnName = "CP";
				oTable.Columns.Add(oCol);


				DataRow oNew;
				oNew = oTable.NewRow();
				oNew["Tipo"] = LocRM.GetString("Origen");
				oNew["Codigos"] = drRuta["CodigosOrigen"];
				oNew["Pais"] = drRuta["PaisOrigen"];
				oNew["Estado"] = drRuta["EstadoOrigen"];
				oNew["Ciudad"] = drRuta["CiudadOrigen"];
				oNew["Puerto"] = drRuta["NombreOrigen"];
				oNew["IdDestino"] = drRuta["IdOrigen"];
				oNew["CP"] = drRuta["CPOrigen"];
				oTable.Rows.Add(oNew);

				// Vias come from a separate query for the route, localized with the session
				// culture.
				DataTable dtVias = MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.ConsultarViasXRutaLogistica(ApplicationSettings.ConnectionString, idRutaLogistica, Session["Culture"].ToString()).Tables[0];
				for (int i = 0; i <= dtVias.Rows.Count - 1; i++)
				{
					oNew = oTable.NewRow();
					oNew["Tipo"] = LocRM.GetString("Via");
					oNew["Codigos"] = dtVias.Rows[i]["Codigos"];
					oNew["Pais"] = dtVias.Rows[i]["Pais"];
					oNew["Estado"] = dtVias.Rows[i]["Estado"];
					oNew["Ciudad"] = dtVias.Rows[i]["Ciudad"];
					oNew["Puerto"] = dtVias.Rows[i]["Nombre"];
					oNew["IdDestino"] = dtVias.Rows[i]["IdPuerto"];
					oNew["CP"] = dtVias.Rows[i]["CP"];
					oTable.Rows.Add(oNew);
				}

				oNew = oTable.NewRow();
				oNew["Tipo"] = LocRM.GetString("Destino");
				oNew["Codigos"] = drRuta["CodigosDestino"];
				oNew["Pais"] = drRuta["PaisDestino"];
				oNew["Estado"] = drRuta["EstadoDestino"];
				oNew["Ciudad"] = drRuta["CiudadDestino"];
				oNew["Puerto"] = drRuta["NombreDestino"];
				oNew["IdDestino"] = drRuta["IdDestinoFinal"];
				oNew["CP"] = drRuta["CPDestinoFinal"];
				oTable.Rows.Add(oNew);
				grdRuta.DataSource = oTable;
				grdRuta.DataBind();

				// Both route buttons navigate in the browser to the route page for this route.
				btnRutas.Attributes.Add("onclick", "javascript: location.href='RutasLogisticas.aspx?IdRuta=" + idRutaLogistica.ToString() + "';");
				btnRuta.Attributes.Add("onclick", "javascript: location.href='RutasLogisticas.aspx?IdRuta=" + idRutaLogistica.ToString() + "';");
			}
			catch (SupplyTrackValidationException valEx)
			{
				this.cust.ErrorMessage = valEx.Message;
				this.cust.IsValid = false;
			}
		}

		/// <summary>
		/// Lacking the first role disables the creation controls; lacking the second disables the
		/// search buttons.
		/// </summary>
		private void Restricciones()
		{
			SecurityBLL oSecurity = new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]);

			// Tabuladores Nuevo
			if (!oSecurity.IsInRole("872"))
			{
				this.btnContinuar.Enabled = false;
				this.btnNuevoTabulador.Disabled = true;
				this.btnNuevo.Visible = true;
			}

			// Tabuladores Consultar
			if (!oSecurity.IsInRole("873"))
			{
				btnNuevaBusqueda.Enabled = false;
				btnBuscar.Enabled = false;
				btnConsultar.Visible = true; 
			}
		}

		/// <summary>
		/// InitializeComponent attaches the grid's paging and item-created handlers on every
		/// request, before base.OnInit, so postback events for them are raised.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.grdTabuladores.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdTabuladores_PageIndexChanged);
			this.grdTabuladores.ItemCreated += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdTabuladores_ItemCreated);

		}
	}
}
