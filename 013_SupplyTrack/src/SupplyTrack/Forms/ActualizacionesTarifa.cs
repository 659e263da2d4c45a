/*
 * Runs manual tariff refreshes from a page of buttons. The treaty, Prosec, restriction and
 * description buttons read the company's fractions for the country that ConsultarPaisOperacion
 * finds, send them as a quoted list to the Tarifa SOAP service, and write the returned rows
 * locally. Page_Load sets the thread cultures from the session, localizes captions through LocRM,
 * checks the user's role and hides the currency-factor button. Each handler reports a count in
 * lblMensajes and turns SupplyTrackValidationException into a CustomValidator error; any other
 * exception type passes through uncaught.
 */
using System;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
namespace SupplyTrack.Forms
{
	public class ActualizacionesTarifa : SupplyTrackPage
	{
		protected HtmlTableCell tdCeldaIzq;
		protected HtmlInputButton btnActualizarTratados;
		protected HtmlInputButton btnActualizarProsec;
		protected HtmlInputButton btnActualizarRestricciones;
		protected HtmlInputButton btnActualizarFactorMoneda;
		protected HtmlInputButton btnActualizarDescripcion;
		protected HtmlGenericControl lblMensajes;
		protected CustomValidator custError;
		protected ValidationSummary valError;
		protected HtmlInputHidden txtActualizando;
		protected HtmlTableCell tdCeldaDer;
		/// <summary>
		/// Built in Page_Load on every request, which runs before the click handlers that read it.
		/// </summary>
		protected ResourceManager LocRM;

		public ActualizacionesTarifa()
		{
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			try
			{
				// A specific culture is needed for formatting even when the session holds a
				// neutral name. This culture also decides how Convert.ToDateTime in AFechaAnsi
				// reads dates.
				Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
				Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
				// The resource base name comes from the AppStrings setting and is looked up in
				// this assembly.
				LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
				btnActualizarTratados.Value = LocRM.GetString("ActualizarTratados");
				btnActualizarProsec.Value = LocRM.GetString("ActualizarProsec");
				btnActualizarRestricciones.Value = LocRM.GetString("ActualizarRestricciones");
				btnActualizarFactorMoneda.Value = LocRM.GetString("ActualizarFactorMoneda");
				btnActualizarDescripcion.Value = global::Resources.SupplyTrack.UpdateDescriptionHTS;
				txtActualizando.Value = LocRM.GetString("Actualizando");
				this.Restricciones();
				// Hidden on every load, so this button is not rendered.
				btnActualizarFactorMoneda.Visible = false;
			}
			catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				custError.ErrorMessage = ex.Message;
				custError.IsValid = false;
			}
		}

		protected void btnActualizarTratados_ServerClick(object sender, EventArgs e)
		{
			try
			{
				lblMensajes.InnerText = string.Empty;
				string connectionString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
				// A result of -1 means the country lookup matched no catalog row.
				int idPais = ConsultarPaisOperacion();
				if (idPais == -1)
				{
					lblMensajes.InnerText = LocRM.GetString("MexicoRequerido");
					return;
				}
				string fracciones = ConsultarFracciones(idPais);
				// Under six characters means an empty list, or a single quoted fraction shorter
				// than four characters.
				if (fracciones.Length < 6)
				{
					custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("NoFraccionesActualizar");
					custError.IsValid = false;
					return;
				}
				DataTable tratados;
				// The service is queried before any local rows are deleted, so a failing call
				// leaves the existing treaty rows in place.
				using (SupplyTrack.Tarifa.TarifaSoapClient wsTarifa = SupplyTrack.Tools.WebServiceTool.CreateWSTarifa())
				{
					tratados = wsTarifa.ConsultarTratados(fracciones).Tables[0];
				}
				// All existing treaty rows are cleared first; the loop below re-creates them from
				// the service rows.
				MELTEMEX.SupplyTrack.Clases.clsPartes.EliminarFraccionesTratados(connectionString);
				string claveISOPais, tratado, claveTratado, fraccion;
				float tasa = 0f;
				string vigenciaIni = string.Empty;
				string vigenciaFin = string.Empty;
				int idTipo = 0;
				bool activo;
				string paisesNoEncontrados = string.Empty;
				int actualizados = 0;
				for (int i = 0; i < tratados.Rows.Count; i++)
				{
					DataRow row = tratados.Rows[i];
					claveISOPais = row["ClaveISOPais"].ToString().Trim();
					tratado = row["Tratado"].ToString().Trim();
					claveTratado = row["ClaveTratado"].ToString().Trim();
					fraccion = row["Fraccion"].ToString().Trim();
					// A rate that can't be parsed is stored as float.MinValue, not zero.
					if (!float.TryParse(row["Tasa"].ToString(), out tasa)) tasa = float.MinValue;
					if (row["VigenciaIni"].ToString().Trim().Length > 0) vigenciaIni = AFechaAnsi(row["VigenciaIni"].ToString()); else vigenciaIni = string.Empty;
					if (row["VigenciaFin"].ToString().Trim().Length > 0) vigenciaFin = AFechaAnsi(row["VigenciaFin"].ToString()); else vigenciaFin = string.Empty;
					idTipo = 0;
					activo = row["Activo"].ToString().Trim() == "1";
					// A non-empty return is the country key that could not be matched; such rows
					// are not counted as updated.
					string paisNoEncontrado = MELTEMEX.SupplyTrack.Clases.clsPartes.ActualizarTratados(connectionString, claveISOPais, tratado, fraccion, tasa, vigenciaIni, vigenciaFin, idTipo, activo, idPais, claveTratado);
					string separador = ", ";
					// The last row ends the list with a period instead of a comma.
					if (i == tratados.Rows.Count - 1) separador = ".";
					if (paisNoEncontrado.Length > 0)
					{
						// Moves a repeated key to the end. With the list at "US, " and "US"
						// returned again, the Replace leaves "  " and the append gives "  US, ".
						paisesNoEncontrados = paisesNoEncontrados.Replace(paisNoEncontrado + ",", " ");
						paisesNoEncontrados = paisesNoEncontrados + paisNoEncontrado + separador;
					}
					else actualizados++;
				}
				if (paisesNoEncontrados.Length > 0) lblMensajes.InnerText = LocRM.GetString("PaisesNoEncontrados") + ":" + paisesNoEncontrados + LocRM.GetString(" RepetirActualizacion");
				lblMensajes.InnerText = lblMensajes.InnerText + " " + LocRM.GetString("RegistrosActualizados") + ": " + actualizados.ToString();
			}
			catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + ex.Message;
				custError.IsValid = false;
			}
		}

		protected void btnActualizarProsec_ServerClick(object sender, EventArgs e)
		{
			try
			{
				lblMensajes.InnerText = string.Empty;
				string connectionString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
				// If these rows are empty, the handler stops before calling the service or
				// deleting anything.
				DataTable sectores = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarCatalogoXEntidad(connectionString, int.Parse(Session["IdCompania"].ToString()), 16, Session["culture"].ToString()).Tables[0];
				if (sectores.Rows.Count == 0)
				{
					lblMensajes.InnerText = LocRM.GetString("NoHaySectorCompania");
					return;
				}
				int idPais = ConsultarPaisOperacion();
				if (idPais == -1)
				{
					lblMensajes.InnerText = LocRM.GetString("MexicoRequerido");
					return;
				}
				string fracciones = ConsultarFracciones(idPais);
				if (fracciones.Length < 6)
				{
					custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("NoFraccionesActualizar");
					custError.IsValid = false;
					return;
				}
				DataTable prosec;
				using (SupplyTrack.Tarifa.TarifaSoapClient wsTarifa = SupplyTrack.Tools.WebServiceTool.CreateWSTarifa())
				{
					prosec = wsTarifa.ConsultarProsec(fracciones).Tables[0];
				}
				// The local Prosec rows are deleted only after the service data has arrived.
				MELTEMEX.SupplyTrack.Clases.clsPartes.EliminarProsec(connectionString);
				string fraccion, numero;
				float tasa = 0f;
				string fechaOficial, fechaHasta, descripcion;
				bool activo;
				int actualizados = 0;
				// A Prosec row is written once for each sector row whose StringVar1 equals its
				// Numero. Two matching sector rows for the same row write it twice and count 2.
				for (int i = 0; i < sectores.Rows.Count; i++)
				{
					for (int j = 0; j < prosec.Rows.Count; j++)
					{
						DataRow row = prosec.Rows[j];
						if (row["Numero"].ToString().Trim() == sectores.Rows[i]["StringVar1"].ToString().Trim())
						{
							fraccion = row["Fraccion"].ToString().Trim();
							numero = row["Numero"].ToString().Trim();
							if (!float.TryParse(row["Tasa"].ToString(), out tasa)) tasa = float.MinValue;
							// Date strings of six characters or fewer are treated as missing.
							if (row["FechaOficial"].ToString().Length > 6) fechaOficial = AFechaAnsi(row["FechaOficial"].ToString()); else fechaOficial = "";
							if (row["FechaHasta"].ToString().Length > 6) fechaHasta = AFechaAnsi(row["FechaHasta"].ToString()); else fechaHasta = "";
							descripcion = row["Descripcion"].ToString();
							// Any Activo value other than "0", including empty, counts as active.
							// The treaty loop instead requires "1".
							activo = row["Activo"].ToString() != "0";
							// The label keeps only the last helper result; the count is appended
							// after the loops.
							lblMensajes.InnerText = MELTEMEX.SupplyTrack.Clases.clsPartes.ActualizarProcec(connectionString, fraccion, numero, tasa, fechaOficial, fechaHasta, descripcion, activo).ToString();
							actualizados++;
						}
					}
				}
				lblMensajes.InnerText = lblMensajes.InnerText + " " + LocRM.GetString("RegistrosActualizados") + ": " + actualizados.ToString();
			}
			catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + ex.Message;
				custError.IsValid = false;
			}
		}

		protected void btnActualizarRestricciones_ServerClick(object sender, EventArgs e)
		{
			try
			{
				lblMensajes.InnerText = string.Empty;
				string connectionString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
				int idPais = ConsultarPaisOperacion();
				if (idPais == -1)
				{
					lblMensajes.InnerText = LocRM.GetString("MexicoRequerido");
					return;
				}
				string fracciones = ConsultarFracciones(idPais);
				if (fracciones.Length < 6)
				{
					custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("NoFraccionesActualizar");
					custError.IsValid = false;
					return;
				}
				DataTable restricciones, normas, anexos;
				using (SupplyTrack.Tarifa.TarifaSoapClient wsTarifa = SupplyTrack.Tools.WebServiceTool.CreateWSTarifa())
				{
					// All three tables are fetched within one client lifetime, before the delete
					// below.
					restricciones = wsTarifa.ConsultarRestricciones(fracciones).Tables[0];
					normas = wsTarifa.ConsultarNormas(fracciones).Tables[0];
					anexos = wsTarifa.ConsultarAnexos(fracciones).Tables[0];
				}
				// Clears the restrictions once; rows from all three tables are then inserted, each
				// flagged active.
				MELTEMEX.SupplyTrack.Clases.clsPartes.EliminarFraccionesXRestricciones(connectionString);
				string fraccion;
				int tipo;
				string descripcion, claveAnexo, justificacion, secretaria, secretariaLink, publicacion;
				for (int i = 0; i < restricciones.Rows.Count; i++)
				{
					DataRow row = restricciones.Rows[i];
					fraccion = row["Fraccion"].ToString().Trim();
					// A non-numeric Tipo throws a FormatException, which this handler does not
					// catch.
					tipo = Convert.ToInt32(row["Tipo"].ToString().Trim());
					descripcion = row["Descripcion"].ToString().Trim();
					claveAnexo = row["ClaveAnexo"].ToString().Trim();
					justificacion = row["Justificacion"].ToString().Trim();
					secretaria = row["Secretaria"].ToString().Trim();
					secretariaLink = row["SecretariaLink"].ToString().Trim();
					publicacion = row["Publicacion"].ToString().Trim();
					MELTEMEX.SupplyTrack.Clases.clsPartes.ActualizarRestricciones(connectionString, fraccion, tipo, descripcion, claveAnexo, justificacion, secretaria, secretariaLink, publicacion, true);
				}
				for (int i = 0; i < normas.Rows.Count; i++)
				{
					DataRow row = normas.Rows[i];
					// Norm rows are not trimmed and are stored with fixed type 3 and no
					// ClaveAnexo, Secretaria or SecretariaLink.
					fraccion = row["Fraccion"].ToString();
					tipo = 3;
					descripcion = row["Descripcion"].ToString();
					claveAnexo = "";
					justificacion = row["Justificacion"].ToString();
					secretaria = "";
					secretariaLink = "";
					publicacion = row["Publicacion"].ToString();
					MELTEMEX.SupplyTrack.Clases.clsPartes.ActualizarRestricciones(connectionString, fraccion, tipo, descripcion, claveAnexo, justificacion, secretaria, secretariaLink, publicacion, true);
				}
				for (int i = 0; i < anexos.Rows.Count; i++)
				{
					DataRow row = anexos.Rows[i];
					fraccion = row["Fraccion"].ToString();
					// Annex rows use fixed type 7 and also leave ClaveAnexo blank.
					tipo = 7;
					claveAnexo = "";
					descripcion = row["Descripcion"].ToString();
					justificacion = row["Justificacion"].ToString();
					secretaria = "";
					secretariaLink = "";
					publicacion = row["Publicacion"].ToString();
					MELTEMEX.SupplyTrack.Clases.clsPartes.ActualizarRestricciones(connectionString, fraccion, tipo, descripcion, claveAnexo, justificacion, secretaria, secretariaLink, publicacion, true);
				}
				// The total counts every fetched row; the helper calls' results are not checked.
				int total = restricciones.Rows.Count + normas.Rows.Count + anexos.Rows.Count;
				lblMensajes.InnerText = LocRM.GetString("RegistrosActualizados") + ": " + total.ToString();
			}
			catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + ex.Message;
				custError.IsValid = false;
			}
		}

		protected void btnActualizarFactorMoneda_ServerClick(object sender, EventArgs e)
		{
			try
			{
				lblMensajes.InnerText = string.Empty;
				DataTable factores;
				using (SupplyTrack.Tarifa.TarifaSoapClient wsTarifa = SupplyTrack.Tools.WebServiceTool.CreateWSTarifa())
				{
					factores = wsTarifa.ConsultarFactorMoneda().Tables[0];
				}
				string mensajes = string.Empty;
				string mensaje = string.Empty;
				int actualizados = 0;
				for (int i = 0; i < factores.Rows.Count; i++)
				{
					if (mensaje.Length < 2) actualizados++;
					mensajes += mensaje;
					mensaje = string.Empty;
				}
				// InnerHtml is used here, unlike the other handlers' InnerText, so mensajes is
				// rendered as markup.
				lblMensajes.InnerHtml = mensajes + " " + LocRM.GetString("RegistrosActualizados") + ": " + actualizados.ToString();
			}
			catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + ex.Message;
				custError.IsValid = false;
			}
		}

		protected void btnActualizarDescripcion_ServerClick(object sender, EventArgs e)
		{
			try
			{
				lblMensajes.InnerText = string.Empty;
				string connectionString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
				int idPais = ConsultarPaisOperacion();
				// Any non-positive id stops here, not only -1.
				if (!(idPais > 0))
				{
					lblMensajes.InnerText = LocRM.GetString("MexicoRequerido");
					return;
				}
				string fracciones = ConsultarFracciones(idPais);
				if (fracciones.Length < 6)
				{
					custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("NoFraccionesActualizar");
					custError.IsValid = false;
					return;
				}
				DataTable datosFracciones;
				using (SupplyTrack.Tarifa.TarifaSoapClient wsTarifa = SupplyTrack.Tools.WebServiceTool.CreateWSTarifa())
				{
					datosFracciones = wsTarifa.ConsultarFracciones(fracciones).Tables[0];
				}
				double tige, tigi;
				int total = datosFracciones.Rows.Count;
				DataRow row;
				// One Fraccion instance is reused. Its per-row fields are overwritten in each pass
				// and IdPais stays fixed.
				SupplyTrack.Objects.Fraccion fraccion = new SupplyTrack.Objects.Fraccion();
				fraccion.IdPais = idPais;
				SupplyTrack.BLL.FraccionBLL fraccionBLL = new SupplyTrack.BLL.FraccionBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]);
				for (int i = 0; i < total; i++)
				{
					row = datosFracciones.Rows[i];
					fraccion.Fraccion_Number = row["Fraccion"].ToString();
					fraccion.Descripcion = row["Descripcion"].ToString();
					fraccion.DesUnidadMedida = row["DesUnidadMedida"].ToString();
					// A Tigi or Tige value that can't be parsed is sent as null, not zero.
					if (double.TryParse(row["Tigi"].ToString(), out tigi)) fraccion.Tigi = tigi; else fraccion.Tigi = null;
					if (double.TryParse(row["Tige"].ToString(), out tige)) fraccion.Tige = tige; else fraccion.Tige = null;
					fraccionBLL.UpdateFraccionDescription(fraccion);
				}
				lblMensajes.InnerText = LocRM.GetString("RegistrosActualizados") + ": " + total.ToString();
			}
			catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + ex.Message;
				custError.IsValid = false;
			}
		}

		/// <summary>
		/// Builds the quoted list sent to the tariff service from the session company's fractions
		/// for the given country. Rows "0101" and "0202" give "'0101','0202'", and no rows give an
		/// empty string.
		/// </summary>
		private string ConsultarFracciones(int IdPaisOperacion)
		{
			string connectionString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
			DataTable fracciones = MELTEMEX.SupplyTrack.Clases.clsPartes.ConsultarFracciones(connectionString, IdPaisOperacion, Convert.ToInt32(Session["IdCompania"])).Tables[0];
			string separador = ",";
			string lista = string.Empty;
			for (int i = 0; i < fracciones.Rows.Count; i++)
			{
				// The last entry gets no trailing comma.
				if (i == fracciones.Rows.Count - 1) separador = "";
				lista = lista + "'" + fracciones.Rows[i]["Fraccion"].ToString() + "'" + separador;
			}
			return lista;
		}

		/// <summary>
		/// Fallback parser that reads the parts as month/day/year. For example, "3/7/2021" becomes
		/// "20210307". Fewer than three parts return an empty string.
		/// </summary>
		private string AFechaAnsi2(string Fecha)
		{
			try
			{
				string[] partes = Fecha.Split(new char[] { '/' });
				return partes[2] + AgregarCero(partes[0]) + AgregarCero(partes[1]);
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Pads a one-character part to two characters. An empty part becomes "0" and longer parts
		/// are kept as they are.
		/// </summary>
		private string AgregarCero(string Cadena)
		{
			if (Cadena.Length < 2) return "0" + Cadena; else return Cadena;
		}

		/// <summary>
		/// Parses with the thread culture set in Page_Load and formats as yyyyMMdd. Blank input
		/// gives an empty string, and parse failures go to AFechaAnsi2.
		/// </summary>
		private string AFechaAnsi(string Fecha)
		{
			try
			{
				if (Fecha.Trim() == string.Empty) return string.Empty;
				DateTime fecha = Convert.ToDateTime(Fecha);
				return fecha.ToString("yyyyMMdd");
			}
			catch
			{
				return AFechaAnsi2(Fecha);
			}
		}

		/// <summary>
		/// Searches catalog 1 with the name pattern below and returns the first match's IdCatalogo,
		/// or -1 when nothing matches.
		/// </summary>
		private int ConsultarPaisOperacion()
		{
			string connectionString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
			DataTable paises = MELTEMEX.SupplyTrack.Clases.clsCatalogos.Consultar(connectionString, 1, "%M%xic%", string.Empty, true).Tables[0];
			if (paises.Rows.Count == 0)
			{
				return -1;
			}
			return int.Parse(paises.Rows[0]["IdCatalogo"].ToString());
		}

		/// <summary>
		/// Redirects to noacceso.aspx unless the user in Session["objLoginInfo"] holds role "866".
		/// </summary>
		private void Restricciones()
		{
			if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("866")) Response.Redirect("noacceso.aspx");
		}

		/// <summary>
		/// InitializeComponent runs before the base OnInit raises Init.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
		}
	}
}
