/*
 * Searches a log of file transfers by type, file name and date range, and shows the matching
 * entries in a grid. Page_Load sets the thread cultures from the session and builds the resource
 * manager that the later handlers use for localized text. On the first request it also localizes
 * the grid headers and fills the type list. btnBuscar_Click turns the criteria into yyyyMMdd
 * strings and passes them, with the company id and culture from session, to the query, then shows
 * or hides the grid by row count. UpdatePanel1_Load keeps both calendars in step with the date
 * text boxes, and DescripcionTipo turns stored type codes back into display text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Formas
{
	public class ConsultaBitacoraTransferencias : SupplyTrack.SupplyTrackPage
	{
		#region Controles de web form
		
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.ScriptManager scriptManager;
		protected System.Web.UI.UpdatePanel UpdatePanel1;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
		protected System.Web.UI.WebControls.DropDownList cboTipo;
		protected System.Web.UI.WebControls.TextBox txtArchivo;
		protected System.Web.UI.WebControls.TextBox txtFechaInicial;
		protected DrameTec.Calendar2.Calendar CalendarFecIni;
		protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
		protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
		protected System.Web.UI.WebControls.CompareValidator compFechaInicial;
		protected System.Web.UI.WebControls.TextBox txtFechaFinal;
		protected DrameTec.Calendar2.Calendar CalendarFecFinal;
		protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
		protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator2;
		protected System.Web.UI.WebControls.CompareValidator compFechaFinal;
		protected System.Web.UI.WebControls.Button btnBuscar;
		protected System.Web.UI.WebControls.Label lblResultado;
		protected System.Web.UI.HtmlControls.HtmlTable tblGrid;
		protected System.Web.UI.WebControls.DataGrid grdBitacora;
		protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
		protected System.Web.UI.WebControls.CustomValidator cust;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
		#endregion
		#region Eventos de la pagina
		
		/// <summary>
		/// Rebuilt in every Page_Load, postbacks included. btnBuscar_Click and DescripcionTipo run
		/// later in the same request, so they can rely on it being set.
		/// </summary>
		protected System.Resources.ResourceManager  LocRM;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The formatting culture must be specific rather than neutral, hence
				// CreateSpecificCulture. This culture also governs how Convert.ToDateTime reads
				// the date text boxes in btnBuscar_Click.
				System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
				System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
				LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"],System.Reflection.Assembly.GetExecutingAssembly());
				
				// View state keeps the list items and header text across postbacks, so adding the
				// items again on a postback would duplicate every entry.
				if(!IsPostBack)
				{
					btnBuscar.Text = LocRM.GetString("Buscar");
					grdBitacora.Columns[0].HeaderText = LocRM.GetString("Fecha");
					grdBitacora.Columns[1].HeaderText = LocRM.GetString("Usuario");
					grdBitacora.Columns[2].HeaderText = LocRM.GetString("Archivo");
					grdBitacora.Columns[3].HeaderText = LocRM.GetString("Tipo");
					grdBitacora.Columns[4].HeaderText = LocRM.GetString("Pedimento");

					// SAAIM3 is shown as is, while the payment types are localized. The "-1" entry
					// is what btnBuscar_Click treats as no type chosen.
					cboTipo.Items.Add(new ListItem("SAAIM3","SAAIM3"));
					cboTipo.Items.Add(new ListItem(LocRM.GetString("Pagos"), "PAGO"));
					cboTipo.Items.Add(new ListItem(LocRM.GetString("SolicitudPagos"), "S.PAGO"));
					cboTipo.Items.Add(new ListItem("(------)","-1"));
					// Because of this default, a search with every text box empty still passes the
					// criteria check.
					cboTipo.SelectedValue = "SAAIM3";
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.IsValid = false;
				cust.ErrorMessage = ex.Message;
			}
		}
		#endregion
		#region Eventos de componentes
		protected void btnBuscar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A search is refused only when all four criteria are blank: type "-1" and no
				// dates or file name. Marking the custom validator invalid puts the localized
				// message into the validation summary.
				if(cboTipo.SelectedValue == "-1" && txtFechaInicial.Text == String.Empty &&
					txtFechaFinal.Text == String.Empty && txtArchivo.Text == String.Empty)
				{
					cust.ErrorMessage = LocRM.GetString("CriteriosRequeridos");
					cust.IsValid = false;
					return;

				}

				// An empty string stands for an open end of the range. A filled box is parsed
				// under the session culture and re-emitted as year, month and day digits, so
				// day-first input and month-first input both reach the query in the same form.
				string FecIni = String.Empty;
				string FecFin = String.Empty;
				if(txtFechaInicial.Text != String.Empty)
					FecIni = Convert.ToDateTime(txtFechaInicial.Text).ToString("yyyyMMdd");
				if(txtFechaFinal.Text != String.Empty)
					FecFin = Convert.ToDateTime(txtFechaFinal.Text).ToString("yyyyMMdd");
				
				// Only the first table of the returned set is used. The company id from session
				// limits the search to that company.
				DataTable dtDatos = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarBitacoraTransferencias(
					SupplyTrack.Tools.ApplicationSettings.ConnectionString,
					int.Parse(Session["IdCompania"].ToString()), FecIni, FecFin, cboTipo.SelectedValue, 
					txtArchivo.Text,Session["culture"].ToString()).Tables[0];
				
				// An empty result hides both the grid and the table that holds it, so no stale
				// rows from an earlier search stay visible.
				if(dtDatos.Rows.Count == 0)
				{
					lblResultado.Text = LocRM.GetString("BusquedaNula");
					grdBitacora.Visible = false;
					tblGrid.Visible = false;
				}
				else
				{
					lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dtDatos.Rows.Count.ToString();
					tblGrid.Visible = true;
					grdBitacora.Visible = true;
					grdBitacora.DataSource = dtDatos;																																								 
					grdBitacora.DataBind();
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.IsValid = false;
				cust.ErrorMessage = ex.Message;
			}
		}

		#endregion

		/// <summary>
		/// On postbacks, copies the typed dates into the calendar controls. TryParse leaves dtFecha
		/// at DateTime.MinValue when the text is empty or unreadable, so clearing a box sets its
		/// calendar to MinValue. The comparison skips the assignment when the value has not
		/// changed.
		/// </summary>
		protected void UpdatePanel1_Load(object sender, System.EventArgs e)
		{
			try
			{
			if(IsPostBack)
			{
				DateTime dtFecha;

				DateTime.TryParse(txtFechaInicial.Text, out dtFecha);
				if(dtFecha != this.CalendarFecIni.SelectedDate)
					this.CalendarFecIni.SelectedDate = dtFecha;
				
				DateTime.TryParse(txtFechaFinal.Text, out dtFecha);
				if(dtFecha != this.CalendarFecFinal.SelectedDate)
					this.CalendarFecFinal.SelectedDate = dtFecha;
			}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.IsValid = false;
				cust.ErrorMessage = ex.Message;
			}
		}

		/// <summary>
		/// Reverses the value list built in Page_Load. SAAIM3 stays as it is, and PAGO and S.PAGO
		/// become their localized names. Any other code, null included, yields an empty string,
		/// because a null string matches no case. A value that is not a string throws
		/// InvalidCastException at the cast.
		/// </summary>
		public string DescripcionTipo(object tipo)
		{
			string sTipo = (string) tipo;
			switch(sTipo)
			{
				case "SAAIM3":
					return "SAAIM3";
				
				case "PAGO":
					return LocRM.GetString("Pagos");
				
				case "S.PAGO":
					return LocRM.GetString("SolicitudPagos");
			}
			return String.Empty;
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

	}
}
