/*
 * Manages which catalog entries of one domain (IdDominio query value) are related to one part
 * (IdParte). On the first request it localizes the controls and sets labels by domain. It disables
 * the edit buttons unless the user holds role 900 (domain 28) or 902 (other domains). It fills
 * cmbCatalogos with the domain's entries plus a "-1" placeholder and binds the existing relations
 * through Desplegar. btnAplicar adds the selected entry and btnEliminar removes checked rows, and
 * both rebind through Desplegar. The inline divCatalogos panel creates a new catalog entry in the
 * domain stored in ViewState by VentanaCatalogos. It then refills the combo named there and
 * selects the new entry.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using SupplyTrack.Exceptions;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Forms
{
	public class ParteCatalogos : SupplyTrackPage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label lblEncabezado;
		protected System.Web.UI.WebControls.Button btnNuevo;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
		protected System.Web.UI.HtmlControls.HtmlGenericControl divCatalogos;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblNombreCat;
		protected System.Web.UI.WebControls.Button btnCerrarCat;
		protected System.Web.UI.WebControls.TextBox txtNomCatEs;
		protected System.Web.UI.WebControls.TextBox txtNomCatEn;
		protected System.Web.UI.WebControls.TextBox txtDesCatEs;
		protected System.Web.UI.WebControls.TextBox txtDesCatEn;
		protected System.Web.UI.WebControls.Button btnOK;
		protected System.Web.UI.WebControls.Label lblMensajes;
		protected System.Web.UI.WebControls.Label lblCatalogo;
		protected System.Web.UI.WebControls.DropDownList cmbCatalogos;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnCatalogos;
		protected System.Web.UI.WebControls.RangeValidator ranCatalogo;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdCatalogo;
		protected System.Web.UI.WebControls.Label lblCodigo;
		protected System.Web.UI.WebControls.Label lblSiglas;
		protected System.Web.UI.WebControls.CustomValidator cusError;
		protected System.Web.UI.WebControls.ValidationSummary valErrores;
		protected System.Web.UI.WebControls.Button btnAplicar;
		protected System.Web.UI.WebControls.Button btnEliminar;
		protected System.Web.UI.HtmlControls.HtmlGenericControl EncabezadoGrid;
		protected System.Web.UI.WebControls.DataGrid grdCatalogos;
		protected System.Resources.ResourceManager LocRM ;
		
		/// <summary>
		/// Culture, resource manager and connection string are set on every request, since the
		/// click handlers below use LocRM.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
				Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
				LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],Assembly.GetExecutingAssembly());
				string strConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
				
				// Only on the first request; on postbacks, view state keeps the texts, combo items
				// and grid.
				if (!Page.IsPostBack) 
				{
					btnAplicar.Text = LocRM.GetString("Aplicar");
					btnEliminar.Text = LocRM.GetString("Eliminar");
					btnOK.Text = LocRM.GetString("Aceptar");
					ranCatalogo.ErrorMessage = LocRM.GetString("reqRequerido");
					ranCatalogo.ToolTip = LocRM.GetString("reqRequerido1");
					grdCatalogos.Columns[1].HeaderText = LocRM.GetString("Codigo");
					grdCatalogos.Columns[2].HeaderText = LocRM.GetString("Siglas");
					grdCatalogos.Columns[3].HeaderText = LocRM.GetString("Nombre");
					grdCatalogos.Columns[4].HeaderText = LocRM.GetString("Eliminar");

					// Domain "28" uses the UEN labels and role "900"; every other domain uses the
					// warehouse labels and role "902". Without the role, the page still shows the
					// data but the new, apply and delete buttons are disabled.
					if (Request.QueryString["IdDominio"].ToString() == "28")
					{
						if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("900"))
						{
							btnNuevo.Enabled = false;
							btnAplicar.Enabled = false;
							btnEliminar.Enabled = false;
						}
						lblEncabezado.Text = LocRM.GetString("UENS");
						lblCatalogo.Text = LocRM.GetString("UEN");
					}
					else
					{
						if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("902"))
						{
							btnNuevo.Enabled = false;
							btnAplicar.Enabled = false;
							btnEliminar.Enabled = false;
						}
						lblEncabezado.Text = LocRM.GetString("AlmacenesInternos");
						lblCatalogo.Text = LocRM.GetString("Almacen");
					}
					
					string numCompañia="";
					// Without IdParte the header ends with an empty part number.
					if(Request.QueryString["IdParte"]!=null)
					{
						int IdParte=int.Parse(Request.QueryString["IdParte"]);
						ParteBLL bll = new ParteBLL(getLoginInfo());
						Parte parte=bll.Select(IdParte);
						numCompañia=parte.NumeroCompania;
					}
				 
				
					//Encabezado
					lblEncabezado.Text = lblEncabezado.Text + " " + LocRM.GetString("PartePlanta")  + ": " + numCompañia;

					//Ocultar el Catalogo
					divCatalogos.Visible = false;

					//Llenar Combo
					DataTable tblCatalogos = clsCatalogos.ConsultaCatalogo(strConexion, int.MinValue, Convert.ToInt32(Request.QueryString["IdDominio"]), true, Session["culture"].ToString()).Tables[0];
					// LlenarCombo appends the "-1" placeholder and selects it, so no entry is
					// preselected.
					LlenarCombo(cmbCatalogos, tblCatalogos , "Nombre", "IdCatalogo", true);

					//Grid de las UENS
					DataTable dtCatalogos = Desplegar();
					if (dtCatalogos.Rows.Count > 0)
					{
						grdCatalogos.DataSource = dtCatalogos;
						grdCatalogos.DataBind();
						EncabezadoGrid.Visible = true;
					}
					else
						EncabezadoGrid.Visible = false;

					//Eventos de los Popups
					btnCatalogos.Attributes.Add("onclick","javascript:var w =window.open('Catalogos.aspx?IdDominio=" + HttpUtility.UrlEncode(Request.QueryString["IdDominio"]) + "&ActCatalogo=2','Catalogos','width=800,height=400,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
				}

				// Runs on every request. When the hidden field carries a catalog id, the combo is
				// rebuilt from the domain and that id is selected. The field is then cleared so
				// the reload happens only once.
				if (txtIdCatalogo.Value != string.Empty)
				{
					DataView dtvCatalogos = clsCatalogos.ConsultaCatalogo(strConexion, int.MinValue, int.Parse(Request.QueryString["IdDominio"]), true, Session["culture"].ToString()).Tables[0].DefaultView;
					dtvCatalogos.Sort = " nombre asc ";
					LlenarCombo(cmbCatalogos, dtvCatalogos.Table, "Nombre", "IdCatalogo", true);

					// The FindByValue check is needed because setting SelectedValue to a value not
					// in the list throws ArgumentOutOfRangeException.
					if (cmbCatalogos.Items.FindByValue(txtIdCatalogo.Value )!= null)
						cmbCatalogos.SelectedValue = txtIdCatalogo.Value;

					txtIdCatalogo.Value = string.Empty;
				}	
			}
			catch (SupplyTrackValidationException valEx)
			{
				cusError.ErrorMessage = getSupplyTrackErrorMessage(valEx.Message);
				cusError.IsValid = false;
			}
		}

		/// <summary>
		/// Queries the relations of the part and domain given in the query string. It shows the
		/// grid and its header only when rows exist and returns the table for the caller to bind.
		/// Convert.ToInt32 gives 0 for a missing query value instead of throwing.
		/// </summary>
		DataTable Desplegar()
		{
			string strConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;

			DataTable dtCatalogos = clsPartes.ConsultarCatalogosXParte(strConexion, Convert.ToInt32 (Request.QueryString["IdParte"]), Convert.ToInt32(Request.QueryString["IdDominio"]), Session["Culture"].ToString()).Tables[0];
			if (dtCatalogos.Rows.Count > 0)
			{
				grdCatalogos.Visible =  EncabezadoGrid.Visible = true;
			}
			else
			{
				grdCatalogos.Visible =  EncabezadoGrid.Visible = false;
			}
			return dtCatalogos;
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
		/// <summary>
		/// Binds the table, then, when AgregarItem is true, appends one item with value "-1" and
		/// selects it. Its text is "(---)", or the NoRegistros resource when the table is empty.
		/// For example, a 3-row table gives 4 items, the last being "-1".
		/// </summary>
		private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
		{
			Combo.DataTextField = strTexto;
			Combo.DataValueField = strValor;
			Combo.DataSource = tblTabla;
			Combo.DataBind();
			if (AgregarItem)
			{
				string  strMensaje = "(---)";
				if (tblTabla.Rows.Count == 0)
					strMensaje = LocRM.GetString("NoRegistros");

				Combo.Items.Add(strMensaje); 
				Combo.Items[Combo.Items.Count-1].Value = "-1";
				Combo.SelectedValue = "-1";
			}
		}
		/// <summary>
		/// Selects the first item whose value equals Valor; when none matches, the current
		/// selection is left unchanged.
		/// </summary>
		public  void BuscarEnCombo(DropDownList Combo, string Valor)
		{
			for(int i = 0; i <= Combo.Items.Count - 1; i++)
				if ( Combo.Items[i].Value == Valor)
				{
					Combo.SelectedIndex = i;
					return; 
				}
		}

		/// <summary>
		/// Stops when any page validator failed. It rejects an entry already shown in the grid,
		/// inserts the relation and rebinds. btnAplicar stays disabled until btnNuevo or
		/// btnEliminar enables it again.
		/// </summary>
		protected void btnAplicar_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (!Page.IsValid) return;
				
				for (int i=0; i<grdCatalogos.Items.Count;i++)
				{
					// Cell 0 of each grid row holds the related catalog id, compared as trimmed
					// text with the combo value.
					if(grdCatalogos.Items[i].Cells[0].Text.Trim() == cmbCatalogos.SelectedValue)
					{
						cusError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + LocRM.GetString("RelacionRepetida"); 
						cusError.IsValid = false; 
						return;
					}
				}
				string strConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
				clsPartes.InsertarParteXCatalogo(strConexion, Convert.ToInt32(Request.QueryString["IdParte"]), int.Parse(cmbCatalogos.SelectedValue));
				grdCatalogos.DataSource = Desplegar();
				grdCatalogos.DataBind();
				EncabezadoGrid.Visible = true;
				btnAplicar.Enabled = false;
			}
			catch (SupplyTrackValidationException valEx)
			{
				cusError.ErrorMessage = getSupplyTrackErrorMessage( valEx.Message);
				cusError.IsValid = false;
			}
		}

		/// <summary>
		/// The "-1" placeholder clears both labels. Any other value loads that entry and shows
		/// StringVar1 as the code and StringVar2 as the abbreviation. Rows[0] throws if the query
		/// returns no rows.
		/// </summary>
		protected void cmbCatalogos_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (cmbCatalogos.SelectedValue == "-1")
				{
					lblCodigo.Text = string.Empty;
					lblSiglas.Text = string.Empty;
					return;
				}
				string strConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
				DataTable dtCatalogo;
				dtCatalogo = clsCatalogos.ConsultaCatalogo(strConexion, int.Parse(cmbCatalogos.SelectedValue), Convert.ToInt32(Request.QueryString["IdDominio"]), true, Session["Culture"].ToString()).Tables[0];
				lblCodigo.Text = dtCatalogo.Rows[0]["StringVar1"].ToString();
				lblSiglas.Text = dtCatalogo.Rows[0]["StringVar2"].ToString();
			}
			catch (SupplyTrackValidationException valEx)
			{
				cusError.ErrorMessage = getSupplyTrackErrorMessage( valEx.Message);
				cusError.IsValid = false;
			}
		}

		/// <summary>
		/// Resets the combo to the placeholder, clears the labels and enables btnAplicar so a new
		/// relation can be applied.
		/// </summary>
		protected void btnNuevo_Click(object sender, System.EventArgs e)
		{
			try
			{
				cmbCatalogos.SelectedValue = "-1";
				lblCodigo.Text = string.Empty;
				lblSiglas.Text = string.Empty;
				btnAplicar.Enabled = true;
			}
			catch (SupplyTrackValidationException valEx)
			{
				cusError.ErrorMessage = getSupplyTrackErrorMessage( valEx.Message);
				cusError.IsValid = false;
			}
		
		}

		/// <summary>
		/// Deletes the relation for each checked row, using the catalog id in cell 0. The checkbox
		/// must be the second control of cell 4. The grid is rebuilt only after all deletes, so row
		/// indexes stay valid during the loop.
		/// </summary>
		protected void btnEliminar_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
				
				for (int i=0; i<grdCatalogos.Items.Count;i++)
				{
					CheckBox ckbSeleccionar = (CheckBox)grdCatalogos.Items[i].Cells[4].Controls[1];
					if (ckbSeleccionar.Checked)
					{
						clsPartes.EliminarParteXCatalogo(strConexion, Convert.ToInt32(Request.QueryString["IdParte"]), int.Parse(grdCatalogos.Items[i].Cells[0].Text.Trim()));
					}
				}
				grdCatalogos.DataSource = Desplegar();
				grdCatalogos.DataBind();
				btnAplicar.Enabled = true;
			}
			catch (SupplyTrackValidationException valEx)
			{
				cusError.ErrorMessage = getSupplyTrackErrorMessage( valEx.Message);
				cusError.IsValid = false;
			}
		}

		/// <summary>
		/// Opens the inline panel for the page's domain, titled with the catalog label, at top 126
		/// and left 10.
		/// </summary>
		private void btnCatalogo_Click(object sender, System.EventArgs e)
		{
			try
			{
				VentanaCatalogos(cmbCatalogos, Request.QueryString["IdDominio"].ToString(), lblCatalogo.Text, 126, 10 );
			}
			catch (SupplyTrackValidationException valEx)
			{
				cusError.ErrorMessage = getSupplyTrackErrorMessage( valEx.Message);
				cusError.IsValid = false;
			}
		}

		
		/// <summary>
		/// Stores the domain id and the combo's ID in ViewState so that btnOK_Click, on a later
		/// postback, knows which domain to insert into and which combo to refill. It then shows and
		/// positions the panel.
		/// </summary>
		private void VentanaCatalogos(DropDownList ComboCat, string IdDominioCat, string Nombre, int Top, int Left)
		{
			
			//Borramos variables de sesion
			//---------------------------------
			ViewState.Remove("IdDominioCat");
			ViewState.Remove("ComboCat");
			//---------------------------------
			
			//Ingresamos variables de sesion
			//---------------------------------
			ViewState.Add("IdDominioCat",IdDominioCat);
			ViewState.Add("ComboCat",ComboCat.ID);
			//----------------------------------
			
			lblNombreCat.InnerHtml = Nombre;
			divCatalogos.Visible = true;
			divCatalogos.Style.Remove(Top.ToString());
			divCatalogos.Style.Remove("left");
			divCatalogos.Style.Add("top", Top.ToString());
			divCatalogos.Style.Add("left", Left.ToString());
		}
		
		/// <summary>
		/// Also clears txtIdCatalogo, so Page_Load will not reselect an id on the next request.
		/// </summary>
		private void LimpiarContorolesCatalogos()
		{
			txtDesCatEn.Text = string.Empty;
			txtDesCatEs.Text = string.Empty;
			txtNomCatEn.Text = string.Empty;
			txtNomCatEs.Text= string.Empty;
			txtIdCatalogo.Value = string.Empty;
			lblMensajes.Text = string.Empty;
		}
		/// <summary>
		/// All four name and description fields are required. Aplicar inserts the entry and returns
		/// the new id, and the domain is queried again. Only the direct children of Controls[1] are
		/// searched for the combo whose ID is stored in ViewState. That key must have been set by
		/// VentanaCatalogos, or ToString on its null value throws.
		/// </summary>
		protected void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Validar que los campos NO se encuentren vacios
				if (txtDesCatEn.Text == string.Empty ||
					txtDesCatEs.Text == string.Empty || 
					txtNomCatEn.Text == string.Empty ||
					txtNomCatEs.Text == string.Empty)
				{
					lblMensajes.Text = LocRM.GetString("reqRequerido") ;
					return;
				}
				
				string strConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString; 
				//se agrega el catalogo y se recibe el ID generado.
				txtIdCatalogo.Value = clsCatalogos.Aplicar(strConexion, int.MinValue, Convert.ToInt32(ViewState["IdDominioCat"]), txtNomCatEs.Text, txtNomCatEn.Text, txtDesCatEs.Text, txtDesCatEn.Text, true, "", "", "").ToString(); 
				DataTable dtCatalogos = clsCatalogos.ConsultaCatalogo(strConexion, int.MinValue, Convert.ToInt32(ViewState["IdDominioCat"]), true, Session["culture"].ToString()).Tables[0];
				
				// Recorremos todos los controles de la forma en busca del control especificado en ViewState, 
				// el cual es un Combobox
				for (int i=0; i<= this.Controls[1].Controls.Count -1;i++)
				{
					if (Controls[1].Controls[i].ID == ViewState["ComboCat"].ToString().Trim())
					{
						LlenarCombo((DropDownList)Controls[1].Controls[i].FindControl(ViewState["ComboCat"].ToString().Trim()), dtCatalogos, "Nombre", "IdCatalogo", true);
						((DropDownList)Controls[1].Controls[i].FindControl(ViewState["ComboCat"].ToString().Trim())).SelectedValue = txtIdCatalogo.Value.Trim();
						((DropDownList)Controls[1].Controls[i].FindControl(ViewState["ComboCat"].ToString().Trim())).SelectedValue = txtIdCatalogo.Value.Trim();
						break;
						
					}
				}

				// Clearing runs after the combo has been refilled and selected, so the new
				// selection survives while the hidden id is wiped.
				LimpiarContorolesCatalogos();
				divCatalogos.Visible = false;
			}
			catch (SupplyTrackValidationException valEx)
			{
				cusError.ErrorMessage = getSupplyTrackErrorMessage( valEx.Message);
				cusError.IsValid = false;
			}
		}

		
		/// <summary>
		/// Discards the panel's input and hides it without saving.
		/// </summary>
		protected void btnCerrarCat_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Limpiar controles de Catalogo
				LimpiarContorolesCatalogos();
				divCatalogos.Visible = false;
			}
			catch (SupplyTrackValidationException valEx)
			{
				cusError.ErrorMessage = getSupplyTrackErrorMessage( valEx.Message);
				cusError.IsValid = false;
			}
		}

		
	}
}
