/*
 * Backs a pop-up page that lists the identifiers that can be added for the key given by IdClave,
 * and lets the user attach each one for import, export or both. On the first request, Page_Load
 * applies the session culture, checks roles, localizes the grid and binds it from the country, key
 * and operation type in the query string. The culture and LocRM are rebuilt on every request,
 * because the click handler and DescripcionNivel also run on postbacks. btnAgregar_Click reads the
 * checkboxes from the grid rows restored on postback and saves one assignment per checked box. It
 * then refreshes the opener window and closes this one.
 */
using System;
using System.ComponentModel;
using System.Data;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Configuration;
using SupplyTrack.BLL;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.Formas
{
	public class AgregarIdentificadores : SupplyTrackPage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		/// <summary>
		/// Notifica que se cierre la venatana el navegador del cliente
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputButton btnClose;
		/// <summary>
		/// Muestra los identificadores
		/// </summary>
		protected System.Web.UI.WebControls.DataGrid grdIdentificadores;
		protected System.Web.UI.WebControls.CustomValidator cust;
		protected System.Web.UI.WebControls.Button btnAgregar;
		protected ResourceManager LocRM;
        private LoginInfo _li;
        /// <summary>
        /// Fetched on first access and cached in _li, so repeated uses within one request make a
        /// single getLoginInfo call.
        /// </summary>
        protected LoginInfo Li
        {
            get
            {
                if (_li == null)
                {
                    _li = SupplyTrackPage.getLoginInfo();
                }
                return _li;
            }
        }
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Session["culture"] must hold a culture name. The formatting culture uses
				// CreateSpecificCulture, so a neutral name becomes a specific culture, while the
				// UI culture takes the name as given for resource lookup.
				Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
				Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
				// AppSettings "AppStrings" names the resource base inside this assembly. This runs
				// outside the IsPostBack check because the postback handlers read LocRM too.
				LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

				if (!IsPostBack)
				{
					// Runs before anything is bound. Without role 843, Response.Redirect ends the
					// request here.
					Restricciones();
					grdIdentificadores.Columns[0].HeaderText = LocRM.GetString("Clave");
					grdIdentificadores.Columns[1].HeaderText = LocRM.GetString("Descripcion");
					grdIdentificadores.Columns[2].HeaderText = LocRM.GetString("Nivel");
					grdIdentificadores.Columns[3].HeaderText = LocRM.GetString("Complemento");
					grdIdentificadores.Columns[4].HeaderText = LocRM.GetString("Importacion");
					grdIdentificadores.Columns[5].HeaderText = LocRM.GetString("Exportacion");

					btnAgregar.Text = LocRM.GetString("Agregar");

					// int.Parse throws on a missing or non-numeric value. Only
					// SupplyTrackValidationException is caught below, so such an error does not
					// reach the validator.
					int idPais = int.Parse(Request.QueryString["IdPais"]);
					int IdClave = int.Parse(Request.QueryString["IdClave"]);
					string TipoOperacion = Request.QueryString["TipoOperacion"];

					// Only the import (4) and export (5) columns are toggled. A value other than
					// "1", "2" or "3" leaves both columns at their markup visibility.
					switch(TipoOperacion)
					{
						case "1"://importacion
							grdIdentificadores.Columns[4].Visible = true;
							grdIdentificadores.Columns[5].Visible = false;
							break;
						case "2"://exportacion
							grdIdentificadores.Columns[4].Visible = false;
							grdIdentificadores.Columns[5].Visible = true;
							break;
						case "3"://ambas
							grdIdentificadores.Columns[4].Visible = true;
							grdIdentificadores.Columns[5].Visible = true;
							break;
					}
					// Only the first table of the returned DataSet is used. The session culture
					// and the user's company are passed along with the country, key and operation
					// filters.
					DataTable dtIdentificadores = clsCatalogos.ConsultarIdentificadoresParaAgregar(ApplicationSettings.ConnectionString, 
															idPais, IdClave,
															TipoOperacion,
															Session["culture"].ToString(),
														    Li.IdCompany).Tables[0];

					// With no rows, the validator shows the message and the grid stays unbound, so
					// PreRender registers no script.
					if (dtIdentificadores.Rows.Count == 0)
					{
						cust.ErrorMessage =LocRM.GetString("NoHayIdentificadores") ;
						cust.IsValid=false;
						return;
					}

					grdIdentificadores.DataSource = dtIdentificadores;
					grdIdentificadores.DataBind();				
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage= ex.Message;
				cust.IsValid=false;
			}
		}

		/// <summary>
		/// Registers the client-side Formato() only when the grid has rows. It is wired in
		/// InitializeComponent, not by naming convention.
		/// </summary>
		private void grdIdentificadores_PreRender(object sender, System.EventArgs e)
		{
			try
			{
				//Si hay resultados en el Grid, ver el DataGrid
				if (grdIdentificadores.Items.Count > 0)
				{
					ClientScript.RegisterStartupScript(this.GetType(),"Header","Formato();", true);
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage= ex.Message;
				cust.IsValid=false;

			}										 									
		}

		protected void btnAgregar_Click(object sender, System.EventArgs e)
		{
			try
			{
				string TipoOperacion =string.Empty;
				// The rows exist on postback because the grid is rebuilt from its saved state
				// after the first bind. Each row's key comes from DataKeys at the same index.
				foreach (DataGridItem item in grdIdentificadores.Items)
				{
					TipoOperacion=string.Empty;
					// A row with both boxes checked makes two calls, one with "1" and one with
					// "2".
					if(((CheckBox)item.Cells[4].FindControl("chkImportacion")).Checked)
					{
						TipoOperacion ="1";
						clsCatalogos.AplicarIdentificadoresXClavePedimento(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdClave"]), int.Parse(grdIdentificadores.DataKeys[item.ItemIndex].ToString()), TipoOperacion,getLoginInfo().IdCompany);
					}
					
					if(((CheckBox)item.Cells[5].FindControl("chkExportacion")).Checked)
					{
						TipoOperacion ="2";
						clsCatalogos.AplicarIdentificadoresXClavePedimento(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdClave"]), int.Parse(grdIdentificadores.DataKeys[item.ItemIndex].ToString()), TipoOperacion,getLoginInfo().IdCompany);
					}
				}

				// Reached only after every row is saved. It posts back the opener with target
				// CargarIdentificadores and closes this window. If a save throws mid-loop, earlier
				// rows stay saved and the window stays open showing the error.
				String js = "<script>javascript: window.opener.__doPostBack('CargarIdentificadores','');window.close();</script>";
				ClientScript.RegisterStartupScript(this.GetType(),"my",js);
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage= ex.Message;
				cust.IsValid=false;

			}										 									
		}

		/// <summary>
		/// Adds one "-label&lt;BR&gt;" line for each of the digits 1, 2 and 3 found anywhere in the
		/// string. For example, "13" yields the FormaAduanera line followed by the HTS line, with
		/// both labels resolved through LocRM. The argument must be a string, or the cast throws.
		/// </summary>
		public string DescripcionNivel(object nivel)
		{
			string TipoOperacion = (string)nivel;
			string retval =string.Empty;
			
			if(TipoOperacion.IndexOf("1")!=-1)
				retval += "-" + LocRM.GetString("FormaAduanera")+ "<BR>";

			if(TipoOperacion.IndexOf("2")!=-1)
				retval += "-" + LocRM.GetString("Partida")+ "<BR>";

			if(TipoOperacion.IndexOf("3")!=-1)
				retval += "-" + LocRM.GetString("HTS") + "<BR>";
			if(retval.Length >4)
				retval.Substring(1, retval.Length - 4);
			return retval;
		}

		/// <summary>
		/// Reads login info straight from Session["objLoginInfo"] rather than through Li. Role 843
		/// is needed to see the page at all. Without role 854 the page still loads, but btnAgregar
		/// is disabled.
		/// </summary>
		private void Restricciones()
		{
			LoginInfo li = (LoginInfo)Session["objLoginInfo"];
			SecurityBLL sbll = new SecurityBLL(li);
			
			if(!sbll.IsInRole("843"))
				Response.Redirect("noacceso.aspx?OcultarMenu=1");
			if(!sbll.IsInRole("854"))
				btnAgregar.Enabled=false;
		}



		#region Web Form Designer generated code
		/// <summary>
		/// The PreRender handler is attached here, before base.OnInit, so it is in place for the
		/// rest of the page life cycle.
		/// </summary>
		override protected void OnInit(EventArgs e)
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
			this.grdIdentificadores.PreRender += new System.EventHandler(this.grdIdentificadores_PreRender);

		}
		#endregion

	}
}
