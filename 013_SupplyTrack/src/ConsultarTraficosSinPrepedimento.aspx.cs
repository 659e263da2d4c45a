/*
 * Lists trafico records that still lack a prepedimento and lets the user pick one to send back to
 * the window that opened this page. Cultura runs first on every request: it sets the thread
 * cultures, creates LocRM and localizes the grid headers. On the first load, Page_Load reads the
 * filters from the query string and the company from session, queries clsPrepedimento and binds
 * grdTraficos. Selecting a row writes a script that posts the choice back to the opener page and
 * closes this window.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Formas
{
public class ConsultarTraficosSinPrepedimento : SupplyTrackPage
{
	protected System.Resources.ResourceManager LocRM;
	protected HtmlForm Form1;
	protected HtmlTable Table1;
	protected HtmlInputButton btnClose;
	protected HtmlTable tblGrid;
	protected DataGrid grdTraficos;
	protected HtmlTable Table;
	protected Label lblMensajes;
	protected CustomValidator custError;

	/// <summary>
	/// Raw "Code" query value, passed unchanged to the query; null when the parameter is absent.
	/// </summary>
	private string Code
	{
		get { return Request.QueryString["Code"]; }
	}

	protected void Page_Load(object sender, System.EventArgs e)
	{
	try
	{
            // Runs before the postback check so that LocRM exists before the empty-result message
            // below reads it.
            Cultura();
			if (!IsPostBack)
			{
				String connectionString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
				
				// int.MinValue is used when IdUbicacion is absent or blank; non-numeric text makes
				// int.Parse throw FormatException, which the catch below does not handle.
				int idUbicacion = int.MinValue;
				if (Request.QueryString["IdUbicacion"] != null && Request.QueryString["IdUbicacion"].ToString().Trim() != "")
					idUbicacion  = int.Parse(Request.QueryString["IdUbicacion"].ToString());
				
				String trafico = "";
				if (Request.QueryString["Trafico"] != null)
					trafico = Request.QueryString["Trafico"].ToString();

				String idTipoOperacion = "";
				if (Request.QueryString["IdTipoOperacion"] != null)
					idTipoOperacion = Request.QueryString["IdTipoOperacion"].ToString();
					
				int idPais = int.MinValue;
				// Only absence is checked here: a present but blank IdPaisOperacion reaches
				// int.Parse and throws FormatException.
				if (Request.QueryString["IdPaisOperacion"] != null)
					idPais = int.Parse(Request.QueryString["IdPaisOperacion"].ToString());

                bool multiLocation = false;
                if (Request.QueryString["MultiLocation"] != null)
                {
                    // Convert.ToBoolean accepts "true"/"false" in any letter case; any other text
                    // throws FormatException.
                    multiLocation = Convert.ToBoolean(Request.QueryString["MultiLocation"].ToString());
                }

				// The grid is bound only when IdUbicacionPedimento is supplied; without it the
				// page renders with no rows and no message. Session "IdCompania" must hold an
				// integer.
				if (Request.QueryString["IdUbicacionPedimento"] != null)
				{
                    DataTable dtTraficos = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarTraficosSinPrepedimento(connectionString, int.Parse(Session["IdCompania"].ToString()), idUbicacion, "", trafico, idTipoOperacion, idPais, int.Parse(Request.QueryString["IdUbicacionPedimento"].ToString()), Code, multiLocation).Tables[0];
					if (dtTraficos.Rows.Count == 0)
					{
						// Returning here leaves tblGrid at its markup visibility and the grid
						// unbound.
						lblMensajes.Text = "<br>" + LocRM.GetString("NoHayTraficosPendientes");
						return;
					}

					tblGrid.Visible = dtTraficos.Rows.Count > 0;
					grdTraficos.DataSource = dtTraficos;
					grdTraficos.DataBind();
				}
			}
			
            

		}
		catch ( SupplyTrackValidationException ex )
		{
			custError.ErrorMessage = ex.Message;
			custError.IsValid = false;
		}
	}

	protected void grdTraficos_SelectedIndexChanged(object sender, System.EventArgs e)
    {
    	try
    	{
			if(Request.QueryString["Funcion"]!=null)
			{
				// Runs only when a Funcion query value is given. The Funcion value becomes the
				// __doPostBack event target, and the argument is the row's data key, a pipe, then
				// the first cell's text. For example, key 57 and cell "T-100" give "57|T-100".
				// Both values are JavaScript-string-encoded so quotes cannot break the script
				// literal.
				ClientScript.RegisterStartupScript(this.GetType(),"me", "<script>javascript:window.opener.__doPostBack('"+ HttpUtility.JavaScriptStringEncode(Request.QueryString["Funcion"]) +   "','" + HttpUtility.JavaScriptStringEncode(this.grdTraficos.DataKeys[grdTraficos.SelectedIndex].ToString()+ "|" +this.grdTraficos.SelectedItem.Cells[0].Text) +  "');window.close();</script>");
			}
        }
        catch ( SupplyTrackValidationException ex )
		{
			custError.ErrorMessage = ex.Message;
			custError.IsValid = false;
        }
	}

    private void Cultura()
    {
        // .NET Framework will not accept the neutral culture "en" as CurrentCulture, so it is
        // widened to "en-US"; any other session value must already name a specific culture. A
        // missing session entry throws NullReferenceException.
        if(Session["culture"].ToString()=="en")
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString()+"-US");
        else
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString());

		// The UI culture takes the raw value, so resource lookups use it as given.
		System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
		LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
		// Column 0 keeps its markup header; its cell text is the value returned on selection.
		grdTraficos.Columns[1].HeaderText = LocRM.GetString("Numero");
		grdTraficos.Columns[2].HeaderText = LocRM.GetString("Fecha");
		grdTraficos.Columns[3].HeaderText = LocRM.GetString("Ubicacion");
			
    }

	override protected void OnInit(EventArgs e)
	{
		InitializeComponent();
		base.OnInit(e);
	}

	private void InitializeComponent()
	{
	}
}
}
