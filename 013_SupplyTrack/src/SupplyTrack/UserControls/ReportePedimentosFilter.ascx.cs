/*
 * Fills a set of report filter dropdowns from catalog lookups and reads the user's choices back as
 * filter values. Every list gets a "(-----)" placeholder with value "-1" at index 0, and the rest
 * of the code treats that placeholder as "no filter". GetFields turns the current selections into
 * nullable ViewState-backed properties (null means unfiltered) and into display strings, in that
 * order. LlenarDefaultsControles must run before GetFields, ClearFields or the setter methods,
 * because they all assume the placeholder exists. The paired radio buttons choose either a date
 * type plus interval or explicit start/end date ranges.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.UserControls
{
	public partial class ReportePedimentosFilter : System.Web.UI.UserControl
	{
		/// <summary>
		/// Each nullable filter value lives in ViewState, so it survives postbacks of this control;
		/// the (int?) cast works on the boxed int stored by the setter and on a missing key, which
		/// comes back as null.
		/// </summary>
		public int? IdRegimen
		{
			get { return (int?)ViewState["IdRegimen"]; }
			set { ViewState["IdRegimen"] = value; }
		}

		public int? IdAduanaDespacho
		{
			get { return (int?)ViewState["IdAduanaDespacho"]; }
			set { ViewState["IdAduanaDespacho"] = value; }
		}

		public int? NumeroFactura
		{
			get { return (int?)ViewState["NumeroFactura"]; }
			set { ViewState["NumeroFactura"] = value; }
		}
		
		/// <summary>
		/// Stored as short because GetFields converts the operation-type dropdown value with
		/// Convert.ToInt16; the same holds for IdClavePedimento.
		/// </summary>
		public short? IdTipoOperacion
		{
			get { return (short?)ViewState["IdTipoOperacion"]; }
			set { ViewState["IdTipoOperacion"] = value; }
		}

		public int? IdTransporteSalida
		{
			get { return (int?)ViewState["IdTransporteSalida"]; }
			set { ViewState["IdTransporteSalida"] = value; }
		}

		public int? IdPatente
		{
			get { return (int?)ViewState["IdPatente"]; }
			set { ViewState["IdPatente"] = value; }
		}

		public int? NumeroPedimento
		{
			get { return (int?)ViewState["NumeroPedimento"]; }
			set { ViewState["NumeroPedimento"] = value; }
		}

		public short? IdClavePedimento
		{
			get { return (short?)ViewState["IdClavePedimento"]; }
			set { ViewState["IdClavePedimento"] = value; }
		}

		public int? IdTransporteEntSal
		{
			get { return (int?)ViewState["IdTransporteEntSal"]; }
			set { ViewState["IdTransporteEntSal"] = value; }
		}

		public int? IdTransporteArribo
		{
			get { return (int?)ViewState["IdTransporteArribo"]; }
			set { ViewState["IdTransporteArribo"] = value; }
		}

		/// <summary>
		/// Tri-state flag written by GetFields: 1 when the "yes" radio is checked, 0 for "no", null
		/// for "both"; the other three Pedimentos flags follow the same scheme.
		/// </summary>
		public short? PedimentosPagados
		{
			get { return (short?)ViewState["PedimentosPagados"]; }
			set { ViewState["PedimentosPagados"] = value; }
		}

		public short? PedimentosCerrados
		{
			get { return (short?)ViewState["PedimentosCerrados"]; }
			set { ViewState["PedimentosCerrados"] = value; }
		}

		public short? PedimentosAutorizados
		{
			get { return (short?)ViewState["PedimentosAutorizados"]; }
			set { ViewState["PedimentosAutorizados"] = value; }
		}

		public short? PedimentosConsolidados
		{
			get { return (short?)ViewState["PedimentosConsolidados"]; }
			set { ViewState["PedimentosConsolidados"] = value; }
		}

		/// <summary>
		/// 1 when the date-type/interval mode is chosen, 0 when explicit date ranges are used;
		/// GetFields sets it on every call.
		/// </summary>
		public short? Visibilidad
		{
			get { return (short?)ViewState["Visibilidad"]; }
			set { ViewState["Visibilidad"] = value; }
		}

		/// <summary>
		/// String filters return null when the ViewState key is absent and otherwise the stored
		/// value converted to text.
		/// </summary>
		public string TipoDeFecha
		{
			get
			{
				if (ViewState["TipoDeFecha"] == null)
					return null;
				else
					return Convert.ToString(ViewState["TipoDeFecha"]);
			}
			set { ViewState["TipoDeFecha"] = value; }
		}

		public string IdTipoDeFecha
		{
			get
			{
				if (ViewState["IdTipoDeFecha"] == null)
					return null;
				else
					return Convert.ToString(ViewState["IdTipoDeFecha"]);
			}
			set { ViewState["IdTipoDeFecha"] = value; }
		}

		public string Intervalo
		{
			get
			{
				if (ViewState["Intervalo"] == null)
					return null;
				else
					return Convert.ToString(ViewState["Intervalo"]);
			}
			set { ViewState["Intervalo"] = value; }
		}

		public string IdIntervalo
		{
			get
			{
				if (ViewState["IdIntervalo"] == null)
					return null;
				else
					return Convert.ToString(ViewState["IdIntervalo"]);
			}
			set { ViewState["IdIntervalo"] = value; }
		}

		/// <summary>
		/// Holds the raw text-box date text, without parsing, so the format is whatever the user
		/// typed; GetFields nulls all ten range values when the date-type mode is chosen.
		/// </summary>
		public string IniFechaValidacion
		{
			get
			{
				if (ViewState["IniFechaValidacion"] == null)
					return null;
				else
					return ViewState["IniFechaValidacion"].ToString();
			}
			set { ViewState["IniFechaValidacion"] = value; }
		}

		public string FinFechaValidacion
		{
			get
			{
				if (ViewState["FinFechaValidacion"] == null)
					return null;
				else
					return ViewState["FinFechaValidacion"].ToString();
			}
			set { ViewState["FinFechaValidacion"] = value; }
		}

		public string IniFechaApertura
		{
			get
			{
				if (ViewState["IniFechaApertura"] == null)
					return null;
				else
					return ViewState["IniFechaApertura"].ToString();
			}
			set { ViewState["IniFechaApertura"] = value; }
		}

		public string FinFechaApertura
		{
			get
			{
				if (ViewState["FinFechaApertura"] == null)
					return null;
				else
					return ViewState["FinFechaApertura"].ToString();
			}
			set { ViewState["FinFechaApertura"] = value; }
		}

		public string IniFechaOriginal
		{
			get
			{
				if (ViewState["IniFechaOriginal"] == null)
					return null;
				else
					return ViewState["IniFechaOriginal"].ToString();
			}
			set { ViewState["IniFechaOriginal"] = value; }
		}

		public string FinFechaOriginal
		{
			get
			{
				if (ViewState["FinFechaOriginal"] == null)
					return null;
				else
					return ViewState["FinFechaOriginal"].ToString();
			}
			set { ViewState["FinFechaOriginal"] = value; }
		}

		public string IniFechaPago
		{
			get
			{
				if (ViewState["IniFechaPago"] == null)
					return null;
				else
					return ViewState["IniFechaPago"].ToString();
			}
			set { ViewState["IniFechaPago"] = value; }
		}

		public string FinFechaPago
		{
			get
			{
				if (ViewState["FinFechaPago"] == null)
					return null;
				else
					return ViewState["FinFechaPago"].ToString();
			}
			set { ViewState["FinFechaPago"] = value; }
		}

		public string IniFechaPresentacion
		{
			get
			{
				if (ViewState["IniFechaPresentacion"] == null)
					return null;
				else
					return ViewState["IniFechaPresentacion"].ToString();
			}
			set { ViewState["IniFechaPresentacion"] = value; }
		}

		public string FinFechaPresentacion
		{
			get
			{
				if (ViewState["FinFechaPresentacion"] == null) return null; else
					return ViewState["FinFechaPresentacion"].ToString();
			}
			set { ViewState["FinFechaPresentacion"] = value; }
		}

		/// <summary>
		/// Set only in the date-range branch of GetFields, from the session entity unless the
		/// session type is "C".
		/// </summary>
		public int? IdEntidadDespacho
		{
			get { return (int?)ViewState["IdEntidadDespacho"]; }
			set { ViewState["IdEntidadDespacho"] = value; }
		}

		/// <summary>
		/// These plain auto-properties are not kept in ViewState, so they only hold values within
		/// the request in which GetFields filled them; each is "" when its filter is unset.
		/// </summary>
		public string Patente
		{
			get;
			set;
		}

		public string PedimentoNumber
		{
			get;
			set;
		}

		public string CustomDispatch
		{
			get;
			set;
		}

		public string PedimentoCode
		{
			get;
			set;
		}

		public string OperationType
		{
			get;
			set;
		}

		public string PaymentDate
		{
			get;
			set;
		}

		public string OriginalDate
		{
			get;
			set;
		}

		public string EntryDate
		{
			get;
			set;
		}

		public string ConsolidatedOpeningDate
		{
			get;
			set;
		}

		public string ValidationDate
		{
			get;
			set;
		}

		public string EntryExitTransport
		{
			get;
			set;
		}

		public string ArrivalTransport
		{
			get;
			set;
		}

		public string ExitTransport
		{
			get;
			set;
		}

		/// <summary>
		/// Runs on every load and wires the two mode radio buttons to client-side functions named
		/// in the attributes, so the browser can react before any postback.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			rbVisibilidad.Attributes.Add("OnClick", "rbVisibilidad_OnClientClicking();");
			rbRango.Attributes.Add("OnClick", "rbRango_OnClientClicking();");
		}

		#region Methods

		/// <summary>
		/// Rebinds every dropdown in turn, then empties the text boxes; radio defaults are applied
		/// only when bandera is true, which lets a caller keep restored radio states, and the
		/// range-panel flag is always reset to "false".
		/// </summary>
		public void LlenarDefaultsControles(bool bandera)
		{
			LLenarddlRegimen();
			LLenarddlAduanaDespacho(); 
			// LLenarddlTipoOperacion inserts its items without clearing first, so this clear stops
			// a second call from duplicating Import/Export entries.
			ddlTipoOperacion.Items.Clear();
			LLenarddlTipoOperacion();
			LLenarddlsTransporte();
			LLenarddlPatente();
			LlenarddlClavePedimento();
			LlenarddlTipoFecha();
			LlenarddlIntervalo();
			AsignarNullTextBox();
			if (bandera)
			{
				SetRadioButtonsDefaults();
			}
			lblFlagShowDivRango.InnerText = "false";
		}

		/// <summary>
		/// Puts every dropdown back on its placeholder and every radio group on its "both" or
		/// date-type default without requerying catalogs; the lists must already be filled, or
		/// SelectedIndex = 0 has no item to select.
		/// </summary>
		public void ClearFields()
		{
			ddlRegimen.SelectedIndex = 0;
			ddlAduanaDespacho.SelectedIndex = 0;
			ddlTipoOperacion.SelectedIndex = 0;
			ddlTransporteSalida.SelectedIndex = 0;
			ddlPatente.SelectedIndex = 0;
			ddlClavePedimento.SelectedIndex = 0;
			ddlTransportEntSal.SelectedIndex = 0;
			ddlTransporteArribo.SelectedIndex = 0;

			rbPagadosAmbos.Checked = true;
			rbPedCerradosAmbos.Checked = true;
			rbAutorizadosAmbos.Checked = true;
			rbConsolidadosAmbos.Checked = true;
			rbVisibilidad.Checked = true;
			ddlTipoFecha.SelectedIndex = 0;
			ddlIntervalo.SelectedIndex = 0;
			AsignarNullTextBox();
		}

		/// <summary>
		/// Converts the current control state into the filter properties and then into display
		/// strings; any property whose control is at its placeholder, blank or on "both" ends up
		/// null or "".
		/// </summary>
		public void GetFields()
		{
			// Index 0 is the placeholder inserted by each fill method, so choosing it means no
			// filter; any other item's value is an IdCatalogo or similar key parsed as an integer.
			if (ddlRegimen.SelectedIndex == 0)
				IdRegimen = null;
			else
				IdRegimen = Convert.ToInt32(ddlRegimen.SelectedValue);

			if (ddlAduanaDespacho.SelectedIndex == 0)
				IdAduanaDespacho = null;
			else
				IdAduanaDespacho = Convert.ToInt32(ddlAduanaDespacho.SelectedValue);

			if (ddlTipoOperacion.SelectedIndex == 0)
				IdTipoOperacion = null;
			else
				IdTipoOperacion = Convert.ToInt16(ddlTipoOperacion.SelectedValue);

			if (ddlTransporteSalida.SelectedIndex == 0)
				IdTransporteSalida = null;
			else
				IdTransporteSalida = Convert.ToInt32(ddlTransporteSalida.SelectedValue);

			if (ddlPatente.SelectedIndex == 0)
				IdPatente = null;
			else
				IdPatente = Convert.ToInt32(ddlPatente.SelectedValue);

			// A blank box gives null; non-numeric text makes Convert.ToInt32 throw a
			// FormatException, so input must be digits within int range.
			if (string.IsNullOrEmpty(tbNumeroPedimento.Text))
				NumeroPedimento = null;
			else
				NumeroPedimento = Convert.ToInt32(tbNumeroPedimento.Text);

			if (ddlClavePedimento.SelectedIndex == 0)
				IdClavePedimento = null;
			else
				IdClavePedimento = Convert.ToInt16(ddlClavePedimento.SelectedValue);

			if (ddlTransportEntSal.SelectedIndex == 0)
				IdTransporteEntSal = null;
			else
				IdTransporteEntSal = Convert.ToInt32(ddlTransportEntSal.SelectedValue);

			if (ddlTransporteArribo.SelectedIndex == 0)
				IdTransporteArribo = null;
			else
				IdTransporteArribo = Convert.ToInt32(ddlTransporteArribo.SelectedValue);
		
			if (rbPedPagados.Checked)
				PedimentosPagados = 1;
			else if (rbPedNoPagados.Checked)
				PedimentosPagados = 0;
			else
				PedimentosPagados = null;

			if (rbPedCerrados.Checked)
				PedimentosCerrados = 1;
			else if (rbPedAbiertos.Checked)
				PedimentosCerrados = 0;
			else
				PedimentosCerrados = null;

			if (rbAutorizados.Checked)
				PedimentosAutorizados = 1;
			else if (rbNoAutorizados.Checked)
				PedimentosAutorizados = 0;
			else
				PedimentosAutorizados = null;

			if (rbConsolidados.Checked)
				PedimentosConsolidados = 1;
			else if (rbNoConsolidados.Checked)
				PedimentosConsolidados = 0;
			else
				PedimentosConsolidados = null;

			// The mode radio decides which date filter is used: date-type mode keeps the dropdown
			// choices and clears all ten explicit range values, while range mode does the reverse
			// for TipoDeFecha and Intervalo.
			if (rbVisibilidad.Checked)
			{
				Visibilidad = 1;
				if (ddlTipoFecha.SelectedIndex == 0)
				{
					TipoDeFecha = null;
					IdTipoDeFecha = null;
				}
				else
				{
					// Both the visible text and the key are kept, for example text "Fecha de pago"
					// with value "3" gives TipoDeFecha "Fecha de pago" and IdTipoDeFecha "3".
					TipoDeFecha = Convert.ToString(ddlTipoFecha.SelectedItem.Text);
					IdTipoDeFecha = Convert.ToString(ddlTipoFecha.SelectedValue);
				}
				if (ddlIntervalo.SelectedIndex == 0)
				{
					Intervalo = null;
					IdIntervalo = null;
				}
				else
				{
					Intervalo = Convert.ToString(ddlIntervalo.SelectedItem.Text);
					IdIntervalo = Convert.ToString(ddlIntervalo.SelectedValue);
				}
				IniFechaValidacion = null;
				FinFechaValidacion = null;
				IniFechaApertura = null;
				FinFechaApertura = null;
				IniFechaOriginal = null;
				FinFechaOriginal = null;
				IniFechaPago = null;
				FinFechaPago = null;
				IniFechaPresentacion = null;
				FinFechaPresentacion = null;
			}
			else
			{
				Visibilidad = 0;
				TipoDeFecha = null;
				Intervalo = null;

				if (string.IsNullOrEmpty(tbFechaIniValidacion.Text))
					IniFechaValidacion = null;
				else
					IniFechaValidacion = tbFechaIniValidacion.Text;
				if (string.IsNullOrEmpty(tbFechaFinValidacion.Text))
					FinFechaValidacion = null;
				else
					FinFechaValidacion = tbFechaFinValidacion.Text;

				if (string.IsNullOrEmpty(tbFechaIniConsolidado.Text))
					IniFechaApertura = null;
				else
					IniFechaApertura = tbFechaIniConsolidado.Text;
				if (string.IsNullOrEmpty(tbFechaFinConsolidado.Text))
					FinFechaApertura = null;
				else
					FinFechaApertura = tbFechaFinConsolidado.Text;

				if (string.IsNullOrEmpty(tbFechaIniOriginal.Text))
					IniFechaOriginal = null;
				else
					IniFechaOriginal = tbFechaIniOriginal.Text;
				if (string.IsNullOrEmpty(tbFechaFinOriginal.Text))
					FinFechaOriginal = null;
				else
					FinFechaOriginal = tbFechaFinOriginal.Text;

				if (string.IsNullOrEmpty(tbFechaIniPago.Text))
					IniFechaPago = null;
				else
					IniFechaPago = tbFechaIniPago.Text;
				if (string.IsNullOrEmpty(tbFechaFinPago.Text))
					FinFechaPago = null;
				else
					FinFechaPago = tbFechaFinPago.Text;

				if (string.IsNullOrEmpty(tbFechaIniPresentacion.Text))
					IniFechaPresentacion = null;
				else
					IniFechaPresentacion = tbFechaIniPresentacion.Text;
				if (string.IsNullOrEmpty(tbFechaFinPresentacion.Text))
					FinFechaPresentacion = null;
				else
					FinFechaPresentacion = tbFechaFinPresentacion.Text;

				// Convert.ToString turns a missing session value into "", so only a session type
				// of exactly "C" leaves the entity null; for any other type a missing
				// Session["Entidad"] converts to 0.
				if (Convert.ToString(Session["Tipo"]) != "C")
				{
					IdEntidadDespacho = Convert.ToInt32(Session["Entidad"]);
				}
				else
				{
					IdEntidadDespacho = null;
				}
			}

			//patente
			if (ddlPatente.SelectedValue == "-1")
			{
				// The display strings check SelectedValue against "-1" rather than the index,
				// which gives the same result because the placeholder is the only item with that
				// value.
				Patente = "";
			}
			else
			{
				Patente = ddlPatente.SelectedItem.Text;
			}

			//Numero Pedimento
			PedimentoNumber = tbNumeroPedimento.Text;

			if (ddlAduanaDespacho.SelectedValue == "-1")
			{
				CustomDispatch = "";
			}
			else
			{
				CustomDispatch = ddlAduanaDespacho.SelectedItem.Text;
			}

			if (ddlClavePedimento.SelectedValue == "-1")
			{
				PedimentoCode = "";
			}
			else
			{
				PedimentoCode = ddlClavePedimento.SelectedItem.Text;
			}

			if (ddlTipoOperacion.SelectedValue == "-1")
			{
				OperationType = "";
			}
			else
			{
				OperationType = ddlTipoOperacion.SelectedItem.Text;
			}

			// Date display strings are built from the text boxes whatever mode is chosen, with a
			// missing end shown as blank: start "01/05" and end "31/05" give "(01/05 - 31/05)",
			// start only gives "(01/05 - )", end only gives "( - 31/05)", and neither gives "".
			if (string.IsNullOrEmpty(tbFechaIniPago.Text) && string.IsNullOrEmpty(tbFechaFinPago.Text))
			{
				PaymentDate = "";
			}
			else if (string.IsNullOrEmpty(tbFechaIniPago.Text) && !string.IsNullOrEmpty(tbFechaFinPago.Text))
			{
				PaymentDate = "( - " + tbFechaFinPago.Text + ")";
			}
			else if (!string.IsNullOrEmpty(tbFechaIniPago.Text) && string.IsNullOrEmpty(tbFechaFinPago.Text))
			{
				PaymentDate = "(" + tbFechaIniPago.Text + " - )";
			}
			else
			{
				PaymentDate = "(" + tbFechaIniPago.Text + " - " + tbFechaFinPago.Text + ")";
			}

			if (string.IsNullOrEmpty(tbFechaIniOriginal.Text) && string.IsNullOrEmpty(tbFechaFinOriginal.Text))
			{
				OriginalDate = "";
			}
			else if (string.IsNullOrEmpty(tbFechaIniOriginal.Text) && !string.IsNullOrEmpty(tbFechaFinOriginal.Text))
			{
				OriginalDate = "( - " + tbFechaFinOriginal.Text + ")";
			}
			else if (!string.IsNullOrEmpty(tbFechaIniOriginal.Text) && string.IsNullOrEmpty(tbFechaFinOriginal.Text))
			{
				OriginalDate = "(" + tbFechaIniOriginal.Text + " - )";
			}
			else
			{
				OriginalDate = "(" + tbFechaIniOriginal.Text + " - " + tbFechaFinOriginal.Text + ")";
			}

			if (string.IsNullOrEmpty(tbFechaIniPresentacion.Text) && string.IsNullOrEmpty(tbFechaFinPresentacion.Text))
			{
				EntryDate = "";
			}
			else if (string.IsNullOrEmpty(tbFechaIniPresentacion.Text) && !string.IsNullOrEmpty(tbFechaFinPresentacion.Text))
			{
				EntryDate = "( - " + tbFechaFinPresentacion.Text + ")";
			}
			else if (!string.IsNullOrEmpty(tbFechaIniPresentacion.Text) && string.IsNullOrEmpty(tbFechaFinPresentacion.Text))
			{
				EntryDate = "(" + tbFechaIniPresentacion.Text + " - )";
			}
			else
			{
				EntryDate = "(" + tbFechaIniPresentacion.Text + " - " + tbFechaFinPresentacion.Text + ")";
			}

			if (string.IsNullOrEmpty(tbFechaIniConsolidado.Text) && string.IsNullOrEmpty(tbFechaFinConsolidado.Text))
			{
				ConsolidatedOpeningDate = "";
			}
			else if (string.IsNullOrEmpty(tbFechaIniConsolidado.Text) && !string.IsNullOrEmpty(tbFechaFinConsolidado.Text))
			{
				ConsolidatedOpeningDate = "( - " + tbFechaFinConsolidado.Text + ")";
			}
			else if (!string.IsNullOrEmpty(tbFechaIniConsolidado.Text) && string.IsNullOrEmpty(tbFechaFinConsolidado.Text))
			{
				ConsolidatedOpeningDate = "(" + tbFechaIniConsolidado.Text + " - )";
			}
			else
			{
				ConsolidatedOpeningDate = "(" + tbFechaIniConsolidado.Text + " - " + tbFechaFinConsolidado.Text + ")";
			}

			if (string.IsNullOrEmpty(tbFechaIniValidacion.Text) && string.IsNullOrEmpty(tbFechaFinValidacion.Text))
			{
				ValidationDate = "";
			}
			else if (string.IsNullOrEmpty(tbFechaIniValidacion.Text) && !string.IsNullOrEmpty(tbFechaFinValidacion.Text))
			{
				ValidationDate = "( - " + tbFechaFinValidacion.Text + ")";
			}
			else if (!string.IsNullOrEmpty(tbFechaIniValidacion.Text) && string.IsNullOrEmpty(tbFechaFinValidacion.Text))
			{
				ValidationDate = "(" + tbFechaIniValidacion.Text + " - )";
			}
			else
			{
				ValidationDate = "(" + tbFechaIniValidacion.Text + " - " + tbFechaFinValidacion.Text + ")";
			}

			// The three transport labels come from dropdowns bound to the same catalog, so any of
			// them can show the same text for the same key.
			if (ddlTransportEntSal.SelectedValue == "-1")
			{
				EntryExitTransport = "";
			}
			else
			{
				EntryExitTransport = ddlTransportEntSal.SelectedItem.Text;
			}

			if (ddlTransporteArribo.SelectedValue == "-1")
			{
				ArrivalTransport = "";
			}
			else
			{
				ArrivalTransport = ddlTransporteArribo.SelectedItem.Text;
			}

			if (ddlTransporteSalida.SelectedValue == "-1")
			{
				ExitTransport = "";
			}
			else
			{
				ExitTransport = ddlTransporteSalida.SelectedItem.Text;
			}
		}

		/// <summary>
		/// Reads the login object from the current HTTP session; the cast yields null when the
		/// entry is missing, and every fill method dereferences the result directly, so a logged-in
		/// session is required.
		/// </summary>
		public static LoginInfo getLoginInfo()
		{
			LoginInfo objLoginInfo = (LoginInfo)(HttpContext.Current.Session["objLoginInfo"]);
			return objLoginInfo;
		}

		/// <summary>
		/// Binds domain 38 of the catalog in the user's culture, showing StringVar1 and keying by
		/// IdCatalogo; if the lookup returns null the list stays empty, with no placeholder.
		/// </summary>
		public void LLenarddlRegimen()
		{
			ddlRegimen.Items.Clear();
			// Clears any previous selection before rebinding so that an old value not present in
			// the new items is not kept.
			this.ddlRegimen.SelectedValue = null;
			CatalogoBLL bllCat = new CatalogoBLL(getLoginInfo());
			IList<Catalogo> Catalogo = bllCat.SelectCatOrdered(new Catalogo { IdDominio = 38, Culture = getLoginInfo().Culture });
			if (Catalogo != null)
			{
				this.ddlRegimen.DataTextField = "StringVar1";
				this.ddlRegimen.DataValueField = "IdCatalogo";
				this.ddlRegimen.DataSource = Catalogo;
				this.ddlRegimen.DataBind();
				string selectText = "(-----)";
				this.ddlRegimen.Items.Insert(0, selectText);
				this.ddlRegimen.Items[0].Value = "-1";
				this.ddlRegimen.SelectedValue = "-1";
			}
		}

		public void LLenarddlAduanaDespacho()
		{
			ddlAduanaDespacho.Items.Clear();
			this.ddlAduanaDespacho.SelectedValue = null;
			CatalogoBLL bllCat = new CatalogoBLL(getLoginInfo());


			// Domain 44 entries get their display text rewritten in place to "StringVar1 / name":
			// with StringVar1 "240" and an English name "North", the en-US label becomes "240 /
			// North"; other cultures use Nombre instead of Name.
			IList<Catalogo> Catalogo = bllCat.SelectCatOrdered(new Catalogo { IdDominio = 44, Culture = getLoginInfo().Culture });
			if (Catalogo != null)
			{
				if (getLoginInfo().Culture == "en-US")
				{
					foreach (Catalogo registro in Catalogo)
					{
						registro.StringVar1 = registro.StringVar1 + " / " + registro.Name;
					}
				}
				else
				{
					foreach (Catalogo registro in Catalogo)
					{
						registro.StringVar1 = registro.StringVar1 + " / " + registro.Nombre;
					}
				}
				this.ddlAduanaDespacho.DataTextField = "StringVar1";
				this.ddlAduanaDespacho.DataValueField = "IdCatalogo";
				this.ddlAduanaDespacho.DataSource = Catalogo;
				this.ddlAduanaDespacho.DataBind();
				string selectText = "(-----)";
				this.ddlAduanaDespacho.Items.Insert(0, selectText);
				this.ddlAduanaDespacho.Items[0].Value = "-1";
				this.ddlAduanaDespacho.SelectedValue = "-1";
			}
		}

		/// <summary>
		/// Builds a fixed three-item list from resources, with values "-1", "1" and "2"; GetFields
		/// parses the chosen value as a short.
		/// </summary>
		public void LLenarddlTipoOperacion()
		{
			string selectText = "(-----)";
			string import = Resources.SupplyTrack.Import;
			string export = Resources.SupplyTrack.Export;
			ddlTipoOperacion.Items.Insert(0, selectText);
			ddlTipoOperacion.Items[0].Value = "-1";
			ddlTipoOperacion.Items.Insert(1, import);
			ddlTipoOperacion.Items[1].Value = "1";
			ddlTipoOperacion.Items.Insert(2, export);
			ddlTipoOperacion.Items[2].Value = "2";
			this.ddlTipoOperacion.SelectedValue = "-1";
		}

		/// <summary>
		/// One catalog query (domain 3) feeds all three transport dropdowns, so they share the same
		/// items and culture-dependent text column.
		/// </summary>
		public void LLenarddlsTransporte()
		{
			ddlTransporteSalida.Items.Clear();
			this.ddlTransporteSalida.SelectedValue = null;
			ddlTransportEntSal.Items.Clear();
			this.ddlTransportEntSal.SelectedValue = null;
			ddlTransporteArribo.Items.Clear();
			this.ddlTransporteArribo.SelectedValue = null;
			
			CatalogoBLL bllCat = new CatalogoBLL(getLoginInfo());
			IList<Catalogo> Catalogo = bllCat.SelectCatOrdered(new Catalogo { IdDominio = 3, Culture = getLoginInfo().Culture });
			if (Catalogo != null)
			{
				//Transporte Salida
				if (getLoginInfo().Culture == "en-US")
				{
					// The en-US culture shows the English Name column and every other culture
					// shows Nombre; the choice is made once for all three lists.
					this.ddlTransporteSalida.DataTextField = "Name";
					this.ddlTransportEntSal.DataTextField = "Name";
					this.ddlTransporteArribo.DataTextField = "Name";
				}
				else
				{
					this.ddlTransporteSalida.DataTextField = "Nombre";
					this.ddlTransportEntSal.DataTextField = "Nombre";
					this.ddlTransporteArribo.DataTextField = "Nombre";
				}
				this.ddlTransporteSalida.DataValueField = "IdCatalogo";
				this.ddlTransporteSalida.DataSource = Catalogo;
				this.ddlTransporteSalida.DataBind();
				// The same placeholder text is reused for the entry/exit and arrival lists below,
				// which are bound to the same list object.
				string selectText = "(-----)";
				this.ddlTransporteSalida.Items.Insert(0, selectText);
				this.ddlTransporteSalida.Items[0].Value = "-1";
				this.ddlTransporteSalida.SelectedValue = "-1";

				//Transporte Entrada/Salida
				this.ddlTransportEntSal.DataValueField = "IdCatalogo";
				this.ddlTransportEntSal.DataSource = Catalogo;
				this.ddlTransportEntSal.DataBind();
				this.ddlTransportEntSal.Items.Insert(0, selectText);
				this.ddlTransportEntSal.Items[0].Value = "-1";
				this.ddlTransportEntSal.SelectedValue = "-1";

				//Transporte Arribo
				this.ddlTransporteArribo.DataValueField = "IdCatalogo";
				this.ddlTransporteArribo.DataSource = Catalogo;
				this.ddlTransporteArribo.DataBind();
				this.ddlTransporteArribo.Items.Insert(0, selectText);
				this.ddlTransporteArribo.Items[0].Value = "-1";
				this.ddlTransporteArribo.SelectedValue = "-1";
			}
		}

		/// <summary>
		/// Loads patents for the session's entity type and company, rewriting each row's Nombre to
		/// "Numero / Nombre" before binding, for example number 3456 with name "Agent" shows "3456
		/// / Agent"; the first table of the returned DataSet must exist.
		/// </summary>
		public void LLenarddlPatente()
		{
			ddlPatente.Items.Clear();
			this.ddlPatente.SelectedValue = null;
			DataSet ds = clsEntidad.ConsultarPatentePorEntidadSesion(ApplicationSettings.ConnectionString, getLoginInfo(), Convert.ToString(Session["Tipo"]), Convert.ToInt32(Session["IdCompania"]));
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				dr["Nombre"] = dr["Numero"] + " / " + dr["Nombre"];
			}
			this.ddlPatente.DataTextField = "Nombre";
			this.ddlPatente.DataValueField = "IdPatente";
			this.ddlPatente.DataSource = ds;
			this.ddlPatente.DataBind();
			string selectText = "(-----)";
			this.ddlPatente.Items.Insert(0, selectText);
			this.ddlPatente.Items[0].Value = "-1";
			this.ddlPatente.SelectedValue = "-1";
		}

		public void LlenarddlClavePedimento()
		{
			ddlClavePedimento.Items.Clear();
			this.ddlClavePedimento.SelectedValue = null;
			// The key list is scoped by the logged-in user's company; each item shows Clave and is
			// keyed by IdClave.
			DataSet ds = clsPrepedimento.ConsultarClavesPedimentoXEntidad(ApplicationSettings.ConnectionString, Convert.ToInt32(getLoginInfo().IdCompany), string.Empty, string.Empty, int.MinValue);
			this.ddlClavePedimento.DataTextField = "Clave";
			this.ddlClavePedimento.DataValueField = "IdClave";
			this.ddlClavePedimento.DataSource = ds;
			this.ddlClavePedimento.DataBind();
			string selectText = "(-----)";
			this.ddlClavePedimento.Items.Insert(0, selectText);
			this.ddlClavePedimento.Items[0].Value = "-1";
			this.ddlClavePedimento.SelectedValue = "-1";
		}

		/// <summary>
		/// Sets each tri-state group to "both" and the mode to date type, matching the defaults
		/// that GetFields turns into null flags and Visibilidad 1.
		/// </summary>
		public void SetRadioButtonsDefaults()
		{
			rbPagadosAmbos.Checked = true;
			rbPedCerradosAmbos.Checked = true;
			rbAutorizadosAmbos.Checked = true;
			rbConsolidadosAmbos.Checked = true;
			rbVisibilidad.Checked = true;
		}

		/// <summary>
		/// Date types come from the report-type lookup keyed by the code "ReportePedimentos", shown
		/// by Descripcion and keyed by IdTipoFecha.
		/// </summary>
		public void LlenarddlTipoFecha()
		{
			ddlTipoFecha.Items.Clear();
			this.ddlTipoFecha.SelectedValue = null;
			TiposFechaReportesBLL bllTiposFecha = new TiposFechaReportesBLL(getLoginInfo());
			IList<TiposFechaReportes> Catalogo = bllTiposFecha.SelectCulturaTiposReportes(new TiposFechaReportes { CodigoReporte = "ReportePedimentos" });
			this.ddlTipoFecha.DataTextField = "Descripcion";
			this.ddlTipoFecha.DataValueField = "IdTipoFecha";
			this.ddlTipoFecha.DataSource = Catalogo;
			this.ddlTipoFecha.DataBind();
			string selectText = "(-----)";
			this.ddlTipoFecha.Items.Insert(0, selectText);
			this.ddlTipoFecha.Items[0].Value = "-1";
			this.ddlTipoFecha.SelectedValue = "-1";
		}

		/// <summary>
		/// The interval list has no report filter; each entry shows Descripcion and is keyed by
		/// IdIntervalo.
		/// </summary>
		public void LlenarddlIntervalo()
		{
			ddlIntervalo.Items.Clear();
			this.ddlIntervalo.SelectedValue = null;
			IntervaloFechaReportesBLL bllIntervalo = new IntervaloFechaReportesBLL(getLoginInfo());
			IList<IntervaloFechaReportes> Intervalo = bllIntervalo.SelectCulturaIntervalo();
			this.ddlIntervalo.DataTextField = "Descripcion";
			this.ddlIntervalo.DataValueField = "IdIntervalo";
			this.ddlIntervalo.DataSource = Intervalo;
			this.ddlIntervalo.DataBind();
			string selectText = "(-----)";
			this.ddlIntervalo.Items.Insert(0, selectText);
			this.ddlIntervalo.Items[0].Value = "-1";
			this.ddlIntervalo.SelectedValue = "-1";
		}

		/// <summary>
		/// Empties every text box, including the invoice number, so GetFields afterwards sees blank
		/// ranges and a null NumeroPedimento.
		/// </summary>
		public void AsignarNullTextBox()
		{
			tbNumeroFactura.Text = "";
			tbNumeroPedimento.Text = "";
			tbFechaIniValidacion.Text = "";
			tbFechaFinValidacion.Text = "";
			tbFechaIniConsolidado.Text = "";
			tbFechaFinConsolidado.Text = "";
			tbFechaIniOriginal.Text = "";
			tbFechaFinOriginal.Text = "";
			tbFechaIniPago.Text = "";
			tbFechaFinPago.Text = "";
			tbFechaIniPresentacion.Text = "";
			tbFechaFinPresentacion.Text = "";
		}

		#region Setters
		/// <summary>
		/// Setters let a page restore earlier filter values; each dropdown value must match an item
		/// in the bound list, so the fill methods have to run first.
		/// </summary>
		public void ddlRegimenSelectedValue(string value) { ddlRegimen.SelectedValue = value; }
		public void ddlAduanaDespachoSelectedValue(string value) { ddlAduanaDespacho.SelectedValue = value; }
		public void tbNumeroFacturaText(string value) { tbNumeroFactura.Text = value; }
		public void ddlTipoOperacionSelectedValue(string value) { ddlTipoOperacion.SelectedValue = value; }
		public void ddlTransporteSalidaSelectedValue(string value) { ddlTransporteSalida.SelectedValue = value; }
		public void ddlPatenteSelectedValue(string value) { ddlPatente.SelectedValue = value; }
		public void tbNumeroPedimentoText(string value) { tbNumeroPedimento.Text = value; }
		public void ddlClavePedimentoSelectedValue(string value) { ddlClavePedimento.SelectedValue = value; }
		public void ddlTransportEntSalSelectedValue(string value) { ddlTransportEntSal.SelectedValue = value; }
		public void ddlTransporteArriboSelectedValue(string value) { ddlTransporteArribo.SelectedValue = value; }
		//Radio
		public void rbPedPagadosSelectedValue(string value)
		{ 
			if (value == "1") rbPedPagados.Checked = true;
			else if (value == "0") rbPedNoPagados.Checked = true;
			else rbPagadosAmbos.Checked = true;
		}
		public void rbPedCerradosSelectedValue(string value)
		{
			if (value == "1") rbPedCerrados.Checked = true;
			else if (value == "0") rbPedAbiertos.Checked = true;
			else rbPedCerradosAmbos.Checked = true;
		}
		public void rbPedAutorizadosSelectedValue(string value)
		{
			if (value == "1") rbAutorizados.Checked = true;
			else if (value == "0") rbNoAutorizados.Checked = true;
			else rbAutorizadosAmbos.Checked = true;
		}
		public void rbPedConsolidadosSelectedValue(string value)
		{
			if (value == "1") rbConsolidados.Checked = true;
			else if (value == "0") rbNoConsolidados.Checked = true;
			else rbConsolidadosAmbos.Checked = true;
		}
		/// <summary>
		/// Any value other than "1" switches to range mode and sets the flag text to "true", the
		/// opposite of the "false" written by LlenarDefaultsControles.
		/// </summary>
		public void rbVisibilidadSelectedValue(string value)
		{
			if (value == "1")
				rbVisibilidad.Checked = true;
			else
			{
				rbRango.Checked = true;
				lblFlagShowDivRango.InnerText = "true";
			}
		}
		public void ddlTipoFechaSelectedValue(string value) { ddlTipoFecha.SelectedValue = value; }
		public void ddlIntervaloSelectedValue(string value) { ddlIntervalo.SelectedValue = value; }
		public void tbFechaIniValidacionText(string value) { tbFechaIniValidacion.Text = value; }
		public void tbFechaFinValidacionText(string value) { tbFechaFinValidacion.Text = value; }
		public void tbFechaIniConsolidadoText(string value) { tbFechaIniConsolidado.Text = value; }
		public void tbFechaFinConsolidadoText(string value) { tbFechaFinConsolidado.Text = value; }
		public void tbFechaIniOriginalText(string value) { tbFechaIniOriginal.Text = value; }
		public void tbFechaFinOriginalText(string value) { tbFechaFinOriginal.Text = value; }
		public void tbFechaIniPagoText(string value) { tbFechaIniPago.Text = value; }
		public void tbFechaFinPagoText(string value) { tbFechaFinPago.Text = value; }
		public void tbFechaIniPresentacionText(string value) { tbFechaIniPresentacion.Text = value; }
		public void tbFechaFinPresentacionText(string value) { tbFechaFinPresentacion.Text = value; }
		/// <summary>
		/// Returns the selected item's text, which is "(-----)" when the placeholder is selected.
		/// </summary>
		public string ddlTipoFechaItemText() { return ddlTipoFecha.SelectedItem.Text; }
		public string ddlIntervaloItemText() { return ddlIntervalo.SelectedItem.Text; }
		#endregion Setters
		
		#endregion
	}
}
