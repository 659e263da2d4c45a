/*
 * Code-behind for the sale invoice entry page, working only on page controls, hidden fields,
 * Session and ViewState. Supplier and customer locations are re-checked against entity data before
 * their labels and hidden issuer and receiver fields are filled, while carrier and destination
 * objects are copied as given. Clean_Controls and Deactivate_Controls reset and lock or unlock the
 * form, Correct_Fields checks that the hidden ids for supplier, customer and destination are set,
 * and New_Invoice fills a blank invoice with the default customer and supplier. The hidden fields
 * and the Session keys set here carry the chosen ids across postbacks.
 */
namespace SupplyTrack.WEB.Forms
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;
	using System.Text;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Xml.Xsl;
	using obout_ASPTreeView_2_NET;
	using System.Linq;
	using System.Security.Cryptography.X509Certificates;
	using Microsoft.ApplicationBlocks.Data;
	using SupplyTrack.BLL;
	using SupplyTrack.Exceptions;
	using SupplyTrack.Objects;
	using SupplyTrack.Objects.Others;
	using SupplyTrack.WEB.FacturaElectronicaPDF;
	using Brimelor.Logic;
	using Obout.ComboBox;
	using System.Web.Configuration;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using System.Data.SqlClient;
	using Renci.SshNet;
	using System.ServiceModel.Web;

	public partial class Pag_AddSaleInvoice : SupplyTrackPage
	{
		#region Public Methods

		#region Ubicacion

		/// <summary>
		/// Fills the supplier (issuer) section from a location, or clears it when given null. The
		/// location's IdEntidad is used to look up the entity record, and the location's
		/// IdUbicacion is used to fetch the street-level address, which is then read as datos[0].
		/// That list must hold at least one row whenever the entity is found, or the indexing
		/// throws.
		/// </summary>
		private void Show_Supplier(Ubicacion supplier)
		{
			if (supplier != null)
			{
				EntidadBLL oLoginBLL = new EntidadBLL(getLoginInfo());
				EntidadFinder oLoginFinder = new EntidadFinder();
				oLoginFinder.IdEntidad = supplier.IdEntidad;

				// The location id is put into the finder's IdEntidad field, because that is the
				// field SelectByIdUbicacion is given here; the finder has no separate location
				// property in use.
				EntidadBLL oDatosLoginBLL = new EntidadBLL(getLoginInfo());
				EntidadFinder oDatosLoginFinder = new EntidadFinder
				{
					IdEntidad = supplier.IdUbicacion
				};

				// The address rows are fetched before the entity check, so this query runs even
				// when the entity turns out not to be found.
				IList<Entidad> datos = oDatosLoginBLL.SelectByIdUbicacion(oDatosLoginFinder);

				// The entity lookup runs once to test the count and again to take the first row.
				// When nothing matches, only the DisabledEntity message is shown and every label
				// and hidden field keeps its earlier value.
				if (oLoginBLL.Select(oLoginFinder).Count > 0)
				{
					Entidad oLogin = oLoginBLL.Select(oLoginFinder)[0];
					lblInfoSupplierEntityNumber.Text = oLogin.NumeroEntidad;
					lblInfoSupplierName.Text = oLogin.RazonSocial;
					lblInfoSupplierAdress.Text = oLogin.Dir1;
					lblInfoSupplierCity.Text = oLogin.Ciudad;
					lblInfoSupplierZipCode.Text = oLogin.CP;
					lblInfoSupplierState.Text = oLogin.Estado;
					lblInfoSupplierCountry.Text = oLogin.Pais;
					lblInfoSupplierTaxId.Text = oLogin.RFC;
					txtSupplierLocation.Text = supplier.NumeroUbicacion;
					lblInfoSupplierLocationType.Text = supplier.TipoUbicacion;
					lblInfoSupplierLocationAddress.Text = supplier.Domicilio;
					lblInfoSupplierLocationCity.Text = supplier.Ciudad;
					lblInfoSupplierLocationZipCode.Text = supplier.CP;
					lblInfoSupplierLocationState.Text = supplier.Estado;
					lblInfoSupplierLocationCountry.Text = supplier.Pais;
					// The ids go into hidden fields so that later postbacks can read the chosen
					// supplier without a new lookup. The location number is copied from the text
					// box just filled, so both hold the same value at this point.
					hdnSupplierLocationId.Value = supplier.IdUbicacion.ToString();
					hdnSupplierId.Value = supplier.IdEntidad.ToString();
					txtSupplierLocation.Enabled = true;
					hdnSupplierLocationNumber.Value = txtSupplierLocation.Text;
					btnValidateSupplierLocation.Enabled = true;
					// The issuer name and tax id come from the entity record, while the country,
					// state, city ids and zip code come from the location. Street, exterior and
					// interior number and neighborhood come from the first address row.
					hdnEmisorRazonSocial.Value = oLogin.RazonSocial;
					hdnEmisorTaxId.Value = oLogin.RFC;
					hdnEmisorIdPais.Value = supplier.IdPais.ToString();
					hdnEmisorIdEstado.Value = supplier.IdEstado.ToString();
					hdnEmisorIdCiudad.Value = supplier.IdCiudad.ToString();
					hdnEmisorCodigoPostal.Value = supplier.CP;
					hdnEmisorStreet.Value = datos[0].Street;
					hdnEmisorExtNumber.Value = datos[0].ExtNumber;
					hdnEmisorIntNumber.Value = datos[0].IntNumber;
					hdnEmisorNeighborhood.Value = datos[0].Neighborhood;
					AddFilterToAC();

					// The invoice-number validator is only switched when the location has a
					// positive country id. For example, IdPais 0 skips the call, and
					// revInvoiceNumber keeps whatever Enabled state it already had.
					if (supplier.IdPais > 0)
					{
						FacturaBLL invoiceBll = new FacturaBLL(getLoginInfo());
						bool squidConection = invoiceBll.ValidNumberInvoice(supplier.IdPais);
						revInvoiceNumber.Enabled = squidConection;
					}

				}
				else
				{
					// Shown when the entity id yields no row, which leaves the supplier section
					// unchanged.
					lblExceptions.Text = Resources.Errors.DisabledEntity;
				}
			}
			else
			{
				// The null branch clears the visible labels and the id hidden fields and removes
				// the supplier Session key. It does not touch the hdnEmisor fields, and it
				// disables the seller autocomplete.
				lblInfoSupplierEntityNumber.Text = string.Empty;
				lblInfoSupplierName.Text = string.Empty;
				lblInfoSupplierAdress.Text = string.Empty;
				lblInfoSupplierCity.Text = string.Empty;
				lblInfoSupplierZipCode.Text = string.Empty;
				lblInfoSupplierState.Text = string.Empty;
				lblInfoSupplierCountry.Text = string.Empty;
				lblInfoSupplierTaxId.Text = string.Empty;
				txtSupplierLocation.Text = string.Empty;
				lblInfoSupplierLocationType.Text = string.Empty;
				lblInfoSupplierLocationAddress.Text = string.Empty;
				lblInfoSupplierLocationCity.Text = string.Empty;
				lblInfoSupplierLocationZipCode.Text = string.Empty;
				lblInfoSupplierLocationState.Text = string.Empty;
				lblInfoSupplierLocationCountry.Text = string.Empty;
				hdnSupplierLocationId.Value = string.Empty;
				hdnSupplierLocationNumber.Value = string.Empty;
				hdnSupplierId.Value = string.Empty;
				Session.Remove("tmpSalesIdSupplier");
				txtAutoCompSeller.Enabled(false);
			}
		}

		/// <summary>
		/// Fills the customer (receiver) section, treating both null and an IdEntidad of -1 as no
		/// customer. The entity filter's Activo value depends on ViewState["New"]: 1 when it is
		/// true and 2 when it is false. The cast needs ViewState["New"] to hold a bool, and
		/// unboxing a missing value throws NullReferenceException.
		/// </summary>
		private void Show_Customer(Ubicacion customer)
		{
			if (customer != null && customer.IdEntidad != -1)
			{
				EntidadBLL oLoginBLL = new EntidadBLL(getLoginInfo());
				EntidadFinder oLoginFinder = new EntidadFinder();
				oLoginFinder.IdEntidad = customer.IdEntidad;
				oLoginFinder.Activo = (!(bool)ViewState["New"]) ? 2 : 1;

				EntidadBLL oDatosLoginBLL = new EntidadBLL(getLoginInfo());
				// As in Show_Supplier, the location id is placed in IdEntidad for the address
				// lookup, and datos[0] must exist whenever the entity is found.
				EntidadFinder oDatosLoginFinder = new EntidadFinder
				{
					IdEntidad = customer.IdUbicacion
				};

				IList<Entidad> datos = oDatosLoginBLL.SelectByIdUbicacion(oDatosLoginFinder);

				if (oLoginBLL.Select(oLoginFinder).Count > 0)
				{
					Entidad oLogin = oLoginBLL.Select(oLoginFinder)[0];
					lblInfoCustomerEntityNumber.Text = oLogin.NumeroEntidad;
					lblInfoCustomerName.Text = oLogin.RazonSocial;
					lblInfoCustomerAdress.Text = oLogin.Dir1;
					lblInfoCustomerCity.Text = oLogin.Ciudad;
					lblInfoCustomerZipCode.Text = oLogin.CP;
					lblInfoCustomerState.Text = oLogin.Estado;
					lblInfoCustomerCountry.Text = oLogin.Pais;
					lblInfoCustomerTaxId.Text = oLogin.RFC;
					// The receiver hidden fields take name, tax id, country, state, city and zip
					// from the entity record, unlike the supplier, whose ids come from the
					// location. Only the street parts come from the address row.
					hdnReceptorRazonSocial.Value = oLogin.RazonSocial;
					hdnReceptorTaxId.Value = oLogin.RFC.ToString();
					hdnReceptorIdPais.Value = oLogin.IdPais.ToString();
					hdnReceptorIdEstado.Value = oLogin.IdEstado.ToString();
					hdnReceptorIdCiudad.Value = oLogin.IdCiudad.ToString();
					hdnReceptorCodigoPostal.Value = oLogin.CP;
					hdnReceptorStreet.Value = datos[0].Street;
					hdnReceptorExtNumber.Value = datos[0].ExtNumber;
					hdnReceptorIntNumber.Value = datos[0].IntNumber;
					hdnReceptorNeighborhood.Value = datos[0].Neighborhood;
					// The first argument is 1 for the customer section; Show_Carrier calls the
					// same method with 3. It is called again at the end of this branch with the
					// same arguments.
					permisosEditLocation(1, oLogin.IsDummy);
					// Grid columns 34 and 35 and the two PTG buttons are only shown when the
					// customer entity has EmitsCTM set and the user holds role "1529". This method
					// never hides them again, so they stay visible after a later call with another
					// customer.
					if (oLogin.EmitsCTM)
					{
						if (new SupplyTrack.BLL.SecurityBLL(getLoginInfo()).IsInRole("1529"))
						{
							grdPurchaseInvoiceItems.Columns[34].Visible = true;
							grdPurchaseInvoiceItems.Columns[35].Visible = true;
							btnBlockPTG.Visible = true;
							btnUnblockPTG.Visible = true;
						}
					}
					txtCustomerLocation.Text = customer.NumeroUbicacion;
					lblInfoCustomerLocationType.Text = customer.TipoUbicacion;
					lblInfoCustomerLocationAddress.Text = customer.Domicilio;
					lblInfoCustomerLocationCity.Text = customer.Ciudad;
					lblInfoCustomerLocationZipCode.Text = customer.CP;
					lblInfoCustomerLocationState.Text = customer.Estado;
					lblInfoCustomerLocationCountry.Text = customer.Pais;
					// The bank table and its label are shown or hidden together, following the
					// location's Bank flag.
					tblBank.Visible = lblBank.Visible = customer.Bank;
					hdnCustomerLocationId.Value = customer.IdUbicacion.ToString();
					hdnCustomerId.Value = customer.IdEntidad.ToString();
					hdnCustomerLocationNumber.Value = txtCustomerLocation.Text;
					permisosEditLocation(1, oLogin.IsDummy);
				}
				else
				{
					// No matching entity under the chosen Activo filter leaves the customer
					// section as it was and shows DisabledEntity.
					lblExceptions.Text = Resources.Errors.DisabledEntity;
				}
			}
			else
			{
				// The clear branch resets the labels and the two id hidden fields. It leaves the
				// hdnReceptor fields, hdnCustomerLocationNumber and the customer Session keys as
				// they were.
				lblInfoCustomerEntityNumber.Text = string.Empty;
				lblInfoCustomerName.Text = string.Empty;
				lblInfoCustomerAdress.Text = string.Empty;
				lblInfoCustomerCity.Text = string.Empty;
				lblInfoCustomerZipCode.Text = string.Empty;
				lblInfoCustomerState.Text = string.Empty;
				lblInfoCustomerCountry.Text = string.Empty;
				lblInfoCustomerTaxId.Text = string.Empty;
				txtCustomerLocation.Text = string.Empty;
				lblInfoCustomerLocationType.Text = string.Empty;
				lblInfoCustomerLocationAddress.Text = string.Empty;
				lblInfoCustomerLocationCity.Text = string.Empty;
				lblInfoCustomerLocationZipCode.Text = string.Empty;
				lblInfoCustomerLocationState.Text = string.Empty;
				lblInfoCustomerLocationCountry.Text = string.Empty;
				hdnCustomerLocationId.Value = string.Empty;
				hdnCustomerId.Value = string.Empty;
			}
		}
		#endregion
		#region Carrier

		/// <summary>
		/// Copies a carrier straight into the carrier section without any lookup, or clears it on
		/// null. Note that hdnCarrierLocationId receives the carrier's entity id (IdEntidad), not a
		/// location id.
		/// </summary>
		private void Show_Carrier(Transportista carrier)
		{
			if (carrier != null)
			{
				hdnCarrierLocationId.Value = carrier.IdEntidad.ToString();
				txtCarrierLocation.Text = carrier.NumeroEntidad;
				lblInfoCarrierName.Text = carrier.RazonSocial;
				lblInfoCarrierAdress.Text = carrier.Dir1;
				lblInfoCarrierCity.Text = carrier.Ciudad;
				lblInfoCarrierZipCode.Text = carrier.CP;
				lblInfoCarrierState.Text = carrier.Estado;
				lblInfoCarrierCountry.Text = carrier.Pais;
				// The carrier number is mirrored from the text box, and the hdnCarrier fields take
				// name, tax id, address, country, state, city ids and zip from the same object.
				hdnCarrierLocationNumber.Value = txtCarrierLocation.Text;
				hdnCarrierRazonSocial.Value = carrier.RazonSocial;
				hdnCarrierTaxId.Value = carrier.RFC;
				hdnCarrierDireccion.Value = carrier.Dir1;
				hdnCarrierIdPais.Value = carrier.IdPais.ToString();
				hdnCarrierIdEstado.Value = carrier.IdEstado.ToString();
				hdnCarrierIdCiudad.Value = carrier.IdCiudad.ToString();
				hdnCarrierCodigoPostal.Value = carrier.CP;
				// After the edit permissions are set, the update panel is refreshed explicitly so
				// the new carrier data reaches the browser on a partial postback. The clear branch
				// does not call Update.
				permisosEditLocation(3, carrier.IsDummy);
				udpGeneral.Update();
			}
			else
			{
				// Clears the visible fields and the two carrier hidden fields, then hands the rest
				// to inicializarHdnCarrierLocation.
				hdnCarrierLocationId.Value = string.Empty;
				txtCarrierLocation.Text = string.Empty;
				lblInfoCarrierName.Text = string.Empty;
				lblInfoCarrierAdress.Text = string.Empty;
				lblInfoCarrierCity.Text = string.Empty;
				lblInfoCarrierZipCode.Text = string.Empty;
				lblInfoCarrierState.Text = string.Empty;
				lblInfoCarrierCountry.Text = string.Empty;
				hdnCarrierLocationNumber.Value = string.Empty;
				inicializarHdnCarrierLocation();
			}
		}
		#endregion
		#region DestinationLocation

		/// <summary>
		/// Copies a destination location into the destination section, or clears it on null. The
		/// entity number and name are read from the location object itself, with no entity lookup,
		/// unlike the supplier and customer sections.
		/// </summary>
		private void Show_Destination(Ubicacion destination)
		{
			if (destination != null)
			{
				lblInfoDestinationEntityNumber.Text = destination.NumeroEntidad;
				lblInfoDestinationName.Text = destination.RazonSocial;
				txtDestinationLocation.Text = destination.NumeroUbicacion;
				lblInfoDestinationLocationType.Text = destination.TipoUbicacion;
				lblInfoDestinationLocationAdress.Text = destination.Domicilio;
				lblInfoDestinationLocationCity.Text = destination.Ciudad;
				lblInfoDestinationLocationZipCode.Text = destination.CP;
				lblInfoDestinationLocationState.Text = destination.Estado;
				lblInfoDestinationLocationCountry.Text = destination.Pais;
				// These three hidden fields are what Correct_Fields later checks for the
				// destination, so leaving any of them empty makes validation fail.
				hdnDestinationLocationId.Value = destination.IdUbicacion.ToString();
				hdnDestinationId.Value = destination.IdEntidad.ToString();
				hdnDestinationLocationNumber.Value = txtDestinationLocation.Text;
			}
			else
			{
				lblInfoDestinationEntityNumber.Text = string.Empty;
				lblInfoDestinationName.Text = string.Empty;
				txtDestinationLocation.Text = string.Empty;
				lblInfoDestinationLocationType.Text = string.Empty;
				lblInfoDestinationLocationAdress.Text = string.Empty;
				lblInfoDestinationLocationCity.Text = string.Empty;
				lblInfoDestinationLocationZipCode.Text = string.Empty;
				lblInfoDestinationLocationState.Text = string.Empty;
				lblInfoDestinationLocationCountry.Text = string.Empty;
				hdnDestinationLocationId.Value = string.Empty;
				hdnDestinationId.Value = string.Empty;
				hdnDestinationLocationNumber.Value = string.Empty;
			}
		}
		#endregion
		/// <summary>
		/// Puts the page back to a blank invoice. It removes the invoice's Session keys, empties
		/// text boxes, combos and hidden ids, resets the status to Open and the authorization to
		/// NotSet, re-enables the form and zeroes the totals. The Session keys removed here must
		/// match the names used by New_Invoice and Show_Supplier, or stale ids would survive a
		/// reset.
		/// </summary>
		private void Clean_Controls()
		{
			Session.Remove("tmpIdSalesInvoice");
			Session.Remove("tmpSalesIdSupplier");
			Session.Remove("tmpSalesIdCustomer");
			Session.Remove("Authorized");
			Session.Remove("tmpIdDocument");
			Session.Remove("tmpDocumentType");
			Session.Remove("tmpSalesIdLocationSupplier");
			Session.Remove("tmpSalesIdLocationCustomer");
			Session.Remove("tmpOrderException");
			Session.Remove("tmpCreateOrderSuccess");
			// The create-order dialog is hidden on the next load, because its Session flags were
			// removed just above.
			dlgCreateOrder.VisibleOnLoad = false;

			txtCarrierLocation.Text = string.Empty;
			txtContract.Text = string.Empty;
			txtControlNumber.Text = string.Empty;
			txtDeliveryNumber.Text = string.Empty;
			txtRefServicioAlmacen.Text = string.Empty;
			txteDocument.Text = string.Empty;
			txtCurrencyChange.Text = string.Empty;
			txtCurrencyFactor.Text = string.Empty;
			txtCustomerLocation.Text = string.Empty;
			txtDestinationLocation.Text = string.Empty;
			txtInvoiceDate.Text = string.Empty;
			txtInvoiceNumber.Text = string.Empty;
			txtObservations.Text = string.Empty;
			txtOrder.Text = string.Empty;
			txtSupplierLocation.Text = string.Empty;
			// txtAdvances is assigned again further down with the fixed text 0.0000. That later
			// value is the one that remains, whatever the culture's number format.
			txtAdvances.Text = Convert.ToDecimal(0).ToString("N4");
			txtSupplierLocation.Enabled = false;

			txtAmountRetention.Text = Convert.ToDecimal(0).ToString("N4");

			// An index of -1 leaves each combo with no selected item.
			cmbBank.SelectedIndex = -1;
			cmbCurrency.SelectedIndex = -1;
			cmbIncoterm.SelectedIndex = -1;
			cmbPaymentTerms.SelectedIndex = -1;
			txtAutoCompSeller.Clear();
			txtAutoCompSeller.Enabled(false);
			hdnCarrierLocationId.Value = string.Empty;
			hdnCustomerId.Value = string.Empty;
			hdnCustomerLocationId.Value = string.Empty;
			hdnDestinationId.Value = string.Empty;
			hdnDestinationLocationId.Value = string.Empty;
			hdnOrderId.Value = string.Empty;
			hdnSupplierId.Value = string.Empty;
			hdnSupplierLocationId.Value = string.Empty;
			hdnInvoiceId.Value = string.Empty;
			// The redirect id is reset to "-1" rather than left empty, unlike the other id fields.
			hdnIdInvoiceForRedirect.Value = "-1";
			lblInfoCustomerEntityNumber.Text = string.Empty;
			lblInfoCustomerName.Text = string.Empty;
			lblInfoCustomerAdress.Text = string.Empty;
			lblInfoCustomerCity.Text = string.Empty;
			lblInfoCustomerZipCode.Text = string.Empty;
			lblInfoCustomerState.Text = string.Empty;
			lblInfoCustomerCountry.Text = string.Empty;
			lblInfoCustomerTaxId.Text = string.Empty;
			lblInfoCustomerLocationType.Text = string.Empty;
			lblInfoCustomerLocationAddress.Text = string.Empty;
			lblInfoCustomerLocationCity.Text = string.Empty;
			lblInfoCustomerLocationZipCode.Text = string.Empty;
			lblInfoCustomerLocationState.Text = string.Empty;
			lblInfoCustomerLocationCountry.Text = string.Empty;
			lblInfoSupplierEntityNumber.Text = string.Empty;
			lblInfoSupplierName.Text = string.Empty;
			lblInfoSupplierAdress.Text = string.Empty;
			lblInfoSupplierCity.Text = string.Empty;
			lblInfoSupplierZipCode.Text = string.Empty;
			lblInfoSupplierState.Text = string.Empty;
			lblInfoSupplierCountry.Text = string.Empty;
			lblInfoSupplierTaxId.Text = string.Empty;
			lblInfoSupplierLocationType.Text = string.Empty;
			lblInfoSupplierLocationAddress.Text = string.Empty;
			lblInfoSupplierLocationCity.Text = string.Empty;
			lblInfoSupplierLocationZipCode.Text = string.Empty;
			lblInfoSupplierLocationState.Text = string.Empty;
			lblInfoSupplierLocationCountry.Text = string.Empty;
			lblInfoCarrierName.Text = string.Empty;
			lblInfoCarrierAdress.Text = string.Empty;
			lblInfoCarrierCity.Text = string.Empty;
			lblInfoCarrierState.Text = string.Empty;
			lblInfoCarrierCountry.Text = string.Empty;
			lblInfoDestinationEntityNumber.Text = string.Empty;
			lblInfoDestinationName.Text = string.Empty;
			lblInfoDestinationLocationType.Text = string.Empty;
			lblInfoDestinationLocationAdress.Text = string.Empty;
			lblInfoDestinationLocationCity.Text = string.Empty;
			lblInfoDestinationLocationZipCode.Text = string.Empty;
			lblInfoDestinationLocationState.Text = string.Empty;
			lblInfoDestinationLocationCountry.Text = string.Empty;
			lblHeaderMessages.Text = string.Empty;
			lblMessages.Text = string.Empty;
			lblExceptions.Text = string.Empty;
			lblInvoiceERPType.Text = string.Empty;

			// Deactivate_Controls(false) runs right after this. It sets both
			// btnValidateSupplierLocation and txtSupplierLocation back to enabled, so the false
			// values set here and above do not last past this method, except where its role checks
			// apply.
			btnValidateSupplierLocation.Enabled = false;
			// StatusIndicator and AuthorizationStatus are reset before the controls are
			// re-enabled.
			StatusIndicator = InvoiceStatusIndicator.Open;
			AuthorizationStatus = InvoiceAuthorizationStatus.NotSet;
			Deactivate_Controls(false);

			// btnMainx30 is hidden after Deactivate_Controls, so it stays hidden whatever that
			// method did.
			btnMainx30.Visible = false;
			txtAutoBehalfCompany.Text = "";
			hdnIdCompanyShipper.Value = "";
			inpInfoBehalfName.Value = "";
			inpBehalfAddress.Value = "";
			inpInfoBehalfCity.Value = "";
			inpInfoBehalfState.Value = "";
			inpInfoBehalfCountry.Value = "";
			txtDeliverTo.Text = "";
			hdnDeliverTo.Value = "";
			inpInfoDeliverToName.Value = "";
			inpDeliverToAddress.Value = "";
			inpDeliverToCity.Value = "";
			inpDeliverToState.Value = "";
			inpDeliverToCountry.Value = "";
			lblInvoiceNumberHeaderData.InnerText = "";
			lblInvoiceDateHeaderData.InnerText = "";
			lblCustomerHeaderData.InnerText = "";
			lblDEstinationLocationHeaderData.InnerText = "";
			labelInvoiceState.InnerText = "";
			divAuthorized.InnerText = "";
			divAuthorized.Visible = false;


			// Each of the five location hidden-field groups is reset by its own helper after the
			// visible fields are cleared.
			inicializarHdnCarrierLocation();
			inicializarHdnCompanyShipLocation();
			inicializarHdnCostumerLocation();
			inicializarHdnDeliverLocation();
			inicializarHdnSupplierLocation();

			txtPesoNetoTotal.Text = "";
			txtPesoBrutoTotal.Text = "";
			txtValorSeguros.Text = "";
			txtSeguros.Text = "";
			txtFlete.Text = "";
			txtEmbalajes.Text = "";
			txtOtros.Text = "";
			txtAdvances.Text = "0.0000";
			lblTotalMaterialesValor.Text = "0.0000";
			lblValorAgregadoValue.Text = "0.0000";
			lblRetencionesTotales.Text = "0.0000";
			lblImpuestosTotales.Text = "0.0000";
			lblTotalFactorMonedaTotal.Text = "0.0000";
			lblTotalDolares.Text = "0.0000";

			// The retention grid is unbound and the retention list set to null together, so the
			// grid and the list it is built from both start empty.
			grdRetentions.DataSource = null;
			grdRetentions.DataBind();
			lstRelRetention = null;
		}

		/// <summary>
		/// This method is used to enable or disable controls inside this page.
		/// </summary>
		/// <param name="deactivate">When is true the controls are disabled, and also enabled when is false.</param>
		private void Deactivate_Controls(bool deactivate)
		{
			// Each control is enabled or disabled from the single flag. Server controls use
			// Enabled = !deactivate and HTML controls use Disabled = deactivate. Some steps ignore
			// the flag: the create-order flyout is detached, btnCreateOrder and the landed-cost
			// button are hidden, and the signing and UUID buttons are hidden.
			txtCarrierLocation.Enabled = !deactivate;
			txtContract.Enabled = !deactivate;
			txtControlNumber.Enabled = !deactivate;
			txtCurrencyChange.Enabled = !deactivate;
			txtCurrencyFactor.Enabled = !deactivate;
			txtCustomerLocation.Enabled = !deactivate;
			txtDestinationLocation.Enabled = !deactivate;
			txtInvoiceDate.Enabled = !deactivate;
			txtInvoiceNumber.Enabled = !deactivate;
			txtObservations.Enabled = !deactivate;
			txtOrder.Enabled = !deactivate;
			txtSupplierLocation.Enabled = !deactivate;
			txtSupplierLocation.Enabled = !deactivate;
			txtAdvances.Enabled = !deactivate;
			txtAutoBehalfCompany.Enabled = !deactivate;
			txtDeliverTo.Enabled = !deactivate;
            txtFlexField1.Enabled = !deactivate;
			txtDeliveryNumber.Enabled = !deactivate;
			txtRefServicioAlmacen.Enabled = !deactivate;
            txbNumeroAuditoria.Enabled = !deactivate;

			cmbBank.Enabled = !deactivate;
			cmbCurrency.Enabled = !deactivate;
			cmbIncoterm.Enabled = !deactivate;
			cmbPaymentTerms.Enabled = !deactivate;
			txtEstimatePayment.Enabled = !deactivate;
			CalendarEstimatePayment.Enabled = !deactivate;
			txtAutoCompSeller.Enabled(!deactivate);

			btnAuthorize.Enabled = !deactivate;
			btnReject.Enabled = !deactivate;
			btnAuthorizeReject.Disabled = deactivate;
			btnValidateBank.Enabled = !deactivate;
			btnValidateCarrier.Enabled = !deactivate;
			btnValidateContract.Enabled = !deactivate;
			btnValidateCurrency.Enabled = !deactivate;
			btnValidateCustomerLocation.Enabled = !deactivate;
			btnValidateDestination.Enabled = !deactivate;
			btnValidateIncoterm.Enabled = !deactivate;
			btnValidateObservations.Enabled = !deactivate;
			btnValidateOrder.Enabled = !deactivate;
			btnValidatePayment.Enabled = !deactivate;
			btnValidateSupplierLocation.Enabled = !deactivate;
			btnApply.Enabled = !deactivate;
			chkCity.Enabled = !deactivate;
			chkCity2.Enabled = !deactivate;
			chkState.Enabled = !deactivate;
			chkState2.Enabled = !deactivate;
			btnSendNotification.Enabled = !deactivate;
			btnOpenSearchBank.Disabled = deactivate;
			btnOpenSearchCarrier.Disabled = deactivate;
			btnOpenSearchCurrency.Disabled = deactivate;
			btnOpenSearchCustomerLocation.Disabled = deactivate;
			btnOpenSearchIncoterm.Disabled = deactivate;
			btnOpenSearchOrder.Disabled = deactivate;
			btnOpenSearchPayment.Disabled = deactivate;
			btnOpenSearchSupplierLocation.Disabled = deactivate;
			btnSearchContract.Disabled = deactivate;
			btnSearchObservations.Disabled = deactivate;
			btnSearchDestinationLocation.Disabled = deactivate;
			dteInvoice.Enabled = !deactivate;
			btnAddDetailsFromOrderDetails.Enabled = !deactivate;
			// The same-invoice-new button is hidden rather than disabled when deactivating.
			btnSameInvoiceNew.Visible = !deactivate;
			flyCreateOrder.AttachTo = "";
			btnCreateOrder.Visible = false;

			btnLandedCost.Style.Add("display", "none");
			btnAddNewItem.Enabled = !deactivate;
			ButtonCancelInvoice.Enabled = !deactivate;
			// Column 31 becomes read-only only when hdnHabilitarCamposCOVE is "0". Columns 32 and
			// 33 get their templates on every call, even when enabling, and DataBind is needed so
			// the grid renders with the new templates.
			if (hdnHabilitarCamposCOVE.Value == "0")
				grdPurchaseInvoiceItems.Columns[31].TemplateSettings.TemplateId = "ReadOnlyMode";
			grdPurchaseInvoiceItems.Columns[32].TemplateSettings.TemplateId = "ReadOnlyMode";
			grdPurchaseInvoiceItems.Columns[33].TemplateSettings.TemplateId = "showDetailMode";

			grdPurchaseInvoiceItems.DataBind();
			rdbFiscalInvoice.Enabled = !deactivate;
			rdbLandedCostPerCost.Disabled = deactivate;
			rdbLandedCostPerWeight.Disabled = deactivate;
			rdbMiscelaneous.Enabled = !deactivate;
			rdbTemporaryInvoice.Enabled = !deactivate;
			ddlInvoiceType.Enabled = !deactivate;
			ckbSameAsCustomer.Enabled = !deactivate;
			// Retention grid columns 3 and 4 are shown only when the form is active.
			grdRetentions.Columns[3].Visible = !deactivate;
			grdRetentions.Columns[4].Visible = !deactivate;
			rdbFiscalInvoice.Enabled = !deactivate;
			rdbLandedCostPerCost.Disabled = deactivate;
			rdbLandedCostPerWeight.Disabled = deactivate;
			rdbMiscelaneous.Enabled = !deactivate;
			rdbTemporaryInvoice.Enabled = !deactivate;
			btnEditCarrierLocation.Enabled = !deactivate;
			btnEditCustomerLocation.Enabled = !deactivate;
			btnEditDeliverToLocation.Enabled = !deactivate;

			// This role check runs after the general enabling, so a user without role "1303" still
			// has the seller, payment, incoterm and currency controls disabled when deactivate is
			// false. The login info is read straight from Session["objLoginInfo"], and the cast
			// fails if it holds another type.
			if (!new SecurityBLL((SupplyTrack.Objects.LoginInfo)(Session["objLoginInfo"])).IsInRole("1303"))
			{
				txtAutoCompSeller.Enabled(false);
				cmbPaymentTerms.Enabled = false;
				txtEstimatePayment.Enabled = false;
				CalendarEstimatePayment.Enabled = false;
				cmbIncoterm.Enabled = false;
				cmbCurrency.Enabled = false;
				txtCurrencyChange.Enabled = false;
				txtCurrencyFactor.Enabled = false;
				btnOpenSearchCurrency.Disabled = true;
				btnOpenSearchPayment.Disabled = true;
				btnOpenSearchIncoterm.Disabled = true;
				btnMainx30.Visible = false;
			}


			SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());
			// Without role "1656" the copy button is hidden. This method never makes it visible
			// again.
			if (!securityBLL.IsInRole("1656"))
			{
				btnCopyInvoice.Visible = false;
			}

			// The sign and update-UUID buttons are hidden on every call, whether enabling or
			// disabling.
			btnFirmarFactura.Visible = false;
			btnUpdateUUID.Visible = false;

			txtEmbalajes.Enabled = !deactivate;
			txtFlete.Enabled = !deactivate;
			txtOtros.Enabled = !deactivate;
			txtPesoBrutoTotal.Enabled = !deactivate;
			txtPesoNetoTotal.Enabled = !deactivate;
			txtSeguros.Enabled = !deactivate;
			txtValorSeguros.Enabled = !deactivate;
		}

		/// <summary>
		/// This method is used to check if the fields required are correct.
		/// </summary>
		private bool Correct_Fields()
		{
			// Gathers a localized message for each required party whose id pair is missing, joined
			// with <br/>, and returns true only when none are missing. For example, a missing
			// supplier id and an empty destination location id give two messages and a false
			// result. Only the hidden fields are checked, not the visible text boxes.
			lblMessages.Text = string.Empty;

			if (hdnSupplierLocationId.Value.Equals(string.Empty) || hdnSupplierId.Value.Equals(string.Empty))
			{
				lblMessages.Text += LocRM.GetString("SupplierRequired") + "<br/>";
			}
			if (hdnCustomerLocationId.Value.Equals(string.Empty) || hdnCustomerId.Value.Equals(string.Empty))
			{
				lblMessages.Text += LocRM.GetString("CustomerRequired") + "<br/>";
			}

			if (hdnDestinationLocationId.Value.Equals(string.Empty) || hdnDestinationId.Value.Equals(string.Empty))
			{
				lblMessages.Text += LocRM.GetString("DestinationRequired") + "<br/>";
			}

			// The same text is copied to the header label so it is also shown at the top of the
			// page.
			lblHeaderMessages.Text = lblMessages.Text;
			return lblMessages.Text.Equals(string.Empty);
		}

		/// <summary>
		/// Prepares a blank invoice with the default customer and supplier. Each default is fetched
		/// in its own try, so a validation error on one still lets the other load, and
		/// lblExceptions keeps the last message. Only SupplyTrackValidationException is caught; any
		/// other exception leaves the method.
		/// </summary>
		private void New_Invoice()
		{
			try
			{
				LoginInfo objLoginInfo = getLoginInfo();
				var oBLL = new FacturaVentaBLL(objLoginInfo);

				Ubicacion customer = null;
				Ubicacion supplier = null;
				try
				{
					customer = oBLL.SelectCustomerDefault();
				}
				catch (SupplyTrackValidationException supplyex)
				{
					lblExceptions.Text = getSupplyTrackErrorMessage(supplyex.Message);
				}

				try
				{
					supplier = oBLL.SelectSupplierDefault();
				}
				catch (SupplyTrackValidationException supplyex)
				{
					lblExceptions.Text = getSupplyTrackErrorMessage(supplyex.Message);
				}

				// When a default customer is found, it is shown first and then its entity and
				// location ids are stored in Session. Session.Add replaces any value already
				// stored under the same key.
				if (customer != null)
				{
					Show_Customer(customer);
					Session.Add("tmpSalesIdCustomer", customer.IdEntidad);
					Session.Add("tmpSalesIdLocationCustomer", customer.IdUbicacion);
				}

				// With no default supplier, the supplier text box, search button and validate
				// button are enabled so the user can choose one by hand.
				if (supplier != null)
				{
					Show_Supplier(supplier);
					Session.Add("tmpSalesIdSupplier", supplier.IdEntidad);
					Session.Add("tmpSalesIdLocationSupplier", supplier.IdUbicacion);
				}
				else
				{
					btnValidateSupplierLocation.Enabled = true;
					btnOpenSearchSupplierLocation.Disabled = false;
					txtSupplierLocation.Enabled = true;
				}

				dteInvoice.SelectedDate = DateTime.Now;
				// ViewState["New"] is set to true here; Show_Customer reads this value to choose
				// its active filter.
				ViewState["New"] = true;
				hdnDateInvoice.Value = DateTime.Now.ToShortDateString();
				// The items grid is bound to an empty list in the user's culture;
				// Session["culture"] must be set or the ToString call throws.
				FillObjects.FillOboutGrid(grdPurchaseInvoiceItems, new List<FacturaDetalleVenta>(), Session["culture"].ToString());
				var exchangeBLL = new TipoCambioBLL(objLoginInfo);
				// The exchange rate for the current date is pre-filled with four decimals in the
				// current culture's format.
				txtCurrencyChange.Text = exchangeBLL.SelectExchangeRate(DateTime.Now).TipoDeCambio.ToString("N4");

				// Item, order, notification, print, audit and authorization actions are hidden
				// until the invoice has been saved.
				btnAddDetailsFromOrderDetails.Visible = false;

				btnAddNewItem.Visible = false;
				btnSameInvoiceNew.Visible = false;
				btnCreateOrder.Visible = false;
				btnCarrierDocumentNew.Visible = false;
				btnCarrierDocumentExist.Visible = false;
				btnSendNotification.Visible = false;
				btnAttachedFiles.Style.Add("display", "none");
				btnPrint.Style.Add("display", "none");
				btnAudit.Style.Add("display", "none");
				btnAuthorizeReject.Style.Add("display", "none");
				btnMainx30.Visible = false;
			}
			catch (SupplyTrackValidationException supplyex)
			{
				lblExceptions.Text = getSupplyTrackErrorMessage(supplyex.Message);
			}
		}
		#endregion
	}
}
