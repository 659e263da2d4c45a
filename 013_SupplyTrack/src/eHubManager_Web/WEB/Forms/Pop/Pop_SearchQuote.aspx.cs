/*
 * Popup for searching service quotes and choosing one in an Obout grid. On the first request the
 * query string decides whether the supplier and customer search controls are shown, then the
 * parameterless loadGridQuote builds a finder from the session company, the query string and the
 * session user type. The search button uses the other loadGridQuote overload instead, with ids
 * taken from the query string or from the search controls. The page object is created anew on each
 * request, so the id fields set by the event handlers only last for that request.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Resources;
using SupplyTrack.WEB.UserControls;
using System.Resources;
using SupplyTrack.Objects.Others;

namespace SupplyTrack.WEB.Forms
{
	public class Pop_SearchQuote : SupplyTrackPage
	{
		#region Controls

		protected ResourceManager LocRM;
		protected ScriptManager scriptManager;
		protected HtmlGenericControl lblTitulo;
		protected UpdatePanel updtSupplier;
		protected SupplyTrackSearchEntity STCustomerSearchControl;
		protected SupplyTrackSearchEntity STSupplierSearchControl;
		protected Button BtnSearch;
		protected Label lblMessages;
		protected Obout.Grid.Grid grdQuote;

		#endregion

		#region Variables

		/// <summary>
		/// A missing, non-numeric or non-positive IdProveedor gives -1. Example: "12" gives 12,
		/// while "0" or "abc" gives -1.
		/// </summary>
		public int IdSupplier { get { int id; int.TryParse(Request.QueryString["IdProveedor"], out id); return id > 0 ? id : -1; } }
		/// <summary>
		/// Both fields hold ids as strings, with "-1" for none; they start at "-1" on every
		/// request.
		/// </summary>
		private string strIdSupplier = "-1";
		private string strIdCustomer = "-1";
		#endregion

		#region Page Events

		/// <summary>
		/// Main Load Method
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
		
			if (!IsPostBack)
			{


				try
				{
					// The supplier control is shown, and typed as a service supplier search, only
					// when IdProveedor is absent or "-1".
					strIdSupplier = Request.QueryString["IdProveedor"];
					if (strIdSupplier == "-1" || strIdSupplier == null)
						if (IdSupplier < 1)
						{
							// Always set this BEFORE the FilterExpression
							this.STSupplierSearchControl.Type = SupplyTrackEntityType.ServiceSuppliers;
							this.STSupplierSearchControl.Visible = true;
						}
						else
							this.STSupplierSearchControl.Visible = false;
				}
				catch (Exception ex)
				{
					// Any failure while deciding falls back to no supplier and a visible control.
					strIdSupplier = "-1";
					this.STSupplierSearchControl.Visible = true;
				}

				try
				{
					// A customer id given in IdCustomer hides the customer search control; without
					// one it is shown.
					strIdCustomer = Request.QueryString["IdCustomer"];
					if (strIdCustomer == "-1" || strIdCustomer == null)
						this.STCustomerSearchControl.Visible = true;
					else
						this.STCustomerSearchControl.Visible = false;

				}
				catch (Exception ex)
				{
					strIdCustomer = "-1";
					this.STCustomerSearchControl.Visible = true;
				}
				
				// Only the first request fills the grid here; later fills go through SearchQuotes.
				loadGridQuote();

			}

                       
			}
                      

		/// <summary>
		/// Load Grid
		/// </summary>
		private void loadGridQuote()
		{
			// Session["IdCompania"] must hold a number, and IdProveedor, when present, must be
			// numeric, since both go through int.Parse. An absent IdProveedor becomes -1. Premium
			// and Relationship pass through as raw strings.
			LoginInfo login = getLoginInfo();
			ServiceQuoteFinder finder = new ServiceQuoteFinder();
			IList<ServiceQuote> consulta = null;
			ServiceQuoteBLL objBLL = new ServiceQuoteBLL(login);
			
			finder.IdCompany = int.Parse(Session["IdCompania"].ToString());
			finder.IdSupplier = int.Parse(Request.QueryString["IdProveedor"] ?? "-1");
			finder.Premium = Request.QueryString["Premium"];
			if(Request.QueryString["Relationship"] != null)
			{
                finder.Relationship = Request.QueryString["Relationship"];
			}
			// When the session carries a supplier, the user type decides the query. Type "P"
			// searches the session's own IdEntidad, and type "C" searches the session supplier if
			// that value is not empty. In both cases the search controls and button are hidden, so
			// the user cannot change the supplier. Any other combination hides the controls, the
			// button and the whole grid. Session["Tipo"] must be set whenever
			// Session["IdSupplier"] is.
			if (Session["IdSupplier"] != null)
			{
				if (Session["Tipo"].ToString() == "P")
				{
					finder.IdSupplier = Convert.ToInt32(Session["IdEntidad"]);
					this.STSupplierSearchControl.Visible = false;
					this.STCustomerSearchControl.Visible = false;
					this.BtnSearch.Visible = false;
				}
				else
				{
					if (Session["Tipo"].ToString() == "C" && Session["IdSupplier"].ToString() != string.Empty)
					{
						finder.IdSupplier = Convert.ToInt32(Session["IdSupplier"]);
						this.STSupplierSearchControl.Visible = false;
						this.STCustomerSearchControl.Visible = false;
						this.BtnSearch.Visible = false;
					}
					else
					{
						this.STSupplierSearchControl.Visible = false;
						this.STCustomerSearchControl.Visible = false;
						this.BtnSearch.Visible = false;
						this.grdQuote.Visible = false;
						this.grdQuote.Columns[5].Visible = false; 
					}
				}
			}

			// The page's script must define a function with this name; the grid calls it when a
			// row is selected.
			grdQuote.ClientSideEvents.OnClientSelect = "onSelectRecordGridObout";

			// Single quotes are doubled before the value goes into the filter, which matches as a
			// prefix on the quote number. Example: O'Neil becomes quoteNumber like 'O''Neil%'.
			if(Request.QueryString["filterParam"] != null)
				grdQuote.FilterExpression = "quoteNumber like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
			
			try
			{
				 
				// Only validation exceptions become a message in lblMessages; any other exception
				// propagates.
				consulta = objBLL.searchQuote(finder);
				FillObjects.FillOboutGrid(this.grdQuote, consulta, login.Culture);
			}
			catch (SupplyTrackValidationException ex)
			{
				lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
			}
		}

		#endregion

		#region Control Events

		/// <summary>
		/// SupplyTrackSearchControl Validated Event handler
		/// </summary>
		protected void STCustomerValidated_Control(object sender, SupplyTrackSearchControlEventArgs<Entidad> e)
		{
			// The found customer's id goes into strIdCustomer for this request only. SearchQuotes
			// overwrites that field from the query string and then reads the control's
			// SupplyTrackObject itself.
			try
			{
				Entidad entityfinder = e.SupplyTrackObject;
				if (e.Exception == null && e.ObjectFound)
				{
					if (this.STCustomerSearchControl.ObjectId > 0 && entityfinder.IdEntidad != STCustomerSearchControl.SupplyTrackObject.IdEntidad)
						this.STCustomerSearchControl.Clear();

					strIdCustomer = e.SupplyTrackObject.IdEntidad.ToString();
				}
			}
			catch (SupplyTrackValidationException)
			{
			}
		}

		/// <summary>
		/// SupplyTrackSearchControl Cleared Event Handler
		/// </summary>
		protected void STCustomerCleared_Control(object sender, EventArgs e)
		{
			try
			{
				// -1 is the no-selection value for both the control filter and the field.
				this.STCustomerSearchControl.FilterParameters["IdEntidad"] = -1;
				strIdCustomer = "-1";
			}
			catch (SupplyTrackValidationException)
			{
			}
		}


		/// <summary>
		/// SupplyTrackSearchControl Validated Event handler
		/// </summary>
		protected void STSupplierValidated_Control(object sender, SupplyTrackSearchControlEventArgs<Entidad> e)
		{
			try
			{
				Entidad entityfinder = e.SupplyTrackObject;
				if (e.Exception == null && e.ObjectFound)
				{
					if (this.STSupplierSearchControl.ObjectId > 0 && entityfinder.IdEntidad != STSupplierSearchControl.SupplyTrackObject.IdEntidad)
						this.STSupplierSearchControl.Clear();

					strIdSupplier = e.SupplyTrackObject.IdEntidad.ToString();
				}
			}
			catch (SupplyTrackValidationException)
			{
			}
		}

		/// <summary>
		/// SupplyTrackSearchControl Cleared Event Handler
		/// </summary>
		protected void STSupplierCleared_Control(object sender, EventArgs e)
		{
			try
			{
				this.STSupplierSearchControl.FilterParameters["IdEntidad"] = -1;
				strIdSupplier = "-1";
			}
			catch (SupplyTrackValidationException)
			{
			}
		}


		/// <summary>
		/// Search Quotes
		/// </summary>
		protected void SearchQuotes(object sender, EventArgs e)
		{
			// Ids from the query string win. Only when one is "-1" or empty is it taken from the
			// matching search control, and if that control holds no object the exception is caught
			// and the id stays "-1". Example: no IdCliente with customer 42 in the control gives
			// "42". The customer key here is IdCliente, while Page_Load reads IdCustomer.
			strIdSupplier = Request.QueryString["IdProveedor"] ?? "-1";
			strIdCustomer = Request.QueryString["IdCliente"] ?? "-1";
			try
			{
				if (strIdCustomer == "-1" || strIdCustomer == string.Empty)
				{
					strIdCustomer = this.STCustomerSearchControl.SupplyTrackObject.IdEntidad.ToString();
				}
			}
			catch (Exception ex)
			{
				strIdCustomer = "-1";
			}

			try
			{
				if (strIdSupplier == "-1" || strIdSupplier == string.Empty)
				{
					strIdSupplier = this.STSupplierSearchControl.SupplyTrackObject.IdEntidad.ToString();
				}
			}
			catch (Exception ex)
			{
				strIdSupplier = "-1";
			}

			this.loadGridQuote(strIdSupplier, strIdCustomer);
		}

		/// <summary>
		/// Load Grid
		/// </summary>
		private void loadGridQuote(string supplier, string customer)
		{
			// Queries through a ServiceQuote entity that also carries the customer, using a
			// different business method from the parameterless overload. The user-type checks from
			// the session are not applied here. Both strings must be numeric, since int.Parse
			// throws on anything else, "-1" included as a valid value.
			LoginInfo login = getLoginInfo();
			ServiceQuote objEntity = new ServiceQuote();
			IList<ServiceQuote> consulta = null;
			ServiceQuoteBLL objBLL = new ServiceQuoteBLL(login);
			objEntity.IdCompany = int.Parse(Session["IdCompania"].ToString());
			objEntity.IdSupplier = int.Parse(supplier);
			objEntity.Customer = int.Parse(customer);

			grdQuote.ClientSideEvents.OnClientSelect = "onSelectRecordGridObout";

			// The same quote-doubling prefix match applies, but on the NumeroEntidad column
			// instead of quoteNumber.
			if (Request.QueryString["filterParam"] != null)
				grdQuote.FilterExpression = "NumeroEntidad like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";

			try
			{
				consulta = objBLL.selectQuoteBySupplierfull(objEntity);
				FillObjects.FillOboutGrid(this.grdQuote, consulta, login.Culture);
			}
			catch (SupplyTrackValidationException ex)
			{
				lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
			}
		}

		#endregion
	}
}
