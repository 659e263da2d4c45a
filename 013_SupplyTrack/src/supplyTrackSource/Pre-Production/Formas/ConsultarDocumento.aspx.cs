/*
 * A popup that looks up one document by its key and hands the chosen key back to the window that
 * opened it. The "doc" query-string code (OC, OV, FC, FV, DT, RU, PP, CO) sets the titles and the
 * key shape. Consultar queries with the company, login and entity stored in session, and the size
 * of the result picks what happens next. A single hit is returned at once. A list of up to 100
 * rows is cached in view state so paging can reuse it. Selecting a row returns its key through the
 * same opener postback.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Formas
{
	public class ConsultarDocumento : SupplyTrackPage
    {
		protected HtmlForm Form1;
		protected HtmlTable Table1;
		protected Label lblTitulo;
		protected HtmlInputButton btnClose;
		protected Label lblNumero;
		protected TextBox txtClave;
		protected RequiredFieldValidator reqEstado;
		protected Button btnBuscar;
		protected ValidationSummary valError;
		protected CustomValidator custError;
		protected Label lblMensajes;
		protected DataGrid grdDocumento;
		/// <summary>
		/// Rebuilt in Page_Load on every request, because a page field does not survive postbacks;
		/// Pantalla and Consultar both read their localized texts through it.
		/// </summary>
		protected ResourceManager LocRM;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
                // CreateSpecificCulture turns a neutral session value such as "es" into a specific
                // culture for number and date formatting, while the UI culture takes the value as
                // given and picks the resource strings.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);

                //Instancia la localizacion de los resources de esta pagina 
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                reqEstado.ToolTip = LocRM.GetString("reqRequerido1");

                // Titles and headers are set only on the first request; on postbacks the controls
                // keep those texts through view state.
                if (!IsPostBack)
				{
					this.Pantalla();
				}
			}
			catch (SupplyTrackValidationException err)
			{
				this.custError.ErrorMessage = err.Message;
				this.custError.IsValid = false;
			}
		}
        
        protected void btnBuscar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Stops when any validator on the page failed, so no query runs with invalid
				// input.
				if(!this.Page.IsValid)
					return;

				this.Consultar();
			}
			catch (SupplyTrackValidationException err)
			{
				this.custError.ErrorMessage = err.Message;
				this.custError.IsValid = false;
			}
		}

		protected void grdDocumento_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{			
				string strClave = String.Empty;

				// The key must have the same shape Consultar sends for a single hit: CO takes the
				// link text in cell 1, DT joins cells 0 and 2 with a comma, and any other code
				// takes cell 0. HtmlDecode turns entities in cell text, such as "&amp;" or
				// "&nbsp;", back into characters.
				switch(Request.QueryString["doc"].ToString())
				{
					case "CO":
						strClave = ((LinkButton)grdDocumento.SelectedItem.Cells[1].Controls[0]).Text;
						break;
					case "DT":
						strClave = Server.HtmlDecode(grdDocumento.SelectedItem.Cells[0].Text) + "," +
							Server.HtmlDecode(grdDocumento.SelectedItem.Cells[2].Text);
						break;

					default:
                        strClave = Server.HtmlDecode(grdDocumento.SelectedItem.Cells[0].Text);
						break;
				}
				// The opener posts back with the doc code as event target and the key as argument,
				// then this popup closes; JavaScriptStringEncode stops a quote in either value
				// from ending the script string early.
				ClientScript.RegisterStartupScript(GetType(),"me","<script>javascript:window.opener.__doPostBack('"+HttpUtility.JavaScriptStringEncode(Request.QueryString["doc"].ToString())+"','"+HttpUtility.JavaScriptStringEncode(strClave)+"');window.close();</script>");
			}
			catch (SupplyTrackValidationException err)
			{
				this.custError.ErrorMessage = err.Message;
				this.custError.IsValid = false;
			}
		}

		private void grdDocumento_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			try
			{
				// Rebinds from the table Consultar cached instead of querying again; the new page
				// index has to be set before DataBind.
				grdDocumento.CurrentPageIndex = e.NewPageIndex;
				grdDocumento.DataSource = this.ViewState["Documento"];
				grdDocumento.DataBind();
			}
			catch (SupplyTrackValidationException err)
			{
				this.custError.ErrorMessage = err.Message;
				this.custError.IsValid = false;
			}
		}

		private void Consultar()
		{
			try
			{
				// Company and entity ids and the login come from session. If a value is missing,
				// ToString or int.Parse throws here before any query runs.
				DataTable dtbDocumento = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultarDocumento(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Request.QueryString["doc"].ToString(), 
					txtClave.Text, int.Parse(Session["IdCompania"].ToString()), Session["Login"].ToString(), int.Parse(Session["IdEntidad"].ToString())).Tables[0];
				string strClave = string.Empty;

				// The row count picks the outcome: 0 shows a message, 1 returns at once, more than
				// 100 asks the user to refine, and 2 to 100 are listed. For example, 40 rows fill
				// the grid and 101 rows show only the message.
				if(dtbDocumento.Rows.Count.Equals(0))
				{
					lblMensajes.Visible = true;
					lblMensajes.Text = LocRM.GetString("BusquedaNula");
					grdDocumento.Visible = false;
				}
				else if(dtbDocumento.Rows.Count.Equals(1))
				{
                    // Builds the same key a grid selection would, e.g. DT with IdReferencia 17 and
                    // IdTipoTrans 2 gives "17,2".
                    switch (Request.QueryString["doc"].ToString())
                    {
                        case "CO":
                            strClave = dtbDocumento.Rows[0]["REFERENCIA"].ToString();
                            break;
                        case "DT":
                            strClave = dtbDocumento.Rows[0]["IdReferencia"].ToString() + "," + dtbDocumento.Rows[0]["IdTipoTrans"].ToString();
                            break;

                        default:
                            strClave = dtbDocumento.Rows[0]["IDREFERENCIA"].ToString();
                            break;
                    }

                    ClientScript.RegisterStartupScript(GetType(), "me", "<script>javascript:window.opener.__doPostBack('" + HttpUtility.JavaScriptStringEncode(Request.QueryString["doc"].ToString()) + "','" + HttpUtility.JavaScriptStringEncode(strClave) + "');window.close();</script>");
				}
				else if(dtbDocumento.Rows.Count > 100)
				{
					lblMensajes.Visible = true;
					lblMensajes.Text = LocRM.GetString("AfinarBusqueda");
					grdDocumento.Visible = false;
				}
				else
				{
					lblMensajes.Visible = false;
					// Cached so that paging can rebind without a new query.
					this.ViewState["Documento"] = dtbDocumento;
					grdDocumento.Visible = true;
					grdDocumento.DataSource = dtbDocumento;
					grdDocumento.DataBind();
				}
			}
			catch (SupplyTrackValidationException err)
			{
				this.custError.ErrorMessage = err.Message;
				this.custError.IsValid = false;
			}
		}

		private void Pantalla()
		{
			try
			{
				btnBuscar.Text = LocRM.GetString("Buscar");

				// Sets the title, the search label and the second column's header by doc code; an
				// unlisted code leaves them as declared in markup.
				switch(Request.QueryString["doc"].ToString())
				{
					case "OC":
                        lblTitulo.Text = LocRM.GetString("ConsultarOrdenesCompra");
						lblNumero.Text = LocRM.GetString("NoOrden");
						grdDocumento.Columns[1].HeaderText = LocRM.GetString("NoOrden");
						break;
                    case "OV":
                        lblTitulo.Text = LocRM.GetString("ConsultarOrdenesVentas");
						lblNumero.Text = LocRM.GetString("NoOrden");
						grdDocumento.Columns[1].HeaderText = LocRM.GetString("NoOrden");
						break;
					case "FC":
                        lblTitulo.Text = LocRM.GetString("FacturasCompra");
						lblNumero.Text = LocRM.GetString("NumeroFactura");
						grdDocumento.Columns[1].HeaderText = LocRM.GetString("NumeroFactura");
						break;
                    case "FV":
                        lblTitulo.Text = LocRM.GetString("FacturasVenta");
						lblNumero.Text = LocRM.GetString("NumeroFactura");
						grdDocumento.Columns[1].HeaderText = LocRM.GetString("NumeroFactura");
						break;
					case "DT":
                        lblTitulo.Text = LocRM.GetString("DocumentoTransporte");
						lblNumero.Text = LocRM.GetString("NoGuia");
						grdDocumento.Columns[1].HeaderText = LocRM.GetString("NoGuia");
						break;
					case "RU":
                        lblTitulo.Text = LocRM.GetString("RecepcionUbicacion");
						lblNumero.Text = LocRM.GetString("Numero");
						grdDocumento.Columns[1].HeaderText = LocRM.GetString("Numero");
						break;
					case "PP":
                        lblTitulo.Text = LocRM.GetString("Prepedimento");
						lblNumero.Text = LocRM.GetString("NumeroPedimento");
						grdDocumento.Columns[1].HeaderText = LocRM.GetString("NumeroPedimento");
						break;
					case "CO":
                        lblTitulo.Text = LocRM.GetString("CertificadoOrigen");
						lblNumero.Text = LocRM.GetString("Referencia");
						grdDocumento.Columns[1].HeaderText = LocRM.GetString("Referencia");
						break;
				}
			}
			catch (SupplyTrackValidationException err)
			{
				this.custError.ErrorMessage = err.Message;
				this.custError.IsValid = false;
			}
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent wires the paging handler before base.OnInit runs the rest of
		/// initialization.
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
            grdDocumento.PageIndexChanged += new DataGridPageChangedEventHandler(grdDocumento_PageIndexChanged);
		}
		#endregion
	}
}
