/*
 * Three business events build the values for notification templates. Each holds a nullable id.
 * GetDocumentIdentifier turns that id into a DocumentIdentifier, or returns null when it is unset.
 * FillReplacements loads the related records through the BLL classes and writes them into
 * placeholder tokens such as "#UserName#" in the supplied ReplacementValues. The shipment event is
 * the largest: it gathers data from two shipment legs, their equipment lists, the port entry, the
 * final destinations and the PDADF receipts. Wherever several records disagree, it collapses them
 * into the quoted VariosForStatus resource text. FillReplacements reads the id with .Value, so the
 * id must be set before it is called.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.DAL;

namespace SupplyTrack.Events
{
	/// <summary>
	/// Event for a shipment whose status is completely dispatched; its template covers both
	/// shipment legs, the port entry and the final delivery data.
	/// </summary>
	public class ShipmentStatusCompletelyDispatched : BusinessEventRuntime
	{
		/// <summary>
		/// Shipment key; it must hold a value before FillReplacements runs, because every lookup
		/// there reads it through .Value.
		/// </summary>
		public int? IdShipmentTrafico;

		/// <summary>
		/// Returns null when no shipment id is set; otherwise it returns an identifier carrying
		/// only IdShipmentTrafico.
		/// </summary>
		public override DocumentIdentifier GetDocumentIdentifier()
		{
			if (IdShipmentTrafico.HasValue)
			{
				DocumentIdentifier documentIdentifier = new DocumentIdentifier();
				documentIdentifier.IdShipmentTrafico = IdShipmentTrafico.Value;
				return documentIdentifier;
			}
			else
				return null;
		}

		/// <summary>
		/// Every token value starts as an empty string and is filled only when its source record
		/// and field exist. The method then sets 35 tokens at the end, so a token with missing data
		/// is still written, as an empty string.
		/// </summary>
		public override void FillReplacements(ReplacementValues replacements, System.Collections.Generic.IList<Replacement> required)
		{
			// Uses the static current login rather than GetLoginInfo, which the other two events
			// call. Every BLL below is built with this login.
			LoginInfo login = LoginInfo.CurrentLoginInfo;
			ShipmentTraficoBLL shipmentTraficoBLL = new ShipmentTraficoBLL(login);
			ShipmentOfTraficoBLL shipmentOfTraficoBLL = new ShipmentOfTraficoBLL(login);
			// Default instance: if the shipment has no IdShipmentOf, this object is what supplies
			// #ShipmentOf#.
			ShipmentOfTrafico shipmentOfTrafico = new ShipmentOfTrafico();
			ShipmentTraficoPEPOBLL shipmentTraficoPEPOBLL = new ShipmentTraficoPEPOBLL(login);
			ShipmentTraficoPEPO shipmentTraficoPEPO = new ShipmentTraficoPEPO();
			ShipmentTraficoPOPDBLL shipmentTraficoPOPDBLL = new ShipmentTraficoPOPDBLL(login);
			ShipmentTraficoPOPD shipmentTraficoPOPD = new ShipmentTraficoPOPD();
			ShipmentTraficoPDADFBLL shipmentTraficoPDADFBLL = new ShipmentTraficoPDADFBLL(login);
			ShipmentTransportTypeBLL shipmentTransportTypeBLL = new ShipmentTransportTypeBLL(login);
			ShipmentTransportType shipmentTransportType = new ShipmentTransportType();
			ShipmentEquipmentBLL shipmentEquipmentBLL = new ShipmentEquipmentBLL(login);
			IList<ShipmentEquipment> listEquipments = new List<ShipmentEquipment>();
			CatEquipmentTypeBLL catEquipmentTypeBLL = new CatEquipmentTypeBLL(login);
			CatalogFinder catalogFinder = new CatalogFinder();
			UbicacionBLL ubicacionBLL = new UbicacionBLL(login);
			EntidadBLL entityBLL = new EntidadBLL(login);
			OriginDestinationBLL originDestinationBLL = new OriginDestinationBLL(login);
			ObjectWS objectWS = new ObjectWS();
			Ubicacion ubicacion = new Ubicacion();
			UserBLL userBLL = new UserBLL(login);
			User user = new User();
			// The sending user's display name becomes #UserName#.
			user = userBLL.Select(login.Login);
			PortEntryBLL portEntryBLL = new PortEntryBLL(login);
			PortEntry portEntry = new PortEntry();
			// Empty defaults mean that a skipped section leaves its tokens blank rather than null.
			string shippingPoint = String.Empty;
			string originPort = String.Empty;
			string destArrivalPort = String.Empty;
			string finalDestination = String.Empty;
			string carrier = String.Empty;
			string traPepos = String.Empty;
			string cargoPepos = String.Empty;
			string equipTypePepos = String.Empty;
			string equipmentNumberPepos = String.Empty;
			string boxTypePepos = String.Empty;
			string traPOPDA = String.Empty;
			string cargoPOPDA = String.Empty;
			string equipTypePOPDA = String.Empty;
			string equipmentNumberPOPDA = String.Empty;
			string boxTypePOPDA = String.Empty;
			string bulks = String.Empty;
			string blHouse = String.Empty;
			string blMaster = String.Empty;
			string lineAirlinePepos = String.Empty;
			string tractorShipPlanePepos = String.Empty;
			string lineAirlinePOPDA = String.Empty;
			string tractorShipPlanePOPDA = String.Empty;
			string departureDate = String.Empty;
			string departureDatePOPDA = String.Empty;
			string arrivalDatePepos = String.Empty;
			string etaPOPDA = String.Empty;
			string arrivalDatePOPDA = String.Empty;
			string goodsArrivalDate = String.Empty;
			string receivedByName = String.Empty;
			string receivedDate = String.Empty;
			IList<DateTime> listPDADF = new List<DateTime>();
			IList<string> listDestinations = new List<string>();
			// Needs a current HTTP context with "culture" in the session. The check is a
			// case-sensitive substring test, so "en-GB" maps to en-US, while "es-ES" or "fr-FR"
			// map to es-MX.
			string idiom = (HttpContext.Current.Session["culture"].ToString().Contains("en")) ? "en-US" : "es-MX";
			// Only culture.Name is used: it selects the language of every catalog description
			// looked up below.
			System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CreateSpecificCulture(idiom);

			// The main shipment record; it supplies the creation date, tracking number, company
			// and the IdShipmentOf link.
			ShipmentTrafico shipmentTrafico = shipmentTraficoBLL.SelectShipmentByID(IdShipmentTrafico.Value);

			//Se cargan los objetos que pudieran ser necesarios
			shipmentTraficoPEPO = shipmentTraficoPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico.Value);
			// The leg records may be null; the PEPOS and POPD sections below are then skipped and
			// their tokens stay empty.
			shipmentTraficoPOPD = shipmentTraficoPOPDBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico.Value);
			ubicacion.IdUbicacion = shipmentTrafico.IdOfficeLocation;
			ubicacion = ubicacionBLL.SelectLocationById(ubicacion);
			// When the shipment has no "shipment of" link, the default object from above is kept.
			if (shipmentTrafico.IdShipmentOf.HasValue)
				shipmentOfTrafico = shipmentOfTraficoBLL.SelectShipmentOfById(shipmentTrafico.IdShipmentOf.Value);

			#region DATOS TIPO PEPOS
			// Fills the PEPOS leg: shipping point, origin port, dates, guides, carrier, transport
			// type and equipment fields.
			if (shipmentTraficoPEPO != null)
			{
				#region ORÍGENES PEPOS
				//Origina (TIPO PEPOS)
				if (shipmentTraficoPEPO.IdShippingPoint.HasValue)
				{
					// GetOrigenDestino returns an ObjectWS whose Value is the display text. The
					// same objectWS variable is reused for each lookup.
					objectWS = originDestinationBLL.GetOrigenDestino(shipmentTraficoPEPO.IdShippingPoint.Value);
					shippingPoint = objectWS.Value;
				}

				//Puerto de Origen (TIPO PEPOS)
				if (shipmentTraficoPEPO.IdOriginPort.HasValue)
				{
					// Origin port goes through the same lookup as the shipping point.
					objectWS = originDestinationBLL.GetOrigenDestino(shipmentTraficoPEPO.IdOriginPort.Value);
					originPort = objectWS.Value;
				}
				#endregion

				#region DATOS TIPO PEPOS
				//Fecha de Embarque (TIPO PEPOS)
				departureDate = (shipmentTraficoPEPO.ShipmentDate.HasValue) ? shipmentTraficoPEPO.ShipmentDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPEPO.ShipmentDate.Value.ToString("HH:mm") : string.Empty;

				//Número de Bultos (TIPO PEPOS)
				bulks = (shipmentTraficoPEPO.Bulks.HasValue) ? shipmentTraficoPEPO.Bulks.Value.ToString() : string.Empty;
				
				//Número BL Hija (TIPO PEPOS)
				blHouse = (shipmentTraficoPEPO.BLHouseGuide != null) ? shipmentTraficoPEPO.BLHouseGuide : string.Empty;

				//Número BL Master (TIPO PEPOS)
				blMaster = (shipmentTraficoPEPO.BLMasterGuide != null) ? shipmentTraficoPEPO.BLMasterGuide : string.Empty;

				//Línea Naviera/Aérea (TIPO PEPOS)
				lineAirlinePepos = (shipmentTraficoPEPO.Linea1 != null) ? shipmentTraficoPEPO.Linea1 : string.Empty;

				//Barco/Avión (TIPO PEPOS)
				tractorShipPlanePepos = (shipmentTraficoPEPO.Linea2 != null) ? shipmentTraficoPEPO.Linea2 : string.Empty;

				//Fecha Llegada POS (TIPO PEPOS)
				arrivalDatePepos = (shipmentTraficoPEPO.ArrivalPOSDate.HasValue) ? shipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("HH:mm") : string.Empty;
				#endregion

				#region CARRIER, TIPO DE TRANSPORTE, EQUIPOS Y TIPO CARGA
				//Línea o Transportista
				if (shipmentTraficoPEPO.IdCarrier.HasValue)
					carrier = entityBLL.SelectRazonSocialByIdEntidad(shipmentTraficoPEPO.IdCarrier.Value);
				else if (!string.IsNullOrEmpty(shipmentTraficoPEPO.CarrierName))
					carrier = shipmentTraficoPEPO.CarrierName;
				
				//Tipo de Transporte
				if (shipmentTraficoPEPO.IdShipmentTransportType.HasValue)
				{
					// The transport type is looked up by id in the chosen culture; only its
					// Description is kept.
					shipmentTransportType.Culture = culture.Name;
					shipmentTransportType.IdShipmentTransportType = shipmentTraficoPEPO.IdShipmentTransportType.Value;
					traPepos = shipmentTransportTypeBLL.SelectShipmentTransportTypeById(shipmentTransportType).Description;
				}

				//Seccion que depende de si existen mas de un equipo o solo uno. Dependiendo este se asigna 
				//lo que se mostrará en los campos del equipo
				listEquipments = shipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPEPO(shipmentTraficoPEPO.IdShipmentTraficoPEPO);
				// One equipment: its fields are copied directly. Several: they are merged so that
				// a differing value becomes "Varios". None: all equipment fields stay empty.
				if (listEquipments.Count == 1)
				{
					// Tipo Carga (TIPO PEPOS)
					if (listEquipments[0].IdCargoType.HasValue /*IdCargoType*/)
					{
						// A new ChargeType carries the culture and id as the lookup key; the call
						// returns the localized record.
						ChargeType chargeType = new ChargeType();
						ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(login);
						chargeType.Culture = culture.Name;
						chargeType.IdChargeType = listEquipments[0].IdCargoType.Value;
						chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
						cargoPepos = chargeType.Description;
					}
					
					//Tipo Equipo (TIPO PEPOS)
					if (listEquipments[0].IdEquipmentType.HasValue) /*IdEquipmentType*/
					{
						// catalogFinder is shared across all equipment lookups, so Culture and
						// IdCatalog are overwritten before each call.
						catalogFinder.Culture = culture.Name;
						catalogFinder.IdCatalog = listEquipments[0].IdEquipmentType.Value;
						CatEquipmentType catEquipmentType = new CatEquipmentType();
						catEquipmentType = catEquipmentTypeBLL.SelectEquipmentById(catalogFinder);
						equipTypePepos = catEquipmentType.Description;
					}
					
					//Equipo (TIPO PEPOS)
					equipmentNumberPepos = listEquipments[0].EquipmentNumber;
					
					//Tipo caja (TIPO PEPOS)
					if (listEquipments[0].IdBoxType.HasValue)
					{
						// Box types are not fetched by id. ST_ConsultarTiposCaja returns every box
						// type for the culture, and the matching row is found in memory.
						SqlParameter[] param1 = new SqlParameter[1];
						param1[0] = new SqlParameter("@culture", System.Data.SqlDbType.Char);
						param1[0].Value = culture.Name;
						System.Data.DataTable tblResults = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_ConsultarTiposCaja", param1).Tables[0];
						foreach (System.Data.DataRow rwTmp in tblResults.Rows)
						{
							// Ids are compared as strings. If no row matches, boxTypePepos stays
							// empty; if several rows match, the last one wins.
							if (rwTmp["IdTipoCaja"].ToString() == listEquipments[0].IdBoxType.Value.ToString())
								boxTypePepos = rwTmp["Descripcion"].ToString();
						}
					}
				}
				else if (listEquipments.Count > 1)
				{
					// Each flag stays true until the first value for its field has been taken;
					// later values are compared against that first one.
					bool blnTipoCarga = true;
					bool blnTipoEquipo = true;
					bool blnEquipos = true;
					bool blnTiposCaja = true;

					//se verifica que todos los campos coincidan, si no es así el campo se llena con varios
					foreach (ShipmentEquipment sEquipment in listEquipments)
					{
						#region TIPO CARGA
						//Tipo Carga (TIPO PEPOS)
						if (sEquipment.IdCargoType.HasValue)
						{
							// The charge type is fetched again for every equipment, with no
							// caching between iterations.
							ChargeType chargeType = new ChargeType();
							ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(login);
							chargeType.Culture = culture.Name;
							chargeType.IdChargeType = sEquipment.IdCargoType.Value;
							
							chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
							if (blnTipoCarga)
							{
								// The first description is kept as is. For example, with
								// descriptions A, A the result is A; with A, B it becomes the
								// quoted Varios text; with A, B, A it stays Varios, because A no
								// longer equals the quoted text.
								cargoPepos = chargeType.Description;
								blnTipoCarga = false;
							}
							else
							{
								string descripcionCarga = chargeType.Description;
								if (cargoPepos != descripcionCarga)
									cargoPepos = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
							}
						}
						else
						{
							// An equipment without a cargo type forces Varios. The flag is not
							// cleared here, so a later equipment that does have a cargo type is
							// still treated as the first and overwrites this value.
							cargoPepos = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
						}
						#endregion

						#region TIPO DE EQUIPO
						//Tipo Equipo (TIPO PEPOS)
						if (sEquipment.IdEquipmentType.HasValue)
						{
							// Same shared catalogFinder as in the single-equipment branch.
							catalogFinder.Culture = culture.Name;
							catalogFinder.IdCatalog = sEquipment.IdEquipmentType.Value;
							CatEquipmentType catEquipmentType = new CatEquipmentType();

							catEquipmentType = catEquipmentTypeBLL.SelectEquipmentById(catalogFinder);
							if (blnTipoEquipo)
							{
								// The same first-value-then-compare merge as for cargo type.
								equipTypePepos = catEquipmentType.Description;
								blnTipoEquipo = false;
							}
							else
							{
								string tipoEquipment = catEquipmentType.Description;
								if (equipTypePepos != tipoEquipment)
									equipTypePepos = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
							}
						}
						else
						{
							// As with cargo type, a missing equipment type sets Varios without
							// clearing the flag.
							equipTypePepos = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
						}
						#endregion

						#region EQUIPOS
						//Equipo (TIPO PEPOS)
						if (blnEquipos)
						{
							// The equipment number needs no lookup; the raw string is compared
							// directly, and a null number also counts as differing from a non-null
							// one.
							equipmentNumberPepos = sEquipment.EquipmentNumber;
							blnEquipos = false;
						}
						else 
						{
							// Any number unlike the first turns the field into Varios.
							string strEquipment = sEquipment.EquipmentNumber;
							if (equipmentNumberPepos != strEquipment)
								equipmentNumberPepos = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
						}
						#endregion

						#region TIPOS DE CAJA
						//Tipo caja (TIPO PEPOS)
						if (sEquipment.IdBoxType.HasValue)
						{
							// The full box-type list is queried once for each equipment that has a
							// box type.
							SqlParameter[] param1 = new SqlParameter[1];
							param1[0] = new SqlParameter("@culture", System.Data.SqlDbType.Char);
							param1[0].Value = culture.Name;
							System.Data.DataTable tblResults = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_ConsultarTiposCaja", param1).Tables[0];
							foreach (System.Data.DataRow rwTmp in tblResults.Rows)
							{
								// The merge only happens on a matching row; when no row matches,
								// boxTypePepos and its flag are left unchanged.
								if (rwTmp["IdTipoCaja"].ToString() == sEquipment.IdBoxType.Value.ToString())
								{
									if (blnTiposCaja)
									{
										// The first matched description is kept; a later differing
										// one sets Varios.
										boxTypePepos = rwTmp["Descripcion"].ToString();
										blnTiposCaja = false;
									}
									else
									{
										string strTiposCaja = rwTmp["Descripcion"].ToString();
										if (boxTypePepos != strTiposCaja)
											boxTypePepos = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
									}
								}
							}
						}
						else 
						{
							// A missing box type forces Varios, again without clearing the flag.
							boxTypePepos = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
						}
						#endregion
					}
				}
				#endregion
			}
			#endregion

			#region DATOS TIPO POPD
			// Fills the POPD leg with the same rules as PEPOS, writing the POPDA variables. It
			// adds the destination port, ETA and arrival date, and has no shipping point or
			// carrier.
			if (shipmentTraficoPOPD != null)
			{
				#region DESTINOS POPD
				//Destino (TIPO POPD)
				if (shipmentTraficoPOPD.IdDestinationPort.HasValue)
				{
					// Destination port text comes from the same origin/destination lookup.
					objectWS = originDestinationBLL.GetOrigenDestino(shipmentTraficoPOPD.IdDestinationPort.Value);
					destArrivalPort = objectWS.Value;
				}
				#endregion

				#region DATOS TIPO POPD
				//Fecha de Salida (TIPO POPD)
				departureDatePOPDA = (shipmentTraficoPOPD.DepartureDate.HasValue) ? shipmentTraficoPOPD.DepartureDate.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.DepartureDate.Value.ToString("HH:mm") : string.Empty;

				//ETA (TIPO POPD)
				etaPOPDA = (shipmentTraficoPOPD.ETA.HasValue) ? shipmentTraficoPOPD.ETA.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.ETA.Value.ToString("HH:mm") : string.Empty;

				//Línea Naviera/Aérea (TIPO POPD)
				lineAirlinePOPDA = (shipmentTraficoPOPD.Linea1 != null) ? shipmentTraficoPOPD.Linea1 : string.Empty;

				//Barco/Avión (TIPO POPD)
				tractorShipPlanePOPDA = (shipmentTraficoPOPD.Linea2 != null) ? shipmentTraficoPOPD.Linea2 : string.Empty;

				//Fecha Llegada (TIPO POPD)
				arrivalDatePOPDA = (shipmentTraficoPOPD.DateArrivalPort.HasValue) ? shipmentTraficoPOPD.DateArrivalPort.Value.ToString("dd/MM/yyyy") + " " + shipmentTraficoPOPD.DateArrivalPort.Value.ToString("HH:mm") : string.Empty;
				#endregion

				#region TIPO DE TRANSPORTE, EQUIPOS Y TIPO CARGA
				//Tipo de Transporte
				if (shipmentTraficoPOPD.IdShipmentTransportType.HasValue)
				{
					// A fresh instance is used here instead of reusing the PEPOS key object.
					shipmentTransportType = new ShipmentTransportType();
					shipmentTransportType.Culture = culture.Name;
					shipmentTransportType.IdShipmentTransportType = shipmentTraficoPOPD.IdShipmentTransportType.Value;
					// Its Description becomes #TransportTypePOSPDA#.
					traPOPDA = shipmentTransportTypeBLL.SelectShipmentTransportTypeById(shipmentTransportType).Description;
				}

				//Seccion que depende de si existen mas de un equipo o solo uno. Dependiendo este se asigna 
				//lo que se mostrará en los campos del equipo
				listEquipments = shipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPOPD(shipmentTraficoPOPD.IdShipmentTraficoPOPD);
				// Same one, many or none split as for the PEPOS equipment, here over the POPD
				// leg's equipment list.
				if (listEquipments.Count == 1)
				{
					//Tipo Carga (TIPO POPD)
					if (listEquipments[0].IdCargoType.HasValue/*IdCargoType*/)
					{
						// Localized cargo type for the single POPD equipment.
						ChargeType chargeType = new ChargeType();
						ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(login);
						chargeType.Culture = culture.Name;
						chargeType.IdChargeType = listEquipments[0].IdCargoType.Value;
						chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
						cargoPOPDA = chargeType.Description;
					}
					
					//Tipo Equipo (TIPO POPD)
					if (listEquipments[0].IdEquipmentType.HasValue) /*IdEquipmentType*/
					{
						// catalogFinder is reused here with new values.
						catalogFinder.Culture = culture.Name;
						catalogFinder.IdCatalog = listEquipments[0].IdEquipmentType.Value;
						CatEquipmentType catEquipmentType = new CatEquipmentType();
						catEquipmentType = catEquipmentTypeBLL.SelectEquipmentById(catalogFinder);
						equipTypePOPDA = catEquipmentType.Description;
					}

					//Equipo (TIPO POPD)
					equipmentNumberPOPDA = listEquipments[0].EquipmentNumber;
					
					//Tipo caja (TIPO POPD)
					if (listEquipments[0].IdBoxType.HasValue)
					{
						// Full box-type list for the culture, matched by id as a string below.
						SqlParameter[] param1 = new SqlParameter[1];
						param1[0] = new SqlParameter("@culture", System.Data.SqlDbType.Char);
						param1[0].Value = culture.Name;
						System.Data.DataTable tblResult = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_ConsultarTiposCaja", param1).Tables[0];
						foreach (System.Data.DataRow rwTmp in tblResult.Rows)
						{
							if (rwTmp["IdTipoCaja"].ToString() == listEquipments[0].IdBoxType.Value.ToString())
								boxTypePOPDA = rwTmp["Descripcion"].ToString();
						}
					}
				}
				else if (listEquipments.Count > 1)
				{
					// Per-field first-value flags for the POPD merge; they are independent of the
					// PEPOS flags.
					bool blnTipoCarga = true;
					bool blnTipoEquipo = true;
					bool blnEquipos = true;
					bool blnTiposCaja = true;

					//se verifica que todos los campos coincidan, si no es así el campo se llena con varios
					foreach (ShipmentEquipment sEquipment in listEquipments)
					{
						#region TIPO CARGA
						//Tipo Carga (TIPO POPD)
						if (sEquipment.IdCargoType.HasValue)
						{
							// The first cargo type is kept; any differing one yields Varios.
							ChargeType chargeType = new ChargeType();
							ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(login);
							chargeType.Culture = culture.Name;
							chargeType.IdChargeType = sEquipment.IdCargoType.Value;
							chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
							if (blnTipoCarga)
							{
								cargoPOPDA = chargeType.Description;
								blnTipoCarga = false;
							}
							else
							{
								string descripcionCarga = chargeType.Description;
								if (cargoPOPDA != descripcionCarga)
									cargoPOPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
							}
						}
						else
						{
							// A missing cargo type forces Varios while leaving the flag set.
							cargoPOPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
						}
						#endregion

						#region TIPO DE EQUIPO
						//Tipo Equipo (TIPO POPD)
						if (sEquipment.IdEquipmentType.HasValue)
						{
							// The equipment type merge uses the same rules as cargo type.
							catalogFinder.Culture = culture.Name;
							catalogFinder.IdCatalog = sEquipment.IdEquipmentType.Value;
							CatEquipmentType catEquipmentType = new CatEquipmentType();
							catEquipmentType = catEquipmentTypeBLL.SelectEquipmentById(catalogFinder);
							if (blnTipoEquipo)
							{
								equipTypePOPDA = catEquipmentType.Description;
								blnTipoEquipo = false;
							}
							else
							{
								string tipoEquipment = catEquipmentType.Description;
								if (equipTypePOPDA != tipoEquipment)
									equipTypePOPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
							}
						}
						else
						{
							// A missing equipment type sets Varios.
							equipTypePOPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
						}
						#endregion

						#region EQUIPOS
						//Equipo (TIPO POPD)
						if (blnEquipos)
						{
							// The first equipment number is kept; differing numbers yield Varios.
							equipmentNumberPOPDA = sEquipment.EquipmentNumber;
							blnEquipos = false;
						}
						else
						{
							string strEquipment = sEquipment.EquipmentNumber;
							if (equipmentNumberPOPDA != strEquipment)
								equipmentNumberPOPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
						}
						#endregion

						#region TIPOS DE CAJA
						//Tipo caja (TIPO POPD)
						if (sEquipment.IdBoxType.HasValue)
						{
							// Queries box types once per POPD equipment that has one.
							SqlParameter[] param1 = new SqlParameter[1];
							param1[0] = new SqlParameter("@culture", System.Data.SqlDbType.Char);
							param1[0].Value = culture.Name;
							System.Data.DataTable tblResults = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_ConsultarTiposCaja", param1).Tables[0];
							foreach (System.Data.DataRow rwTmp in tblResults.Rows)
							{
								// Only a matching row takes part in the merge.
								if (rwTmp["IdTipoCaja"].ToString() == sEquipment.IdBoxType.Value.ToString())
								{
									if (blnTiposCaja)
									{
										boxTypePOPDA = rwTmp["Descripcion"].ToString();
										blnTiposCaja = false;
									}
									else
									{
										string strTiposCaja = rwTmp["Descripcion"].ToString();
										if (boxTypePOPDA != strTiposCaja)
											boxTypePOPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
									}
								}
							}
						}
						else
						{
							// A missing box type sets Varios.
							boxTypePOPDA = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
						}
						#endregion
					}
				}
			#endregion
			}
			#endregion

			#region DATOS DE LA ENTRADA A PUERTO
			// The returned value is a port entry id; a value greater than 0 means one exists, and
			// otherwise the receiver and arrival tokens stay empty.
			int idPortEntry = portEntryBLL.ExistsPortEntryByShipmentTrafico(IdShipmentTrafico.Value);
			if (idPortEntry > 0)
			{
				portEntry = portEntryBLL.SelectPortEntryById(idPortEntry);
				#region RECIBIDO POR
				// IdReceivedBy holds a login. It is resolved to a display name, taking the first
				// user returned; with no match the name stays empty.
				if (!String.IsNullOrEmpty(portEntry.IdReceivedBy))
				{
					UserBLL userLogin = new UserBLL(login);
					UserFinder userFinder = new UserFinder();
					userFinder.Login = portEntry.IdReceivedBy;
					IList<User> users = userLogin.SelectByLogin(userFinder);
					if (users.Count > 0)
						receivedByName = users[0].Name;
				}
				#endregion
				//Fecha y Hora de Recibido (ENTRADA A PUERTO)
				goodsArrivalDate = (portEntry.ArrivalDate.HasValue) ? portEntry.ArrivalDate.Value.ToString("dd/MM/yyyy") + " " + portEntry.ArrivalDate.Value.ToString("HH:mm") : string.Empty;

			}// fin DATOS DE LA ENTRADA A PUERTO

			#endregion

			#region DESTINO FINAL
			// Final destination: one entry is used as is, several are merged with the first-value
			// rule, and none gives an empty string.
			int totalDF = 0;
			string strDF = string.Empty;
			listDestinations = shipmentTraficoPDADFBLL.SelectFinalDestinationByIdShipment(IdShipmentTrafico.Value);
			totalDF = listDestinations.Count;
			if (totalDF == 1)
			{
				finalDestination = listDestinations[0];
			}
			else if (totalDF > 1)
			{
				bool firstTime = true;
				foreach (string item in listDestinations)
				{
					if (firstTime)
					{
						// The first destination seeds the comparison. For example, X, X gives X,
						// while X, Y gives the quoted Varios text.
						finalDestination = item;
						firstTime = false;
					}
					else
					{
						strDF = item;
						if (finalDestination != strDF)
							finalDestination = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
					}
				}

			}
			else
			{
				finalDestination = string.Empty;
			}

			#endregion

			#region EXISTENCIAS DE PDADF
			//Fecha y Hora de Recibido (Recibido PDA/DF)
			IList<ShipmentTraficoPDADF> listPDADFs = shipmentTraficoPDADFBLL.SelectPDADFByIdShipmentTrafico(IdShipmentTrafico.Value);
			// Decides #ReceivedDate# from the PDADF records. With one record, its own ReceiptDate
			// decides whether a date is fetched; a single fetched date is formatted, and any other
			// count leaves the field empty.
			if (listPDADFs.Count == 1)
			{
				if (!listPDADFs[0].ReceiptDate.HasValue)
				{
					receivedDate = string.Empty;
				}
				else
				{
					// The date shown comes from this separate receipt-date query, not from the
					// record above, and only a single returned date is shown.
					listPDADF = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
					if (listPDADF.Count == 1)
					{
						receivedDate = listPDADF[0].ToString("dd/MM/yyyy") + " " + listPDADF[0].ToString("HH:mm");
					}
					else
					{
						receivedDate = string.Empty;
					}
				}
			}
			else if (listPDADFs.Count > 1)
			{
				// Despite its name, this becomes true as soon as any record lacks a ReceiptDate,
				// not only when all of them do.
				bool allReceiptsDateNull = false;
				foreach (ShipmentTraficoPDADF pdaDF in listPDADFs)
				{
					if (!pdaDF.ReceiptDate.HasValue)
						allReceiptsDateNull = true;
				}
				if (allReceiptsDateNull)
				{
					// With at least one missing date, any returned receipt date gives Varios and
					// none gives empty. For example, three records with one undated and two dated
					// give Varios.
					listPDADF = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
					if (listPDADF.Count > 0)
						receivedDate = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
					else
						receivedDate = string.Empty;
				}
				else
				{
					// With every record dated, more than one returned date gives Varios; otherwise
					// the first returned date is formatted.
					listPDADF = shipmentTraficoPDADFBLL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipmentTrafico.Value);
					if (listPDADF.Count > 1)
					{
						receivedDate = "\"" + Resources.SupplyTrack.VariosForStatus + "\"";
					}
					else
					{
						receivedDate = listPDADF[0].ToString("dd/MM/yyyy") + " " + listPDADF[0].ToString("HH:mm");
					}
				}
			}
			else
			{
				receivedDate = string.Empty;
			}
			#endregion
			// Writes every token in turn; tokens whose section was skipped receive the empty
			// defaults.
			replacements.Set("#UserName#", user.Name);
			// CreatedDate is written with the same "dd/MM/yyyy HH:mm" pattern as every other date
			// here.
			replacements.Set("#CreationDate#", shipmentTrafico.CreatedDate.ToString("dd/MM/yyyy") + " " + shipmentTrafico.CreatedDate.ToString("HH:mm"));
			replacements.Set("#ShipmentOf#", shipmentOfTrafico.ShipmentOf);
			replacements.Set("#DocumentNumber#", shipmentTrafico.TrackingNumber);
			// The link is built from the shipment id and its company.
			replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(shipmentTrafico.IdShipmentTrafico, shipmentTrafico.IdCompany));
			replacements.Set("#ShipmentDate#", departureDate);
			replacements.Set("#ShippingPoint#", shippingPoint);
			replacements.Set("#Carrier#", carrier);
			replacements.Set("#TransportTypePEPOS#", traPepos);
			replacements.Set("#Bulks#", bulks);
			replacements.Set("#BLHouse#", blHouse);
			replacements.Set("#BLMaster#", blMaster);
			replacements.Set("#OriginPortDeparture#", originPort);
			replacements.Set("#LineAirlineShipPEPOS#", lineAirlinePepos);
			replacements.Set("#TractorShipPlanePEPOS#", tractorShipPlanePepos);
			replacements.Set("#CargoTypePEPOS#", cargoPepos);
			replacements.Set("#EquipmentTypePEPOS#", equipTypePepos);
			replacements.Set("#EquipmentNumberPEPOS#", equipmentNumberPepos);
			replacements.Set("#BoxTypePEPOS#", boxTypePepos);
			replacements.Set("#ArrivalDatePOS#", arrivalDatePepos);
			// #DepartureDatePOS# is filled from the POPD leg's DepartureDate.
			replacements.Set("#DepartureDatePOS#", departureDatePOPDA);
			replacements.Set("#TransportTypePOSPDA#", traPOPDA);
			replacements.Set("#CargoTypePOSPDA#", cargoPOPDA);
			replacements.Set("#EquipmentTypePOSPDA#", equipTypePOPDA);
			replacements.Set("#EquipmentNumberPOSPDA#", equipmentNumberPOPDA);
			replacements.Set("#BoxTypePOSPDA#", boxTypePOPDA);
			replacements.Set("#ETA#", etaPOPDA);
			replacements.Set("#DestArrivalPort#", destArrivalPort);
			replacements.Set("#LineAirlineShipPOSPDA#", lineAirlinePOPDA);
			replacements.Set("#TractorShipPlanePOSPDA#", tractorShipPlanePOPDA);
			replacements.Set("#ArrivalDatePOSPDA#", arrivalDatePOPDA);
			replacements.Set("#GoodsArrivalDate#", goodsArrivalDate);
			replacements.Set("#ReceivedBy#", receivedByName);
			replacements.Set("#ReceivedDate#", receivedDate);
			replacements.Set("#FinalDestination#", finalDestination);
		}
	}

	/// <summary>
	/// Event for hazardous material on a port entry. It is keyed by a port entry detail, while the
	/// document it points to is the parent port entry.
	/// </summary>
	public class PortEntryHazmat : BusinessEventRuntime
	{
		/// <summary>
		/// Port entry detail key; FillReplacements reads it through .Value, so it must be set
		/// first.
		/// </summary>
		public int? idPortEntryDetail;
		
		/// <summary>
		/// Resolves the detail to its parent port entry through the DAL and returns only that
		/// IdPortEntry; it returns null when no detail id is set.
		/// </summary>
		public override DocumentIdentifier GetDocumentIdentifier ()
		{
			if (idPortEntryDetail.HasValue)
			{
				DocumentIdentifier documentIdentifier = new DocumentIdentifier();
				documentIdentifier.IdPortEntry = new PortEntryDAL().SelectPortEntryByIdPortEntryDetail(idPortEntryDetail.Value).IdPortEntry;
				return documentIdentifier;
			}
			else
				return null;
		}

		/// <summary>
		/// Walks from the detail to its port entry and then to that entry's shipment, and fills the
		/// shipment, entry, report and hazmat comment tokens.
		/// </summary>
		public override void FillReplacements(ReplacementValues replacements, global::System.Collections.Generic.IList<Replacement> required)
		{
			//Holders
			SupplyTrack.DAL.PortEntryDAL portEntryDAL = new SupplyTrack.DAL.PortEntryDAL();
			PortEntry portEntry = new PortEntry();
			
			//Objects
			LoginInfo login = GetLoginInfo();
			// The BLLs share the login from GetLoginInfo.
			ShipmentTraficoBLL shipmentTraficoBLL = new ShipmentTraficoBLL(login);
			ShipmentTrafico shipmentTrafico = new ShipmentTrafico();
			PortEntryBLL portEntryBLL = new PortEntryBLL(login);
			PortEntryDetailBLL portEntryDetailBLL = new PortEntryDetailBLL(login);
			PortEntry portEntryManifest = new PortEntry();
			PortEntryDetail portEntryDetail = new PortEntryDetail();
			UserBLL userBLL = new UserBLL(login);
			User user = new User();

			//Data
			user = userBLL.Select(login.Login);
			// The detail supplies the parent port entry id and the hazmat comments.
			portEntryDetail = portEntryDetailBLL.SelectPortEntryDetailById(idPortEntryDetail.Value);
			// The port entry supplies its number, company and shipment link.
			portEntryManifest = portEntryBLL.SelectPortEntryById(portEntryDetail.IdPortEntry);
			// IdShipmentTrafico is read with .Value, so the port entry must be linked to a
			// shipment.
			shipmentTrafico = shipmentTraficoBLL.SelectShipmentByID(portEntryManifest.IdShipmentTrafico.Value);

			//Replacements
			replacements.Set("#UserName#", user.Name);
			// The shipment's tracking number identifies the document in the message.
			replacements.Set("#DocumentNumber#", shipmentTrafico.TrackingNumber);
		    replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(shipmentTrafico.IdShipmentTrafico, shipmentTrafico.IdCompany));
			replacements.Set("#EntryNumber#", portEntryManifest.Number);
		    // The entry link also needs the shipment's OperationType and the shipment id.
		    replacements.Set("#EntryURL#", Urls.Brimelor_PortEntry(portEntryManifest.IdPortEntry, shipmentTrafico.OperationType, portEntryManifest.IdCompany, portEntryManifest.IdShipmentTrafico.Value));
			// The report link uses the port entry id and its company.
			replacements.Set("#ReportURL#", Urls.Brimelor_PortEntryReport(portEntryManifest.IdPortEntry, portEntryManifest.IdCompany));
			// Free-text hazmat comments taken from the detail.
			replacements.Set("#Comments#", portEntryDetail.HazMatComments);		
		}
	}

	/// <summary>
	/// Event for a closed purchase of hazmat part models; it is keyed by purchase invoice id.
	/// </summary>
	public class PartModelHazmatPurchaseClosed : BusinessEventRuntime
	{
		/// <summary>
		/// Purchase invoice key; it is read with .Value in FillReplacements.
		/// </summary>
		public int? IdPurchaseInvoice;

		/// <summary>
		/// Returns null when no invoice id is set; otherwise an identifier with IdPurchaseInvoice.
		/// </summary>
		public override DocumentIdentifier GetDocumentIdentifier ()
		{
			if (IdPurchaseInvoice.HasValue)
			{
				DocumentIdentifier documentIdentifier = new DocumentIdentifier();
				documentIdentifier.IdPurchaseInvoice = IdPurchaseInvoice.Value;
				return documentIdentifier;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Loads the current user and the invoice, and sets only the user name, invoice number and
		/// invoice link.
		/// </summary>
		public override void FillReplacements(ReplacementValues replacements, System.Collections.Generic.IList<Replacement> required)
		{
			//Objects
			LoginInfo login = GetLoginInfo();
			FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(login);
			UserBLL userBLL = new UserBLL(login);
			User user = new User();

			//Data
			user = userBLL.Select(login.Login);
			// The invoice is fetched by id; its number and company feed the tokens below.
			FacturaCompra facturaCompra = facturaCompraBLL.Select(IdPurchaseInvoice.Value);

			//Replacements
			replacements.Set("#UserName#", user.Name);
			replacements.Set("#DocumentNumber#", facturaCompra.NumeroFactura);
		    // The link combines the invoice id with its company id.
		    replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(facturaCompra.IdFactura, facturaCompra.IdCompania));
		}
	}
}
