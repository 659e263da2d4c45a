/*
 * Web Forms page that creates or edits a master bill of lading: the user enters a master number
 * and a carrier, saves the master, then attaches transport documents to it and sees them in a grid
 * with a running collect total. Page_Load checks roles, registers popup search scripts and, on the
 * first request, either loads an existing master from the IdBlMaster query value or starts empty.
 * ViewState["IdBLMaster"] is the shared state across postbacks: -1 means not yet saved,
 * btnApply_Click inserts and stores the new id or updates, and btnAddBL_OnClick links documents to
 * that id. hdnCarrier and hdnBL hold the database ids that the validate handlers resolve from
 * typed numbers or popup selections; the code treats "-1" as unresolved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;
namespace SupplyTrack.WEB.Forms
{
	public class Pag_AddBLMaster : SupplyTrackPage
	{
		protected ScriptManager ScriptManager1;
		protected Button btnNew;
		protected Button btnSearch;
		protected Button btnEventManagement;
		protected HtmlInputButton btnClose;
		protected UpdatePanel udpMessage;
		protected Label lblMessage;
		/// <summary>
		/// The text boxes show numbers a user can read, while the paired hidden fields carry the
		/// ids the save and link handlers actually send to the business layer.
		/// </summary>
		protected TextBox txtBlMasterNumber;
		protected RequiredFieldValidator rfvBlMasterNumber;
		protected UpdatePanel udpCarrier;
		protected TextBox txtCarrier;
		protected HiddenField hdnCarrier;
		protected Button btnCarrier;
		protected HtmlInputButton btnSearchCarrier;
		protected RequiredFieldValidator rfvCarrier;
		protected Label lblCarrierDescription;
		protected Button btnApply;
		protected UpdatePanel udpSelectBL;
		protected HtmlTableRow trSelectBL;
		protected UpdatePanel udpBLNumber;
		protected TextBox txtBL;
		protected HiddenField hdnBL;
		protected Button btnBL;
		protected HtmlInputButton btnSearchBL;
		protected Label lblBLDescription;
		protected Button btnAddBL;
		protected HtmlTableRow trGrdBL;
		protected GridView grdBls;
		protected Label Label1;
		protected Label lblTotal;

		/// <summary>
		/// Runs on every request, postbacks included: role check first, then button enabling,
		/// script registration, first-request setup and finally the BL popup script, which depends
		/// on the carrier id known at that point.
		/// </summary>
		protected void Page_Load(Object sender, EventArgs e)
		{
			try
			{
				SecurityBLL securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

				// Users without this role code are redirected; Response.Redirect(string) ends the
				// response, so nothing below runs for them.
				if (!securityBLL.IsInRole("1099"))
					Response.Redirect("~/formas/noacceso.aspx");
				// New and Apply share one role check; on first load of an existing master, Apply
				// may be disabled again further down.
				btnNew.Enabled = btnApply.Enabled = securityBLL.IsInRole("1100");
				btnSearch.Enabled = securityBLL.IsInRole("1101");
				Page.Title = Resources.SupplyTrack.New + " " + Resources.SupplyTrack.BLMaster;
				// Cleared on every request so only messages raised during this request are shown.
				lblMessage.Text = string.Empty;
				Script script = new Script();

				if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCarrier"))
					ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchCarrier", script.OpenPopUpWindow("OpenWindowSearchCarrier", "Pop_SearchCarriers.aspx", btnCarrier.ClientID, txtCarrier.ClientID, 600, 550), true);
				if (!IsPostBack)
				{
					// -1 marks an unsaved master; btnApply_Click relies on it to choose Insert
					// over Update.
					ViewState["IdBLMaster"] = -1;
					if (Request.QueryString["IdBlMaster"] != null)
					{
						// A non-numeric query value makes int.Parse throw FormatException, which
						// the catch below does not handle.
						int IdBlMaster = int.Parse(Request.QueryString["IdBlMaster"]);
						var blMasterBLL = new BLMasterBLL(getLoginInfo());
						var tmpfiltro = new BLMasterFinder();
						tmpfiltro.IdBLMaster = IdBlMaster;
						tmpfiltro.Culture = Session["culture"].ToString();
						// Takes the first match, so the lookup must return at least one row for
						// the given id.
						BLMaster blHouse = blMasterBLL.SelectBLHouse_V2(tmpfiltro)[0];
						ViewState["IdBLMaster"] = blHouse.IdBLMaster;
						txtBlMasterNumber.Text = blHouse.BLMasterNumber;
						txtCarrier.Text = blHouse.CarrierNumber;
						lblCarrierDescription.Text = blHouse.CarrierName;
						hdnCarrier.Value = blHouse.IdCarrier.ToString();
						grdBls.DataSource = blHouse.LstBL;
						grdBls.DataBind();
						// Apply stays enabled only while no documents are attached; for example, a
						// master with two linked BLs loads with Apply disabled, overriding the
						// role-based setting above.
						btnApply.Enabled = blHouse.LstBL.Count == 0;
						btnEventManagement.Visible = true;
						// Opens event management in a new window for the master id taken from the
						// query string.
						btnEventManagement.Attributes.Add("onclick", "javascript:var w =window.open('Pag_EventManagement.aspx?MasterType=pop&IdBLMaster=" + IdBlMaster + " ',null,'width=1000,height=300,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");
						// The grid row and the BL picker row are shown only once a master exists.
						trGrdBL.Style.Add(HtmlTextWriterStyle.Display, "table-row");
						trSelectBL.Style.Add(HtmlTextWriterStyle.Display, "table-row");
						grdBls.DataSource = blHouse.LstBL;
						grdBls.DataBind();
					}
					else
					{
						// Binding an empty list makes the grid render its empty state on a new
						// master.
						grdBls.DataSource = new List<DocumentoTransporte>();
						grdBls.DataBind();
					}

					// When the base page's ReadOnly is set, the number and carrier inputs are
					// locked.
					if (ReadOnly)
						enableControls(false);

					btnBL.Attributes.Add("onclick", "javascript:var w =window.open('Pop_SearchBL.aspx',null,'width=800,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");
					// When the session Tipo is "T", the carrier is fixed to the user's own entity
					// by LoadCarrierFilter instead of being chosen.
					string shipToFilter = Session["Tipo"].ToString();
					if (shipToFilter.Equals("T"))
					{
						LoadCarrierFilter();
					}
				}

				// Once a carrier id is known, the BL popup script receives it as an extra
				// argument; the script is registered only once per key, so the first variant
				// registered in a request is the one used.
				if (hdnCarrier.Value != "-1")
				{
					// Window to search BL
					if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchBL"))
						ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchBL", script.OpenPopUpWindow("OpenWindowSearchBL", "Pop_SearchBL.aspx", btnBL.ClientID, txtBL.ClientID, hdnCarrier.Value, 600, 550), true);
				}
				else
				{
					// Window to search BL
					if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchBL"))
						ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchBL", script.OpenPopUpWindow("OpenWindowSearchBL", "Pop_SearchBL.aspx", btnBL.ClientID, txtBL.ClientID, 600, 550), true);
				}
			}
			catch (Exceptions.SupplyTrackValidationException np)
			{
				lblMessage.Text = getSupplyTrackErrorMessage(np.Message);
			}
		}

		/// <summary>
		/// btnSearchCarrier is an HTML input, whose Disabled flag is the inverse of Enabled on the
		/// server controls.
		/// </summary>
		void enableControls(bool enabled)
		{
			txtBlMasterNumber.Enabled = enabled;
			txtCarrier.Enabled = enabled;
			btnCarrier.Enabled = enabled;
			btnSearchCarrier.Disabled = !enabled;
		}

		/// <summary>
		/// Supplies the BLL instance for the ObjectDataSource, built with the current login, rather
		/// than letting the data source construct one itself.
		/// </summary>
		protected void odsTransportType_ObjectCreating(Object sender, ObjectDataSourceEventArgs e)
		{
			try
			{
				e.ObjectInstance = new CatTransportModeBLL(getLoginInfo());
			}
			catch (Exceptions.SupplyTrackValidationException exception)
			{
				lblMessage.Text = getSupplyTrackErrorMessage(exception.Message);
			}
		}

		/// <summary>
		/// When the data source's select fails, inner messages starting with "BLL" leave the label
		/// unchanged, and any other inner message is appended after a fixed location prefix.
		/// </summary>
		protected void odsTransportType_Selected(Object sender, ObjectDataSourceStatusEventArgs e)
		{
			try
			{
				if (e.Exception != null)
				{
					Exception inner = e.Exception.InnerException;
					if (inner != null)
					{
						if (inner.Message.StartsWith("BLL"))
							lblMessage.Text = lblMessage.Text ?? "";
						else
							lblMessage.Text += "Error - Tier:BLL; Location:Pop_AddQuotationServiceDetail.aspx.cs; Method:CatCurrencyBLL.Select;<br/>" + inner.Message + "<br/>";
					}
				}
			}
			catch (Exceptions.SupplyTrackValidationException exception)
			{
				lblMessage.Text = getSupplyTrackErrorMessage(exception.Message);
			}
		}

		/// <summary>
		/// Passes a CatalogFinder carrying the user's culture as the data source's "param" input
		/// parameter.
		/// </summary>
		protected void odsTransportType_Selecting(Object sender, ObjectDataSourceSelectingEventArgs e)
		{
			var finder = new CatalogFinder();
			finder.Culture = getLoginInfo().Culture;
			e.InputParameters["param"] = finder;
		}

		/// <summary>
		/// Reloading the page without a query string starts a blank new master.
		/// </summary>
		protected void btnNew_Click(object sender, EventArgs e)
		{
			Response.Redirect("pag_addblmaster.aspx", true);
		}

		/// <summary>
		/// Builds a BLMaster from the form, makes sure the carrier is resolved, then inserts or
		/// updates according to the id held in ViewState.
		/// </summary>
		protected void btnApply_Click(object sender, EventArgs e)
		{
			try
			{
				var blMasterBLL = new BLMasterBLL(getLoginInfo());
				var blMaster = new BLMaster();
				blMaster.BLMasterNumber = txtBlMasterNumber.Text;
				// Example: the user types a carrier number and clicks Apply without validating it;
				// hdnCarrier is still "-1", so the carrier lookup runs first and, if it finds a
				// match, fills hdnCarrier before it is parsed below.
				if (hdnCarrier.Value == "-1" && txtCarrier.Text != string.Empty)
					btnValidateCarrier_Click(btnCarrier, new EventArgs());
				blMaster.IdCarrier = int.Parse(hdnCarrier.Value);
				blMaster.IdCompany = int.Parse(Session["IdCompania"].ToString());
				if (hdnCarrier.Value != "-1")
				{
					// Insert returns the new id; storing it in ViewState makes later Apply clicks
					// update this record and lets btnAddBL_OnClick link documents to it.
					if ((int)ViewState["IdBLMaster"] == -1)
						ViewState["IdBLMaster"] = blMasterBLL.Insert(blMaster);
					else
					{
						blMaster.IdBLMaster = (int)ViewState["IdBLMaster"];
						blMasterBLL.Update(blMaster);
					}
				}
				else if (hdnCarrier.Value == "-1")
					lblMessage.Text = Resources.SupplyTrack.CarrierWasNotFound;
				else
					lblMessage.Text = Resources.SupplyTrack.LogisticRouteWasNotFound;

				if (ViewState["IdBLMaster"] != null)
				{
					trGrdBL.Style.Add(HtmlTextWriterStyle.Display, "table-row");
					trSelectBL.Style.Add(HtmlTextWriterStyle.Display, "table-row");
				}
			}
			catch (Exceptions.SupplyTrackValidationException exception)
			{
				lblMessage.Text = getSupplyTrackErrorMessage(exception.Message);
			}
		}

		protected void btnSearch_Click(object sender, EventArgs e)
		{
			Response.Redirect("Pag_BLHouseMenu.aspx", true);
		}

		/// <summary>
		/// Page method callable from client script. Being static, it has no page instance, so it
		/// builds a LoginInfo from session values. It looks up a logistic route by id when
		/// idLogisticRoute is not -1 and by number otherwise, and returns the route's number, id
		/// and transport type id, or a one-element array holding null when nothing matches.
		/// </summary>
		[System.Web.Services.WebMethod]
		public static string[] validateLogisticRoute(string LogisticRouteNumber, int idLogisticRoute)
		{
			var logginInfo = new LoginInfo();
			logginInfo.Culture = HttpContext.Current.Session["culture"].ToString();
			logginInfo.Login = HttpContext.Current.Session["Login"].ToString();
			logginInfo.IdCompany = int.Parse(HttpContext.Current.Session["IdCompania"].ToString());
			var rutaLogisticaBLL = new RutaLogisticaBLL(logginInfo);
			var rutaLogisticaFinder = new RutaLogisticaFinder();
			if (idLogisticRoute != -1)
				rutaLogisticaFinder.IdRutaLogistica = idLogisticRoute;
			else
				rutaLogisticaFinder.Numero = LogisticRouteNumber;
			rutaLogisticaFinder.Cultura = logginInfo.Culture;
			IList<RutaLogistica> rutaLogisticaList = rutaLogisticaBLL.Select(rutaLogisticaFinder);

			if (rutaLogisticaList.Count > 0)
				return new string[] { rutaLogisticaList[0].Numero, rutaLogisticaList[0].IdRutaLogistica.ToString(), rutaLogisticaList[0].IdTipoTransporte.ToString() };
			else
				return new string[1];
		}

		/// <summary>
		/// Resolves the carrier and fills its number, hidden id and name; it runs on postback from
		/// the carrier search popup and is also called directly by btnApply_Click.
		/// </summary>
		protected void btnValidateCarrier_Click(object sender, EventArgs e)
		{
			try
			{
				var transportistaBLL = new TransportistaBLL(getLoginInfo());
				var entityFinder = new EntidadFinder();
				entityFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());
				// A non-empty postback event argument is taken as the selected carrier's numeric
				// id; otherwise the typed number is looked up.
				if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != string.Empty)
					entityFinder.IdEntidad = int.Parse(Request.Params[postEventArgumentID].Trim());
				else
					entityFinder.NumeroEntidad = txtCarrier.Text.Trim();
				IList<Transportista> entity = new List<Transportista>();
				entity = transportistaBLL.Select(entityFinder);
				if (entity != null && entity.Count > 0)
				{
					txtCarrier.Text = entity[0].NumeroEntidad;
					hdnCarrier.Value = entity[0].IdEntidad.ToString();
					lblCarrierDescription.Text = entity[0].RazonSocial;
				}
				else
					lblMessage.Text = Resources.SupplyTrack.CarrierWasNotFound;
			}
			catch (Exceptions.SupplyTrackValidationException ex)
			{
				lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Resolves a transport document the same way as the carrier, filling txtBL and hdnBL for
		/// btnAddBL_OnClick; it does not change the grid.
		/// </summary>
		protected void btnValidateBL_Click(object sender, EventArgs e)
		{
			try
			{
				LoginInfo logginInfo = getLoginInfo();
				var documentBLL = new DocumentoTransporteBLL(logginInfo);
				var documentFinder = new DocumentoTransporteFinder();
				IList<DocumentoTransporte> documentTransporteList = new List<DocumentoTransporte>();
				documentFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());
				if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != string.Empty)
					documentFinder.IdDocumentoTransporte = int.Parse(Request.Params[postEventArgumentID].Trim());
				else
					documentFinder.NumeroGuia = txtBL.Text.Trim();
				documentTransporteList = documentBLL.Select(documentFinder);
				if (documentTransporteList != null && documentTransporteList.Count > 0)
				{
					txtBL.Text = documentTransporteList[0].Guia1;
					hdnBL.Value = documentTransporteList[0].IdDocumentoTransporte.ToString();
				}
				else
					lblMessage.Text = Resources.SupplyTrack.TDNotFound;
			}
			catch (Exceptions.SupplyTrackValidationException ex)
			{
				lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Links the resolved document in hdnBL to the saved master, then reloads the master so the
		/// grid shows its current list and clears the typed number. It does nothing when no master
		/// id is in ViewState and shows a message when hdnBL is empty or "-1".
		/// </summary>
		protected void btnAddBL_OnClick(object sender, EventArgs e)
		{
			LoginInfo logginInfo = getLoginInfo();
			var blBLL = new BLMasterBLL(logginInfo);
			var blMaster = new BLMaster();
			try
			{
				if (ViewState["IdBLMaster"] == null)
					return;
				if (hdnBL.Value != string.Empty && hdnBL.Value != "-1")
				{
					blMaster.IdBLNew = int.Parse(hdnBL.Value);
					blMaster.IdBLMaster = int.Parse(ViewState["IdBLMaster"].ToString());
					blBLL.InsertRelBLMaster(blMaster);
					blMaster = blBLL.Select(int.Parse(ViewState["IdBLMaster"].ToString()));
					grdBls.DataSource = blMaster.LstBL;
					grdBls.DataBind();
					txtBL.Text = string.Empty;
				}
				else
				{
					lblMessage.Text = "(CHANGE THIS STRING)Select a valid BL";
				}
			}
			catch (Exceptions.SupplyTrackValidationException exception)
			{
				lblMessage.Text = getSupplyTrackErrorMessage(exception.Message);
			}
		}

		/// <summary>
		/// Runs for every row the grid creates. For each data row it reloads the master, writes
		/// that document's TotalCollect into the second cell and adds it to lblTotal; header and
		/// footer rows have RowIndex -1 and are skipped. Example: with lblTotal at "0" and rows
		/// worth 10.5 and 4.5, the label ends at 15.0. lblTotal.Text must hold a parsable decimal
		/// before binding.
		/// </summary>
		protected void GrdBls_RowCreated(Object sender, GridViewRowEventArgs e)
		{
			int idBLMaster;
			if (ViewState["IdBLMaster"] != null && int.TryParse(ViewState["IdBLMaster"].ToString(), out idBLMaster))
			{
				BLMasterBLL blMasterBLL = new BLMasterBLL(getLoginInfo());
				BLMasterFinder blMasterfilter = new BLMasterFinder();
				IList<BLMaster> blMasterList = new List<BLMaster>();
				BLMaster blHouse = new BLMaster();
				blMasterfilter.IdBLMaster = idBLMaster;
				blMasterfilter.Culture = Session["culture"].ToString();
				blMasterList = blMasterBLL.Select(blMasterfilter);
				if (blMasterList.Count > 0)
				{
					blHouse = blMasterList[0];
					if (e.Row.RowIndex != -1)
					{
						// Relies on the grid's rows being in the same order as LstBL from this
						// fresh Select.
						e.Row.Cells[1].Text = blHouse.LstBL[e.Row.RowIndex].TotalCollect.ToString();
						decimal totalTemp = decimal.Parse(lblTotal.Text);
						totalTemp += blHouse.LstBL[e.Row.RowIndex].TotalCollect;
						lblTotal.Text = totalTemp.ToString();
					}
				}
			}
		}

		/// <summary>
		/// Fixes the carrier to the session's own entity number and locks the carrier inputs. If no
		/// entity matches the number, hdnCarrier is set to an empty string rather than "-1".
		/// </summary>
		private void LoadCarrierFilter()
		{
			LoginInfo logginInfo = getLoginInfo();
			var entityBLL = new EntidadBLL(logginInfo);
			var entityFinder = new EntidadFinder();
			Entidad entity = new Entidad();
			string entityID = string.Empty;

			entityFinder.NumeroEntidad = Session["NumeroEntidad"].ToString();
			entity = entityBLL.SelectEntityByNumber(entityFinder);
			if (entity != null)
			{
				entityID = entity.IdEntidad.ToString();
			}
			txtCarrier.Text = Session["NumeroEntidad"].ToString();
			hdnCarrier.Value = entityID;
			txtCarrier.Enabled = false;
			btnCarrier.Enabled = false;
			btnSearchCarrier.Disabled = true;
		}
	}
}
