/*
 * Sets up parts of a pre-declaration edit page. It decides which buttons are shown or disabled
 * from related records, flags an exception marker from milestone exceptions on the header and its
 * line items, and wires client-side popups that carry the current record id. It also fills the
 * location drop-down and shows audit amounts side by side, marked red where the two sources
 * disagree. Most methods key off the record id held in ViewState["IdPrepedimento"] or the
 * IdPrepedimento property, so that value must be set before they run; atributosBotones and
 * updateBtnException call ToString on ViewState entries directly and expect them to be present.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace SupplyTrack.Formas
{
	public partial class Prepedimento : SupplyTrackPage
	{
		#region btnView Response Validator

		/// <summary>
		/// Shows the response-validator button only when at least one related file record exists
		/// for the given id. With zero matches the button is hidden, so the popup wired in
		/// atributosBotones cannot be opened.
		/// </summary>
		public void btnViewResponseValidatorOcultarMostrar(int idPrepedimento)
		{
			SupplyTrack.Objects.Pedimento objPedimento = new SupplyTrack.Objects.Pedimento();
			objPedimento = objPedimentoBLL.Select(idPrepedimento);

			SupplyTrack.BLL.RelatedFilesSAAIM3ToPedimentoBLL searchPrepedimento = new SupplyTrack.BLL.RelatedFilesSAAIM3ToPedimentoBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo);
			SupplyTrack.Objects.RelatedFilesSAAIM3ToPedimento PedimentoRelated = new SupplyTrack.Objects.RelatedFilesSAAIM3ToPedimento();

			// En el objeto finder se carga la informacion para hacer la busqueda de SAAIM3Prepedimento
			PedimentoRelated.IdPrepedimento = idPrepedimento;

			// Only the count of the returned list matters here; the records themselves are not
			// used.
			if (searchPrepedimento.Select(PedimentoRelated).Count > 0)
			{
				btnOpenViewResponseValidator.Visible = true;
			}
			else
			{
				btnOpenViewResponseValidator.Visible = false;
			}
		}

		#endregion

		/// <summary>
		/// Looks for active detail records of another document that reference this record. If any
		/// exist, deletion is blocked and the error label lists their transaction numbers. When
		/// none are found the method changes nothing, so it does not re-enable a delete button
		/// disabled elsewhere.
		/// </summary>
		private void VerficaRelacionDODA()
		{
			SupplyTrack.Objects.LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();

			// Creacion del objeto DODADetail para buscar la relacion con el prepedimento
			SupplyTrack.Objects.DODADetail objDODADetailFind = new SupplyTrack.Objects.DODADetail();

			objDODADetailFind.IdPrepedimento = IdPrepedimento;
			// Active = true limits the search to active links, so inactive detail rows do not
			// block deletion.
			objDODADetailFind.Active = true;

			SupplyTrack.BLL.DODADetailBLL objDODADetailBLL = new SupplyTrack.BLL.DODADetailBLL(objLoginInfo);
			IList<SupplyTrack.Objects.DODADetail> objDODADetailDALList = objDODADetailBLL.Select(objDODADetailFind);

			string transactionNumbers;

			if (objDODADetailDALList.Count > 0)
			{
				// Disabled is set on an HTML control, so the button is rendered inactive in the
				// browser rather than only ignored on the server.
				btnEliminarPrepedimento.Disabled = true;
				transactionNumbers = this.GetDistinctTransactionNumbersByDodaDetails(objDODADetailDALList);
				// The message text comes from resources, and the transaction numbers are appended
				// after a single space.
				this.lblError.Text = Resources.LogMessages.MessageDeletePedimento + " " + transactionNumbers;
				this.lblError.Visible = true;
			}
		}

		/// <summary>
		/// Sets the exception marker control for the current record. It gathers the first milestone
		/// exception of each line item plus every header-level exception. It then marks the control
		/// critical if any gathered exception has Critico set, and plain otherwise. With nothing
		/// gathered, both flags are left untouched; when the stored id is blank or not an integer,
		/// the marker is hidden instead.
		/// </summary>
		private void updateBtnException()
		{
			SupplyTrack.Objects.LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();

			SupplyTrack.BLL.ExceptionTrackBLL objExceptionBLL = new SupplyTrack.BLL.ExceptionTrackBLL(objLoginInfo);
			SupplyTrack.Objects.ExceptionTrackFinder objFilterEx = new SupplyTrack.Objects.ExceptionTrackFinder();

			IList<SupplyTrack.Objects.ExceptionTrack> milestoneExcpetionList = new List<SupplyTrack.Objects.ExceptionTrack>();
			IList<SupplyTrack.Objects.ExceptionTrack> listExceptions = new List<SupplyTrack.Objects.ExceptionTrack>();
			SupplyTrack.Objects.ExceptionTrack exceptionTemp = new SupplyTrack.Objects.ExceptionTrack();

			int result = int.MinValue;

			SupplyTrack.BLL.PrepedimentoDetailBLL pedimentoDetailBLL = new SupplyTrack.BLL.PrepedimentoDetailBLL(objLoginInfo);
			SupplyTrack.Objects.PrepedimentoDetailFinder filterFracciones = new SupplyTrack.Objects.PrepedimentoDetailFinder();
			IList<SupplyTrack.Objects.PrepedimentoDetail> fraccionesList = new List<SupplyTrack.Objects.PrepedimentoDetail>();

			// The Trim check rejects a blank id before parsing, and a non-numeric value fails
			// TryParse; both take the Hide branch. For example "  " or "abc" hide the marker,
			// while "125" sets IdDocument to 125.
			if (ViewState["IdPrepedimento"].ToString().Trim() != "" && int.TryParse(ViewState["IdPrepedimento"].ToString(), out result))
			{
				// DocType and IdDocument tell the marker control which header record it refers to.
				exception.DocType = Brimelor.Shared.Enums.DocumentGeneralType.IMPO_Pedimento.ToString();
				exception.IdDocument = result;

				// Obtener Excepciones de la Fracciones
				filterFracciones.IdPrepedimento = result;
				fraccionesList = pedimentoDetailBLL.Select(filterFracciones);

				foreach (SupplyTrack.Objects.PrepedimentoDetail objFracciones in fraccionesList)
				{
					// Line items are looked up by their own detail id under the line-item document
					// type, separately from the header query below.
					listExceptions = objExceptionBLL.GetMilestoneException(Brimelor.Shared.Enums.DocumentGeneralType.IMPO_PedimentoDetalle, objFracciones.IdDetallePrepedimento, 0);

					if (listExceptions.Count > 0)
					{
						// Only the first exception returned per line item is kept, so a line item
						// with three exceptions adds a single entry to the combined list.
						exceptionTemp = listExceptions[0];
						milestoneExcpetionList.Add(exceptionTemp);
					}
				}

				objFilterEx = new SupplyTrack.Objects.ExceptionTrackFinder();
				listExceptions = new List<SupplyTrack.Objects.ExceptionTrack>();

				// Obtener Excepciones del Pedimento
				listExceptions = objExceptionBLL.GetMilestoneException(Brimelor.Shared.Enums.DocumentGeneralType.IMPO_Pedimento, result, 0);

				foreach (SupplyTrack.Objects.ExceptionTrack exType in listExceptions)
				{
					milestoneExcpetionList.Add(exType);
				}

				if (milestoneExcpetionList.Count > 0)
				{
					// Critical takes precedence: one critical entry among many non-critical ones
					// sets MarkExceptionCritical, and MarkException is then not set.
					var critical = from ex in milestoneExcpetionList where ex.Critico == true select ex;

					// verify that at least one record is inside the list
					if (critical.ToList().Count > 0)
					{
						exception.MarkExceptionCritical = true;
					}
					else
					{
						exception.MarkException = true;
					}
				}
			}
			else
			{
				exception.Hide = true;
			}
		}

		/// <summary>
		/// Attaches client-side onclick scripts that open popup windows for related editors and
		/// reports. Most build their URL at render time from ViewState values. btnImporExpor,
		/// btnIncrementables, btnDecrementables and btnGuias instead read txtNumImpoExpo or
		/// txtIdPrepedimento from the browser form when clicked, so they use the field's value at
		/// click time.
		/// </summary>
		private void atributosBotones()
		{
			btnImporExpor.Attributes.Add("onclick", "javascript:var w =window.open('Entidades.aspx?Tipo=C&Funcion=DesplegarDatosImporExport&SelecTipo=Si&NumeroEntidad=' + Prepedimento.txtNumImpoExpo.value + '&OcultarCampos=Si&CtlRetorno=',null,'width=800,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");
			btnIncrementables.Attributes.Add("onclick", "javascript:window.open('Incrementables.aspx?IdPrepedimento=' + Prepedimento.txtIdPrepedimento.value + '&CtlRetorno=lblIncrementablesSTTxt','','width=835,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");
			btnDecrementables.Attributes.Add("onclick", "javascript:window.open('Decrementables.aspx?IdPrepedimento=' + Prepedimento.txtIdPrepedimento.value + '&CtlRetorno=lblIncrementablesSTTxt','','width=1000,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");
			string cPaisOperacion = "";
			// The country parameter is appended only when IdPaisOperacion is in ViewState;
			// otherwise the popup URL carries only Codigo.
			if (this.ViewState["IdPaisOperacion"] != null) cPaisOperacion = "&IdPaisOperacion=" + this.ViewState["IdPaisOperacion"].ToString();
			// The destination text is URL-encoded for the query string and then
			// JavaScript-string-encoded so it can sit inside the single-quoted script literal.
			btnDestinoA.Attributes.Add("onclick", "javascript:window.open('ZonasAduaneras.aspx?Codigo=" + System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpUtility.UrlEncode(txtDestino.Text)) + System.Web.HttpUtility.JavaScriptStringEncode(cPaisOperacion) + "' ,'null','width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
			btnHeaderIdentifiers.Attributes.Add("onclick", "javascript:var w = window.open('IdentificadoresXPedimento.aspx?IdPrepedimento=" + this.ViewState["IdPrepedimento"].ToString().Trim() + "&Level=Header',null,'width=600,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");
			btnContribucionesEncabezado.Attributes.Add("onclick", "javascript:var w = window.open('../web/forms/Pop_ContribucionesPorPedimento.aspx?IdPrepedimento=" + this.ViewState["IdPrepedimento"].ToString().Trim() + "',null,'width=580,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");
			btnAddRecord512.Attributes.Add("onclick", "javascript:var w = window.open('../web/forms/Pop_AddPrepedimentoDescargos.aspx?IdPrepedimento=" + this.ViewState["IdPrepedimento"].ToString().Trim() + "',null,'width=580,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");
			// The correction id from the query string is forwarded only when present, encoded the
			// same two ways as the destination code.
			btnItemIdentifier.Attributes.Add("onclick", "javascript:var w = window.open('IdentificadoresXPedimento.aspx?IdPrepedimento=" + this.ViewState["IdPrepedimento"].ToString().Trim() + (Request.QueryString["IdPedimentoRectificar"] != null ? "&IdPedimentoRectificar=" + System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpUtility.UrlEncode(Request.QueryString["IdPedimentoRectificar"])) : "") + "&Level=Item',null,'width=800,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");
			btnComentariosXPartida.Attributes.Add("onclick", "javascript:var w = window.open('ComentariosXPartida.aspx?IdPrepedimento=" + this.ViewState["IdPrepedimento"].ToString().Trim() + "',null,'width=920,height=400, location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=0');");
			// The documents popup is wired only when the stored id is non-empty; otherwise this
			// method gives the button no onclick.
			if (!string.IsNullOrEmpty(ViewState["IdPrepedimento"].ToString())) btnViewAttachedDocs.Attributes.Add("onclick", "javascript:var w = window.open('../WEB/Forms/Pag_DocumentManager.aspx?IdImportExportForm=" + this.ViewState["IdPrepedimento"].ToString().Trim() + "',null,'width=800,height=700,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");

			btnRechazar.Attributes.Add("onclick", "javascript:var w = window.open('ObservacionesNoAutorizado.aspx?IdPrepedimento=" + this.ViewState["IdPrepedimento"].ToString().Trim() + "&Accion=E','ObservacionesNoAutorizado','width=600,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");
			// Deletion goes through a browser confirm dialog, and only on OK does the page post
			// back with event target EliminarPrepedimento.
			btnEliminarPrepedimento.Attributes.Add("onclick", "javascript:Respuesta=confirm('" + LocRM.GetString("AdvertenciaEliminar") + "');if (Respuesta==true)__doPostBack('EliminarPrepedimento','');");
			// The operation type from ViewState is written into the script at render time, while
			// the record id is read from the form when clicked.
			btnGuias.Attributes.Add("onclick", "javascript:var w = window.open('GuiasPorPrepedimento.aspx?IdPrepedimento=' + Prepedimento.txtIdPrepedimento.value + '&TipoOperacion=" + ViewState["IdTipoOperacion"].ToString() + "','Guias','width=780,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");
			btnComplemento.Attributes.Add("onclick", "javascript:var w = window.open('../web/forms/Pop_ComplementoPrePedimento.aspx?IdPrepedimento=" + this.ViewState["IdPrepedimento"].ToString().Trim() + "',null,'width=980,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");
			// The report URL is built by a helper from the stored id and the current login's
			// company.
			btnViewViewDocumentaryAuditReport.Attributes.Add("onclick", "javascript:var w = window.open('" + SupplyTrack.Tools.Urls.Brimelor_ViewImpoExpoFormDocumentaryAuditReport(78, this.ViewState["IdPrepedimento"].ToString().Trim(), SupplyTrackPage.getLoginInfo().IdCompany) + "');");
			btnOpenViewResponseValidator.Attributes.Add("onclick", "javascript:var w = window.open('../web/forms/Pop_ViewValidatorResponses.aspx?IdPrepedimento=" + this.ViewState["IdPrepedimento"].ToString().Trim() + "',null,'width=580,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");

			btnViewTaxesDifferences.Attributes.Add("onclick", "javascript:var w = window.open('../web/forms/Pop_ViewTaxesDifferences.aspx?IdPrepedimento=" + this.ViewState["IdPrepedimento"].ToString().Trim() + "',null,'width=600,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");
		}

		/// <summary>
		/// Loads locations for the session company into the location combo, showing description,
		/// city and number. It then selects the first entry and clears and hides the companion list
		/// element.
		/// </summary>
		private void llenarcmbUbicacionPedimento()
		{
			DataSet objDataSet;
			string sConn;
			sConn = SupplyTrack.Tools.ApplicationSettings.ConnectionString;

			objDataSet = MELTEMEX.SupplyTrack.Clases.clsUbicacion.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Convert.ToInt32(Session["IdCompania"]), true, Session["culture"].ToString());
			DataTable dtUbicacion = objDataSet.Tables[0];

			SupplyTrack.Objects.Others.FillObjects.LlenarCombo(cmbUbicacionPedimento, dtUbicacion, "DescripcionyCiudadyNumero", "IdUbicacion", true);

			cmbUbicacionPedimento.SelectedIndex = 0;
			lstUbicacionPedimento.InnerHtml = string.Empty;
			lstUbicacionPedimento.Visible = false;
		}

		// metodo sobrecargado de pruebas para establecer nuevo origen para mostrarlo en el combo de ubicaciones
		private void llenarcmbUbicacionPedimento(int IdOperationEntity)
		{
			// Unlike the parameterless version, this queries locations for the given entity id
			// instead of the session company and shows description and city only.
			DataSet objDataSet;
			string sConn;
			sConn = SupplyTrack.Tools.ApplicationSettings.ConnectionString;

			objDataSet = MELTEMEX.SupplyTrack.Clases.clsUbicacion.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, IdOperationEntity, true, Session["culture"].ToString());
			DataTable dtUbicacion = objDataSet.Tables[0];

			SupplyTrack.Objects.Others.FillObjects.LlenarCombo(cmbUbicacionPedimento, dtUbicacion, "DescripcionyCiudad", "IdUbicacion", true);

			cmbUbicacionPedimento.SelectedIndex = 0;
			lstUbicacionPedimento.InnerHtml = string.Empty;
			lstUbicacionPedimento.Visible = false;
		}

		/// <summary>
		/// Fills paired labels that compare amounts stored under ST-suffixed columns with the plain
		/// columns for USD value, commercial value, incrementables, customs value and ad valorem.
		/// Each ST label is coloured red when AuditarCantidades returns false for its pair, and
		/// black otherwise.
		/// </summary>
		private void ActualizarAuditoria(int IdPrepedimento)
		{
			// cargar cantidades de auditoria
			string sConn;
			sConn = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
			DataSet ds = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarPrepedimento(sConn, IdPrepedimento, Session["culture"].ToString());
			// Only the first row is read; with no rows, the labels keep their previous text and
			// colours.
			DataTable dt = ds.Tables[0];
			if (dt.Rows.Count > 0)
			{
				// calculo segun partidas
				decimal valUSD;
				decimal valCOM;
				decimal valImp;
				decimal valADU;
				decimal valADV;

				bool flgparsed = !decimal.TryParse(dt.Rows[0]["ValorUSD"].ToString(), out valUSD);
				bool flgparse1d = !decimal.TryParse(dt.Rows[0]["ValorComercial"].ToString(), out valCOM);
				bool flgParsed2 = !decimal.TryParse(dt.Rows[0]["Incrementables"].ToString(), out valImp);
				bool flgParse3d = !decimal.TryParse(dt.Rows[0]["ValorAduana"].ToString(), out valADU);
				bool flgParse4d = !decimal.TryParse(dt.Rows[0]["ADV"].ToString(), out valADV);

				SupplyTrack.BLL.PartidaXPedimentoBLL objPartidaBLL = new SupplyTrack.BLL.PartidaXPedimentoBLL(SupplyTrackPage.getLoginInfo());
				IList<SupplyTrack.Objects.PartidaXPedimento> listPartidas = objPartidaBLL.SelectPartidasXPedimentobyIdPedimento(IdPrepedimento);

				foreach (SupplyTrack.Objects.PartidaXPedimento Partida in listPartidas)
				{
					if (flgparsed)
					{
						valUSD = valUSD + Partida.ValorUSD;
					}
					if (flgparse1d)
					{
						valCOM = valCOM + Partida.ValorComercial;
					}
					if (flgParse3d)
					{
						valADU = valADU + Partida.ValorAduana;
					}
				}

				// Cantidades del m3
				lblValorUSDST.Text = dt.Rows[0]["ValorUSDST"].ToString().Equals(string.Empty) ? "" : decimal.Parse(dt.Rows[0]["ValorUSDST"].ToString()).ToString("N4");
				lblValorUSDM3.Text = valUSD.ToString("N4");
				lblValorUSDST.Text = dt.Rows[0]["ValorUSDST"].ToString();
				lblValorUSDM3.Text = dt.Rows[0]["ValorUSD"].ToString();
				if (objPedimentoBLL.AuditarCantidades(lblValorUSDST.Text, lblValorUSDM3.Text) == false) lblValorUSDST.ForeColor = Color.Red; else lblValorUSDST.ForeColor = Color.Black;

				// An empty ST value shows as 0.0000; otherwise it is parsed and formatted with N4,
				// so 1234.5 becomes 1,234.5000 in a culture that groups with commas.
				lblValorComercialST.Text = dt.Rows[0]["ValorComercialST"].ToString().Equals(string.Empty) ? "0.0000" : decimal.Parse(dt.Rows[0]["ValorComercialST"].ToString()).ToString("N4");
				lblValorComercialM3.Text = dt.Rows[0]["ValorComercial"].ToString();
				if (objPedimentoBLL.AuditarCantidades(lblValorComercialST.Text, lblValorComercialM3.Text) == false) lblValorComercialST.ForeColor = Color.Red; else lblValorComercialST.ForeColor = Color.Black;

				// Incrementables are shown as stored, without N4 formatting, and the plain value
				// is also copied into lblIncrementablesM3Txt.
				lblIncrementablesST.Text = dt.Rows[0]["IncrementablesST"].ToString();
				lblIncrementablesM3.Text = dt.Rows[0]["Incrementables"].ToString();
				lblIncrementablesM3Txt.Text = dt.Rows[0]["Incrementables"].ToString();
				if (objPedimentoBLL.AuditarCantidades(lblIncrementablesST.Text, lblIncrementablesM3.Text) == false) lblIncrementablesST.ForeColor = Color.Red; else lblIncrementablesST.ForeColor = Color.Black;

				lblValorAduanaST.Text = dt.Rows[0]["ValorAduanaST"].ToString().Equals(string.Empty) ? "0.0000" : decimal.Parse(dt.Rows[0]["ValorAduanaST"].ToString()).ToString("N4");
				lblValorAduanaM3.Text = dt.Rows[0]["ValorAduana"].ToString();
				if (objPedimentoBLL.AuditarCantidades(lblValorAduanaST.Text, lblValorAduanaM3.Text) == false) lblValorAduanaST.ForeColor = Color.Red; else lblValorAduanaST.ForeColor = Color.Black;

				lblAdaValoremM3.Text = dt.Rows[0]["ADV"].ToString();
				// An empty ad valorem ST value is shown as "0", without N4 formatting, before the
				// pair is compared.
				lblAdaValoremST.Text = dt.Rows[0]["ADVST"].ToString().Equals(string.Empty) ? "0" : dt.Rows[0]["ADVST"].ToString();
				if (objPedimentoBLL.AuditarCantidades(lblAdaValoremM3.Text, lblAdaValoremST.Text) == false) lblAdaValoremST.ForeColor = Color.Red; else lblAdaValoremST.ForeColor = Color.Black;
			}
		}
	}
}
