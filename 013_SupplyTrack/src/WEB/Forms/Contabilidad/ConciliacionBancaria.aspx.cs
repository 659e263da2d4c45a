/*
 * Builds a monthly bank reconciliation for one account, either as a printable popup or as an
 * on-page grid of movements with tax totals, a running balance and a gauge. Account lookups fill
 * the hidden txtIdCuenta and txtDay fields and the account labels. btnReport_Click reads
 * txtIdCuenta, so a successful lookup must come first. btnReport_Click stores the minimum balance
 * and currency in hidden fields and then binds grdResultReport. For each row,
 * grdResultReport_RowDataBound adds to the page's decimal fields, formats labels, writes the
 * footer totals and summary labels, and calls LoadChartValues. Hidden fields carry the minimum and
 * ending balances between requests, so Button1_Click can redraw the gauge after a report exists.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.Formas
{
	public class ConciliacionBancaria : SupplyTrack.SupplyTrackPage
	{
		#region Variables y Controles de web form
		
		protected System.Web.UI.ScriptManager scriptManager1;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
		protected System.Web.UI.UpdatePanel udpFields;
		protected System.Web.UI.HtmlControls.HtmlGenericControl h1Titulo;
		protected System.Web.UI.WebControls.Button btnPrintReport;
		/// <summary>
		/// Holds the selected account's id between postbacks. Only a lookup that matches exactly
		/// one account sets it, and btnReport_Click parses it with int.Parse.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdCuenta;
		protected System.Web.UI.HtmlControls.HtmlInputText txtCuenta;
		protected System.Web.UI.WebControls.Button btnConsultarCuenta;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnConsultarCuentas;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqCuenta;
		protected System.Web.UI.WebControls.RadioButtonList rblType;
		/// <summary>
		/// "-1" means no balance day. Button1_Click fills it with the account's balance day for
		/// type "B" and resets it to "-1" for type "M", and btnReport_Click also writes it.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtDay;
		/// <summary>
		/// txtMinimumBalance and txtEndBalance are written while a report is built and read by
		/// Button1_Click. An empty value or "-1" means no report has stored a value yet.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtMinimumBalance;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtMoneda;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtEndBalance;
		protected System.Web.UI.WebControls.Label lblBanco;
		protected System.Web.UI.WebControls.DropDownList cboMes;
		protected System.Web.UI.WebControls.Label lblSucursal;
		protected System.Web.UI.WebControls.TextBox txtAño;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqAño;
		protected System.Web.UI.WebControls.RangeValidator idRangetxtAnio;
		protected System.Web.UI.WebControls.Label lblRazonSocial;
		protected System.Web.UI.WebControls.Label lblTaxID;
		protected System.Web.UI.WebControls.Label lblMoneda;
		protected System.Web.UI.WebControls.Button btnReport;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected Dundas.Gauges.WebControl.GaugeContainer BalanceGaugeContainer;
		protected System.Web.UI.WebControls.GridView grdBalance;
		protected System.Web.UI.HtmlControls.HtmlTableRow trReportResult;
		protected System.Web.UI.WebControls.GridView grdResultReport;
		protected System.Web.UI.WebControls.Label lblStartBalance;
		protected System.Web.UI.WebControls.Label lblDeposits;
		protected System.Web.UI.WebControls.Label lblPedimentPayments;
		protected System.Web.UI.WebControls.Label lblOWithdrawals;
		protected System.Web.UI.WebControls.Label lblEndBalance;
		/// <summary>
		/// A new page instance serves each request, so these totals start at zero and add up only
		/// across the rows of one grdResultReport.DataBind. balance and endBalance both add every
		/// row's amount. withdrawals holds negated amounts, while oWithdrawal holds raw amounts of
		/// type "R" only.
		/// </summary>
		protected decimal balance = 0;
		protected decimal deposits = 0;
		protected decimal oWithdrawal = 0;
		protected decimal withdrawals = 0;
		protected decimal endBalance = 0;
		protected decimal totalIGI = 0;
		protected decimal totalIVA = 0;
		protected decimal totalDTA = 0;
		protected decimal totalPRV = 0;
		protected decimal totalCNT = 0;
		protected decimal totalOthers = 0;
		

		protected System.Web.UI.WebControls.ValidationSummary ValidationSummary;

		#endregion
		#region Eventos de la página

		/// <summary>
		/// Rebuilt on every request in Page_Load, so the click handlers can use it.
		/// </summary>
		protected System.Resources.ResourceManager  LocRM;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// This culture also governs every decimal.Parse and "#,##0.00" format on this
				// page. txtEndBalance is written with the same culture it is read back with.
				System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
				System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
				LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"],System.Reflection.Assembly.GetExecutingAssembly());
				
				// The month list and default values are set once. View state keeps them and the
				// user's choices on later postbacks.
				if(!IsPostBack)
				{
					// The button text comes from the strongly typed resource class, while the
					// validator texts come from LocRM.
					btnReport.Text = Resources.SupplyTrack.CreateReport;

					reqCuenta.ErrorMessage = LocRM.GetString("reqRequerido");
					reqCuenta.ToolTip = LocRM.GetString("reqRequerido1");

					reqAño.ErrorMessage = LocRM.GetString("reqRequerido");
					reqAño.ToolTip = LocRM.GetString("reqRequerido1");
					idRangetxtAnio.ToolTip = LocRM.GetString("RanAnio");

					reqCuenta.Enabled = true;

					// The list is sorted as text on StringVar1, which is also the item value.
					// Two-digit codes therefore order correctly, for example "02" before "10".
					DataView dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Int32.MinValue, 59, true, Session["culture"].ToString()).Tables[0].DefaultView;
					dv.Sort = "StringVar1";
					cboMes.DataValueField = "StringVar1";
					cboMes.DataTextField = "Nombre";
					cboMes.DataSource = dv;
					cboMes.DataBind();

					// The current month is selected as a two-digit string, so the catalog's
					// StringVar1 values must use that form. Setting SelectedValue to a value that
					// is not in the list throws ArgumentOutOfRangeException.
					cboMes.SelectedValue = DateTime.Today.Month.ToString("00");
					txtAño.Text =  DateTime.Today.Year.ToString();
				}
				
			}
			catch(SupplyTrackValidationException ex)
			{
				lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
			}
		}
		#endregion



		#region Eventos de componentes

		/// <summary>
		/// Performs the same account lookup as btnConsultarCuenta_Click. With exactly one match it
		/// also opens the printable reconciliation in a popup, and afterwards it redraws the gauge
		/// from the stored hidden values.
		/// </summary>
		protected void Button1_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Trimming makes input that is only spaces count as empty, and sends the query the
				// bare account number.
				txtCuenta.Value = txtCuenta.Value.Trim();

				if (txtCuenta.Value == String.Empty)
				{
					reqCuenta.IsValid = false;
					return;
				}
				DataTable dtDatos = MELTEMEX.SupplyTrack.Clases.clsCuentasBancarias.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, txtCuenta.Value, true, 
					int.Parse(Session["IdCompania"].ToString()), Session["culture"].ToString()).Tables[0];

				// No match shows a message and one match loads the account. Several matches open
				// the account picker, seeded with the typed text, so the user can choose one.
				switch (dtDatos.Rows.Count)
				{
					case 0:
						lblMessage.Text = LocRM.GetString("CuentaNoExiste");
						break;
						
					case 1:
						txtIdCuenta.Value = dtDatos.Rows[0]["IdCuenta"].ToString();
						txtCuenta.Value = dtDatos.Rows[0]["NumeroCuenta"].ToString();
						lblBanco.Text = dtDatos.Rows[0]["Banco"].ToString();
						lblSucursal.Text = dtDatos.Rows[0]["Sucursal"].ToString();
						lblRazonSocial.Text = dtDatos.Rows[0]["RazonSocial"].ToString();
						lblMoneda.Text = dtDatos.Rows[0]["Moneda"].ToString();
						lblTaxID.Text = dtDatos.Rows[0]["RFC"].ToString();
						bool valid = true;
						
						// For type "B" with no day stored yet, the account's balance day is
						// loaded. If a record exists but its day is zero or less, the popup is
						// suppressed and a message is shown. If no record exists, valid stays true
						// and txtDay stays "-1". For type "M", any day left over from an earlier
						// "B" request is cleared.
						if (rblType.SelectedValue == "B" && txtDay.Value == "-1")
						{
							BankStatementFileDAL dal = new BankStatementFileDAL();
							BankStatementFile bankStmntFile = dal.SelectBalanceDay(int.Parse(txtIdCuenta.Value));
							if (bankStmntFile != null)
							{
								if (bankStmntFile.BalanceDay > 0)
								{
									txtDay.Value = bankStmntFile.BalanceDay.ToString();
								}
								else
								{
									lblMessage.Text = Resources.SupplyTrack.CantCreateBalanceReport;
									valid = false;
								}
							}
						}
						else
							if (rblType.SelectedValue == "M" && txtDay.Value != "-1")
								txtDay.Value = "-1";

						// The Id parameter packs five pipe-separated fields in this order: account
						// id, month value, month text, year, day. Concatenating SelectedItem
						// inserts ListItem.ToString(), which is the item's text, for example
						// "…|03|Marzo|…".
						if (valid)
							ScriptManager.RegisterStartupScript(sender as Button, this.GetType(), "me", "javascript:window.open('ImpresionDocumentos.aspx?Tipo=CB&Id=" + txtIdCuenta.Value 
								+ '|' + cboMes.SelectedValue + '|' + cboMes.SelectedItem + '|' + txtAño.Text + '|' + txtDay.Value + 
								"','ConciliacionBancaria','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
						break;
						
					default:
						// ScriptManager registration is the form that also runs after an
						// asynchronous UpdatePanel postback. The "me" key is shared by both
						// startup scripts of this handler.
						ScriptManager.RegisterStartupScript(sender as Button, this.GetType(), "me", "javascript:window.open('ConsultarCuentas.aspx?Cuenta=" + txtCuenta.Value + "','ConsultarCuentas','width=600,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
						break;
				}

				// Redraws the gauge only when an earlier report has left both hidden balances set.
				// Values of "" or "-1" skip the redraw.
				if (txtMinimumBalance.Value != "" && txtMinimumBalance.Value != "-1" && txtEndBalance.Value != "" && txtEndBalance.Value != "-1")
					LoadChartValues(BalanceGaugeContainer, BalanceGaugeContainer.LinearGauges["BalanceGauge"], 
						decimal.Parse(txtMinimumBalance.Value), decimal.Parse(txtEndBalance.Value));
			}
			catch(SupplyTrackValidationException ex)
			{
				lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
			}
			
		}

		/// <summary>
		/// Looks up the account and fills its id and labels without opening any report.
		/// </summary>
		protected void btnConsultarCuenta_Click(object sender, EventArgs e)
		{
			try
			{
				txtCuenta.Value = txtCuenta.Value.Trim();

				if (txtCuenta.Value == String.Empty)
				{
					reqCuenta.IsValid = false;
					return;
				}

				DataTable dtDatos = MELTEMEX.SupplyTrack.Clases.clsCuentasBancarias.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, txtCuenta.Value, true, 
					int.Parse(Session["IdCompania"].ToString()), Session["culture"].ToString()).Tables[0];

				switch (dtDatos.Rows.Count)
				{
					case 0:
						lblMessage.Text = LocRM.GetString("CuentaNoExiste");
						break;
						
					case 1:
						txtIdCuenta.Value = dtDatos.Rows[0]["IdCuenta"].ToString();
						txtCuenta.Value = dtDatos.Rows[0]["NumeroCuenta"].ToString();
						lblBanco.Text = dtDatos.Rows[0]["Banco"].ToString();
						lblSucursal.Text = dtDatos.Rows[0]["Sucursal"].ToString();
						lblRazonSocial.Text = dtDatos.Rows[0]["RazonSocial"].ToString();
						lblMoneda.Text = dtDatos.Rows[0]["Moneda"].ToString();
						lblTaxID.Text = dtDatos.Rows[0]["RFC"].ToString();
						break;
						
					default:
						// This ClientScript overload adds no script tags on its own, which is why
						// the string wraps itself in <script> tags.
						ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:window.open('ConsultarCuentas.aspx?Cuenta=" + txtCuenta.Value + "','ConsultarCuentas','width=600,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');</script>");
						break;
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Fetches the account's balance-day record first, because the grid binding below calls
		/// LoadChartValues. That call parses txtMinimumBalance and shows txtMoneda. For type "B",
		/// the report needs a positive balance day; otherwise a message is shown and the result row
		/// is hidden. Type "M" goes ahead whatever the day.
		/// </summary>
		protected void btnReport_Click(object sender, EventArgs e)
		{
			lblMessage.Text = string.Empty;
			bool valid = true;
			int day = -1;
			decimal minimumBalance = 0;
			BankStatementFileDAL dal = new BankStatementFileDAL();
			BankStatementFile bankStmntFile = dal.SelectBalanceDay(int.Parse(txtIdCuenta.Value));
			if (bankStmntFile != null)
			{
				minimumBalance = bankStmntFile.MinimumBalance;
				txtMinimumBalance.Value = bankStmntFile.MinimumBalance.ToString();
				txtMoneda.Value = bankStmntFile.Moneda;
				if (bankStmntFile.BalanceDay > 0 && rblType.SelectedValue == "B")
				{
					day = bankStmntFile.BalanceDay;
					txtDay.Value = day.ToString();
				}
			}

			if(rblType.SelectedValue == "B")
			{
				if(day > 0)
					valid = true;
				else
				{
					valid = false;
					lblMessage.Text = Resources.SupplyTrack.CantCreateBalanceReport;
					trReportResult.Visible = false;
				}
			}

			if(valid)
			{
				// The query receives the number of days in the chosen month, for example 31 for
				// month 3, or 29 for February in a leap year. Table 0 supplies the starting
				// balance and table 1 the movements.
				DataSet lstReport = MELTEMEX.SupplyTrack.Clases.clsCuentasBancarias.ConsultarDatosImpresionConciliacionBancaria(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(txtIdCuenta.Value), 
					int.Parse(cboMes.SelectedValue), int.Parse(this.txtAño.Text), int.Parse(Session["IdCompania"].ToString()), Session["culture"].ToString(), DateTime.DaysInMonth(int.Parse(this.txtAño.Text), int.Parse(this.cboMes.SelectedValue)));
				
				// DataBind fires grdResultReport_RowDataBound once for each row. The totals,
				// summary labels and gauge are all produced there.
				grdResultReport.DataSource = lstReport.Tables[1];
				grdResultReport.DataBind();
				trReportResult.Visible = true;
				
				decimal startBalance = decimal.Parse(lstReport.Tables[0].Rows[0]["Cuenta_SaldoInicial"].ToString());
				lblStartBalance.Text = "$ " + startBalance.ToString("#,##0.00");
				// One placeholder BankStatement is bound only so grdBalance renders a single row.
				// That row's template holds btnCharts, which is then found in row 0 and given its
				// client script.
				IList<BankStatement> list = new List<BankStatement>();
				BankStatement b = new BankStatement();
				b.OperationDate = DateTime.Now;
				list.Add(b);
				this.grdBalance.DataSource = list;
				this.grdBalance.DataBind();
				Button btnCharts = new Button();

				btnCharts = (Button)this.grdBalance.Rows[0].FindControl("btnCharts");
				// Type "B" adds TypeChart=B to the chart popup URL. Ending the script with "return
				// false" keeps the button from posting back.
				if(rblType.SelectedValue == "B")
					btnCharts.OnClientClick = "window.open('../WEB/Forms/Pop_BankConciliationCharts.aspx?IdCuenta=" + int.Parse(txtIdCuenta.Value) + 
						"&Mes=" + int.Parse(this.cboMes.SelectedValue) + "&Year=" + txtAño.Text + "&TypeChart=B', 'ReleaseCharts', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=530'); return false;";
				else
					btnCharts.OnClientClick = "window.open('../WEB/Forms/Pop_BankConciliationCharts.aspx?IdCuenta=" + int.Parse(txtIdCuenta.Value) + 
						"&Mes=" + int.Parse(this.cboMes.SelectedValue) + "&Year=" + txtAño.Text + "', 'ReleaseCharts', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=530'); return false;";
			}
		}

		/// <summary>
		/// Runs for every row in binding order: header, data rows, then footer. Data rows add to
		/// the page totals and footer cells receive them. The tail after the footer block runs for
		/// every row type, rewriting the summary labels and gauge each time, so after the footer
		/// they show the final totals.
		/// </summary>
		protected void grdResultReport_RowDataBound(Object sender, GridViewRowEventArgs e)
		{
			if (e.Row.RowType == DataControlRowType.DataRow)
			{
				#region Manejo de impuestos
				// Cells 7 to 12 hold the tax labels. Text that is empty or exactly "0" is blanked
				// and not added. "0.00" does not equal "0", so it is added as zero and shown as "$
				// 0.00".
				Label lblIGIE = (Label)e.Row.Cells[7].FindControl("lblIGIE");
				Label lblIV = (Label)e.Row.Cells[8].FindControl("lblIV");
				Label lblDT = (Label)e.Row.Cells[9].FindControl("lblDT");
				Label lblPR = (Label)e.Row.Cells[10].FindControl("lblPR");
				Label lblCNT = (Label)e.Row.Cells[11].FindControl("lblCNT");
				Label lblOthers = (Label)e.Row.Cells[12].FindControl("lblOthers");
				
				if(lblIGIE.Text != string.Empty && lblIGIE.Text != "0")
				{
					this.totalIGI += decimal.Parse(lblIGIE.Text);
					lblIGIE.Text = "$ " + decimal.Parse(lblIGIE.Text).ToString("#,##0.00");
				}
				else
					lblIGIE.Text = string.Empty;

				if(lblIV.Text != string.Empty && lblIV.Text != "0")
				{
					this.totalIVA += decimal.Parse(lblIV.Text);
					lblIV.Text = "$ " + decimal.Parse(lblIV.Text).ToString("#,##0.00");
				}
				else
					lblIV.Text = string.Empty;

				if(lblDT.Text != string.Empty && lblDT.Text != "0")
				{
					this.totalDTA += decimal.Parse(lblDT.Text);
					lblDT.Text = "$ " + decimal.Parse(lblDT.Text).ToString("#,##0.00");
				}
				else
					lblDT.Text = string.Empty;

				if(lblPR.Text != string.Empty && lblPR.Text != "0")
				{
					this.totalPRV += decimal.Parse(lblPR.Text);
					lblPR.Text = "$ " + decimal.Parse(lblPR.Text).ToString("#,##0.00");
				}
				else
					lblPR.Text = string.Empty;

				if(lblCNT.Text != string.Empty && lblCNT.Text != "0")
				{
					this.totalCNT += decimal.Parse(lblCNT.Text);
					lblCNT.Text = "$ " + decimal.Parse(lblCNT.Text).ToString("#,##0.00");
				}
				else
					lblCNT.Text = string.Empty;

				if(lblOthers.Text != string.Empty && lblOthers.Text != "0")
				{
					this.totalOthers += decimal.Parse(lblOthers.Text);
					lblOthers.Text = "$ " + decimal.Parse(lblOthers.Text).ToString("#,##0.00");
				}
				else
					lblOthers.Text = string.Empty;
				#endregion

				#region Visualizacion y manejo de datos
				// Rows with no type are hidden but still run through the amount code below, so
				// their amounts still count toward every total.
				string type = ((Label)e.Row.Cells[1].FindControl("lblType")).Text;
				Label lblTypeDesc = (Label)e.Row.Cells[1].FindControl("lblTypeDesc");
				if (type == string.Empty)
					e.Row.Visible = false;
				switch (type)
				{
					case "D":
						lblTypeDesc.Text = Resources.SupplyTrack.Deposit;
						break;
					case "R":
						lblTypeDesc.Text = Resources.SupplyTrack.Withdrawal;
						break;
					case "I":
						lblTypeDesc.Text = Resources.SupplyTrack.Import;
						break;
					case "E":
						lblTypeDesc.Text = Resources.SupplyTrack.Export;
						break;
				}
				Label lblDeposit = (Label)e.Row.Cells[13].FindControl("lblDeposit");
				Label lblWithdrawal = (Label)e.Row.Cells[12].FindControl("lblWithdrawal");
				// Every row's amount is added to endBalance whatever its type. For "R", "I" and
				// "E" the amount is negated before it is shown and added to withdrawals. For
				// example, lblImporte -250 on an "I" row shows as withdrawal "$ 250.00" and adds
				// 250. Any other type leaves both amount labels unchanged.
				decimal amount = decimal.Parse(((Label)e.Row.Cells[14].FindControl("lblImporte")).Text);
				this.endBalance += amount;
				if (type == "D")
				{
					lblDeposit.Text = "$ " + amount.ToString("#,##0.00");
					lblWithdrawal.Text = "$ 0.00";
					this.deposits += amount;
				}
				else
					if (type == "R" || type == "I" || type == "E")
					{
						if(type == "R")
							oWithdrawal += amount;
						amount = amount * -1;
						this.withdrawals += amount;
						lblWithdrawal.Text = "$ " + amount.ToString("#,##0.00");
						lblDeposit.Text = "$ 0.00";
					}

				Label lblBalance = (Label)e.Row.Cells[15].FindControl("lblBalance");
				// The running balance shown on each row is the sum of this row's amount and those
				// of all earlier rows.
				decimal bal = decimal.Parse(((Label)e.Row.Cells[14].FindControl("lblImporte")).Text);
				this.balance += bal;
				lblBalance.Text = "$ " + balance.ToString("#,##0.00");

				HtmlControl btnEdit = (HtmlControl) e.Row.Cells[16].FindControl("btnEdit");
				string idPedimento = ((Label)e.Row.Cells[17].FindControl("lblIdPedimento")).Text;
				string idMovimiento = ((Label)e.Row.Cells[18].FindControl("lblIdMovimiento")).Text;

				// Movements linked to a pedimento get no edit button. The others open the deposit
				// editor for their movement id.
				if (idPedimento != string.Empty)
					btnEdit.Visible = false;
				else
					btnEdit.Attributes.Add("onclick", "window.open('Depositos.aspx?idmovimiento=" + idMovimiento + "','Deposito','width=800,height=500,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
					
				
			}
			if(e.Row.RowType == DataControlRowType.Footer)
			{
				Label lblTotalBalance = (Label)e.Row.Cells[15].FindControl("lblTotalBalance");
				lblTotalBalance.Text = "$ " + this.endBalance.ToString("#,##0.00");

				Label lblTotalIGI = (Label)e.Row.Cells[7].FindControl("lblIGIIGE");
				lblTotalIGI.Text = "$ " + this.totalIGI.ToString("#,##0.00");

				Label lblTotalIVA = (Label)e.Row.Cells[8].FindControl("lblIVA");
				lblTotalIVA.Text = "$ " + this.totalIVA.ToString("#,##0.00");

				Label lblTotalDTA = (Label)e.Row.Cells[9].FindControl("lblDTA");
				lblTotalDTA.Text = "$ " + this.totalDTA.ToString("#,##0.00");

				Label lblTotalPRV = (Label)e.Row.Cells[10].FindControl("lblPRV");
				lblTotalPRV.Text = "$ " + this.totalPRV.ToString("#,##0.00");

				Label lblTotalCNT = (Label)e.Row.Cells[11].FindControl("lblFooterCNT");
				lblTotalCNT.Text = "$ " + this.totalCNT.ToString("#,##0.00");

				Label lblTotalOthers = (Label)e.Row.Cells[11].FindControl("lblOtros");
				lblTotalOthers.Text = "$ " + this.totalOthers.ToString("#,##0.00");

				Label lblTotalWithdrawal = (Label)e.Row.Cells[12].FindControl("lblTotalWithdrawal");
				lblTotalWithdrawal.Text = "$ " + this.withdrawals.ToString("#,##0.00");

				Label lblTotalDeposit = (Label)e.Row.Cells[13].FindControl("lblTotalDeposit");
				lblTotalDeposit.Text = "$ " + this.deposits.ToString("#,##0.00");
			}
			// pedCash is what remains of the withdrawals once the "R" rows are taken out, which
			// gives the negated sum of the "I" and "E" amounts. Example: an "R" row of -100 and an
			// "I" row of -300 give withdrawals 400 and oWithdrawal -100, so pedCash is -400 -
			// (-100) = -300.
			decimal pedCash = withdrawals * -1 - oWithdrawal;
			lblDeposits.Text = "$ " + this.deposits.ToString("#,##0.00");
			lblOWithdrawals.Text = "$ " + this.oWithdrawal.ToString("#,##0.00");
			lblPedimentPayments.Text = "$ " + pedCash.ToString("#,##0.00");
			lblEndBalance.Text = "$ " + endBalance.ToString("#,##0.00");

			// The ending balance is stored for later Button1_Click redraws. txtMinimumBalance must
			// already be set by btnReport_Click, because decimal.Parse is applied to it here.
			txtEndBalance.Value = endBalance.ToString();
			LoadChartValues(BalanceGaugeContainer, BalanceGaugeContainer.LinearGauges["BalanceGauge"], 
				decimal.Parse(this.txtMinimumBalance.Value),
				endBalance);
				#endregion
		}

		/// <summary>
		/// The gauge scale maximum is the configured factor times the minimum. Both pointers are
		/// fractions of that maximum. For example, with factor 2 and minimum 1,000, the maximum is
		/// 2,000, the minimum pointer is 0.5, and a balance of 1,500 gives 0.75. A zero minimum
		/// gives a zero maximum, and double division by zero then yields NaN or infinity instead of
		/// throwing.
		/// </summary>
		protected void LoadChartValues(Dundas.Gauges.WebControl.GaugeContainer container, 
			Dundas.Gauges.WebControl.LinearGauge balanceGauge, decimal minimum, decimal balance)
		{
			double maximum = (double)(SupplyTrack.Tools.ApplicationSettings.AccountMaximumBalanceFactor * minimum);
			balanceGauge.Pointers["Minimum"].Value = (double)minimum / 
				(double)maximum;
			balanceGauge.Pointers["Balance"].Value = (double)balance / 
				(double)maximum;
			balanceGauge.Pointers["Max"].Value = maximum;

			System.Drawing.Color color;
			
			// The balance pointer turns red at or below the minimum and green above it.
			if (balance <= minimum)
				color = Color.Red;
			else
				color = Color.Green;
			balanceGauge.Pointers["Balance"].FillGradientEndColor = color;

			// Both labels show the currency that btnReport_Click stored in txtMoneda.
			container.Labels["Minimum"].Text = Resources.SupplyTrack.Min + ": " + minimum.ToString("#,##0.00") + " " + this.txtMoneda.Value;
			container.Labels["Balance"].Text = Resources.SupplyTrack.Balance + ": " + balance.ToString("#,##0.00") + " " + this.txtMoneda.Value;
			this.BalanceGaugeContainer.Visible = true;
		}
		#endregion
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
