/*
 * Manages cargo release records and the stock they move out of a location. Insert and Update write
 * the header and its destination links. AddCrossDocking and AddMerchandise turn packing lists,
 * reception details, serial numbers and package identifiers into release detail lines through
 * AddCargoReleaseDetail, which also adjusts location inventory and release details.
 * DeleteCrossDocking, Delete and the Delete* helpers undo those effects in reverse order. Write
 * paths run inside the inherited mapper transaction; every private DAL wrapper shares that mapper.
 * Inventory rows changed during an operation are collected in lstUpdatedInventory and written to
 * history just before commit. The remaining methods read view objects, send notifications, raise
 * max/min events on close and build XML for external services.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
	/// <summary>
	/// Business layer for CargoRelease, built on GenericBLL. It relies on inherited state: mapper
	/// for the session and transaction, idCompany, login, li, culture, rights and Connection. Each
	/// instance accumulates pending inventory history in lstUpdatedInventory, so one instance
	/// should carry one write operation at a time from start to commit.
	/// </summary>
	public class CargoReleaseBLL : GenericBLL<CargoRelease, SupplyTrack.DAL.CargoReleaseDAL, Int32, CargoReleaseFinder>
	{
		/// <summary>
		/// Inventory rows changed by UpdateLocationInventory during the current operation. A row
		/// appears at most once, because later changes only refresh its Stock.
		/// CreateHistoryEntriesForAllUpdatedInventory turns every entry into one history movement
		/// and then empties the list. AddCrossDocking and AddMerchandise also empty it when they
		/// fail.
		/// </summary>
		protected readonly List<SupplyTrack.Objects.Inventory> lstUpdatedInventory;
		/// <summary>
		/// Passes the session's LoginInfo to GenericBLL, which supplies company, login, culture and
		/// mapper. It then starts the pending-inventory list empty.
		/// </summary>
		public CargoReleaseBLL(LoginInfo info) : base(info) 
		{
			lstUpdatedInventory = new List<SupplyTrack.Objects.Inventory>();
		}

		/// <summary>
		/// Checks a header before it is written and fills in two defaults. The order of the checks
		/// is the order of the exceptions a caller can see. update = false means a new record,
		/// where any existing number at the location is a duplicate. update = true allows the
		/// record's own number. Called inside the caller's transaction, so its lookups go through
		/// the same session.
		/// </summary>
		private void Validate(CargoRelease cargoRelease, bool update)
		{
			// A missing company is taken from the logged-in session instead of being rejected.
			if (cargoRelease.IdCompany < 1)
			{
				cargoRelease.IdCompany = idCompany;
			}

			if (cargoRelease.IdLocation < 1)
			{
				throw new SupplyTrackValidationException("1BLL139"); //The location is required
			}

			if(cargoRelease.Number == string.Empty)
			{
				throw new SupplyTrackValidationException("1BLL205"); //The cargo release number is required.
			}

			// Uniqueness is scoped to the origin location: the same Number may exist at another
			// location.
			CargoReleaseFinder finder = new CargoReleaseFinder();
			finder.IdLocation = cargoRelease.IdLocation;
			finder.Number = cargoRelease.Number;
			IList<CargoRelease> lstCargoRelease = SelectCargoRelease(finder);
			// For an update, the check looks only at the first match. Trace: editing id 7, matches
			// [7] gives count 1 and passes; [7, 9] passes because the first is 7; [9, 7] throws
			// 1BLL206.
			if(update)
			{
				if(lstCargoRelease.Count > 1 && cargoRelease.IdCargoRelease != lstCargoRelease[0].IdCargoRelease)
				{
					throw new SupplyTrackValidationException("1BLL206"); //The cargo release number is already exists.
				}
			}
			else
			{
				// For an insert, any existing release with this number at this location is
				// rejected.
				if(lstCargoRelease.Count > 0)
				{
					throw new SupplyTrackValidationException("1BLL206"); //The cargo release number is already exists.
				}
			}

			// Date is nullable here. Other code reads it through Date.HasValue, so a null date
			// would break those formatters later.
			if(cargoRelease.Date == null)
			{
				throw new SupplyTrackValidationException("1BLL207"); //The date is required.
			}

			// An empty login is replaced with the session login, so the stored record always names
			// a user when the caller leaves it blank.
			if(cargoRelease.Login == string.Empty)
			{
				cargoRelease.Login = login;
			}

			// At least one destination is required. Each one must also carry a positive location
			// id, checked inside the loop below.
			if(cargoRelease.LstDestinationLocation.Count < 1)
			{
				throw new SupplyTrackValidationException("1BLL208"); //The destination location is required.
			}
			// Builds a comma-prefixed list of destination city ids for the route check. Example:
			// cities 4 and 9 give ",4,9", and the leading comma is removed at route time to give
			// "4,9".
			string lstIdCities = string.Empty;
			foreach(Ubicacion location in cargoRelease.LstDestinationLocation)
			{
                lstIdCities = lstIdCities + "," + location.IdCiudad;

				// Checked after the city is appended. The first destination with no location id
				// stops validation, whatever the list built so far.
				if (location.IdUbicacion < 1)
				{
					throw new SupplyTrackValidationException("1BLL208"); //The destination location is required.
				}
			}

			// A logistic route is checked only when one is chosen. The route must exist for this
			// company and id, with the release's transport type, starting from the origin
			// location's city and covering the destination cities.
			if (cargoRelease.IdLogisticRoute > 0)
			{
				if (lstIdCities.StartsWith(",")) lstIdCities = lstIdCities.Remove(0, 1);

				// The origin city comes from the release's own location, loaded through the
				// single-id overload.
				Ubicacion ubicacion = this.SelectUbicacion(cargoRelease.IdLocation);

				RutaLogisticaFinder finder3 = new RutaLogisticaFinder();
				finder3.IdCompania = this.idCompany;
				finder3.IdRutaLogistica = cargoRelease.IdLogisticRoute;
				finder3.IdTipoTransporte = cargoRelease.IdTransportType;
				finder3.IdCiudadOrigen = ubicacion.IdCiudad;
				// IncludelstIdCities tells the route finder to filter on the comma list built
				// above.
				finder3.LstIdCities = lstIdCities;
                finder3.IncludelstIdCities = true;
				IList<RutaLogistica> lstLogisticRoutes = this.SelectLogisticRoute(finder3);
				// A null result and an empty list are treated alike: no route matches, so
				// validation fails with 1BLL255.
				if(lstLogisticRoutes == null || lstLogisticRoutes.Count < 1)
					throw new SupplyTrackValidationException("1BLL255");
			}
		}
		/// <summary>
		/// DAL wrapper pattern used throughout the class: a new DAL per call, given the shared
		/// mapper so it runs in the current session. Any failure is rethrown as a plain Exception
		/// whose message names tier, class and method, followed by the original message text.
		/// Public methods then wrap that in SupplyTrackUnhandledException.
		/// </summary>
		private IList<RutaLogistica> SelectLogisticRoute(RutaLogisticaFinder logisticRouteFinder)
		{
			// Map must be set before Select so the query uses the open session instead of a
			// separate connection.
			RutaLogisticaDAL rutaLogisticaDAL = new RutaLogisticaDAL();
			rutaLogisticaDAL.Map = mapper;

			IList<RutaLogistica> lstLogisticRoute;
			try
			{
				lstLogisticRoute = rutaLogisticaDAL.Select(logisticRouteFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RutaLogisticaDAL; Method:Select;\n" + Ex.Message);
			}

			return lstLogisticRoute;
		}

		/// <summary>
		/// Checks packages the caller wants to release. Each needs an id, a positive quantity and a
		/// reception. For packages not placed in a WMS location, every content line's reception
		/// record must be fully justified. Throws on the first failing package and writes nothing.
		/// </summary>
		private void Validate(IList<BLPackage> lisBLPackage)
		{
			PackageContentFinder packageContentFinder;
			IList<PackageContent> lisPackageContent;
			RelReceptionPackageContentFinder relReceptionPackageContentFinder;
			IList<RelReceptionPackageContent> lisRelReceptionPackageContent;

			foreach(BLPackage bLPackage in lisBLPackage)
			{
				if(bLPackage.IdBLPackage < 1)
				{
					throw new SupplyTrackValidationException("1BLL190"); //The bLPackage is required.
				}

				// Quantity is the number of physical packages requested. AddMerchandise later uses
				// it as a countdown of identifiers to relate.
				if(bLPackage.Quantity <= 0)
				{
					throw new SupplyTrackValidationException("1BLL124"); //The quantity is required.
				}

				if(bLPackage.IdReception < 1)
				{
					throw new SupplyTrackValidationException("1BLL216"); //No reception selected.
				}

				// Only packages outside WMS are checked for differences. Packages with a WMS
				// location skip the content lookup entirely.
				if (bLPackage.IdWMSLocation < 1)
				{
					packageContentFinder = new PackageContentFinder();
					packageContentFinder.IdBLPackage = bLPackage.IdBLPackage;
					lisPackageContent = SelectPackageContent(packageContentFinder);

					// One finder object is reused. Every field it filters on is overwritten before
					// each lookup, so no value leaks between contents.
					relReceptionPackageContentFinder = new RelReceptionPackageContentFinder();
					foreach (PackageContent packageContent in lisPackageContent)
					{
						relReceptionPackageContentFinder.IdReception = bLPackage.IdReception;
						relReceptionPackageContentFinder.IdBLPackage = bLPackage.IdBLPackage;
						relReceptionPackageContentFinder.IdYMSLocation = bLPackage.IdYMSLocation;
						relReceptionPackageContentFinder.InEquipment = bLPackage.InEquipment;
						relReceptionPackageContentFinder.IdPackageContent = packageContent.IdPackageContent;
						lisRelReceptionPackageContent = SelectRelReceptionPackageContent(relReceptionPackageContentFinder);

						// Expects at least one reception record per content line and compares only
						// the first. Difference must equal JustifiedQuantity: a difference of 3
						// with 3 justified passes, with 2 justified throws 1BLL217.
						if (lisRelReceptionPackageContent[0].Difference != lisRelReceptionPackageContent[0].JustifiedQuantity)
						{
							throw new SupplyTrackValidationException("1BLL217"); //Mercancía retenida por faltantes, cartas porte o facturas
						}
					}
				}
			}
		}

		/// <summary>
		/// Checks loose reception details the caller selected. Each needs an id and a positive
		/// QuantityCUM. When the detail is not in WMS storage, its stored copy must have Difference
		/// equal to JustifiedQuantity. Throws on the first failure and writes nothing.
		/// </summary>
		private void Validate(IList<ReceptionDetail> lisReceptionDetail)
		{
			ReceptionDetail receptionDetail;
			foreach (ReceptionDetail objReceptionDetail in lisReceptionDetail)
			{
				if (objReceptionDetail.IdReceptionDetail < 1)
				{
					throw new SupplyTrackValidationException("1BLL183"); //El Detalle de la Recepción es obligatorio.
				}

				if (objReceptionDetail.QuantityCUM <= 0)
				{
					throw new SupplyTrackValidationException("1BLL124"); //The quantity is required.
				}

				if (objReceptionDetail.IdStorageWMS < 1)
				{
					receptionDetail = new ReceptionDetail();
					receptionDetail = SelectReceptionDetail(objReceptionDetail.IdReceptionDetail);

					// Uses the reloaded database copy, not the caller's object, so the check sees
					// current difference and justification values.
					if (receptionDetail.Difference != receptionDetail.JustifiedQuantity)
					{
						throw new SupplyTrackValidationException("1BLL217"); //Mercancía retenida por faltantes, cartas porte o facturas
					}
				}
			}
		}

		/// <summary>
		/// Creates a release inside its own transaction: validate as new, insert the header, link
		/// each destination, commit, then announce the new id. The id is written back onto the
		/// argument and also returned. Any failure rolls back, so a header without destinations is
		/// never left committed.
		/// </summary>
		public override int Insert(CargoRelease cargoRelease)
		{
			try
			{
				mapper.BeginTransaction();

				// Validation runs after BeginTransaction so its duplicate-number lookup shares the
				// session that the insert will use.
				this.Validate(cargoRelease, false);

				// The generated id must be on the object before the destination links are built,
				// because the links take it from cargoRelease.IdCargoRelease.
				cargoRelease.IdCargoRelease = InsertCargoRelease(cargoRelease);

				// RelFinder pairs MainId (release) with SecondaryId (location) to look for an
				// existing link before inserting.
				RelFinder rf = new RelFinder();
				rf.MainId = cargoRelease.IdCargoRelease;
				IList<RelCargoReleaseDestination> lisRelCargoReleaseDestination;
				// One link object is reused for every insert. Both of its ids are reassigned
				// before each insert.
				RelCargoReleaseDestination relCargoReleaseDestination = new RelCargoReleaseDestination();
				
				foreach (Ubicacion location in cargoRelease.LstDestinationLocation)
				{
					rf.SecondaryId = location.IdUbicacion;
					lisRelCargoReleaseDestination = SelectRelCargoReleaseDestination(rf);
					// A location listed twice in LstDestinationLocation gets only one link: the
					// second pass finds the row inserted by the first within the same session.
					if (lisRelCargoReleaseDestination.Count == 0)
					{
						relCargoReleaseDestination.IdCargoRelease = cargoRelease.IdCargoRelease;
						relCargoReleaseDestination.IdDestinationLocation = location.IdUbicacion;
						InsertRelCargoReleaseDestination(relCargoReleaseDestination);
					}
				}

				mapper.CommitTransaction();

				// The CargoReleaseCreated object is filled only after the commit succeeds, so a
				// failed insert raises no creation notice.
				using (global::SupplyTrack.Events.CargoReleaseCreated ntf = new SupplyTrack.Events.CargoReleaseCreated())
				{ ntf.IdCargoRelease = cargoRelease.IdCargoRelease; }

				return cargoRelease.IdCargoRelease;
			}
			catch(SupplyTrackException e)
			{
				// SupplyTrack exceptions keep their type for the caller after rollback.
				// IsSessionStarted guards against rolling back when no session exists.
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				// Any other error becomes SupplyTrackUnhandledException carrying the connection,
				// user and request URL. Building it reads HttpContext.Current.Request, so this
				// path expects to run inside a web request.
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Attaches a whole packing list to the release for one destination. When the list belongs
		/// to a BL master, all lists in that master with the same equipment number are attached
		/// together. For each list it checks, then converts loose reception details into detail
		/// lines, checks package contents, and relates every top-level package identifier with its
		/// descendants. It all runs in one transaction, so a failure on any list undoes earlier
		/// lists too.
		/// </summary>
		public void AddCrossDocking(int idCargoRelease, int idPackingList, int idDestinationLocation, string equipmentNumber, string paymentType, int idBLMaster)
		{
			if (idCargoRelease < 1)
			{
				throw new SupplyTrackValidationException("1BLL209"); //The cargo release is required.
			}

			if (idPackingList < 1)
			{
				throw new SupplyTrackValidationException("1BLL173"); //El Packing List es obligatorio.
			}

			if (idDestinationLocation < 1)
			{
				throw new SupplyTrackValidationException("1BLL208"); //The destination location is required.
			}

			try
			{
				// The id checks above run before the transaction, so invalid ids throw without
				// touching the mapper.
				mapper.BeginTransaction();

				// The packing list must exist: index 0 is read without a count check.
				PackingListFinder finderPackingList = new PackingListFinder();
				finderPackingList.IdPackingList = idPackingList;
				IList<PackingList> lstPackingList = SelectPackingList(finderPackingList);
				// When the list belongs to a BL master, the set becomes every packing list found
				// for the idBLMaster argument and the equipment number of the list found first.
				if (lstPackingList[0].IdBLMaster > 0)
				{
					finderPackingList = new PackingListFinder();
					finderPackingList.IdBLMaster = idBLMaster;
					finderPackingList.EquipmentNumber = lstPackingList[0].EquipmentNumber;
					lstPackingList = SelectPackingList(finderPackingList);
				}
				
				// The header supplies the origin location used for inventory, release detail
				// lookups and filtering.
				CargoRelease cargoRelease = SelectCargoRelease(idCargoRelease);

				CatalogFinder catalogFinder = new CatalogFinder();
				// Status catalog entries of type "E". The first entry's IdCatalog is the status
				// used in every filter and detail line in this method, so the catalog must return
				// at least one row.
				catalogFinder.Type = "E";
				IList<CatStatusWMS> lstCatStatusWMS = SelectCatStatusWMS(catalogFinder);

				ReceptionDetailFinder receptionDetailFinder;
				IList<ReceptionDetail> lisReceptionDetail;
				ReceptionDetail receptionDetail;

				PackingListDetailFinder packingListDetailFinder;
				IList<PackingListDetail> lisPackingListDetail;

				CargoReleaseDetails cargoReleaseDetails;

				RelCargoReleaseDetailReceptionDetail relCargoReleaseDetailReceptionDetail;

				RelPackageIdentifierSerialNumberFinder relPackageIdentifierSerialNumberFinder;
				IList<RelPackageIdentifierSerialNumber> lisRelPackageIdentifierSerialNumber;

				BLPackageFinder blPackageFinder;
				IList<BLPackage> lisBLPackage;

				PackageContentFinder packageContentFinder;
				IList<PackageContent> lisPackageContent;

				RelReceptionPackageContentFinder relReceptionPackageContentFinder;
				IList<RelReceptionPackageContent> lisRelReceptionPackageContent;

				// Each packing list is processed completely (loose details, then package checks,
				// then identifiers) before the next one begins.
				foreach (PackingList packingList in lstPackingList)
				{
					// Loose stock only: reception details at the release's location for this
					// packing list, in the chosen status, without a package and not yet assigned.
					receptionDetailFinder = new ReceptionDetailFinder();
					receptionDetailFinder.IdLocation = cargoRelease.IdLocation;
					receptionDetailFinder.IdPackingList = packingList.IdPackingList;
					receptionDetailFinder.IdStatusWMS = (int)lstCatStatusWMS[0].IdCatalog;
					receptionDetailFinder.WithoutPackage = true;
					receptionDetailFinder.Assigned = false;
					lisReceptionDetail = SelectReceptionDetail(receptionDetailFinder);

					// All loose details of the list are checked before any of them is written. One
					// unjustified difference stops the whole operation.
					foreach (ReceptionDetail o in lisReceptionDetail)
					{
						receptionDetail = (ReceptionDetail)o;
						if (receptionDetail.Difference != receptionDetail.JustifiedQuantity)
						{
							throw new SupplyTrackValidationException("1BLL217"); //Mercancía retenida por faltantes, cartas porte o facturas
						}
					}

					// These objects are created once per packing list and reused for every
					// reception detail. Each field read later is reassigned inside the loop.
					packingListDetailFinder = new PackingListDetailFinder();

					cargoReleaseDetails = new CargoReleaseDetails();
					cargoReleaseDetails.IdCargoRelease = idCargoRelease;
					cargoReleaseDetails.IdDestinationLocation = idDestinationLocation;
					cargoReleaseDetails.IdPackingList = packingList.IdPackingList;
					cargoReleaseDetails.EquipmentNumber = equipmentNumber;
					cargoReleaseDetails.PaymentType = paymentType;
					cargoReleaseDetails.IdStatusWMS = (int)lstCatStatusWMS[0].IdCatalog;

					relCargoReleaseDetailReceptionDetail = new RelCargoReleaseDetailReceptionDetail();

					relPackageIdentifierSerialNumberFinder = new RelPackageIdentifierSerialNumberFinder();

					// Each reception detail becomes, or is merged into, one detail line. Its
					// serial numbers follow that line, it is linked back to the line, and its
					// unstored quantity is cleared.
					foreach (ReceptionDetail objReceptionDetail in lisReceptionDetail)
					{
						receptionDetail = (ReceptionDetail)objReceptionDetail;

						packingListDetailFinder.IdPackingListDetail = receptionDetail.IdPackingListDetail;
						// Item data (part, model, supplier, customer, CUM) comes from the first
						// packing list detail returned for the reception detail's packing list
						// detail id.
						lisPackingListDetail = SelectPackingListDetail(packingListDetailFinder);

						cargoReleaseDetails.IdPart = lisPackingListDetail[0].IdPart;
						cargoReleaseDetails.IdModel = lisPackingListDetail[0].IdModel;
						cargoReleaseDetails.Description = lisPackingListDetail[0].PartModelDescription;
						cargoReleaseDetails.IdSupplier = lisPackingListDetail[0].IdSupplier;
						cargoReleaseDetails.IdCustomer = lisPackingListDetail[0].IdCustomer;
						// Required and shipped are both the whole unstored quantity, with nothing
						// missing or pending. Example: 12 units without storage give required 12
						// and shipped 12.
						cargoReleaseDetails.RequiredQuantity = receptionDetail.QuantityWithoutStorage;
						cargoReleaseDetails.ShippedQuantity = receptionDetail.QuantityWithoutStorage;
						cargoReleaseDetails.MissingQuantity = 0;
						cargoReleaseDetails.PendingQuantity = 0;
						cargoReleaseDetails.IdCUM = lisPackingListDetail[0].IdCUM;
						// Returns -1 when no release of type 'R' runs from the release's location
						// to this destination for the item's order detail. AddCargoReleaseDetail
						// then skips the release detail update.
						cargoReleaseDetails.IdReleaseDetail = GetIdReleaseDetail(cargoRelease.IdLocation, idDestinationLocation, lisPackingListDetail[0]);

						// AddCargoReleaseDetail inserts a new line or merges into a matching one,
						// moves inventory, and returns the line id. Later steps must use that
						// returned id, not a value set earlier.
						cargoReleaseDetails.IdCargoReleaseDetail = AddCargoReleaseDetail(cargoReleaseDetails, cargoRelease.IdLocation); 

						// Serial numbers still on the reception detail: no storage record (0) and
						// no release line yet (0). Each is repointed to the new line.
						relPackageIdentifierSerialNumberFinder.IdPackingListDetail = receptionDetail.IdPackingListDetail;
						relPackageIdentifierSerialNumberFinder.IdReceptionDetail = receptionDetail.IdReceptionDetail;
						relPackageIdentifierSerialNumberFinder.IdStorageWMS = 0;
						relPackageIdentifierSerialNumberFinder.IdCargoReleaseDetail = 0;
						lisRelPackageIdentifierSerialNumber = SelectRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumberFinder);

						foreach (RelPackageIdentifierSerialNumber objRelPackageIdentifierSerialNumber in lisRelPackageIdentifierSerialNumber)
						{
							objRelPackageIdentifierSerialNumber.IdCargoReleaseDetail = cargoReleaseDetails.IdCargoReleaseDetail;

							UpdateRelPackageIdentifierSerialNumber(objRelPackageIdentifierSerialNumber);
						}

						// The relation records how much of this reception detail went to the line.
						// DeleteRelCargoReleaseDetailReceptionDetail later adds this Quantity
						// back.
						relCargoReleaseDetailReceptionDetail.IdCargoReleaseDetail = cargoReleaseDetails.IdCargoReleaseDetail;
						relCargoReleaseDetailReceptionDetail.IdReceptionDetail = receptionDetail.IdReceptionDetail;
						relCargoReleaseDetailReceptionDetail.Quantity = receptionDetail.QuantityWithoutStorage;

						InsertRelCargoReleaseDetailReceptionDetail(relCargoReleaseDetailReceptionDetail);

						// The whole unstored quantity now belongs to the release, so it is zeroed
						// on the reception detail, for example 12 becomes 0.
						receptionDetail.QuantityWithoutStorage = 0;
						UpdateReceptionDetail(receptionDetail);
					}

					// Packages of this packing list at the release's location, in the same status,
					// unassigned and received in WMS. Their contents must be justified before any
					// identifier is related.
					blPackageFinder = new BLPackageFinder();
					blPackageFinder.IdPackingList = packingList.IdPackingList;
					blPackageFinder.IdLocation = cargoRelease.IdLocation;
					blPackageFinder.IdStatusWMS = (int)lstCatStatusWMS[0].IdCatalog;
					blPackageFinder.Assigned = false;
					blPackageFinder.WMSReceived = true;
					lisBLPackage = SelectBLPackage(blPackageFinder);

					packageContentFinder = new PackageContentFinder();

					relReceptionPackageContentFinder = new RelReceptionPackageContentFinder();
					// Same content check as Validate(IList<BLPackage>) but applied to every
					// matching package. It runs after the loose details were written, so a failure
					// here relies on the rollback to undo them.
					foreach (BLPackage blPackage in lisBLPackage)
					{
						packageContentFinder.IdBLPackage = blPackage.IdBLPackage;
						lisPackageContent = SelectPackageContent(packageContentFinder);

						foreach (PackageContent packageContent in lisPackageContent)
						{
							relReceptionPackageContentFinder.IdReception = blPackage.IdReception;
							relReceptionPackageContentFinder.IdBLPackage = blPackage.IdBLPackage;
							relReceptionPackageContentFinder.IdYMSLocation = blPackage.IdYMSLocation;
							relReceptionPackageContentFinder.InEquipment = blPackage.InEquipment;
							relReceptionPackageContentFinder.IdPackageContent = packageContent.IdPackageContent;
							lisRelReceptionPackageContent = SelectRelReceptionPackageContent(relReceptionPackageContentFinder);

							// Only the first reception record per content line is compared, and
							// the lookup must return at least one row.
							if (lisRelReceptionPackageContent[0].Difference != lisRelReceptionPackageContent[0].JustifiedQuantity)
							{
								throw new SupplyTrackValidationException("1BLL217"); //Mercancía retenida por faltantes, cartas porte o facturas
							}
						}
					}

					// Identifiers of this packing list not yet on a release or withdrawal (0),
					// active, in the chosen status and unassigned. IdIdentifierP = 0 keeps only
					// those without a parent.
					PackageIdentifierFinder finder = new PackageIdentifierFinder();
					finder.IdPackingList = packingList.IdPackingList;
					finder.IdCargoRelease = 0;
					finder.IdWWithdrawal = 0;
					finder.CargoRelease = true;
					finder.IdLocation = cargoRelease.IdLocation;
					finder.Active = true;
					finder.IdStatusWMS = (int)lstCatStatusWMS[0].IdCatalog;
					finder.Assigned = false;
					finder.IdIdentifierP = 0; //Solo tomar el principal para que al hacer el RelatePackageToCargoRelease llame en la recusividad hasta llegar al último hijo.
					IList<PackageIdentifier> lisPackageIdentifier = SelectPackageIdentifier(finder);

					// Each root relates itself, then every descendant.
					// SelectPackageIdentifierChild returns the whole subtree flattened, not just
					// direct children.
					foreach (PackageIdentifier packageIdentifier in lisPackageIdentifier)
					{
						RelatePackageToCargoRelease(packageIdentifier, false, idCargoRelease, idDestinationLocation, packingList.IdPackingList, cargoRelease.IdLocation, packageIdentifier.IdPackageIdentifier, equipmentNumber, paymentType, packageIdentifier.IdStatusWMS);

						IList<PackageIdentifier> lisPackageIdentifierChild = SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier);
						foreach (PackageIdentifier packageIdentifierChild in lisPackageIdentifierChild)
						{							
							// Descendants pass child = true, the root's id and the root's status.
							// The detail lines they create are linked to the root, and only the
							// root moves storage.
							RelatePackageToCargoRelease(packageIdentifierChild, true, idCargoRelease, idDestinationLocation, packingList.IdPackingList, cargoRelease.IdLocation, packageIdentifier.IdPackageIdentifier, equipmentNumber, paymentType, packageIdentifier.IdStatusWMS);
						}
					}
				}

				// History rows are written inside the same transaction, before commit, so they
				// share the fate of the inventory changes that caused them.
				CreateHistoryEntriesForAllUpdatedInventory();

				mapper.CommitTransaction();
			}
			catch (SupplyTrackException e)
			{
				// Pending inventory entries are dropped so a failed attempt leaves nothing behind
				// for a later call on the same instance.
				lstUpdatedInventory.Clear();
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				lstUpdatedInventory.Clear();
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

        private void SearchForChildren(IList<PackageIdentifier> lisPackageIdentifierChild, int idCargoRelease, int idDestinationLocation, int some, int IdLocation)
        {}

		public void AddMerchandise(int idCargoRelease, int idDestinationLocation, IList<ReceptionDetail> lisReceptionDetail, IList<BLPackage> lisBLPackage, IList<int> IdsCustomer)
		{
			if (idCargoRelease < 0)
			{
				throw new SupplyTrackValidationException("1BLL209"); //The cargo release is required.
			}

			if (idDestinationLocation < 1)
			{
				throw new SupplyTrackValidationException("1BLL208"); //The destination location is required.
			}

			try
			{
				// Everything below, including package validation, runs in one transaction that is
				// rolled back on any exception.
				mapper.BeginTransaction();

				// Only the packages are validated here. The reception details are taken as given
				// apart from the lookups inside the loop.
				Validate(lisBLPackage);

				// The header's location is the origin for inventory deductions and release detail
				// lookups.
				CargoRelease cargoRelease = SelectCargoRelease(idCargoRelease);

				ReceptionDetail objReceptionDetail = new ReceptionDetail();

				PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
				PackingListDetail packingListDetail;

				// One detail object serves every reception detail. The fields set inside the loop
				// are the ones that change. IdPackingListDetail is assigned only when the
				// UpdatePurchaseInvoiceItem setting is on.
				CargoReleaseDetails cargoReleaseDetail = new CargoReleaseDetails();
				cargoReleaseDetail.IdCargoRelease = idCargoRelease;
				cargoReleaseDetail.IdDestinationLocation = idDestinationLocation;

				RelCargoReleaseDetailReceptionDetail relCargoReleaseDetailReceptionDetail = new RelCargoReleaseDetailReceptionDetail();

				RelCargoReleaseDetailFinder relCargoReleaseDetailReceptionDetailFinder = new RelCargoReleaseDetailFinder();
				IList<RelCargoReleaseDetailReceptionDetail> lisRelCargoReleaseDetailReceptionDetail = new List<RelCargoReleaseDetailReceptionDetail>();
				// This relation DAL is used directly below to select an existing relation and to
				// update its quantity.
				RelCargoReleaseDetailReceptionDetailDAL relCargoReleaseDetailReceptionDetailDAL = new RelCargoReleaseDetailReceptionDetailDAL();

				RelPackageIdentifierSerialNumberFinder relPackageIdentifierSerialNumberFinder = new RelPackageIdentifierSerialNumberFinder();
				IList<RelPackageIdentifierSerialNumber> lisRelPackageIdentifierSerialNumber;

				StorageWMS storageWMS = new StorageWMS();

				// position follows the index of lisReceptionDetail so that IdsCustomer can be
				// matched to details by position.
				int position = -1;
				foreach (ReceptionDetail receptionDetail in lisReceptionDetail)
				{
					position++;

					storageWMS = new StorageWMS();
					// A detail taken from WMS storage splits its storage record. The parent record
					// keeps the remaining stock, and a new child record holds the quantity removed
					// as a negative amount.
					if(receptionDetail.IdStorageWMS > 0)
					{
						// Parent InStock is reduced first. Example: 50 in stock, QuantityCUM 8, so
						// the parent is saved with 42.
						storageWMS = SelectStorageWMS(receptionDetail.IdStorageWMS);
						storageWMS.InStock -= receptionDetail.QuantityCUM;
						UpdateStorageWMS(storageWMS);//modificar stock actual de storagewms original.
						// The same object is then turned into the child: Quantity −8, InStock 0,
						// current date and user, IdStorageWMSP pointing at the parent. This reuse
						// is why the parent update must come first.
						storageWMS.Quantity = receptionDetail.QuantityCUM*(-1);
						storageWMS.InStock = 0;
						storageWMS.Date = System.DateTime.Now;
						storageWMS.Login = login;
						// After InsertStorageWMS, storageWMS.IdStorageWMS holds the child id.
						// Serial numbers and the relation below point at the child, not the
						// parent.
						storageWMS.IdStorageWMSP = storageWMS.IdStorageWMS; //save idStorageWMSP
						storageWMS.IdStorageWMS = InsertStorageWMS(storageWMS);//hijo con cantidad a surtir qty * -1
					}

					// The stored reception detail is reloaded so that its own quantities and
					// serial list are updated and saved, not the caller's copy.
					objReceptionDetail = SelectReceptionDetail(receptionDetail.IdReceptionDetail);
					packingListDetailFinder.IdPackingListDetail = objReceptionDetail.IdPackingListDetail;
					packingListDetail = SelectPackingListDetail(packingListDetailFinder)[0];

					cargoReleaseDetail.IdPackingList = packingListDetail.IdPackingList;
					// The setting is read for each detail. When on, lines are also told apart by
					// packing list detail, because AddCargoReleaseDetail adds the same field to
					// its match.
					if (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("UpdatePurchaseInvoiceItem").BoolResult)
					{
						cargoReleaseDetail.IdPackingListDetail = packingListDetail.IdPackingListDetail;
					}
					cargoReleaseDetail.IdPart = packingListDetail.IdPart;
					cargoReleaseDetail.IdModel = packingListDetail.IdModel;
					cargoReleaseDetail.Description = packingListDetail.PartModelDescription;
					cargoReleaseDetail.IdSupplier = packingListDetail.IdSupplier;

					// Customers are matched by position. Example: three details with IdsCustomer
					// [11] give 11 for the first and −1 for the others, because the failed index
					// is caught. A null or empty list gives −1 for all.
					if (IdsCustomer != null && IdsCustomer.Count > 0)
					{
						try
						{
							cargoReleaseDetail.IdCustomer = IdsCustomer[position];
						}
						catch (Exception) { cargoReleaseDetail.IdCustomer = -1; }
					}
					else
					{
						cargoReleaseDetail.IdCustomer = -1;
					}

					cargoReleaseDetail.IdReceptionDetail = objReceptionDetail.IdReceptionDetail;
					cargoReleaseDetail.IdInvoiceDetail = packingListDetail.IdInvoiceDetail;
					// Required and shipped both equal the quantity chosen, with nothing missing or
					// pending. AddCargoReleaseDetail may still fold it into an existing line's
					// pending quantity.
					cargoReleaseDetail.RequiredQuantity = receptionDetail.QuantityCUM;
					cargoReleaseDetail.ShippedQuantity = receptionDetail.QuantityCUM;
					cargoReleaseDetail.MissingQuantity = 0;
					cargoReleaseDetail.PendingQuantity = 0;
					cargoReleaseDetail.IdCUM = packingListDetail.IdCUM;
					cargoReleaseDetail.IdReleaseDetail = GetIdReleaseDetail(cargoRelease.IdLocation, idDestinationLocation, packingListDetail);
					
					// Stock taken from WMS keeps the status copied from the parent storage record
					// into the child; otherwise the reception detail's status is used.
					cargoReleaseDetail.IdStatusWMS = receptionDetail.IdStorageWMS > 0 ? storageWMS.IdStatusWMS : objReceptionDetail.IdStatusWMS;
					cargoReleaseDetail.IdCargoReleaseDetail = AddCargoReleaseDetail(cargoReleaseDetail, cargoRelease.IdLocation);

					// Unstored quantity drops by what is released. Example: 20 − 8 = 12 stays
					// available on the reception detail.
					objReceptionDetail.QuantityWithoutStorage -= receptionDetail.QuantityCUM;
					UpdateReceptionDetail(objReceptionDetail);

					// Countdown of serial-number rows still to move. Each row counts as one unit
					// of QuantityCUM.
					decimal qtyStored = receptionDetail.QuantityCUM;

					// The finder is shared by both serial passes. The storage filter uses the
					// caller's original storage id (0 when not stored), and IdCargoReleaseDetail 0
					// limits it to rows not yet on a line.
					relPackageIdentifierSerialNumberFinder.IdPackingListDetail = objReceptionDetail.IdPackingListDetail;
					relPackageIdentifierSerialNumberFinder.IdReceptionDetail = objReceptionDetail.IdReceptionDetail;
					relPackageIdentifierSerialNumberFinder.IdStorageWMS = (receptionDetail.IdStorageWMS < 1) ? 0 : receptionDetail.IdStorageWMS;
					relPackageIdentifierSerialNumberFinder.IdCargoReleaseDetail = 0;

					// First pass: the serial numbers listed on the stored reception detail. Each
					// lookup's first row is moved to the new line and to the child storage record,
					// until the countdown reaches zero.
					foreach (RelPackageIdentifierSerialNumber objRelPackageIdentifierSerialNumber in objReceptionDetail.LstRPISerialNumber)
					{
						relPackageIdentifierSerialNumberFinder.IdSerialNumber = objRelPackageIdentifierSerialNumber.IdSerialNumber;
						lisRelPackageIdentifierSerialNumber = SelectRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumberFinder);

						// Requires each listed serial number to still match a free row, since
						// index 0 is read directly.
						lisRelPackageIdentifierSerialNumber[0].IdCargoReleaseDetail = cargoReleaseDetail.IdCargoReleaseDetail;
						lisRelPackageIdentifierSerialNumber[0].IdStorageWMS = storageWMS.IdStorageWMS;

						UpdateRelPackageIdentifierSerialNumber(lisRelPackageIdentifierSerialNumber[0]);

						qtyStored--;

						if (qtyStored == 0)
						{
							break;
						}
					}

					// Second pass, only if units remain. Example: QuantityCUM 5 with 3 listed
					// serials leaves 2, which are taken from the rows matched with IdSerialNumber
					// −1 in the order returned.
					if (qtyStored > 0)
					{
						relPackageIdentifierSerialNumberFinder.IdSerialNumber = -1;
						lisRelPackageIdentifierSerialNumber = SelectRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumberFinder);

						foreach (RelPackageIdentifierSerialNumber objRelPackageIdentifierSerialNumber in lisRelPackageIdentifierSerialNumber)
						{
							objRelPackageIdentifierSerialNumber.IdCargoReleaseDetail = cargoReleaseDetail.IdCargoReleaseDetail;
							objRelPackageIdentifierSerialNumber.IdStorageWMS = storageWMS.IdStorageWMS;

							UpdateRelPackageIdentifierSerialNumber(objRelPackageIdentifierSerialNumber);

							qtyStored--;

							if (qtyStored == 0)
							{
								break;
							}
						}
					}

					// The relation is keyed by detail line plus reception detail. A merged line
					// can meet the same reception detail again, so an existing row accumulates
					// instead of being duplicated.
					relCargoReleaseDetailReceptionDetail.IdCargoReleaseDetail = cargoReleaseDetail.IdCargoReleaseDetail;
					relCargoReleaseDetailReceptionDetail.IdReceptionDetail = objReceptionDetail.IdReceptionDetail;
					relCargoReleaseDetailReceptionDetail.Quantity = receptionDetail.QuantityCUM;
					relCargoReleaseDetailReceptionDetail.IdStorageWMS = storageWMS.IdStorageWMS;
					relCargoReleaseDetailReceptionDetailFinder.IdCargoReleaseDetail = relCargoReleaseDetailReceptionDetail.IdCargoReleaseDetail;
					relCargoReleaseDetailReceptionDetailFinder.IdReceptionDetail = relCargoReleaseDetailReceptionDetail.IdReceptionDetail;
					// Looked up by the finder's two ids, both set just above from the current
					// relation.
					lisRelCargoReleaseDetailReceptionDetail = relCargoReleaseDetailReceptionDetailDAL.Select(relCargoReleaseDetailReceptionDetailFinder);
					if (lisRelCargoReleaseDetailReceptionDetail.Count == 0)
					{
						InsertRelCargoReleaseDetailReceptionDetail(relCargoReleaseDetailReceptionDetail);
					}
					else
					{
						// Accumulates on the existing row. Example: 4 already related plus 8 now
						// gives a saved quantity of 12.
						relCargoReleaseDetailReceptionDetail.Quantity = relCargoReleaseDetailReceptionDetail.Quantity + lisRelCargoReleaseDetailReceptionDetail[0].Quantity;
						relCargoReleaseDetailReceptionDetailDAL.Update(relCargoReleaseDetailReceptionDetail);
					}
				}

				PackageIdentifier offsetParent = new PackageIdentifier();
				PackageIdentifierFinder pidFinder = new PackageIdentifierFinder();
				PackageIdentifier offsetChild;

				// Packages follow the loose details. For each package, the caller's chosen
				// identifiers are used first, then more are pulled from stock until Quantity
				// identifiers have been related.
				foreach (BLPackage packages in lisBLPackage)
				{
					// Countdown of identifiers still to relate for this package, starting from the
					// requested package count.
					int cantidadEmpaques = packages.Quantity;

					foreach (PackageIdentifier packageIdentifier in packages.LstPackageIdentifier)
					{
						// Each chosen identifier is reloaded by id so that its current storage and
						// status are used.
						offsetParent = SelectPackageIdentifier(packageIdentifier.IdPackageIdentifier);

						// −1 is passed as the packing list, and null as equipment and payment
						// type, because loose merchandise is not tied to a cross-dock packing
						// list.
						RelatePackageToCargoRelease(offsetParent, false, idCargoRelease, idDestinationLocation, -1, cargoRelease.IdLocation, offsetParent.IdPackageIdentifier, null, null, offsetParent.IdStatusWMS);

						// The whole subtree is related with child = true, linked to this root and
						// given the root's status, so a nested pallet moves as one unit.
						IList<PackageIdentifier> lisPackageIdentifierChild = SelectPackageIdentifierChild(offsetParent.IdPackageIdentifier);
						foreach (PackageIdentifier packageIdentifierChild in lisPackageIdentifierChild)
						{
							offsetChild = packageIdentifierChild;
							RelatePackageToCargoRelease(offsetChild, true, idCargoRelease, idDestinationLocation, -1, cargoRelease.IdLocation, offsetParent.IdPackageIdentifier, null, null, offsetParent.IdStatusWMS);
						}

						// Only roots count against the package quantity. Their descendants do not
						// use up the countdown.
						cantidadEmpaques--;

						if (cantidadEmpaques == 0)
						{
							break;
						}
					}

					// Fewer identifiers chosen than requested. Example: Quantity 5 with 2 chosen
					// leaves 3, which are taken from the query below in the order returned.
					if (cantidadEmpaques > 0)
					{
						// Free identifiers of this package and reception: no release or withdrawal
						// (0) and WithActiveParent false.
						pidFinder = new PackageIdentifierFinder();
						pidFinder.IdBLPackage = packages.IdBLPackage;
						pidFinder.IdReception = packages.IdReception;
						pidFinder.IdCargoRelease = 0;
						pidFinder.IdWWithdrawal = 0;
						pidFinder.WithActiveParent = false;

						// Non-WMS packages are located by yard location and the in-equipment flag;
						// WMS packages by their WMS location.
						if (packages.IdWMSLocation < 1)
						{
                            pidFinder.IdYMSLocation = packages.IdYMSLocation;
							pidFinder.InEquipment = packages.InEquipment;
						}
						else
						{
							pidFinder.IdWMSLocation = packages.IdWMSLocation;
						}

						IList<PackageIdentifier> lisPackageIdentifier = SelectPackageIdentifier(pidFinder);

						foreach (PackageIdentifier packageIdentifier in lisPackageIdentifier)
						{
							RelatePackageToCargoRelease(packageIdentifier, false, idCargoRelease, idDestinationLocation, -1, cargoRelease.IdLocation, packageIdentifier.IdPackageIdentifier, null, null, packageIdentifier.IdStatusWMS);

							IList<PackageIdentifier> lisPackageIdentifierChild = SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier);
							foreach (PackageIdentifier packageIdentifierChild in lisPackageIdentifierChild)
							{
								offsetChild = packageIdentifierChild;
								RelatePackageToCargoRelease(offsetChild, true, idCargoRelease, idDestinationLocation, -1, cargoRelease.IdLocation, packageIdentifier.IdPackageIdentifier, null, null, packageIdentifier.IdStatusWMS);
							}

							cantidadEmpaques--;

							if (cantidadEmpaques == 0)
							{
								break;
							}
						}
					}
				}

				// History for every inventory row touched by both loops is written in the
				// transaction just before commit.
				CreateHistoryEntriesForAllUpdatedInventory();

				mapper.CommitTransaction();
			}
			catch (SupplyTrackException e)
			{
				// Pending inventory entries are discarded before rollback so they are not written
				// by a later operation on this instance.
				lstUpdatedInventory.Clear();
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				lstUpdatedInventory.Clear();
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		// Cada vez que se actualiza el inventario, se añade a una lista de pendientes de generar
		// la entrada en InventoryHistoricalMovement.
		private void CreateHistoryEntriesForAllUpdatedInventory()
		{
			// One history movement per tracked inventory row, using the Stock the entry holds now.
			// After several changes to one row in an operation, that is the final value.
			foreach (Inventory inventory in lstUpdatedInventory)
			{
				AddInventoryHistory(inventory);
			}
			// Emptied after writing so the next operation on this instance starts with no pending
			// entries.
			lstUpdatedInventory.Clear();
		}

		/// <summary>
		/// Inserts the header, writes the new id back onto the argument and returns it. Insert
		/// relies on the write-back when it builds destination links.
		/// </summary>
		private int InsertCargoRelease(CargoRelease cargoRelease)
		{
			SupplyTrack.DAL.CargoReleaseDAL cargoReleaseDAL = new SupplyTrack.DAL.CargoReleaseDAL();
			cargoReleaseDAL.Map = mapper;

			try
			{
				cargoRelease.IdCargoRelease = cargoReleaseDAL.Insert(cargoRelease);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CargoReleaseDAL; Method:Insert;\n" + Ex.Message);
			}

			return cargoRelease.IdCargoRelease;
		}

		/// <summary>
		/// Inserts a detail line and returns its new id, which is also stored on the argument.
		/// AddCargoReleaseDetail is the only caller and assigns the result again.
		/// </summary>
		private int InsertCargoReleaseDetail(CargoReleaseDetails cargoReleaseDetail)
		{
			SupplyTrack.DAL.CargoReleaseDetailsDAL cargoReleaseDetailDAL = new SupplyTrack.DAL.CargoReleaseDetailsDAL();
			cargoReleaseDetailDAL.Map = mapper;

			try
			{
				cargoReleaseDetail.IdCargoReleaseDetail = cargoReleaseDetailDAL.Insert(cargoReleaseDetail);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CargoReleaseDetailDAL; Method:Insert;\n" + Ex.Message);
			}

			return cargoReleaseDetail.IdCargoReleaseDetail;
		}

		/// <summary>
		/// Inserts one release-to-destination link through the DAL's InsertRelCargoRelease method,
		/// inside the current session.
		/// </summary>
		private void InsertRelCargoReleaseDestination(RelCargoReleaseDestination relCargoReleaseDestination)
		{
			SupplyTrack.DAL.RelCargoReleaseDestinationDAL relPDL = new SupplyTrack.DAL.RelCargoReleaseDestinationDAL();
			relPDL.Map = mapper;

			try
			{
				relPDL.InsertRelCargoRelease(relCargoReleaseDestination);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelCargoReleaseDestination; Method:Insert;\n" + Ex.Message);
			}

		}

		/// <summary>
		/// Inserts a detail-line-to-reception-detail relation, including the quantity and, for
		/// AddMerchandise, the child storage id.
		/// </summary>
		private void InsertRelCargoReleaseDetailReceptionDetail(RelCargoReleaseDetailReceptionDetail relCargoReleaseDetailReceptionDetail)
		{
			SupplyTrack.DAL.RelCargoReleaseDetailReceptionDetailDAL relCRDRDDAL = new SupplyTrack.DAL.RelCargoReleaseDetailReceptionDetailDAL();
			relCRDRDDAL.Map = mapper;

			try
			{
				relCRDRDDAL.Insert(relCargoReleaseDetailReceptionDetail);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelCargoReleaseDetailReceptionDetailDAL; Method:Insert;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Inserts a detail-line-to-root-identifier link, used by RelatePackageToCargoRelease.
		/// </summary>
		private void InsertRelCargoReleaseDetailPackageIdentifier(RelCargoReleaseDetailPackageIdentifier relCargoReleaseDetailPackageIdentifier)
		{
			SupplyTrack.DAL.RelCargoReleaseDetailPackageIdentifierDAL relCRDPIDAL = new SupplyTrack.DAL.RelCargoReleaseDetailPackageIdentifierDAL();
			relCRDPIDAL.Map = mapper;

			try
			{
				relCRDPIDAL.Insert(relCargoReleaseDetailPackageIdentifier);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelCargoReleaseDetailPackageIdentifierDAL; Method:Insert;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Inserts a new inventory row and returns its id. UpdateLocationInventory stores the id on
		/// the object before tracking it for history.
		/// </summary>
		private int InsertInventory(Inventory inventory)
		{
			SupplyTrack.DAL.InventoryDAL inventoryDAL = new SupplyTrack.DAL.InventoryDAL();
			inventoryDAL.Map = mapper;

			try
			{
				return inventoryDAL.Insert(inventory);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:InventoryDAL; Method:Insert;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Inserts a storage record, stores the new id on the argument and returns it. Callers
		/// assign the result back to the same object.
		/// </summary>
		private int InsertStorageWMS(StorageWMS storageWMS)
		{
			SupplyTrack.DAL.StorageWMSDAL storageWMSDAL = new SupplyTrack.DAL.StorageWMSDAL();
			storageWMSDAL.Map = mapper;

			try
			{
				storageWMS.IdStorageWMS = storageWMSDAL.Insert(storageWMS);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:StorageWMSDAL; Method:Insert;\n" + Ex.Message);
			}

			return storageWMS.IdStorageWMS;
		}

		/// <summary>
		/// Central step for every detail line: merge into a matching line or insert a new one, then
		/// update the linked release detail and deduct origin inventory. Returns the id of the line
		/// that now holds the quantity. The argument's IdCargoReleaseDetail is overwritten with
		/// that id.
		/// </summary>
		private int AddCargoReleaseDetail(CargoReleaseDetails cargoReleaseDetail, int idLocation)
		{
			CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder();
			cargoReleaseDetailFinder.IdCargoRelease = cargoReleaseDetail.IdCargoRelease;
			cargoReleaseDetailFinder.IdDestinationLocation = cargoReleaseDetail.IdDestinationLocation;
			// Packing list values below 1 (AddMerchandise passes −1) are searched as 0, so
			// loose-merchandise lines match each other.
			cargoReleaseDetailFinder.IdPackingList = (cargoReleaseDetail.IdPackingList < 1) ? 0 : cargoReleaseDetail.IdPackingList;
			cargoReleaseDetailFinder.IdPart = cargoReleaseDetail.IdPart;
			cargoReleaseDetailFinder.IdModel = cargoReleaseDetail.IdModel;
			cargoReleaseDetailFinder.IdSupplier = cargoReleaseDetail.IdSupplier;
			cargoReleaseDetailFinder.IdCustomer = cargoReleaseDetail.IdCustomer;
			cargoReleaseDetailFinder.IdReleaseDetail = cargoReleaseDetail.IdReleaseDetail;
			cargoReleaseDetailFinder.IdStatusWMS = cargoReleaseDetail.IdStatusWMS;
			cargoReleaseDetailFinder.IdInvoiceDetail = cargoReleaseDetail.IdInvoiceDetail;
			// The match key spans destination, packing list, item, supplier, customer, release
			// detail, status, invoice detail and reception detail. Lines differing in any of these
			// stay separate.
			cargoReleaseDetailFinder.IdReceptionDetail = cargoReleaseDetail.IdReceptionDetail;//This is the best place because the whole idea is to agrupate by idReceptionDetail, but we don't know why this new argument was added to the cargoReleaseDetail.
			// Same setting as in AddMerchandise: when on, the packing list detail is part of the
			// key.
			if(new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("UpdatePurchaseInvoiceItem").BoolResult)
			{cargoReleaseDetailFinder.IdPackingListDetail = cargoReleaseDetail.IdPackingListDetail;}
			IList<CargoReleaseDetails> lstCargoReleaseDetails = SelectCargoReleaseDetail(cargoReleaseDetailFinder);

			// shippedQuantity is the amount that actually leaves stock. The merge branch can
			// reduce it below the incoming ShippedQuantity.
			decimal shippedQuantity = cargoReleaseDetail.ShippedQuantity;
			// Set when an existing line's pending quantity fully absorbs the new amount. Inventory
			// is then left untouched.
			bool noReleaseDetailRequired = false;
			if (lstCargoReleaseDetails.Count == 0)
			{
					cargoReleaseDetailFinder = new CargoReleaseDetailFinder();
					cargoReleaseDetailFinder.IdCargoRelease = cargoReleaseDetail.IdCargoRelease;
					// MaxItem asks for the line with the highest Item on this release, to number
					// the new line after it.
					cargoReleaseDetailFinder.MaxItem = true;
					lstCargoReleaseDetails = SelectCargoReleaseDetail(cargoReleaseDetailFinder);
					if (lstCargoReleaseDetails.Count == 0)
					{
						// The first line of a release is numbered 10.
						cargoReleaseDetail.Item = 10;
					}
					else
					{
						// Lines are numbered in steps of 10. Example: highest Item 30 gives 40.
						cargoReleaseDetail.Item = lstCargoReleaseDetails[0].Item + 10;
					}

					cargoReleaseDetail.IdCargoReleaseDetail = InsertCargoReleaseDetail(cargoReleaseDetail);
			}
			else
			{
				// Merge branch: the first matching line receives the incoming quantity.
				CargoReleaseDetails objCargoReleaseDetail = lstCargoReleaseDetails[0];

				// The incoming quantity first covers what the line still had pending.
				objCargoReleaseDetail.PendingQuantity -= cargoReleaseDetail.ShippedQuantity;
				// Nothing left pending: the excess becomes extra shipped and required quantity,
				// and only that excess leaves stock. Example: pending 3, incoming 5 gives −2, so
				// shippedQuantity 2, required +2, shipped +2.
				if (objCargoReleaseDetail.PendingQuantity <= 0)
				{
					shippedQuantity = objCargoReleaseDetail.PendingQuantity * (-1);
					// The negated pending value is the excess over what was owed. Example: pending
					// −2 adds 2.
					objCargoReleaseDetail.RequiredQuantity += objCargoReleaseDetail.PendingQuantity * (-1);
					objCargoReleaseDetail.ShippedQuantity += objCargoReleaseDetail.PendingQuantity * (-1);
					// Missing is recomputed from the new totals. It is 0 when required and shipped
					// grew by the same excess.
					objCargoReleaseDetail.MissingQuantity = objCargoReleaseDetail.RequiredQuantity - objCargoReleaseDetail.ShippedQuantity;
					objCargoReleaseDetail.PendingQuantity = 0;
				}
				else
				{
					// Pending still positive. Example: pending 6, incoming 4 leaves 2 pending. The
					// line's shipped total is unchanged and inventory is not deducted.
					noReleaseDetailRequired = true;
				}

				// The merged line is saved in both cases, including the reduced pending quantity.
				UpdateCargoReleaseDetail(objCargoReleaseDetail);
				cargoReleaseDetail.IdCargoReleaseDetail = objCargoReleaseDetail.IdCargoReleaseDetail;
			}

			// The release detail is updated only when GetIdReleaseDetail found one (it returns −1
			// otherwise). It receives shippedQuantity, which in the absorbed case is still the
			// full incoming amount.
			if(cargoReleaseDetail.IdReleaseDetail > 0)
			{
				UpdateReleaseDetail(cargoReleaseDetail.IdReleaseDetail, shippedQuantity);
			}


			// Inventory moves only for quantity added to ShippedQuantity: new lines and merge
			// excess. DeleteCargoReleaseDetail returns ShippedQuantity, which puts back what this
			// method deducted.
			if (shippedQuantity != 0 && !noReleaseDetailRequired)
			{
				Inventory inventory = new Inventory();
				inventory.IdLocation = idLocation;
				inventory.IdPart = cargoReleaseDetail.IdPart;
				inventory.IdModel = cargoReleaseDetail.IdModel;
				inventory.IdSupplier = cargoReleaseDetail.IdSupplier;
				inventory.IdCustomer = cargoReleaseDetail.IdCustomer;
				inventory.IdCUM = cargoReleaseDetail.IdCUM;
				// Stock is a negative delta. Example: shipping 8 applies −8 to the origin's
				// inventory row for this item, customer, CUM and status.
				inventory.Stock = shippedQuantity * -1;
				inventory.IdStatusWMS = cargoReleaseDetail.IdStatusWMS;

				UpdateLocationInventory(inventory);
			}

			// The line id is returned so callers can attach serial numbers, relations and package
			// links to the line that holds the quantity.
			return cargoReleaseDetail.IdCargoReleaseDetail;
		}

		/// <summary>
		/// Puts one package identifier on the release. Every packing list detail linked to the
		/// identifier becomes, or merges into, a detail line, and each line is linked once to the
		/// root identifier. A root stored in WMS gets its storage split. Finally the identifier is
		/// stamped with release, storage and destination.
		/// </summary>
		private void RelatePackageToCargoRelease(PackageIdentifier packageIdentifier, bool child, int idCargoRelease, int idDestinationLocation, int idPackingList, int idLocation, int idPackageIdentifierRoot, string equipmentNumber, string paymentType, int idStatusWMS)
		{
			// MainId is this identifier, so the lookup returns the packing list details packed
			// inside it.
			RelFinder relFinder = new RelFinder();
			relFinder.MainId = packageIdentifier.IdPackageIdentifier;
			IList<RelPackageIdentifierPackingListDetail> lisRelPackageIdentifierPackingListDetail = SelectRelPackageIdentifierPackingListDetail(relFinder);

			PackingListDetailFinder finder = new PackingListDetailFinder();
			PackingListDetail packingListDetail;

			RelCargoReleaseDetailFinder relCargoReleaseDetailFinder = new RelCargoReleaseDetailFinder();
			IList<RelCargoReleaseDetailPackageIdentifier> lisRelCargoReleaseDetailPackageIdentifier;
			RelCargoReleaseDetailPackageIdentifier relCargoReleaseDetailPackageIdentifier = new RelCargoReleaseDetailPackageIdentifier();

			CargoReleaseDetails cargoReleaseDetails = new CargoReleaseDetails();
			cargoReleaseDetails.IdCargoRelease = idCargoRelease;
			cargoReleaseDetails.IdDestinationLocation = idDestinationLocation;
			cargoReleaseDetails.IdPackingList = idPackingList;
			// Equipment number and payment type are copied only when given. AddMerchandise passes
			// null, leaving the object's defaults.
			if (!string.IsNullOrEmpty(equipmentNumber)) cargoReleaseDetails.EquipmentNumber = equipmentNumber;
			if (!string.IsNullOrEmpty(paymentType)) cargoReleaseDetails.PaymentType = paymentType;
			ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();

			// One detail object is reused for every linked packing list detail. All fields it
			// depends on are reassigned each pass.
			foreach (RelPackageIdentifierPackingListDetail objRelPackageIdentifierPackingListDetail in lisRelPackageIdentifierPackingListDetail)
			{
				finder.IdPackingListDetail = objRelPackageIdentifierPackingListDetail.IdPackingListDetail;
				packingListDetail = SelectPackingListDetail(finder)[0];
				cargoReleaseDetails.IdPart = packingListDetail.IdPart;
				cargoReleaseDetails.IdModel = packingListDetail.IdModel;
				cargoReleaseDetails.Description = packingListDetail.PartModelDescription;
				cargoReleaseDetails.IdSupplier = packingListDetail.IdSupplier;
				cargoReleaseDetails.IdCustomer = packingListDetail.IdCustomer;
				// The package quantity counts justified units as received. Example: QtyCUM 9 plus
				// JustifiedQuantity 1 gives required and shipped 10.
				cargoReleaseDetails.RequiredQuantity = objRelPackageIdentifierPackingListDetail.QtyCUM + objRelPackageIdentifierPackingListDetail.JustifiedQuantity;
				cargoReleaseDetails.ShippedQuantity = objRelPackageIdentifierPackingListDetail.QtyCUM + objRelPackageIdentifierPackingListDetail.JustifiedQuantity;
				cargoReleaseDetails.MissingQuantity = 0;
				cargoReleaseDetails.PendingQuantity = 0;
				cargoReleaseDetails.IdCUM = packingListDetail.IdCUM;
				// Looked up for the origin location and this destination, from the item's order
				// detail. −1 when none.
				cargoReleaseDetails.IdReleaseDetail = GetIdReleaseDetail(idLocation, idDestinationLocation, packingListDetail);
                // Descendants use the root's status, passed in by the caller, so all lines of one
                // package share a status.
                cargoReleaseDetails.IdStatusWMS = idStatusWMS;

				cargoReleaseDetails.IdCargoReleaseDetail = AddCargoReleaseDetail(cargoReleaseDetails, idLocation);

				// The link is made to the root identifier, not to this one. Lines created for
				// descendants are therefore found through their root.
				relCargoReleaseDetailFinder.IdCargoReleaseDetail = cargoReleaseDetails.IdCargoReleaseDetail;
				relCargoReleaseDetailFinder.IdPackageIdentifier = idPackageIdentifierRoot;
				lisRelCargoReleaseDetailPackageIdentifier = SelectRelCargoReleaseDetailPackageIdentifier(relCargoReleaseDetailFinder);
				// A line already linked to the root (for example after merging) is not linked
				// again.
				if (lisRelCargoReleaseDetailPackageIdentifier.Count == 0)
				{
					relCargoReleaseDetailPackageIdentifier.IdCargoReleaseDetail = cargoReleaseDetails.IdCargoReleaseDetail;
					relCargoReleaseDetailPackageIdentifier.IdPackageIdentifier = idPackageIdentifierRoot;
					InsertRelCargoReleaseDetailPackageIdentifier(relCargoReleaseDetailPackageIdentifier);
				}
			}

			// A fresh object. Children, and roots without storage, end up stamping the identifier
			// with the IdStorageWMS of a new, empty StorageWMS.
			StorageWMS storageWMS = new StorageWMS();

			if (child == false)
			{
				// Only a root stored in WMS moves storage. Descendants travel inside it.
				if (packageIdentifier.IdStorageWMS > 0)
				{
					storageWMS = SelectStorageWMS(packageIdentifier.IdStorageWMS);
					// The parent storage record is emptied.
					// DeleteRelCargoReleaseDetailPackageIdentifier sets it back to 1.
					storageWMS.InStock = 0;
					UpdateStorageWMS(storageWMS);

					// The same object then becomes a child record removing one whole package
					// (Quantity −1) from the parent it now points to. The parent must be saved
					// before this reuse.
					storageWMS.Quantity = -1;
					storageWMS.InStock = 0;
					storageWMS.Date = System.DateTime.Now;
					storageWMS.Login = login;
					// After the insert at the next line, IdStorageWMS holds the child id that is
					// written onto the identifier.
					storageWMS.IdStorageWMSP = storageWMS.IdStorageWMS; //save idStorageWMSP
					storageWMS.IdStorageWMS = InsertStorageWMS(storageWMS);
				}
			}

			// Stamping the release, storage and destination is what marks the identifier as
			// assigned. Delete paths reset these to −1.
			packageIdentifier.IdCargoRelease = idCargoRelease;
			packageIdentifier.IdStorageWMS = storageWMS.IdStorageWMS;
			packageIdentifier.IdDestinationLocation = idDestinationLocation;
			UpdatePackageIdentifier(packageIdentifier);
		}

		/// <summary>
		/// Updates a header and adds destination links for locations not yet linked. Links for
		/// locations removed from the list are kept. Runs inside a caller's open session without
		/// committing it, or opens and commits its own transaction. On failure the catches roll
		/// back whenever a session is active, including one opened by the caller.
		/// </summary>
		public override void Update(CargoRelease cargoRelease)
		{
			try
			{
				// Records whether a session existed on entry, so that only a transaction this
				// method began is committed here.
				bool sessionStarted = false;

				if (mapper.IsSessionStarted)
				{
					sessionStarted = true;
				}
				else
				{
					mapper.BeginTransaction();
				}

				// update = true lets the record keep its own number; see the duplicate rule in
				// Validate.
				Validate(cargoRelease, true);

				UpdateCargoRelease(cargoRelease);

				// The release id is set on the link object once. Only the destination changes per
				// insert.
				RelFinder rf = new RelFinder();
				rf.MainId = cargoRelease.IdCargoRelease;
				IList<RelCargoReleaseDestination> lisRelCargoReleaseDestination;
				RelCargoReleaseDestination relCargoReleaseDestination = new RelCargoReleaseDestination();
				relCargoReleaseDestination.IdCargoRelease = cargoRelease.IdCargoRelease;

				// Same duplicate guard as Insert: a location already linked, or repeated in the
				// list, is not inserted twice.
				foreach (Ubicacion location in cargoRelease.LstDestinationLocation)
				{
					rf.SecondaryId = location.IdUbicacion;
					lisRelCargoReleaseDestination = SelectRelCargoReleaseDestination(rf);
					if (lisRelCargoReleaseDestination.Count == 0)
					{
						relCargoReleaseDestination.IdDestinationLocation = location.IdUbicacion;
						InsertRelCargoReleaseDestination(relCargoReleaseDestination);
					}
				}

				// A transaction owned by the caller is left open for the caller to commit.
				if (!sessionStarted)
				{
					mapper.CommitTransaction();
				}
			}
			catch (SupplyTrackException e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Persists header fields through the DAL in the current session. Used by Update and by
		/// CloseCargoRelease to set DocumentStatus.
		/// </summary>
		private void UpdateCargoRelease(CargoRelease cargoRelease)
		{

			SupplyTrack.DAL.CargoReleaseDAL cargoReleaseDAL = new SupplyTrack.DAL.CargoReleaseDAL();
			cargoReleaseDAL.Map = mapper;
			
			try
			{
				cargoReleaseDAL.Update(cargoRelease);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CargoReleaseDAL; Method:Update;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Saves a merged detail line's quantities. Used only by AddCargoReleaseDetail.
		/// </summary>
		private void UpdateCargoReleaseDetail(CargoReleaseDetails cargoReleaseDetail)
		{
			SupplyTrack.DAL.CargoReleaseDetailsDAL cargoReleaseDetailDAL = new SupplyTrack.DAL.CargoReleaseDetailsDAL();
			cargoReleaseDetailDAL.Map = mapper;

			try
			{
				cargoReleaseDetailDAL.Update(cargoReleaseDetail);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CargoReleaseDetailsDAL; Method:Update;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Saves reception detail quantities, mainly QuantityWithoutStorage, as changed by the add
		/// and delete paths.
		/// </summary>
		private void UpdateReceptionDetail(ReceptionDetail receptionDetail)
		{
			SupplyTrack.DAL.ReceptionDetailDAL receptionDetailDAL = new SupplyTrack.DAL.ReceptionDetailDAL();
			receptionDetailDAL.Map = mapper; 
			try
			{
				receptionDetailDAL.Update(receptionDetail);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ReceptionDetailDAL; Method:Update;\n" + Ex.Message);
			}
		}
		
		/// <summary>
		/// Saves package identifier assignment fields (release, destination, storage) in the
		/// current session.
		/// </summary>
		private void UpdatePackageIdentifier(PackageIdentifier packageIdentifier)
		{
			SupplyTrack.DAL.PackageIdentifierDAL packageIdentifierDAL = new SupplyTrack.DAL.PackageIdentifierDAL();
			packageIdentifierDAL.Map = mapper;

			try
			{
				packageIdentifierDAL.Update(packageIdentifier);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:PackageIdentifierDAL; Method:Update;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Saves an inventory row's new stock. Only UpdateLocationInventory calls it, and only when
		/// altering inventory is allowed.
		/// </summary>
		private void UpdateInventory(Inventory inventory)
		{
			SupplyTrack.DAL.InventoryDAL inventoryDAL = new SupplyTrack.DAL.InventoryDAL();
			inventoryDAL.Map = mapper;

			try
			{
				inventoryDAL.Update(inventory);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:InventoryDAL; Method:Update;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Saves a serial-number row's links to detail line and storage record.
		/// </summary>
		private void UpdateRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber)
		{
			SupplyTrack.DAL.RelPackageIdentifierSerialNumberDAL relPackageIdentifierSerialNumberDAL = new SupplyTrack.DAL.RelPackageIdentifierSerialNumberDAL();
			relPackageIdentifierSerialNumberDAL.Map = mapper;

			try
			{
				relPackageIdentifierSerialNumberDAL.Update(relPackageIdentifierSerialNumber);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Update;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Saves a storage record, typically the parent's InStock after a split or a reversal.
		/// </summary>
		private void UpdateStorageWMS(StorageWMS storageWMS)
		{
			SupplyTrack.DAL.StorageWMSDAL storageWMSDAL = new SupplyTrack.DAL.StorageWMSDAL();
			storageWMSDAL.Map = mapper;

			try
			{
				storageWMSDAL.Update(storageWMS);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:StorageWMSDAL; Method:Update;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Applies a stock delta to the inventory row keyed by location, item, supplier, customer,
		/// CUM and status. It inserts the row when none exists and tracks the changed row for
		/// history. Does nothing at all unless the company allows inventory changes. Positive
		/// deltas come from deletes, negative ones from shipments.
		/// </summary>
		private void UpdateLocationInventory(Inventory inventory)
		{
			InventoryFinder inventoryFinder = new InventoryFinder();
			inventoryFinder.IdLocation = inventory.IdLocation;
			inventoryFinder.IdPart = inventory.IdPart;
			inventoryFinder.IdModel = inventory.IdModel;
			inventoryFinder.IdSupplier = inventory.IdSupplier;
			inventoryFinder.IdCustomer = inventory.IdCustomer;
			inventoryFinder.IdCUM = inventory.IdCUM;
			inventoryFinder.IdStatusWMS = inventory.IdStatusWMS;

			// The lookup uses every key field, so a different status or CUM creates or finds a
			// separate row.
			IList<Inventory> lisInventory = SelectInventory(inventoryFinder);

			// No row yet: the delta becomes the new row's stock. Example: shipping 5 of an
			// unstocked item creates a row with Stock −5.
			if (lisInventory.Count == 0)
			{
				//Only generate inventory if on Company settings the field AlterInventoryFromADV is marked as true
				if (SettingsBLL.AllowAlterInventory(li.IdCompany))  
				{
					// The insert returns the new id, which the history entry needs.
					inventory.IdInventory = InsertInventory(inventory);
					lstUpdatedInventory.Add(inventory);
				}
			}
			else
			{
				// Existing row: the delta is added. Example: stock 30 with delta −8 gives 22.
				lisInventory[0].Stock += inventory.Stock;

				//Only alter inventory if on Company settings the field AlterInventoryFromADV is marked as true
				if (SettingsBLL.AllowAlterInventory(li.IdCompany))  
				{
					UpdateInventory(lisInventory[0]);
					// Rows without a positive id are not tracked, so they get no history entry.
					if (lisInventory[0].IdInventory > 0)
					{
						// A second change to the same row in one operation refreshes the tracked
						// Stock instead of adding another entry, so history records the final
						// value once.
						int pos = lstUpdatedInventory.FindIndex(inv => inv.IdInventory == lisInventory[0].IdInventory);
						if (pos >= 0)
						{
							// Only update the changed information (Stock) instead of
							// making the final update to ensure that the new added information
							// by Services in the purchase invoice is kept.
							lstUpdatedInventory[pos].Stock = lisInventory[0].Stock;
						}
						else
						{
							// First change to this row during the operation: start tracking it.
							lstUpdatedInventory.Add(lisInventory[0]);
						}
					}
				}
			}
		}

		/// <summary>
		/// Saves a release detail, used after ReceivedQuantity changes.
		/// </summary>
		private void UpdateReleaseDetail(ReleaseDetail obj)
		{
			try
			{
				SupplyTrack.DAL.ReleaseDetailDAL releaseDetailDAL = new SupplyTrack.DAL.ReleaseDetailDAL();
				releaseDetailDAL.Map = mapper;
				releaseDetailDAL.Update(obj);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ReleaseDetailDAL; Method:Update;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Saves a release header, used after FinalAccumulated changes.
		/// </summary>
		private void UpdateRelease(Release obj)
		{
			try
			{
				SupplyTrack.DAL.ReleaseDAL releaseDAL = new SupplyTrack.DAL.ReleaseDAL();
				releaseDAL.Map = mapper;
				releaseDAL.Update(obj);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ReleaseDAL; Method:Update;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Adds a quantity to a release detail's ReceivedQuantity and to the FinalAccumulated of
		/// the latest matching release. Positive quantities come from shipping and negative ones
		/// from deleting lines. Example: received 40 plus 6 gives 46.
		/// </summary>
		private void UpdateReleaseDetail(int idReleaseDetail, decimal quantity)
		{
			ReleaseDetail obj = SelectReleaseDetail(idReleaseDetail);
			obj.ReceivedQuantity += quantity;
			UpdateReleaseDetail(obj);

			// The release owning the detail supplies the key used to find the latest release in
			// the same series.
			Release release = SelectRelease(obj.IdRelease);
			ReleaseFinder finder = new ReleaseFinder();
			finder.IdSupplierLocation = release.IdSupplierLocation;
			finder.IdCustomerLocation = release.IdCustomerLocation;
			finder.IdOriginLocation = release.IdOriginLocation;
			finder.IdDestinationLocation = release.IdDestinationLocation;
			finder.IdOrderDetail = release.IdOrderDetail;
			finder.Type = release.Type;
			// LastRelease asks for the newest release with the same supplier, customer, origin,
			// destination, order detail and type. Only the first result is updated.
			finder.LastRelease = true;
			IList<Release> lisRelease = SelectRelease(finder);
			// No matching latest release: only the detail's ReceivedQuantity changes.
			if (lisRelease.Count > 0)
			{
				lisRelease[0].FinalAccumulated += quantity;
				UpdateRelease(lisRelease[0]);
			}
		}

		/// <summary>
		/// Removes one destination from a release, but only while no detail line points at that
		/// destination. Runs in its own transaction.
		/// </summary>
		public void DeleteDestinationLocation(RelCargoReleaseDestination relCargoReleaseDestination)
		{
			if (relCargoReleaseDestination.IdCargoRelease < 1)
			{
				throw new SupplyTrackValidationException("1BLL209"); //The cargo release is required.
			}

			if (relCargoReleaseDestination.IdDestinationLocation < 1)
			{
				throw new SupplyTrackValidationException("1BLL208"); //The destination location is required.
			}

			try
			{
				mapper.BeginTransaction();

				// Any detail line for this release and destination blocks the removal with
				// 1BLL210. Its lines must be deleted first.
				CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder();
				cargoReleaseDetailFinder.IdCargoRelease = relCargoReleaseDestination.IdCargoRelease;
				cargoReleaseDetailFinder.IdDestinationLocation = relCargoReleaseDestination.IdDestinationLocation;
				IList<CargoReleaseDetails> lisCargoReleaseDetail = SelectCargoReleaseDetail(cargoReleaseDetailFinder);
				if (lisCargoReleaseDetail.Count > 0)
				{
					throw new SupplyTrackValidationException("1BLL210"); //Remove the cargo release detail for this destination location.
				}

				// Physically deletes the link row inside the transaction opened above.
				PhysicalDeleteRelCargoReleaseDestination(relCargoReleaseDestination);

				mapper.CommitTransaction();
			}
			catch (SupplyTrackException e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Undoes a cross-dock attachment. Refuses reshipped packing lists. Expands to every
		/// packing list of the same BL master and equipment number on the release. For each list it
		/// restores reception quantities, frees package identifiers and deletes detail lines, then
		/// writes inventory history and commits. The idCargoRelease argument narrows only the BL
		/// master search.
		/// </summary>
		public void DeleteCrossDocking(int idPackingList, int idCargoRelease)
		{
			if (idPackingList < 1)
			{
				throw new SupplyTrackValidationException("1BLL173"); //The packing list is required.
			}

			try
			{
				mapper.BeginTransaction();

				PackingListFinder finderPackingList = new PackingListFinder();
				finderPackingList.IdPackingList = idPackingList;
				// PackingListBLL is used to load the list with its ReShipped flag before anything
				// is changed.
				PackingListBLL bll = new PackingListBLL(li);

				IList<PackingList> lstPackingList = new List<PackingList>();

				PackingList currentPacking = bll.Select(idPackingList);

				// A reshipped packing list cannot be detached. The check happens before any
				// delete.
				if (currentPacking != null && currentPacking.ReShipped)
					throw new SupplyTrackValidationException("1BLL254"); //El packing list está asociado a un re embarque, no puede ser eliminado

				// BL master lists attached together by AddCrossDocking are detached together,
				// restricted to this release.
				if (currentPacking != null && currentPacking.IdBLMaster > 0)
				{
					finderPackingList = new PackingListFinder();
					finderPackingList.IdBLMaster = currentPacking.IdBLMaster;
					finderPackingList.EquipmentNumber = currentPacking.EquipmentNumber;
					finderPackingList.IdCargoRelease = idCargoRelease;
					lstPackingList = SelectPackingList(finderPackingList);
				}

				// Without a master, or with no matches, only the requested list is processed.
				if (lstPackingList.Count == 0) lstPackingList.Add(currentPacking);

				CargoReleaseDetailFinder cargoReleaseDetailFinder;
				IList<CargoReleaseDetails> lstCargoReleaseDetails;

				CargoRelease cargoRelease;

				RelCargoReleaseDetailFinder relCargoReleaseDetailFinder = new RelCargoReleaseDetailFinder();
				IList<RelCargoReleaseDetailReceptionDetail> lstRelCargoReleaseDetailReceptionDetail;

				PackageIdentifierFinder filter = new PackageIdentifierFinder();
				IList<PackageIdentifier> collPackageIdentifier;

				foreach (PackingList packingList in lstPackingList)
				{
					// Detail lines are found by packing list alone. The release used below is the
					// one named on the first line, so the list must have at least one line.
					cargoReleaseDetailFinder = new CargoReleaseDetailFinder();
					cargoReleaseDetailFinder.IdPackingList = packingList.IdPackingList;
					lstCargoReleaseDetails = SelectCargoReleaseDetail(cargoReleaseDetailFinder);

					cargoRelease = SelectCargoRelease(lstCargoReleaseDetails[0].IdCargoRelease);

					relCargoReleaseDetailFinder = new RelCargoReleaseDetailFinder();
					relCargoReleaseDetailFinder.IdPackingList = packingList.IdPackingList;
					// Reception relations are removed first. Each removal restores
					// QuantityWithoutStorage and any split storage before the lines they reference
					// are deleted.
					lstRelCargoReleaseDetailReceptionDetail = SelectRelCargoReleaseDetailReceptionDetail(relCargoReleaseDetailFinder);
					foreach (RelCargoReleaseDetailReceptionDetail obj in lstRelCargoReleaseDetailReceptionDetail)
					{
						DeleteRelCargoReleaseDetailReceptionDetail(obj);
					}

					// Identifiers on this release and packing list flagged CrossDocking lose their
					// line links and assignment.
					filter = new PackageIdentifierFinder();
					filter.IdCargoRelease = cargoRelease.IdCargoRelease;
					filter.IdPackingList = packingList.IdPackingList;
					filter.CrossDocking = true;
					collPackageIdentifier = SelectPackageIdentifier(filter);
					foreach (PackageIdentifier pi in collPackageIdentifier)
					{
						DeleteRelCargoReleaseDetailPackageIdentifier(pi);
					}

					// Deleting each line returns its shipped quantity to the origin inventory and
					// reverses its release detail.
					foreach (CargoReleaseDetails cargoReleaseDetail in lstCargoReleaseDetails)
					{
						DeleteCargoReleaseDetail(cargoRelease.IdLocation, cargoReleaseDetail);
					}
				}

				// History covers the inventory returned by every line deletion above and is
				// written before commit.
				CreateHistoryEntriesForAllUpdatedInventory();

				mapper.CommitTransaction();
			}
			catch (SupplyTrackException e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Deletes a release and reverses everything attached to it. Order: reception relations,
		/// package identifiers, detail lines, destination links, inventory history, and finally the
		/// header. Runs in one transaction.
		/// </summary>
		public void Delete(int idCargoRelease)
		{
			if (idCargoRelease < 1)
			{
				throw new SupplyTrackValidationException("1BLL211"); //The cargo release is required.
			}

			try
			{
				mapper.BeginTransaction();

				// The header is read first because its location is the inventory location for
				// returning stock.
				CargoRelease cargoRelease = SelectCargoRelease(idCargoRelease);

				// Relations go first so that reception quantities and WMS storage are restored
				// before the lines disappear.
				RelCargoReleaseDetailFinder relCargoReleaseDetailFinder = new RelCargoReleaseDetailFinder();
				relCargoReleaseDetailFinder.IdCargoRelease = idCargoRelease;
				IList<RelCargoReleaseDetailReceptionDetail> lstRelCargoReleaseDetailReceptionDetail = SelectRelCargoReleaseDetailReceptionDetail(relCargoReleaseDetailFinder);
				foreach (RelCargoReleaseDetailReceptionDetail obj in lstRelCargoReleaseDetailReceptionDetail)
				{
					DeleteRelCargoReleaseDetailReceptionDetail(obj);
				}

				// Every identifier on this release is freed and its link rows removed.
				PackageIdentifierFinder pif = new PackageIdentifierFinder();
				pif.IdCargoRelease = idCargoRelease;
				pif.CargoRelease = true;
				IList<PackageIdentifier> lisPackageIdentifier = SelectPackageIdentifier(pif);
				foreach (PackageIdentifier packageIdentifier in lisPackageIdentifier)
				{
					DeleteRelCargoReleaseDetailPackageIdentifier(packageIdentifier);
				}

				// Each line returns its ShippedQuantity to inventory and reverses its release
				// detail before it is removed.
				CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder();
				cargoReleaseDetailFinder.IdCargoRelease = idCargoRelease;
				IList<CargoReleaseDetails> lisCargoReleaseDetail = SelectCargoReleaseDetail(cargoReleaseDetailFinder);
				foreach (CargoReleaseDetails cargoReleaseDetail in lisCargoReleaseDetail)
				{
					DeleteCargoReleaseDetail(cargoRelease.IdLocation, cargoReleaseDetail);
				}

				// The link object carries only the release id, and is passed to the DAL's physical
				// delete for this release.
				RelCargoReleaseDestination rcrd = new RelCargoReleaseDestination();
				rcrd.IdCargoRelease = idCargoRelease;
				PhysicalDeleteRelCargoReleaseDestination(rcrd);

				// History is written after the last inventory change and before the header row is
				// deleted.
				CreateHistoryEntriesForAllUpdatedInventory();

				// The header goes last, after every row that references it.
				PhysicalDeleteCargoRelease(idCargoRelease);

				mapper.CommitTransaction();
			}
			catch (SupplyTrackException e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Physically deletes release-to-destination link rows as described by the argument.
		/// </summary>
		private void PhysicalDeleteRelCargoReleaseDestination(RelCargoReleaseDestination relCargoReleaseDestination)
		{
			SupplyTrack.DAL.RelCargoReleaseDestinationDAL rpdfDAL = new SupplyTrack.DAL.RelCargoReleaseDestinationDAL();
			rpdfDAL.Map = mapper;

			try
			{
				rpdfDAL.PhysicalDelete(relCargoReleaseDestination);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelCargoReleaseDestinationDAL; Method:PhysicalDelete;\n" + Ex.Message);
			}
		}
		
		/// <summary>
		/// Physically deletes one detail-line-to-reception-detail relation.
		/// </summary>
		private void PhysicalDeleteRelCargoReleaseDetailReceptionDetail(RelCargoReleaseDetailReceptionDetail relCargoReleaseDetailReceptionDetail)
		{
			SupplyTrack.DAL.RelCargoReleaseDetailReceptionDetailDAL relCRDRDDAL = new SupplyTrack.DAL.RelCargoReleaseDetailReceptionDetailDAL();
			relCRDRDDAL.Map = mapper;

			try
			{
				relCRDRDDAL.PhysicalDelete(relCargoReleaseDetailReceptionDetail);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelCargoReleaseDetailReceptionDetailDAL; Method:PhysicalDelete;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Physically deletes detail-line-to-identifier links. The delete path passes an object
		/// carrying only the identifier id.
		/// </summary>
		private void PhysicalDeleteRelCargoReleaseDetailPackageIdentifier(RelCargoReleaseDetailPackageIdentifier relCargoReleaseDetailPackageIdentifier)
		{
			SupplyTrack.DAL.RelCargoReleaseDetailPackageIdentifierDAL relCargoReleaseDetailPackageIdentifierDAL = new SupplyTrack.DAL.RelCargoReleaseDetailPackageIdentifierDAL();
			relCargoReleaseDetailPackageIdentifierDAL.Map = mapper;

			try
			{
				relCargoReleaseDetailPackageIdentifierDAL.PhysicalDelete(relCargoReleaseDetailPackageIdentifier);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelCargoReleaseDetailPackageIdentifierDAL; Method:PhysicalDelete;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Physically deletes an inventory row by id.
		/// </summary>
		private void PhysicalDeleteInventory(int idInventory)
		{
			SupplyTrack.DAL.InventoryDAL inventoryDAL = new SupplyTrack.DAL.InventoryDAL();
			inventoryDAL.Map = mapper;

			try
			{
				inventoryDAL.PhysicalDelete(idInventory);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:InventoryDAL; Method:PhysicalDelete;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Deletes a detail line together with pickup request rows tied to its id, pickup rows
		/// first. Either failure is reported under CargoReleaseDetailsDAL.
		/// </summary>
		private void PhysicalDeleteCargoReleaseDetail(int idCargoReleaseDetail)
		{
			SupplyTrack.DAL.CargoReleaseDetailsDAL cargoReleaseDetailDAL = new SupplyTrack.DAL.CargoReleaseDetailsDAL();
			cargoReleaseDetailDAL.Map = mapper;
            SupplyTrack.DAL.PickupRequestDAL pickupRequestDAL = new SupplyTrack.DAL.PickupRequestDAL();
            pickupRequestDAL.Map = mapper;

            try
            {
                pickupRequestDAL.PhysicalDelete(idCargoReleaseDetail);
				cargoReleaseDetailDAL.PhysicalDelete(idCargoReleaseDetail);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CargoReleaseDetailsDAL; Method:PhysicalDelete;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Physically deletes the header row by id.
		/// </summary>
		private void PhysicalDeleteCargoRelease(int idCargoRelease)
		{
			SupplyTrack.DAL.CargoReleaseDAL cargoReleaseDAL = new SupplyTrack.DAL.CargoReleaseDAL();
			cargoReleaseDAL.Map = mapper;

			try
			{
				cargoReleaseDAL.PhysicalDelete(idCargoRelease);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CargoReleaseDAL; Method:PhysicalDelete;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Physically deletes a storage record by id, used to drop child records created by splits.
		/// </summary>
		private void PhysicalDeleteStorageWMS(int idStorageWMS)
		{
			SupplyTrack.DAL.StorageWMSDAL storageWMSDAL = new SupplyTrack.DAL.StorageWMSDAL();
			storageWMSDAL.Map = mapper;

			try
			{
				storageWMSDAL.PhysicalDelete(idStorageWMS);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:StorageWMSDAL; Method:PhysicalDelete;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Reverses one reception relation. The quantity goes back to the reception detail, the
		/// relation is deleted, and any split storage is folded back into its parent. Serial
		/// numbers on that line and storage are detached and moved to the parent record, then the
		/// child storage record is removed.
		/// </summary>
		private void DeleteRelCargoReleaseDetailReceptionDetail(RelCargoReleaseDetailReceptionDetail relCRDRD)
		{
			ReceptionDetail receptionDetail = SelectReceptionDetail(relCRDRD.IdReceptionDetail);
			// Example: 12 without storage plus a relation of 8 gives 20 available again.
			receptionDetail.QuantityWithoutStorage += relCRDRD.Quantity;
			UpdateReceptionDetail(receptionDetail);
			// The relation row is deleted before storage and serials are touched, but its
			// in-memory values are still used below.
			PhysicalDeleteRelCargoReleaseDetailReceptionDetail(relCRDRD);
			StorageWMS storageWMS = new StorageWMS();
			StorageWMS storageWMSP = new StorageWMS();
			// Only relations created from WMS stock carry a child storage id.
			if (relCRDRD.IdStorageWMS > 0)
			{
				storageWMS = SelectStorageWMS(relCRDRD.IdStorageWMS);
				// The child's IdStorageWMSP locates the parent record from which stock was taken.
				storageWMSP = SelectStorageWMS(storageWMS.IdStorageWMSP);
				// The child holds a negative quantity, so negating it returns the stock. Example:
				// child −8 adds 8 to the parent's InStock.
				storageWMSP.InStock += storageWMS.Quantity * -1;
				UpdateStorageWMS(storageWMSP);
			}

			// Without storage, the finder and the update use the ids of freshly created StorageWMS
			// objects.
			RelPackageIdentifierSerialNumberFinder relPackageIdentifierSerialNumberFinder = new RelPackageIdentifierSerialNumberFinder();
			relPackageIdentifierSerialNumberFinder.IdCargoReleaseDetail = relCRDRD.IdCargoReleaseDetail;
			relPackageIdentifierSerialNumberFinder.IdStorageWMS = storageWMS.IdStorageWMS;
			IList<RelPackageIdentifierSerialNumber> lisRelPackageIdentifierSerialNumber = SelectRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumberFinder);
			foreach (RelPackageIdentifierSerialNumber objRelPackageIdentifierSerialNumber in lisRelPackageIdentifierSerialNumber)
			{
				// Serials are marked with −1 as no longer on a line and repointed to the parent
				// storage record.
				objRelPackageIdentifierSerialNumber.IdCargoReleaseDetail = -1;
				objRelPackageIdentifierSerialNumber.IdStorageWMS = storageWMSP.IdStorageWMS;

				UpdateRelPackageIdentifierSerialNumber(objRelPackageIdentifierSerialNumber);
			}

			// The child storage record is deleted only after no serial row points at it.
			if (relCRDRD.IdStorageWMS > 0)
			{
				PhysicalDeleteStorageWMS(storageWMS.IdStorageWMS);
			}
		}

		/// <summary>
		/// Frees one package identifier from its release. Its link rows are deleted. For an active
		/// identifier in WMS storage, the parent record is restored to 1 in stock and the
		/// identifier is repointed to it before the child record is deleted. Release and
		/// destination are then reset to −1.
		/// </summary>
		private void DeleteRelCargoReleaseDetailPackageIdentifier(PackageIdentifier packageIdentifier)
		{
			// The link object carries only the identifier id, as the delete criterion.
			RelCargoReleaseDetailPackageIdentifier relCRDPId = new RelCargoReleaseDetailPackageIdentifier();
			relCRDPId.IdPackageIdentifier = packageIdentifier.IdPackageIdentifier;
			PhysicalDeleteRelCargoReleaseDetailPackageIdentifier(relCRDPId);

			// Inactive identifiers keep their storage reference untouched.
			if (packageIdentifier.Active)
			{
				if (packageIdentifier.IdStorageWMS > 0)
				{
					StorageWMS storageWMS = SelectStorageWMS(packageIdentifier.IdStorageWMS);
					StorageWMS storageWMSP = SelectStorageWMS(storageWMS.IdStorageWMSP);
					// Mirrors RelatePackageToCargoRelease, which set the parent to 0 when the
					// package left.
					storageWMSP.InStock = 1;
					UpdateStorageWMS(storageWMSP);
					// The identifier is repointed to the parent before the child storage row is
					// deleted.
					packageIdentifier.IdStorageWMS = storageWMSP.IdStorageWMS;
					UpdatePackageIdentifier(packageIdentifier);
					PhysicalDeleteStorageWMS(storageWMS.IdStorageWMS);
				}
			}

			// −1 in both fields marks the identifier as unassigned.
			packageIdentifier.IdCargoRelease = -1;
			packageIdentifier.IdDestinationLocation = -1;
			UpdatePackageIdentifier(packageIdentifier);

		}

		/// <summary>
		/// Deletes one detail line. Its ShippedQuantity goes back to the origin inventory, its
		/// release detail is reduced by the same amount, and the line and its pickup rows are
		/// removed.
		/// </summary>
		private void DeleteCargoReleaseDetail(int idLocation, CargoReleaseDetails cargoReleaseDetail)
		{
			Inventory inventory = new Inventory();
			inventory.IdLocation = idLocation;
			inventory.IdPart = cargoReleaseDetail.IdPart;
			inventory.IdModel = cargoReleaseDetail.IdModel;
			inventory.IdSupplier = cargoReleaseDetail.IdSupplier;
			inventory.IdCustomer = cargoReleaseDetail.IdCustomer;
			inventory.IdCUM = cargoReleaseDetail.IdCUM;
			// A positive delta. Example: a line that shipped 8 adds 8 back to the matching
			// inventory row, when inventory changes are allowed.
			inventory.Stock = cargoReleaseDetail.ShippedQuantity;
			inventory.IdStatusWMS = cargoReleaseDetail.IdStatusWMS;
			UpdateLocationInventory(inventory);
			// Only lines tied to a release detail reverse it, using the negative shipped quantity.
			if (cargoReleaseDetail.IdReleaseDetail > 0)
			{
				UpdateReleaseDetail(cargoReleaseDetail.IdReleaseDetail, cargoReleaseDetail.ShippedQuantity * -1);
			}

			// Removed after the inventory and release adjustments, which need its values.
			PhysicalDeleteCargoReleaseDetail(cargoReleaseDetail.IdCargoReleaseDetail);
		}

		/// <summary>
		/// Loads a release for display. It fills the destination list, the detail groups, and each
		/// group's lines. Returns null when the header does not exist. For a group on a BL master
		/// packing list, lines from every packing list of that master and equipment on this release
		/// are gathered.
		/// </summary>
		public override CargoRelease Select(int idCargoRelease)
		{
			try
			{
				PackingListBLL packingListBLL = new PackingListBLL(li);
				PackingList packinglist = new PackingList();

				CargoRelease cargoRelease = SelectCargoRelease(idCargoRelease);

				// A missing header returns null before any other lookup.
				if (cargoRelease == null)
				{
					return null;
				}

				// Destinations are loaded in the session culture.
				UbicacionFinder finder = new UbicacionFinder();
				finder.IdCargoRelease = idCargoRelease;
				finder.Culture = culture;
				cargoRelease.LstDestinationLocation = SelectUbicacion(finder);

				RelFinder relFinder = new RelFinder();
				relFinder.MainId = idCargoRelease;
				// Groups are keyed by release. Each group carries a destination and, for
				// cross-dock lines, a packing list.
				cargoRelease.LstCargoReleaseDetailGroup = SelectCargoReleaseDetailGroup(relFinder);

				CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder();
				cargoReleaseDetailFinder.IdCargoRelease = idCargoRelease;
				cargoReleaseDetailFinder.Culture = culture;

				PackingListFinder packingListFinder = new PackingListFinder();
				IList<PackingList> lstPackingList = null;

				// One detail finder is reused across groups. Its packing list fields are reset at
				// the top of each pass.
				foreach(CargoReleaseDetailGroup obj in cargoRelease.LstCargoReleaseDetailGroup)
				{
					// Reset so that a value left from the previous group does not filter this one.
					cargoReleaseDetailFinder.IdPackingList = -1;
					cargoReleaseDetailFinder.LstIdPackingList = string.Empty;
					cargoReleaseDetailFinder.IdDestinationLocation = obj.IdDestinationLocation;

					// A group with a packing list is a cross-dock group. Without one (the else
					// branch) it holds loose merchandise, searched as packing list 0.
					if(obj.IdPackinglist > 0)
					{
						packingListFinder = new PackingListFinder();
						packingListFinder.IdPackingList = obj.IdPackinglist;
						packinglist = packingListBLL.Select(obj.IdPackinglist);

						// For a BL master list, the line search uses a comma list of all lists of
						// that master and equipment on this release. Example: lists 31, 32 and 35
						// give "31,32,35".
						if (packinglist != null && packinglist.IdBLMaster > 0)
						{
							packingListFinder = new PackingListFinder();
							packingListFinder.IdBLMaster = packinglist.IdBLMaster;
							packingListFinder.EquipmentNumber = packinglist.EquipmentNumber;
							packingListFinder.IdCargoRelease = idCargoRelease;
							lstPackingList = SelectPackingList(packingListFinder);
							foreach (PackingList packingList in lstPackingList)
							{
								cargoReleaseDetailFinder.LstIdPackingList = cargoReleaseDetailFinder.LstIdPackingList + packingList.IdPackingList.ToString() + ",";
							}
							// The loop leaves a trailing comma, which is removed here.
							if (cargoReleaseDetailFinder.LstIdPackingList.EndsWith(","))
							{
								cargoReleaseDetailFinder.LstIdPackingList = cargoReleaseDetailFinder.LstIdPackingList.Remove(cargoReleaseDetailFinder.LstIdPackingList.Length - 1);
							}
						}
						else
						{
							// A list outside any master is searched by its own id.
							cargoReleaseDetailFinder.IdPackingList = obj.IdPackinglist;
						}
					}
					else
					{
						// 0 matches the lines AddCargoReleaseDetail stored with packing list
						// values below 1.
						cargoReleaseDetailFinder.IdPackingList = 0;
					}

					obj.LstCargoReleaseDetails = SelectCargoReleaseDetail(cargoReleaseDetailFinder);
				}

                return cargoRelease;
			}
			catch (SupplyTrackException e)
			{
				// Read paths share the write paths' catch blocks and roll back any session that
				// happens to be open.
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Loads a release with one synthetic group holding only the lines tied to the given
		/// invoice detail ids, split by invoice. The header must exist, since the first result is
		/// read by index.
		/// </summary>
		public CargoRelease SelectWithDetailsRelatedToInvoice(int idCargoRelease, string lstIdInvoiceDetails)
		{
			try
			{
				CargoReleaseFinder finder = new CargoReleaseFinder();
				finder.IdCargoRelease = idCargoRelease;
				CargoRelease cargoRelease = SelectCargoRelease(finder)[0];

				CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder();
				cargoReleaseDetailFinder.IdCargoRelease = idCargoRelease;
				cargoReleaseDetailFinder.LstIdInvoiceDetails = lstIdInvoiceDetails;
				// DisaggregateByInvoice asks the DAL to return lines separated per invoice detail.
				cargoReleaseDetailFinder.DisaggregateByInvoice = true;
				cargoReleaseDetailFinder.Culture = culture;

				// Lines are not grouped by destination here. A single group holds all of them.
				CargoReleaseDetailGroup cargoReleaseDetailGroup = new CargoReleaseDetailGroup();
				cargoReleaseDetailGroup.LstCargoReleaseDetails = SelectCargoReleaseDetail(cargoReleaseDetailFinder);
				cargoRelease.LstCargoReleaseDetailGroup = new List<CargoReleaseDetailGroup>();
				cargoRelease.LstCargoReleaseDetailGroup.Add(cargoReleaseDetailGroup);

				return cargoRelease;
			}
			catch (SupplyTrackException e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Lists releases for the current user. Company, login and the location-manager flag are
		/// written onto the caller's finder before the search. Each release gets its detail groups
		/// and a summary Status computed from its lines.
		/// </summary>
		public override IList<CargoRelease> Select(CargoReleaseFinder cargoReleaseFinder)
		{
			try
			{
				// The finder is modified in place, so a caller reusing it sees these values
				// afterwards.
				cargoReleaseFinder.LocationManager = this.LocationManager();
				cargoReleaseFinder.IdCompany = idCompany;
				cargoReleaseFinder.Login = login;
				IList<CargoRelease> lstCargoRelease = SelectCargoRelease(cargoReleaseFinder);

				RelFinder relFinder = new RelFinder();
				EntidadFinder entidadFinder = new EntidadFinder();
				OrdenFinder ordenFinder = new OrdenFinder();
				FacturaFinder facturaFinder = new FacturaFinder();
				CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder();

				ReleaseFinder releaseFinder = new ReleaseFinder();

				IList<CargoReleaseDetails> lstCargoReleaseDetails;

				// Shared finders are reused across releases. Their release ids are reassigned for
				// each one.
				foreach (CargoRelease objCargoRelease in lstCargoRelease)
				{
					relFinder.MainId = objCargoRelease.IdCargoRelease;
					objCargoRelease.LstCargoReleaseDetailGroup = SelectCargoReleaseDetailGroup(relFinder);

					entidadFinder.IdCargoRelease = objCargoRelease.IdCargoRelease;
					ordenFinder.IdCargoRelease = objCargoRelease.IdCargoRelease;
					facturaFinder.IdCargoRelease = objCargoRelease.IdCargoRelease;
					releaseFinder.IdCargoRelease = objCargoRelease.IdCargoRelease;

					foreach (CargoReleaseDetailGroup obj in objCargoRelease.LstCargoReleaseDetailGroup)
					{
						entidadFinder.IdDestinationLocation = obj.IdDestinationLocation;
						entidadFinder.IdPackingList = obj.IdPackinglist;
						if (obj.IdPackinglist < 1)
						{
							entidadFinder.IdPackingList = 0;
						}
					}

					cargoReleaseDetailFinder.IdCargoRelease = objCargoRelease.IdCargoRelease;
					lstCargoReleaseDetails = SelectCargoReleaseDetail(cargoReleaseDetailFinder);

					// Status starts as "T" for each release. The first line with a positive
					// MissingQuantity or PendingQuantity turns it into "FP" and ends the scan.
					// With no such line it stays "T".
					objCargoRelease.Status = "T";

					foreach (CargoReleaseDetails ocard in lstCargoReleaseDetails)
					{
						if (ocard.MissingQuantity > 0)
						{
							if (objCargoRelease.Status == string.Empty)
							{
								objCargoRelease.Status = "F";
							}
							else
							{
								objCargoRelease.Status = "FP";
								break;
							}
						}

						if (ocard.PendingQuantity > 0)
						{
							if (objCargoRelease.Status == string.Empty)
							{
								objCargoRelease.Status = "P";
							}
							else
							{
								objCargoRelease.Status = "FP";
								break;
							}
						}
					}
				}

				return lstCargoRelease;
			}
			catch (SupplyTrackException e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Returns headers only, using the caller's finder unchanged. Unlike Select(finder), no
		/// company or login is forced and no details are loaded.
		/// </summary>
		public IList<CargoRelease> SelectHeader(CargoReleaseFinder cargoReleaseFinder)
		{
			try
			{
				IList<CargoRelease> lstCargoRelease = SelectCargoRelease(cargoReleaseFinder);

				return lstCargoRelease;
			}
			catch (SupplyTrackException e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Builds the cross-dock view of one packing list on a release. When the list belongs to a
		/// BL master, data from all lists of that master and equipment is merged in. It loads
		/// reception details with serial numbers, then BL packages with identifiers, contents,
		/// received quantities, invoices, orders and releases.
		/// </summary>
		public PackingList SelectCrossDocking(int idCargoRelease, int idPackingList)
		{
			if (idCargoRelease < 1)
			{
				throw new SupplyTrackValidationException("1BLL209"); //El Cargo Release es obligatorio.
			}

			if (idPackingList < 1)
			{
				throw new SupplyTrackValidationException("1BLL173"); //El Packing List es obligatorio.
			}

			try
			{
				PackingListFinder packingListFinder = new PackingListFinder();
				packingListFinder.IdPackingList = idPackingList;
				packingListFinder.IdCargoRelease = idCargoRelease;
				packingListFinder.Culture = culture;
				// The packing list must be on this release: the first result is read by index.
				PackingList packingList = SelectPackingList(packingListFinder)[0];

				string lstIdPackingList = string.Empty;

				// The master search here is not limited to this release, unlike the one in
				// Select(int).
				if (packingList.IdBLMaster > 0)
				{
					packingListFinder = new PackingListFinder();
					packingListFinder.IdBLMaster = packingList.IdBLMaster;
					packingListFinder.EquipmentNumber = packingList.EquipmentNumber;
					// The comma list of sibling ids replaces the single packing list id in every
					// finder below.
					IList<PackingList> lstPackingList = SelectPackingList(packingListFinder);
					foreach (PackingList packingListMaster in lstPackingList)
					{
						lstIdPackingList = lstIdPackingList + packingListMaster.IdPackingList.ToString() + ",";
					}
					if (lstIdPackingList.EndsWith(","))
					{
						lstIdPackingList = lstIdPackingList.Remove(lstIdPackingList.Length - 1);
					}
				}

				ReceptionDetailFinder receptionDetailFinder = new ReceptionDetailFinder();
				receptionDetailFinder.IdCargoRelease = idCargoRelease;
				if (lstIdPackingList == string.Empty)
				{
					receptionDetailFinder.IdPackingList = idPackingList;
				}
				else
				{
					receptionDetailFinder.LstIdPackingList = lstIdPackingList;
				}
				
				packingList.LstReceptionDetail = SelectReceptionDetail(receptionDetailFinder);

				RelPackageIdentifierSerialNumberFinder relPackageIdentifierSerialNumberFinder = new RelPackageIdentifierSerialNumberFinder();
				// Serials are looked up by each detail's line and storage record.
				foreach (ReceptionDetail objReceptionDetail in packingList.LstReceptionDetail)
				{
					relPackageIdentifierSerialNumberFinder.IdCargoReleaseDetail = objReceptionDetail.IdCargoReleaseDetail;
					relPackageIdentifierSerialNumberFinder.IdStorageWMS = objReceptionDetail.IdStorageWMS;
					objReceptionDetail.LstRPISerialNumber = SelectRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumberFinder);
				}

				// Packages on this release for the packing list or the master's lists.
				BLPackageFinder blPackageFinder = new BLPackageFinder();
				blPackageFinder.IdCargoRelease = idCargoRelease;
				if (lstIdPackingList == string.Empty)
				{
					blPackageFinder.IdPackingList = idPackingList;
				}
				else
				{
					blPackageFinder.LstIdPackingList = lstIdPackingList;
				}

				packingList.LstBLPackage = SelectBLPackage(blPackageFinder);

				PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
				packageIdentifierFinder.IdCargoRelease = idCargoRelease;
				if (lstIdPackingList == string.Empty)
				{
					packageIdentifierFinder.IdPackingList = idPackingList;
				}
				else
				{
					packageIdentifierFinder.LstIdPackingList = lstIdPackingList;
				}
				// CrossDocking limits the identifiers to those attached as cross-dock.
				packageIdentifierFinder.CrossDocking = true;

				PackageContentFinder packageContentFinder = new PackageContentFinder();
				FacturaFinder facturaFinder = new FacturaFinder();
				OrdenFinder ordenFinder = new OrdenFinder();
				ReleaseFinder relFinder = new ReleaseFinder();
				relFinder.IdCargoRelease = idCargoRelease;
				relFinder.CrossDocking = true;

				// For each package, identifiers and contents are loaded and quantities scaled to
				// the identifier count.
				foreach (BLPackage bLPackage in packingList.LstBLPackage)
				{
					packageIdentifierFinder.IdBLPackage = bLPackage.IdBLPackage;
					bLPackage.LstPackageIdentifier = SelectPackageIdentifier(packageIdentifierFinder);
					// Quantity becomes the number of identifiers found on the release, replacing
					// the stored package count.
					bLPackage.Quantity = bLPackage.LstPackageIdentifier.Count;
					packageContentFinder.IdBLPackage = bLPackage.IdBLPackage;
					bLPackage.LstPackageContent = SelectPackageContent(packageContentFinder);

					foreach (PackageContent packageContent in bLPackage.LstPackageContent)
					{
						// Received quantity is summed from identifiers and their descendants
						// before Total is scaled.
						packageContent.ReceivedQuantity = CalculateReceivedQuantity(packageContent, bLPackage.LstPackageIdentifier);

						// Total per package times identifiers. Example: 12 per package with 3
						// identifiers gives 36.
						packageContent.Total = packageContent.Total * bLPackage.Quantity;

						facturaFinder.IdPackageContent = packageContent.IdPackageContent;
						packageContent.LstInvoices = SelectFactura(facturaFinder);

						ordenFinder.IdPackageContent = packageContent.IdPackageContent;
						packageContent.LstOrder = SelectOrden(ordenFinder);

						relFinder.IdPackageContent = packageContent.IdPackageContent;
						packageContent.LstRelease = SelectRelease(relFinder);
					}
				}

				return packingList;
			}
			catch (SupplyTrackException e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Lists loose reception details available at a location: unassigned, not packed, not in
		/// equipment. Each comes with its serial numbers and pedimentos. The finder passed in is
		/// modified in place.
		/// </summary>
		public IList<ReceptionDetail> SelectAvailableMerchandise(ReceptionDetailFinder receptionDetailFinder)
		{
			if(receptionDetailFinder.IdLocation < 1)
			{
				throw new SupplyTrackValidationException("1BLL139"); //The origin location is required.
			}

			try
			{
				Ubicacion ubicacion = SelectUbicacion(receptionDetailFinder.IdLocation);

				// These flags override whatever the caller set, so only free loose stock is
				// returned.
				receptionDetailFinder.Assigned = false;
				receptionDetailFinder.WithoutPackage = true;
				receptionDetailFinder.InEquipment = false;
				receptionDetailFinder.Culture = culture;

				IList<ReceptionDetail> lstReceptionDetail = SelectReceptionDetail(receptionDetailFinder);

				RelPackageIdentifierSerialNumberFinder relPackageIdentifierSerialNumberFinder = new RelPackageIdentifierSerialNumberFinder();
				relPackageIdentifierSerialNumberFinder.IdCargoReleaseDetail = 0;

				PedimentoFinder pedimentoFinder = new PedimentoFinder();
				pedimentoFinder.Culture = culture;

				foreach(ReceptionDetail objReceptionDetail in lstReceptionDetail)
				{
					// The location's WMS flag is the same for every detail. WMS sites find serials
					// by storage record, others by reception detail.
					if(ubicacion.WMS)
					{
						relPackageIdentifierSerialNumberFinder.IdStorageWMS = objReceptionDetail.IdStorageWMS;
					}
					else
					{
						relPackageIdentifierSerialNumberFinder.IdReceptionDetail = objReceptionDetail.IdReceptionDetail;
					}
					objReceptionDetail.LstRPISerialNumber = SelectRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumberFinder);

					// Pedimentos are looked up per reception detail in the session culture.
					pedimentoFinder.IdReceptionDetail = objReceptionDetail.IdReceptionDetail;
					objReceptionDetail.LstPedimento = SelectPedimento(pedimentoFinder);
				}

				return lstReceptionDetail;
			}
			catch (SupplyTrackException e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Loads transport documents through the DAL in the current session.
		/// </summary>
		private IList<DocumentoTransporte> SelectBL(DocumentoTransporteFinder blFinder)
		{
			DocumentoTransporteDAL blDAL = new DocumentoTransporteDAL();
			blDAL.Map = mapper;

			IList<DocumentoTransporte> lstBL;
			try
			{
				lstBL = blDAL.Select(blFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:DocumentoTransporteDAL; Method:Select;\n" + Ex.Message);
			}

			return lstBL;
		}

		/// <summary>
		/// Lists BL packages available at a location. Each package gets its free identifiers,
		/// contents, received quantities and related documents. WMS locations search assigned
		/// packages and others unassigned ones. The finder passed in is modified in place.
		/// </summary>
		public IList<BLPackage> SelectAvailableMerchandise(BLPackageFinder blPackageFinder)
		{
			if (blPackageFinder.IdLocation < 1)
			{
				throw new SupplyTrackValidationException("1BLL139"); //The location is required.
			}

			try
			{
				Ubicacion ubicacion = SelectUbicacion(blPackageFinder.IdLocation);

				// Assigned is true for WMS sites and false otherwise.
				if (ubicacion.WMS)
				{
					blPackageFinder.Assigned = true;
				}
				else
				{
					blPackageFinder.Assigned = false;
				}
				// Only packages not in equipment and received in WMS are listed.
				blPackageFinder.InEquipment = false;
				blPackageFinder.WMSReceived = true;
				blPackageFinder.Culture = culture;

				IList<BLPackage> lstBLPackage = SelectBLPackage(blPackageFinder);

				PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
				// Free identifiers only: no release or withdrawal (0) and WithActiveParent false.
				packageIdentifierFinder.IdCargoRelease = 0;
				packageIdentifierFinder.IdWWithdrawal = 0;
				packageIdentifierFinder.WithActiveParent = false;

				PackageContentFinder packageContentFinder = new PackageContentFinder();

				FacturaFinder facturaFinder = new FacturaFinder();

				OrdenFinder ordenFinder = new OrdenFinder();

				PedimentoFinder pedimentoFinder = new PedimentoFinder();
				pedimentoFinder.Culture = culture;

				ReleaseFinder relFinder = new ReleaseFinder();

				foreach (BLPackage bLPackage in lstBLPackage)
				{
					packageIdentifierFinder.IdBLPackage = bLPackage.IdBLPackage;
					packageIdentifierFinder.IdReception = bLPackage.IdReception;
					// WMS sites match identifiers by WMS location, others by status. The branch is
					// the same for every package in one call.
					if (ubicacion.WMS)
					{
						packageIdentifierFinder.IdWMSLocation = bLPackage.IdWMSLocation;
					}
					else
					{
						packageIdentifierFinder.IdStatusWMS = bLPackage.IdStatusWMS;
					}

					bLPackage.LstPackageIdentifier = SelectPackageIdentifier(packageIdentifierFinder);
					// Quantity becomes the count of free identifiers.
					bLPackage.Quantity = bLPackage.LstPackageIdentifier.Count;

					packageContentFinder.IdReception = bLPackage.IdReception;
					packageContentFinder.InEquipment = bLPackage.InEquipment;
					packageContentFinder.IdBLPackage = bLPackage.IdBLPackage;
					packageContentFinder.IdYMSLocation = bLPackage.IdYMSLocation;
					packageContentFinder.Culture = culture;
					bLPackage.LstPackageContent = SelectPackageContent(packageContentFinder);

					foreach (PackageContent packageContent in bLPackage.LstPackageContent)
					{
						// Contents with a difference get a computed received quantity only when
						// fully justified; otherwise the loaded value stays.
						if (packageContent.Diference != 0)
						{
							if (packageContent.Diference == packageContent.JustifiedQuantity)
							{
								packageContent.ReceivedQuantity = CalculateReceivedQuantity(packageContent, bLPackage.LstPackageIdentifier);
							}
						}
						else
						{
							// No difference: everything arrived. Example: 10 per package with 4
							// identifiers gives received 40.
							packageContent.ReceivedQuantity = packageContent.Total * bLPackage.Quantity;
						}

						// Total is scaled after received is set, because the zero-difference
						// branch reads the unscaled per-package Total.
						packageContent.Total = packageContent.Total * bLPackage.Quantity;
						
						facturaFinder.IdPackageContent = packageContent.IdPackageContent;
						packageContent.LstInvoices = SelectFactura(facturaFinder);

						ordenFinder.IdPackageContent = packageContent.IdPackageContent;
						packageContent.LstOrder = SelectOrden(ordenFinder);

						pedimentoFinder.IdRelReceptionPackageContent = packageContent.IdRelReceptionPackageContent;
						packageContent.LstPedimento = SelectPedimento(pedimentoFinder);

						relFinder.IdPackageContent = packageContent.IdPackageContent;
						packageContent.LstRelease = SelectRelease(relFinder);
					}
				}

				return lstBLPackage;
			}
			catch (SupplyTrackException e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Lists reception details from the shippers of a BL that are neither reshipped nor
		/// cross-docked, with their serial numbers. The BL's shipper locations are appended to the
		/// finder's IdShippers.
		/// </summary>
		public IList<ReceptionDetail> SelectNotShippedMerchandise(int idBL, ReceptionDetailFinder receptionDetailFinder)
		{
			if (idBL < 1)
			{
				throw new SupplyTrackValidationException("1BLL218"); //El Bill Of Lading es obligatorio.
			}

			try
			{
				RelFinder relFinder = new RelFinder();
				relFinder.MainId = idBL;
				// Shipper locations linked to the BL, keyed by BL id.
				IList<RelShippersBL> lstShippers = SelectRelShippersBL(relFinder);
				foreach (RelShippersBL objShipper in lstShippers)
				{
					// Appends to any value already in IdShippers. Example: shippers 3 and 8 give
					// "3,8," and the trailing comma is cut at the next step.
					receptionDetailFinder.IdShippers = receptionDetailFinder.IdShippers + objShipper.IdShipperLocation + ",";
				}
				if (receptionDetailFinder.IdShippers.EndsWith(","))
				{
					receptionDetailFinder.IdShippers = receptionDetailFinder.IdShippers.Substring(0, receptionDetailFinder.IdShippers.Length - 1);
				}

				// Excludes reshipped and cross-dock stock, whatever the caller set.
				receptionDetailFinder.ReShipped = false;
				receptionDetailFinder.CrossDocking = false;
				receptionDetailFinder.Culture = culture;

				IList<ReceptionDetail> lstReceptionDetail = SelectReceptionDetail(receptionDetailFinder);

				RelPackageIdentifierSerialNumberFinder relPackageIdentifierSerialNumberFinder = new RelPackageIdentifierSerialNumberFinder();
				// Serials are matched by reception detail, detail line and storage record,
				// excluding reshipped rows.
				foreach (ReceptionDetail objReceptionDetail in lstReceptionDetail)
				{
					relPackageIdentifierSerialNumberFinder.IdReceptionDetail = objReceptionDetail.IdReceptionDetail;
					relPackageIdentifierSerialNumberFinder.IdCargoReleaseDetail = objReceptionDetail.IdCargoReleaseDetail;
					relPackageIdentifierSerialNumberFinder.IdStorageWMS = objReceptionDetail.IdStorageWMS;
					relPackageIdentifierSerialNumberFinder.ReShipped = false;
					objReceptionDetail.LstRPISerialNumber = SelectRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumberFinder);
				}

				return lstReceptionDetail;
			}
			catch (SupplyTrackException e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Package counterpart of the method above. It lists non-reshipped, non-cross-dock BL
		/// packages from the BL's shippers, each with identifiers on its own release and
		/// destination, and with contents, received quantities and related documents.
		/// </summary>
		public IList<BLPackage> SelectNotShippedMerchandise(int idBL, BLPackageFinder blPackageFinder)
		{
			if (idBL < 1)
			{
				throw new SupplyTrackValidationException("1BLL218"); //El Bill Of Lading es obligatorio.
			}

			try
			{
				RelFinder relFinder = new RelFinder();
				relFinder.MainId = idBL;
				// Builds the same comma-separated shipper list as the reception detail overload.
				IList<RelShippersBL> lstShippers = SelectRelShippersBL(relFinder);
				foreach (RelShippersBL objShipper in lstShippers)
				{
					blPackageFinder.IdShippers = blPackageFinder.IdShippers + objShipper.IdShipperLocation + ",";
				}
				if (blPackageFinder.IdShippers.EndsWith(","))
				{
					blPackageFinder.IdShippers = blPackageFinder.IdShippers.Substring(0, blPackageFinder.IdShippers.Length - 1);
				}
				
				blPackageFinder.ReShipped = false;
				blPackageFinder.CrossDocking = false;
				blPackageFinder.Culture = culture;
				IList<BLPackage> lstBLPackage = SelectBLPackage(blPackageFinder);

				PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();

				PackageContentFinder packageContentFinder = new PackageContentFinder();
				
				FacturaFinder facturaFinder = new FacturaFinder();

				OrdenFinder ordenFinder = new OrdenFinder();
				
				ReleaseFinder releaseFinder = new ReleaseFinder();

				foreach (BLPackage bLPackage in lstBLPackage)
				{
					// Identifiers are filtered by the package's own release, destination, status
					// and WMS location.
					packageIdentifierFinder.IdBLPackage = bLPackage.IdBLPackage;
					packageIdentifierFinder.IdCargoRelease = bLPackage.IdCargoRelease;
					packageIdentifierFinder.IdLocation = bLPackage.IdDestinationLocation;
					packageIdentifierFinder.IdStatusWMS = bLPackage.IdStatusWMS;
					packageIdentifierFinder.IdWMSLocation = bLPackage.IdWMSLocation;
					packageIdentifierFinder.ReShipped = false;
					packageIdentifierFinder.CrossDocking = false;
					bLPackage.LstPackageIdentifier = SelectPackageIdentifier(packageIdentifierFinder);
					bLPackage.Quantity = bLPackage.LstPackageIdentifier.Count;

					packageContentFinder.IdBLPackage = bLPackage.IdBLPackage;
					bLPackage.LstPackageContent = SelectPackageContent(packageContentFinder);

					foreach (PackageContent packageContent in bLPackage.LstPackageContent)
					{
						// Received is computed from identifiers and descendants, then Total is
						// scaled by the identifier count.
						packageContent.ReceivedQuantity = CalculateReceivedQuantity(packageContent, bLPackage.LstPackageIdentifier);

						packageContent.Total = packageContent.Total * bLPackage.Quantity;
						
						facturaFinder.IdPackageContent = packageContent.IdPackageContent;
						packageContent.LstInvoices = SelectFactura(facturaFinder);

						ordenFinder.IdPackageContent = packageContent.IdPackageContent;
						packageContent.LstOrder = SelectOrden(ordenFinder);

						// Releases are looked up for the package's release and each content,
						// excluding cross-dock.
						releaseFinder.IdCargoRelease = bLPackage.IdCargoRelease;
						releaseFinder.IdPackageContent = packageContent.IdPackageContent;
						releaseFinder.CrossDocking = false;
						packageContent.LstRelease = SelectRelease(releaseFinder);
					}
				}

				return lstBLPackage;
			}
			catch (SupplyTrackException e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Cargo release list for web service use, scoped to the session company. Errors roll back
		/// any open session and are rethrown unchanged.
		/// </summary>
		public IList<ObjectWS> SelectCargoReleaseWS()
		{
			SupplyTrack.DAL.CargoReleaseDAL cargoReleaseDAL = new SupplyTrack.DAL.CargoReleaseDAL();
			cargoReleaseDAL.Map = mapper;

			CargoReleaseFinder cargoReleaseFinder = new CargoReleaseFinder();
			cargoReleaseFinder.IdCompany = li.IdCompany;

			try
			{
				return cargoReleaseDAL.SelectCargoReleaseWS(cargoReleaseFinder);
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
		}



        /// <summary>
        /// Tracking numbers for web service use, scoped to the session company.
        /// </summary>
        public IList<ObjectWS> SelectTrackingNumberWS()
		{
			SupplyTrack.DAL.CargoReleaseDAL cargoReleaseDAL = new SupplyTrack.DAL.CargoReleaseDAL();
			cargoReleaseDAL.Map = mapper;

			CargoReleaseFinder cargoReleaseFinder = new CargoReleaseFinder();
			cargoReleaseFinder.IdCompany = li.IdCompany;

			try
			{
				return cargoReleaseDAL.SelectTrackingNumberWS(cargoReleaseFinder);
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
		}



		/// <summary>
		/// PRO numbers for web service use, scoped to the session company.
		/// </summary>
		public IList<ObjectWS> SelectPRONumberWS()
		{
			SupplyTrack.DAL.CargoReleaseDAL cargoReleaseDAL = new SupplyTrack.DAL.CargoReleaseDAL();
			cargoReleaseDAL.Map = mapper;

			CargoReleaseFinder cargoReleaseFinder = new CargoReleaseFinder();
			cargoReleaseFinder.IdCompany = li.IdCompany;

			try
			{
				return cargoReleaseDAL.SelectPRONumberWS(cargoReleaseFinder);
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
		}

		/// <summary>
		/// Loads max/min events through the DAL. Its error text uses a slightly different format
		/// from the other wrappers.
		/// </summary>
		private IList<MaxMinEvent> SelectMaxMinEvent(MaxMinEventFinder maxMinEventFinder)
		{
			MaxMinEventDAL maxMinEventDAL = new MaxMinEventDAL();
			maxMinEventDAL.Map = mapper;
			try
			{
				return maxMinEventDAL.Select(maxMinEventFinder);
			}
			catch (Exception e)
			{
				throw new Exception("Error-Tier:DAL; Location: CargoReleaseBLL; Class: MaxMinEventDAL; Method: Select; Error: " + e.Message);
			}
		}

		/// <summary>
		/// Returns whatever the DAL gives for the id. Select(int) treats null as not found.
		/// </summary>
		public CargoRelease SelectCargoRelease(int idCargoRelease)
		{
			SupplyTrack.DAL.CargoReleaseDAL cargoReleaseDAL = new SupplyTrack.DAL.CargoReleaseDAL();
			cargoReleaseDAL.Map = mapper;

			CargoRelease cargoRelease = new CargoRelease();
			try
			{
                cargoRelease = cargoReleaseDAL.Select(idCargoRelease);
            }

			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CargoReleaseDAL; Method:Select;\n" + Ex.Message);
			}

			return cargoRelease;
		}

		/// <summary>
		/// Finder-based header search with no forced filters. Select(finder) and SelectHeader add
		/// their own.
		/// </summary>
		private IList<CargoRelease> SelectCargoRelease(CargoReleaseFinder cargoReleaseFinder)
		{
			SupplyTrack.DAL.CargoReleaseDAL cargoReleaseDAL = new SupplyTrack.DAL.CargoReleaseDAL();
			cargoReleaseDAL.Map = mapper;

			IList<CargoRelease> lstCargoRelease;
			try
			{
				lstCargoRelease = cargoReleaseDAL.Select(cargoReleaseFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CargoReleaseDAL; Method:Select;\n" + Ex.Message);
			}

			return lstCargoRelease;
		}

		/// <summary>
		/// Public detail-line search used by the add, merge, delete and read paths.
		/// </summary>
		public IList<CargoReleaseDetails> SelectCargoReleaseDetail(CargoReleaseDetailFinder cargoReleaseDetailFinder)
		{
			SupplyTrack.DAL.CargoReleaseDetailsDAL cargoReleaseDetailDAL = new SupplyTrack.DAL.CargoReleaseDetailsDAL();
			cargoReleaseDetailDAL.Map = mapper;

			IList<CargoReleaseDetails> lstCargoReleaseDetail;
			try
			{
				lstCargoReleaseDetail = cargoReleaseDetailDAL.Select(cargoReleaseDetailFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CargoReleaseDetailsDAL; Method:Select;\n" + Ex.Message);
			}

			return lstCargoReleaseDetail;
		}

		/// <summary>
		/// Detail groups of a release, keyed by RelFinder.MainId.
		/// </summary>
		private IList<CargoReleaseDetailGroup> SelectCargoReleaseDetailGroup(RelFinder relFinder)
		{
			SupplyTrack.DAL.CargoReleaseDetailGroupDAL cargoReleaseDetailGroupDAL = new SupplyTrack.DAL.CargoReleaseDetailGroupDAL();
			cargoReleaseDetailGroupDAL.Map = mapper;

			IList<CargoReleaseDetailGroup> lstCargoReleaseDetail;
			try
			{
				lstCargoReleaseDetail = cargoReleaseDetailGroupDAL.Select(relFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CargoReleaseDetailGroupDAL; Method:Select;\n" + Ex.Message);
			}

			return lstCargoReleaseDetail;
		}

		/// <summary>
		/// Destination links. MainId is the release; SecondaryId, when set, narrows to one
		/// location.
		/// </summary>
		public IList<RelCargoReleaseDestination> SelectRelCargoReleaseDestination(RelFinder relFinder)
		{
			SupplyTrack.DAL.RelCargoReleaseDestinationDAL relCargoReleaseDestinationDAL = new SupplyTrack.DAL.RelCargoReleaseDestinationDAL();
			relCargoReleaseDestinationDAL.Map = mapper;

			IList<RelCargoReleaseDestination> lstRelCargoReleaseDestination;
			try
			{
				lstRelCargoReleaseDestination = relCargoReleaseDestinationDAL.Select(relFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelCargoReleaseDestinationDAL; Method:Select;\n" + Ex.Message);
			}

			return lstRelCargoReleaseDestination;
		}

		/// <summary>
		/// Reception relations found by release, line or packing list, depending on the finder.
		/// </summary>
		public IList<RelCargoReleaseDetailReceptionDetail> SelectRelCargoReleaseDetailReceptionDetail(RelCargoReleaseDetailFinder relCargoReleaseDetailFinder)
		{
			SupplyTrack.DAL.RelCargoReleaseDetailReceptionDetailDAL relCRDRDDAL = new SupplyTrack.DAL.RelCargoReleaseDetailReceptionDetailDAL();
			relCRDRDDAL.Map = mapper;

			IList<RelCargoReleaseDetailReceptionDetail> lstRelCargoReleaseDetailReceptionDetail;
			try
			{
				lstRelCargoReleaseDetailReceptionDetail = relCRDRDDAL.Select(relCargoReleaseDetailFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelCargoReleaseDetailReceptionDetailDAL; Method:Select;\n" + Ex.Message);
			}

			return lstRelCargoReleaseDetailReceptionDetail;
		}

		private IList<RelCargoReleaseDetailPackageIdentifier> SelectRelCargoReleaseDetailPackageIdentifier(RelCargoReleaseDetailFinder relCargoReleaseDetailFinder)
		{
			SupplyTrack.DAL.RelCargoReleaseDetailPackageIdentifierDAL relCargoReleaseDetailPackageIdentifierDAL = new SupplyTrack.DAL.RelCargoReleaseDetailPackageIdentifierDAL();
			relCargoReleaseDetailPackageIdentifierDAL.Map = mapper;

			IList<RelCargoReleaseDetailPackageIdentifier> lstRelCargoReleaseDetailPackageIdentifier;
			try
			{
				lstRelCargoReleaseDetailPackageIdentifier = relCargoReleaseDetailPackageIdentifierDAL.Select(relCargoReleaseDetailFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelCargoReleaseDetailPackageIdentifierDAL; Method:Select;\n" + Ex.Message);
			}

			return lstRelCargoReleaseDetailPackageIdentifier;
		}

		/// <summary>
		/// Loads one location by id. Used for city and WMS checks.
		/// </summary>
		private Ubicacion SelectUbicacion(int idUbicacion)
		{
			SupplyTrack.DAL.UbicacionDAL ubicacionDAL = new SupplyTrack.DAL.UbicacionDAL();
			ubicacionDAL.Map = mapper;

			Ubicacion ubicacion;
			try
			{
				ubicacion = ubicacionDAL.Select(idUbicacion);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:UbicacionDAL; Method:Select;\n" + Ex.Message);
			}

			return ubicacion;
		}

		/// <summary>
		/// Location search by finder, used for destinations and the location-manager check.
		/// </summary>
		private IList<Ubicacion> SelectUbicacion(UbicacionFinder ubicacionFinder)
		{
			SupplyTrack.DAL.UbicacionDAL ubicacionDAL = new SupplyTrack.DAL.UbicacionDAL();
			ubicacionDAL.Map = mapper;

			IList<Ubicacion> lstUbicacion;
			try
			{
				lstUbicacion = ubicacionDAL.Select(ubicacionFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:UbicacionDAL; Method:Select;\n" + Ex.Message);
			}

			return lstUbicacion;
		}

		/// <summary>
		/// Loads one reception by id.
		/// </summary>
		private Reception SelectReception(int idReception)
		{
			SupplyTrack.DAL.ReceptionDAL receptionDAL = new SupplyTrack.DAL.ReceptionDAL();
			receptionDAL.Map = mapper;

			Reception reception = new Reception();
			try
			{
				reception = receptionDAL.Select(idReception);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ReceptionDAL; Method:Select;\n" + Ex.Message);
			}
		    
			return reception;
		}

		/// <summary>
		/// Loads one reception detail by id.
		/// </summary>
		private ReceptionDetail SelectReceptionDetail(int idReceptionDetail)
		{
			SupplyTrack.DAL.ReceptionDetailDAL receptionDetailDAL = new SupplyTrack.DAL.ReceptionDetailDAL();
			receptionDetailDAL.Map = mapper;

			ReceptionDetail lstReceptionDetail = new ReceptionDetail();
			try
			{
				lstReceptionDetail = receptionDetailDAL.Select(idReceptionDetail);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ReceptionDetailDAL; Method:Select;\n" + Ex.Message);
			}

			return lstReceptionDetail;
		}

		private IList<ReceptionDetail> SelectReceptionDetail(ReceptionDetailFinder receptionDetailFinder)
		{
			SupplyTrack.DAL.ReceptionDetailDAL receptionDetailDAL = new SupplyTrack.DAL.ReceptionDetailDAL();
			receptionDetailDAL.Map = mapper;

			IList<ReceptionDetail> lstReceptionDetail;
			try
			{
				lstReceptionDetail = receptionDetailDAL.Select(receptionDetailFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ReceptionDetailDAL; Method:Select;\n" + Ex.Message);
			}

			return lstReceptionDetail;
		}

		/// <summary>
		/// Loads one package identifier by id.
		/// </summary>
		private PackageIdentifier SelectPackageIdentifier(int idPackageIdentifier)
		{
			SupplyTrack.DAL.PackageIdentifierDAL packageIdentifierDAL = new SupplyTrack.DAL.PackageIdentifierDAL();
			packageIdentifierDAL.Map = mapper;

			PackageIdentifier packageIdentifier = new PackageIdentifier();
			try
			{
				packageIdentifier = packageIdentifierDAL.Select(idPackageIdentifier);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + Ex.Message);
			}

			return packageIdentifier;
		}

		/// <summary>
		/// Package identifier search. The child helpers call it with IdIdentifierP set.
		/// </summary>
		private IList<PackageIdentifier> SelectPackageIdentifier(PackageIdentifierFinder packageIdentifierFinder)
		{
			SupplyTrack.DAL.PackageIdentifierDAL packageIdentifierDAL = new SupplyTrack.DAL.PackageIdentifierDAL();
			packageIdentifierDAL.Map = mapper;

			IList<PackageIdentifier> lstPackageIdentifier;
			try
			{
				lstPackageIdentifier = packageIdentifierDAL.Select(packageIdentifierFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + Ex.Message);
			}

			return lstPackageIdentifier;
		}

		private IList<Inventory> SelectInventory(InventoryFinder inventoryFinder)
		{
			SupplyTrack.DAL.InventoryDAL inventoryDAL = new SupplyTrack.DAL.InventoryDAL();
			inventoryDAL.Map = mapper;

			IList<Inventory> lstInventory;
			try
			{
				lstInventory = inventoryDAL.Select(inventoryFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:InventoryDAL; Method:Select;\n" + Ex.Message);
			}

			return lstInventory;
		}

		/// <summary>
		/// Status catalog lookup. Callers read the first entry's IdCatalog.
		/// </summary>
		private IList<CatStatusWMS> SelectCatStatusWMS(CatalogFinder catalogFinder)
		{
			SupplyTrack.DAL.CatStatusWMSDAL catStatusWMSDAL = new SupplyTrack.DAL.CatStatusWMSDAL();
			catStatusWMSDAL.Map = mapper;

			IList<CatStatusWMS> lstCatStatusWMS;
			try
			{
				lstCatStatusWMS = catStatusWMSDAL.Select(catalogFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CatStatusWMSDAL; Method:Select;\n" + Ex.Message);
			}

			return lstCatStatusWMS;
		}

		/// <summary>
		/// Packing list detail search. Callers read index 0 for the item data.
		/// </summary>
		private IList<PackingListDetail> SelectPackingListDetail(PackingListDetailFinder packingListDetailFinder)
		{
			SupplyTrack.DAL.PackingListDetailDAL packingListDetailDAL = new SupplyTrack.DAL.PackingListDetailDAL();
			packingListDetailDAL.Map = mapper;

			IList<PackingListDetail> lstPackingListDetail;
			try
			{
				lstPackingListDetail = packingListDetailDAL.Select(packingListDetailFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + Ex.Message);
			}

			return lstPackingListDetail;
		}

		/// <summary>
		/// Packing list details packed in an identifier (MainId), with QtyCUM and
		/// JustifiedQuantity.
		/// </summary>
		private IList<RelPackageIdentifierPackingListDetail> SelectRelPackageIdentifierPackingListDetail(RelFinder relFinder)
		{
			SupplyTrack.DAL.RelPackageIdentifierPackingListDetailDAL relPIPLDDAL = new SupplyTrack.DAL.RelPackageIdentifierPackingListDetailDAL();
			relPIPLDDAL.Map = mapper;

			IList<RelPackageIdentifierPackingListDetail> lstRelPackageIdentifierPackingListDetail;
			try
			{
				lstRelPackageIdentifierPackingListDetail = relPIPLDDAL.Select(relFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelPackageIdentifierPackingListDetailDAL; Method:Select;\n" + Ex.Message);
			}

			return lstRelPackageIdentifierPackingListDetail;
		}

		private IList<Proveedor> SelectProveedor(EntidadFinder entidadFinder)
		{
			SupplyTrack.DAL.ProveedorDAL proveedorDAL = new SupplyTrack.DAL.ProveedorDAL();
			proveedorDAL.Map = mapper;

			IList<Proveedor> lstProveedor;
			try
			{
				lstProveedor = proveedorDAL.Select(entidadFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ProveedorDAL; Method:Select;\n" + Ex.Message);
			}

			return lstProveedor;
		}

		private IList<Cliente> SelectCliente(EntidadFinder entidadFinder)
		{
			SupplyTrack.DAL.ClienteDAL clienteDAL = new SupplyTrack.DAL.ClienteDAL();
			clienteDAL.Map = mapper;

			IList<Cliente> lstCliente;
			try
			{
				lstCliente = clienteDAL.Select(entidadFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ClienteDAL; Method:Select;\n" + Ex.Message);
			}

			return lstCliente;
		}

		private IList<OrdenCompra> SelectOrdenCompra(OrdenFinder ordenFinder)
		{
			SupplyTrack.DAL.OrdenCompraDAL ordenCompraDAL = new SupplyTrack.DAL.OrdenCompraDAL();
			ordenCompraDAL.Map = mapper;

			IList<OrdenCompra> lstOrdenCompra;
			try
			{
				lstOrdenCompra = ordenCompraDAL.Select(ordenFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:OrdenCompraDAL; Method:Select;\n" + Ex.Message);
			}

			return lstOrdenCompra;
		}

		private IList<OrdenVenta> SelectOrdenVenta(OrdenFinder ordenFinder)
		{
			SupplyTrack.DAL.OrdenVentaDAL ordenVentaDAL = new SupplyTrack.DAL.OrdenVentaDAL();
			ordenVentaDAL.Map = mapper;

			IList<OrdenVenta> lstOrdenVenta;
			try
			{
				lstOrdenVenta = ordenVentaDAL.Select(ordenFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:OrdenVentaDAL; Method:Select;\n" + Ex.Message);
			}

			return lstOrdenVenta;
		}

		private IList<Orden> SelectOrden(OrdenFinder ordenFinder)
		{
			SupplyTrack.DAL.OrdenDAL ordenDAL = new SupplyTrack.DAL.OrdenDAL();
			ordenDAL.Map = mapper;

			IList<Orden> lstOrden;
			try
			{
				lstOrden = ordenDAL.Select(ordenFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:OrdenDAL; Method:Select;\n" + Ex.Message);
			}

			return lstOrden;
		}

		private IList<FacturaCompra> SelectFacturaCompra(FacturaFinder facturaFinder)
		{
			SupplyTrack.DAL.FacturaCompraDAL facturaCompraDAL = new SupplyTrack.DAL.FacturaCompraDAL();
			facturaCompraDAL.Map = mapper;

			IList<FacturaCompra> lstFacturaCompra;
			try
			{
				lstFacturaCompra = facturaCompraDAL.Select(facturaFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:FacturaCompraDAL; Method:Select;\n" + Ex.Message);
			}

			return lstFacturaCompra;
		}

		private IList<FacturaVenta> SelectFacturaVenta(FacturaFinder facturaFinder)
		{
			SupplyTrack.DAL.FacturaVentaDAL facturaVentaDAL = new SupplyTrack.DAL.FacturaVentaDAL();
			facturaVentaDAL.Map = mapper;

			IList<FacturaVenta> lstFacturaVenta;
			try
			{
				lstFacturaVenta = facturaVentaDAL.Select(facturaFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:FacturaVentaDAL; Method:Select;\n" + Ex.Message);
			}

			return lstFacturaVenta;
		}

		private IList<Factura> SelectFactura(FacturaFinder facturaFinder)
		{
			SupplyTrack.DAL.FacturaDAL facturaDAL = new SupplyTrack.DAL.FacturaDAL();
			facturaDAL.Map = mapper;

			IList<Factura> lstFactura;
			try
			{
				lstFactura = facturaDAL.Select(facturaFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:FacturaDAL; Method:Select;\n" + Ex.Message);
			}

			return lstFactura;
		}

		private IList<PackingList> SelectPackingList(PackingListFinder packingListFinder)
		{
			SupplyTrack.DAL.PackingListDAL packingListDAL = new SupplyTrack.DAL.PackingListDAL();
			packingListDAL.Map = mapper;

			IList<PackingList> lstPackingList;
			try
			{
				lstPackingList = packingListDAL.Select(packingListFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:PackingListDAL; Method:Select;\n" + Ex.Message);
			}

			return lstPackingList;
		}

		private IList<BLPackage> SelectBLPackage(BLPackageFinder blPackageFinder)
		{
			SupplyTrack.DAL.BLPackageDAL blPackageDAL = new SupplyTrack.DAL.BLPackageDAL();
			blPackageDAL.Map = mapper;

			IList<BLPackage> lstBLPackage;
			try
			{
				lstBLPackage = blPackageDAL.Select(blPackageFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:BLPackageDAL; Method:Select;\n" + Ex.Message);
			}

			return lstBLPackage;
		}

		/// <summary>
		/// Package contents by package, reception, equipment and yard location.
		/// </summary>
		private IList<PackageContent> SelectPackageContent(PackageContentFinder packageContentFinder)
		{
			SupplyTrack.DAL.PackageContentDAL packageContentDAL = new SupplyTrack.DAL.PackageContentDAL();
			packageContentDAL.Map = mapper;

			IList<PackageContent> lstPackageContent;
			try
			{
				lstPackageContent = packageContentDAL.Select(packageContentFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:PackageContentDAL; Method:Select;\n" + Ex.Message);
			}

			return lstPackageContent;
		}

		/// <summary>
		/// Serial-number rows matched by detail, storage, line and serial id.
		/// </summary>
		private IList<RelPackageIdentifierSerialNumber> SelectRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumberFinder relPISNFinder)
		{
			SupplyTrack.DAL.RelPackageIdentifierSerialNumberDAL relPISNDAL = new SupplyTrack.DAL.RelPackageIdentifierSerialNumberDAL();
			relPISNDAL.Map = mapper;

			IList<RelPackageIdentifierSerialNumber> lstRelPackageIdentifierSerialNumber;
			try
			{
				lstRelPackageIdentifierSerialNumber = relPISNDAL.Select(relPISNFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Select;\n" + Ex.Message);
			}

			return lstRelPackageIdentifierSerialNumber;
		}

		/// <summary>
		/// Reception records for a package content, holding Difference and JustifiedQuantity.
		/// </summary>
		private IList<RelReceptionPackageContent> SelectRelReceptionPackageContent(RelReceptionPackageContentFinder relReceptionPackageContentFinder)
		{
			SupplyTrack.DAL.RelReceptionPackageContentDAL relReceptionPackageContentDAL = new SupplyTrack.DAL.RelReceptionPackageContentDAL();
			relReceptionPackageContentDAL.Map = mapper;

			IList<RelReceptionPackageContent> lstRelReceptionPackageContent = null;
			try
			{
				lstRelReceptionPackageContent = relReceptionPackageContentDAL.Select(relReceptionPackageContentFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelReceptionPackageContentDAL; Method:Select;\n" + Ex.Message);
			}

			return lstRelReceptionPackageContent;
		}

		/// <summary>
		/// Loads one storage record. Used for parent/child splits and their reversal.
		/// </summary>
		private StorageWMS SelectStorageWMS(int idStorageWMS)
		{
			SupplyTrack.DAL.StorageWMSDAL storageWMSDAL = new SupplyTrack.DAL.StorageWMSDAL();
			storageWMSDAL.Map = mapper;

			StorageWMS storageWMS;
			try
			{
				storageWMS = storageWMSDAL.Select(idStorageWMS);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:StorageWMSDAL; Method:Select;\n" + Ex.Message);
			}

			return storageWMS;
		}

		private IList<RelShippersBL> SelectRelShippersBL(RelFinder relFinder)
		{
			SupplyTrack.DAL.RelShippersBLDAL relShippersBLDAL = new SupplyTrack.DAL.RelShippersBLDAL();
			relShippersBLDAL.Map = mapper;

			IList<RelShippersBL> lstRelShippersBL;
			try
			{
				lstRelShippersBL = relShippersBLDAL.Select(relFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelShippersBLDAL; Method:Select;\n" + Ex.Message);
			}

			return lstRelShippersBL;
		}

		private IList<Pedimento> SelectPedimento(PedimentoFinder pedimentoFinder)
		{
			SupplyTrack.DAL.PedimentoDAL pedimentoDAL = new SupplyTrack.DAL.PedimentoDAL();
			pedimentoDAL.Map = mapper;

			IList<Pedimento> lstPedimento;
			try
			{
				lstPedimento = pedimentoDAL.Select(pedimentoFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:PedimentoDAL; Method:Select;\n" + Ex.Message);
			}

			return lstPedimento;
		}

		/// <summary>
		/// Release search. GetIdReleaseDetail and UpdateReleaseDetail depend on its result order.
		/// </summary>
		private IList<Release> SelectRelease(ReleaseFinder finder)
		{
			ReleaseDAL dal = new ReleaseDAL();
			dal.Map = mapper;
			try
			{
				return dal.Select(finder);
			}
			catch (Exception e)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ReleaseDAL; Method:Select;\n" + e.Message);
			}
		}

		/// <summary>
		/// Loads one release by id.
		/// </summary>
		private Release SelectRelease(int id)
		{
			ReleaseDAL dal = new ReleaseDAL();
			dal.Map = mapper;
			try
			{
				return dal.Select(id);
			}
			catch (Exception e)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ReleaseDAL; Method:Select;\n" + e.Message);
			}
		}

		/// <summary>
		/// Release detail search by release id.
		/// </summary>
		private IList<ReleaseDetail> SelectReleaseDetail(ReleaseDetailFinder finder)
		{
			ReleaseDetailDAL dal = new ReleaseDetailDAL();
			dal.Map = mapper;
			try
			{
				return dal.Select(finder);
			}
			catch (Exception e)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ReleaseDetailDAL; Method:Select;\n" + e.Message);
			}
		}

		/// <summary>
		/// Loads one release detail by id.
		/// </summary>
		private ReleaseDetail SelectReleaseDetail(int id)
		{
			ReleaseDetailDAL dal = new ReleaseDetailDAL();
			dal.Map = mapper;
			try
			{
				return dal.Select(id);
			}
			catch (Exception e)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ReleaseDetailDAL; Method:Select;\n" + e.Message);
			}
		}

		private IList<RelMaxMinConfigLocationTransportSupplier> SelectRelMaxMinConfigLocationTransportSupplier(RelMaxMinConfigLocationTransportSupplierFinder ObjRelMaxMinConfigLocationTransportSupplierFinder)
		{
			RelMaxMinConfigLocationTransportSupplierDAL ObjRelMaxMinConfigLocationTransportSupplierDAL = new RelMaxMinConfigLocationTransportSupplierDAL();            
			ObjRelMaxMinConfigLocationTransportSupplierDAL.Map = mapper;
			try
			{
				return ObjRelMaxMinConfigLocationTransportSupplierDAL.Select(ObjRelMaxMinConfigLocationTransportSupplierFinder);
			}
			catch (Exception e)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelMaxMinConfigLocationTransportSupplierDAL; Method:Select;\n" + e.Message);
			}
		}

		private IList<ShippingSchedule> SelectShippingSchedule(ShippingScheduleFinder ObjShippingScheduleFinder)
		{
			SupplyTrack.DAL.ShippingScheduleDAL ObjShippingScheduleDAL = new SupplyTrack.DAL.ShippingScheduleDAL();
			ObjShippingScheduleDAL.Map = mapper;

			IList<ShippingSchedule> lstShippingSchedule;
			try
			{
				lstShippingSchedule = ObjShippingScheduleDAL.Select(ObjShippingScheduleFinder);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ObjShippingScheduleDAL; Method:Select;\n" + Ex.Message);
			}

			return lstShippingSchedule;
		}

		/// <summary>
		/// Sums, for one content line, the quantity found in a set of identifiers plus all of their
		/// descendants. Each identifier's subtree is fetched separately, so the cost grows with
		/// tree size.
		/// </summary>
		private decimal CalculateReceivedQuantity(PackageContent packageContent, IList<PackageIdentifier> lisPackageIdentifier)
		{
			decimal receivedQuantity = 0;
			IList<PackageIdentifier> lisPackageIdentifierChild;
			foreach (PackageIdentifier packageIdentifier in lisPackageIdentifier)
			{
				receivedQuantity += CalculateReceivedQuantity(packageContent, packageIdentifier);

				// Flattened subtree of this identifier. Every descendant's matching quantity is
				// added too.
				lisPackageIdentifierChild = SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier);
				foreach (PackageIdentifier packageIdentifierChild in lisPackageIdentifierChild)
				{
					receivedQuantity += CalculateReceivedQuantity(packageContent, packageIdentifierChild);
				}
			}

			return receivedQuantity;
		}

		/// <summary>
		/// Adds QtyCUM plus JustifiedQuantity for every packing list detail in the identifier whose
		/// part, supplier, model and customer all equal the content's. Example: links of 6 + 0 for
		/// the same part and 4 + 0 for another part give 6.
		/// </summary>
		private decimal CalculateReceivedQuantity(PackageContent packageContent, PackageIdentifier packageIdentifier)
		{
			decimal receivedQuantity = 0;
			RelFinder relFinder = new RelFinder();
			relFinder.MainId = packageIdentifier.IdPackageIdentifier;
			IList<RelPackageIdentifierPackingListDetail> lisRelPackageIdentifierPackingListDetail = this.SelectRelPackageIdentifierPackingListDetail(relFinder);

			PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
			IList<PackingListDetail> lisPackingListDetail;
			foreach (RelPackageIdentifierPackingListDetail objTemp in lisRelPackageIdentifierPackingListDetail)
			{
				packingListDetailFinder.IdPackingListDetail = objTemp.IdPackingListDetail;
				lisPackingListDetail = SelectPackingListDetail(packingListDetailFinder);

				// All four fields must match. One difference excludes the link.
				if (lisPackingListDetail[0].IdPart == packageContent.IdPart && lisPackingListDetail[0].IdSupplier == packageContent.IdSupplier && lisPackingListDetail[0].IdModel == packageContent.IdModel && lisPackingListDetail[0].IdCustomer == packageContent.IdCustomer)
				{
					receivedQuantity += objTemp.QtyCUM + objTemp.JustifiedQuantity;
				}
			}

			return receivedQuantity;
		}

		/// <summary>
		/// Returns only direct children of an identifier. The cast expects the DAL to return a
		/// List&lt;PackageIdentifier&gt;.
		/// </summary>
		private List<PackageIdentifier> SelectPackageIdentifierChild_M(int idPackageIdentifier)
		{            
			List<PackageIdentifier> list = new List<PackageIdentifier>();
			PackageIdentifierFinder pidf = new PackageIdentifierFinder();
			pidf.IdIdentifierP = idPackageIdentifier;

			List<PackageIdentifier> lisPackageIdentifier = (List<PackageIdentifier>)(SelectPackageIdentifier(pidf));

			return lisPackageIdentifier;
		}


		/// <summary>
		/// Returns every descendant of an identifier, depth first, each child followed by its own
		/// subtree. Example: A with children B and C, where B has D, gives [B, D, C]. Recursion
		/// depth equals tree depth.
		/// </summary>
		private List<PackageIdentifier> SelectPackageIdentifierChild(int idPackageIdentifier)
		{
			List<PackageIdentifier> list = new List<PackageIdentifier>();
			PackageIdentifierFinder pidf = new PackageIdentifierFinder();
			pidf.IdIdentifierP = idPackageIdentifier;
			IList<PackageIdentifier> lisPackageIdentifier = SelectPackageIdentifier(pidf);

			foreach (PackageIdentifier packageIdentifier in lisPackageIdentifier)
			{
				list.Add(packageIdentifier);

				// The recursive call flattens the child's subtree into the same list, right after
				// the child.
				foreach (PackageIdentifier pi in SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier))
				{
					list.Add(pi);
				}
			}

			return list;
		}

		/// <summary>
		/// True when the current user manages at least one active location in the company.
		/// Select(finder) passes this flag to the DAL.
		/// </summary>
		private bool LocationManager()
		{
			UbicacionFinder finderLocationCompany = new UbicacionFinder();
			finderLocationCompany.IdCompany = idCompany;
			finderLocationCompany.Login = login;
			finderLocationCompany.LocationManager = true;
			finderLocationCompany.Activo = true;

			IList<Ubicacion> lstLocation = SelectUbicacion(finderLocationCompany);

			return lstLocation.Count > 0;
		}

		/// <summary>
		/// Este metodo regresa IdReleaseDetail en caso de que el packing list este asociado a un release detail
		/// </summary>
		/// <param name="idOriginLocation"></param>
		/// <param name="idDestinationLocation"></param>
		/// <param name="packingListDetail"></param>
		/// <returns></returns>
		private int GetIdReleaseDetail(int idOriginLocation, int idDestinationLocation, PackingListDetail packingListDetail)
		{
			// Looks for releases of type 'R' from origin to destination for the item's order
			// detail, takes the last one returned and gives back the id of its first detail.
			ReleaseFinder releaseFinder = new ReleaseFinder();
			releaseFinder.IdOriginLocation = idOriginLocation;
			releaseFinder.IdDestinationLocation = idDestinationLocation;
			releaseFinder.IdOrderDetail = packingListDetail.IdOrderDetail;
			releaseFinder.Type = 'R';
			int idReleaseDetail = -1;

			IList<Release> lisRelease = SelectRelease(releaseFinder);
			if (lisRelease.Count > 0)
			{
				ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
				// The last release in the DAL's order is used.
				releaseDetailFinder.IdRelease = lisRelease[lisRelease.Count-1].IdRelease;
                IList<ReleaseDetail> lisReleaseDetail = SelectReleaseDetail(releaseDetailFinder);
				// A release without details leaves the result at −1.
				if (lisReleaseDetail.Count > 0)
                    idReleaseDetail = lisReleaseDetail[0].IdReleaseDetail;
			}

			return idReleaseDetail;
		}

		/// <summary>
		/// Notificaciones de release relacionadoas con un cargo release
		/// </summary>
		/// <param name="accion">Indica la acción <c>Aplicar</c> o <c>AplicarParcial</c></param>
		/// <param name="idCargoRelease">Id del Cargo Release</param>
		/// <param name="login">Nombre del usuario que realizó la acción</param>
		/// <param name="plantilla">Url de la plantilla que se utilizará en la notificación</param>
		/// <param name="culture"></param>
		/// <param name="company"></param>
		/// <param name="site"></param>
		/// <returns>Indica si se enviaron notificaciones (true) o no (false) </returns>
		public bool EnviarNotificacion(string accion, int idCargoRelease, string login, string plantilla, string culture, int company, string site)
		{
			// Builds a comma-wrapped actor list from the notification settings for "CR" and this
			// action. It then mails the recipients in groups, one mail per run of consecutive rows
			// sharing a language, and logs the last mail sent. Returns false when no actor or no
			// recipient is found.
			try
			{
				string cnStr = ApplicationSettings.ConnectionString;
				DataTable dt = clsNotificaciones.ConsultarConfiguracionNotificaciones(cnStr, "CR", accion, this.idCompany).Tables[0];
				//Promoción a plantilla estandar
				string actores = ",";
				// Non-personalized rows add their Actor code. Personalized rows add "PER" only
				// once. Example: actors A and B plus two personalized rows give ",A,B,PER,".
				foreach (DataRow row in dt.Rows)
				{
					//if not personalizada
					if (!bool.Parse(row["Personalizada"].ToString()))
						actores += row["Actor"].ToString() + ",";
					//si ya existe una impresión hidden no la promociona a estándar
					else if (!actores.Contains(",PER,"))
						actores += "PER,";
				}
				//promocion a SCL y limpieza
				bool EnviarConfirmacionLectura = (actores.IndexOf(",SCL,") > -1);
				actores.Replace("SCL,", string.Empty);
				// Only the initial comma left means no actor is configured, so nothing is sent.
				if (actores == ",") return false;
				// Recipients come ordered from this query. The grouping below depends on rows of
				// one language being adjacent.
				DataTable dtDest = clsNotificaciones.ConsultarDestinatariosCargoRelease(cnStr, idCargoRelease, actores, login, this.idCompany).Tables[0];

				string destinatarios = string.Empty;
				string idiomaActual = string.Empty;
				string[] datosEnviados = null;
				// Example: rows es/a, es/b, en/c, es/d send three mails: a and b in es, c in en, d
				// in es.
				foreach (DataRow row in dtDest.Rows)
				{
					// Same language as the running group: add the address and keep going.
					if (row["IdiomaNotificacion"].ToString() == idiomaActual)
					{
						destinatarios += row["Email"].ToString() + ",";
						continue;
					}

					// Language changed: send the group collected so far before starting a new one.
					if (destinatarios != string.Empty)
					{
						datosEnviados = EnviarMail(idCargoRelease, destinatarios, idiomaActual, EnviarConfirmacionLectura, accion, login, plantilla, culture, company, site);
						destinatarios = string.Empty;
					}

					idiomaActual = row["IdiomaNotificacion"].ToString();
					destinatarios += row["Email"].ToString() + ",";
				}

				// After the loop, any address means at least one row existed, so the final group
				// is sent. With no rows the method returns false.
				if (destinatarios != string.Empty)
				{
					datosEnviados = EnviarMail(idCargoRelease, destinatarios, idiomaActual, EnviarConfirmacionLectura, accion, login, plantilla, culture, company, site);
					destinatarios = string.Empty;
				}
				else
					return false;

				//Si algún correo se mandó se guarda la bitácora
				if (datosEnviados != null)
                    clsNotificaciones.AplicarBitacoraNotificaciones(cnStr, "CR", idCargoRelease, login, datosEnviados[0], datosEnviados[1], datosEnviados[2], dtDest);

				return true;
			}
			catch (SupplyTrackException e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Envía la notificación por mail
		/// </summary>
		/// <param name="idCargoRelease">Id del Cargo Release</param>
		/// <param name="destinatarios">Correos a quienes se les envía la notificación</param>
		/// <param name="idiomaNotificacion">Idioma de Notificacion</param>
		/// <param name="confirmacionLectura">Si se le agrega confirmación de lectura</param>
		/// <param name="accion">Acción para saber cual plantilla se tiene que buscar</param>
		/// <param name="login">Usuario que realiza la acción</param>
		/// <param name="plantilla">Url de la plantilla para la impresión</param>
		/// <returns>Arreglo cuyos elementos son 0.- destinatario del correo, 1.- Asunto del correo, 2.- id de mensaje del correo</returns>
		private string[] EnviarMail(int idCargoRelease, string destinatarios, string idiomaNotificacion, bool confirmacionLectura, string accion, string login, string plantilla, string culture, int company, string site)
		{
			// Loads the release data set for the recipient language, shapes it into XML, sends one
			// mail and returns sender, subject and message id.
			DataSet ds = clsNotificaciones.ConsultarDatosNotificacionCargoRelease(ApplicationSettings.ConnectionString, idCargoRelease, login, idiomaNotificacion);
			ds.Tables[0].TableName = "CargoRelease";
			ds.Tables[1].TableName = "DetalleCR";
			// Nesting the relation places each detail row inside its header row when the data set
			// is read as XML.
			ds.Relations.Add("DetalleXCargoRelease", ds.Tables["CargoRelease"].Columns["IdCargoRelease"], ds.Tables["DetalleCR"].Columns["IdCargoRelease"]).Nested=true;
			// The header table is renamed to "Table" after the relation is built; the relation
			// keeps pointing at the same table object.
			ds.Tables[0].TableName = "Table";
			// Constraints are switched off so the relation and the XML view do not reject the data
			// set's rows.
			ds.EnforceConstraints = false;
            System.Xml.XmlDataDocument xmlDoc = new System.Xml.XmlDataDocument(ds);
			// The first "Table" node gets site URL, style URL and the action name appended, for
			// the mail template to read.
			System.Xml.XmlNode xmlNode = xmlDoc.SelectSingleNode("//" + "Table");
			System.Xml.XmlElement xmlNew = xmlDoc.CreateElement("URLSitio");
			xmlNew.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
			xmlNode.AppendChild(xmlNew);
			System.Xml.XmlElement xmlNewStyle = xmlDoc.CreateElement("URLSitioEstilo");
			xmlNewStyle.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
			xmlNode.AppendChild(xmlNewStyle);
			xmlNew = xmlDoc.CreateElement("AccionRealizada");
			xmlNew.InnerText = accion;
			xmlNode.AppendChild(xmlNew);

			// The header row must exist, since row 0 is read directly.
			DataRow row = ds.Tables["Table"].Rows[0];
			string asunto = "NotificacionCargoRelease " + row["Numero"].ToString();
			Settings settings = getSettingsObject();
			// A company subject prefix, when configured, goes first. Example: prefix "ABC" gives
			// "ABC NotificacionCargoRelease 17".
			asunto = asunto.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);
			// The sender is the row's URG_Email. Recipients pass through
			// GetNotificationsCopyByEmail, and the SMTP server comes from configuration.
			String idMensaje = EnviarNotificacion(row["URG_Email"].ToString(), GetNotificationsCopyByEmail(destinatarios), asunto, xmlDoc, plantilla, idiomaNotificacion, ConfigurationSettings.AppSettings["SMTPServer"], confirmacionLectura, culture, login, company, site);

			// Index 0 is the sender, 1 the subject and 2 the message id, which is the order the
			// log call reads.
			string[] toReturn = { row["URG_Email"].ToString(), asunto, idMensaje};
			return toReturn;
		}

		/// <summary>
		/// Returns the first settings record for the session company, or null.
		/// </summary>
		private Settings getSettingsObject()
		{
			// SettingsBLL is built with an empty LoginInfo. The company comes from the filter
			// object instead.
			SettingsBLL settingsBLL = new SettingsBLL(new LoginInfo());
			Settings requiredVariable = new Settings();
			IList<Settings> settingsList = new List<Settings>();
			requiredVariable.IdCompany = li.IdCompany;
			settingsList = settingsBLL.Select(requiredVariable);
			return settingsList.Count > 0 ? settingsList[0] : null;
		}

		/// <summary>
		/// Older variant of EnviarNotificacion with the same actor and language grouping. Each mail
		/// is sent through sendMail with a details buffer instead of site and culture arguments.
		/// </summary>
		[Obsolete("Is not used")]
		public bool sendNotificacion(string accion, int idCargoRelease, string login, string plantilla, StringBuilder details)
		{
			try
			{
				string cnStr = ApplicationSettings.ConnectionString;
				DataTable dt = clsNotificaciones.ConsultarConfiguracionNotificaciones(cnStr, "CR", accion, this.idCompany).Tables[0];
				//Promoción a plantilla estandar
				string actores = ",";
				foreach (DataRow row in dt.Rows)
				{
					//if not personalizada
					if (!bool.Parse(row["Personalizada"].ToString()))
						actores += row["Actor"].ToString() + ",";
					//si ya existe una impresión hidden no la promociona a estándar
					else if (!actores.Contains(",PER,"))
						actores += "PER,";
				}
				//promocion a SCL y limpieza
				bool EnviarConfirmacionLectura = (actores.IndexOf(",SCL,") > -1);
				actores.Replace("SCL,", string.Empty);
				if (actores == ",") return false;
				DataTable dtDest = clsNotificaciones.ConsultarDestinatariosCargoRelease(cnStr, idCargoRelease, actores, login, this.idCompany).Tables[0];

				string destinatarios = string.Empty;
				string idiomaActual = string.Empty;
				string[] datosEnviados = null;
				foreach (DataRow row in dtDest.Rows)
				{
					if (row["IdiomaNotificacion"].ToString() == idiomaActual)
					{
						destinatarios += row["Email"].ToString() + ",";
						continue;
					}

					if (destinatarios != string.Empty)
					{
						datosEnviados = sendMail(idCargoRelease, destinatarios, idiomaActual, EnviarConfirmacionLectura, accion, login, plantilla, details);
						destinatarios = string.Empty;
					}

					idiomaActual = row["IdiomaNotificacion"].ToString();
					destinatarios += row["Email"].ToString() + ",";
				}

				if (destinatarios != string.Empty)
				{
					datosEnviados = sendMail(idCargoRelease, destinatarios, idiomaActual, EnviarConfirmacionLectura, accion, login, plantilla, details);
					destinatarios = string.Empty;
				}
				else
					return false;

				//Si algún correo se mandó se guarda la bitácora
				if (datosEnviados != null)
					clsNotificaciones.AplicarBitacoraNotificaciones(cnStr, "CR", idCargoRelease, login, datosEnviados[0], datosEnviados[1], datosEnviados[2], dtDest);

				return true;
			}
			catch (SupplyTrackException e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Older mail builder. It anchors on the "CargoRelease" node, sends through a different
		/// inherited overload, and returns the recipient list in place of the sender.
		/// </summary>
		[Obsolete("Is not used")]
		private string[] sendMail(int idCargoRelease, string destinatarios, string idiomaNotificacion, bool confirmacionLectura, string accion, string login, string plantilla, StringBuilder details)
		{
			DataSet ds = clsNotificaciones.ConsultarDatosNotificacionCargoRelease(ApplicationSettings.ConnectionString, idCargoRelease, login, idiomaNotificacion);
			ds.Tables[0].TableName = "CargoRelease";
			ds.Tables[1].TableName = "DetalleCR";
			ds.Relations.Add("DetalleXCargoRelease", ds.Tables["CargoRelease"].Columns["IdCargoRelease"], ds.Tables["DetalleCR"].Columns["IdCargoRelease"]).Nested = true;
			ds.EnforceConstraints = false;
			System.Xml.XmlDataDocument xmlDoc = new System.Xml.XmlDataDocument(ds);
			System.Xml.XmlNode xmlNode = xmlDoc.SelectSingleNode("//" + "CargoRelease");

			System.Xml.XmlElement xmlNew = xmlDoc.CreateElement("URLSitio");
			xmlNew.InnerText = ConfigurationSettings.AppSettings["DirSitio"];

			System.Xml.XmlElement xmlNewStyle = xmlDoc.CreateElement("URLSitioEstilo");
			xmlNewStyle.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
			xmlNode.AppendChild(xmlNewStyle);
			string asunto = "NotificacionCargoRelease";
			Settings settings = getSettingsObject();
			asunto = asunto.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);

			String idMensaje = EnviarNotificacion(GetNotificationsCopyByEmail(destinatarios), asunto, plantilla, idiomaNotificacion, confirmacionLectura, xmlDoc, details, li.Culture, li.Login, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);

			// Index 0 here is the recipient list, not the sender.
			string[] toReturn = { destinatarios, asunto, idMensaje };
			return toReturn;
		}

		/// <summary>
		/// Writes one history movement holding the inventory id, its current Stock and the present
		/// time.
		/// </summary>
		private void AddInventoryHistory(Inventory inventory)
		{
			InventoryHistoricalMovement inventoryHistoricalMovement = new InventoryHistoricalMovement();
			inventoryHistoricalMovement.IdInventory = inventory.IdInventory;
			inventoryHistoricalMovement.Stock = inventory.Stock;
			inventoryHistoricalMovement.Date = DateTime.Now;

			int idInventoryHistory = InsertInventoryHistoricalMovement(inventoryHistoricalMovement);
		}

		/// <summary>
		/// Inserts a history movement in the current session and returns its id.
		/// </summary>
		private int InsertInventoryHistoricalMovement(InventoryHistoricalMovement inventoryHistoricalMovement)
		{
			SupplyTrack.DAL.InventoryHistoricalMovementDAL inventoryHistoricalMovementDAL = new SupplyTrack.DAL.InventoryHistoricalMovementDAL();
			inventoryHistoricalMovementDAL.Map = mapper;

			try
			{
				return inventoryHistoricalMovementDAL.Insert(inventoryHistoricalMovement);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:InventoryHistoricalMovementDAL; Method:Insert;\n" + Ex.Message);
			}
		}

		/// <summary>
		/// Finds the max/min setting of an inventory item at its location for a date. Returns null
		/// when no configuration or no location link exists.
		/// </summary>
		public RelMaxMinConfigLocation FindMaxMinConfigLocation(Inventory ObjInventory, DateTime Date)
		{
			MaxMinConfigFinder ObjMaxMinConfigFinder = new MaxMinConfigFinder();
			
			// Part id takes precedence, and the model id is used only when no part is set.
			if (ObjInventory.IdPart > 0)
				ObjMaxMinConfigFinder.IdPartModel = ObjInventory.IdPart;
			else
				ObjMaxMinConfigFinder.IdPartModel = ObjInventory.IdModel;
			
			ObjMaxMinConfigFinder.IdSupplierCustomer = ObjInventory.IdSupplier;
			ObjMaxMinConfigFinder.StartDate = Date;

			MaxMinConfig ObjMaxMinConfig = new MaxMinConfig();
			// The first configuration valid for the item, supplier and date, or null.
			ObjMaxMinConfig = FindMaxMinConfig(ObjMaxMinConfigFinder);

			if (ObjMaxMinConfig != null)
			{
				RelMaxMinConfigLocationFinder ObjRelMaxMinConfigLocationFinder = new RelMaxMinConfigLocationFinder();
				ObjRelMaxMinConfigLocationFinder.IdMaxMinConfig = ObjMaxMinConfig.IdMaxMinConfig;
				ObjRelMaxMinConfigLocationFinder.IdLocation = ObjInventory.IdLocation;

				return FindRelMaxMinConfigLocation(ObjRelMaxMinConfigLocationFinder);
			}

			return null;
		}

		/// <summary>
		/// Returns the first max/min configuration matching the finder, or null. Failures roll back
		/// any open session.
		/// </summary>
		private MaxMinConfig FindMaxMinConfig(MaxMinConfigFinder ObjMaxMinConfigFinder)
		{
			try
			{
				MaxMinConfigDAL ObjMaxMinConfigDAL = new MaxMinConfigDAL();
				ObjMaxMinConfigDAL.Map = mapper;

				IList<MaxMinConfig> lstMaxMinConfig = ObjMaxMinConfigDAL.Select(ObjMaxMinConfigFinder);

				if (lstMaxMinConfig.Count > 0)
					return lstMaxMinConfig[0];
				else return null;
			}
			catch (SupplyTrackException e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Returns the first location link of a configuration, or null. Failures roll back any open
		/// session.
		/// </summary>
		private RelMaxMinConfigLocation FindRelMaxMinConfigLocation(RelMaxMinConfigLocationFinder ObjRelMaxMinConfigLocationFinder)
		{
			try
			{
				RelMaxMinConfigLocationDAL ObjRelMaxMinConfigLocationfDAL = new RelMaxMinConfigLocationDAL();
				ObjRelMaxMinConfigLocationfDAL.Map = mapper;

				IList<RelMaxMinConfigLocation> lstRelMaxMinConfigLocation = ObjRelMaxMinConfigLocationfDAL.Select(ObjRelMaxMinConfigLocationFinder);

				if (lstRelMaxMinConfigLocation.Count > 0)
					return lstRelMaxMinConfigLocation[0];
				else return null;
			}
			catch (SupplyTrackException e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}
		}

		/// <summary>
		/// Closes a release. Inside one transaction it checks stock levels, which may create
		/// replenishment events, marks the header "F", saves it and raises CargoReleaseClosed.
		/// After commit, a notification is sent for each new event. Returns ids of inventory rows
		/// already below minimum that had open events, or an empty list.
		/// </summary>
		public List<int> CloseCargoRelease(int idCargoRelease, string culture, string login, int company, string site)
		{
			List<int> lstInventoryUnderMinimumWithActiveEvents = null;
			List<int> lstIdMaxMinEvents = null;

			CargoRelease objCargoRelease = new CargoRelease();
			// The header is read before the transaction begins.
			objCargoRelease = SelectCargoRelease(idCargoRelease);
			try
			{
				mapper.BeginTransaction();
				// Events are created inside the transaction, so they commit or roll back with the
				// status change.
				lstIdMaxMinEvents = CheckCargoReleaseDetailsForMaxMinConfig(idCargoRelease, objCargoRelease.Date, objCargoRelease.IdLocation, out lstInventoryUnderMinimumWithActiveEvents);

				objCargoRelease.DocumentStatus = "F";
				UpdateCargoRelease(objCargoRelease);

				// The closed notice is filled before commit, within the same transaction scope.
				using (global::SupplyTrack.Events.CargoReleaseClosed ev = new SupplyTrack.Events.CargoReleaseClosed())
				{ ev.IdCargoRelease = objCargoRelease.IdCargoRelease; }

				// Notifications follow the commit. A send failure surfaces as an exception
				// although the close is already saved.
				mapper.CommitTransaction();

				if (lstIdMaxMinEvents != null)
					foreach (int idSelectedMaxMinEvent in lstIdMaxMinEvents)
					{
						// A local li, limited to this block, carries culture, company and rights
						// with the login argument for MaxMinEventBLL.
						LoginInfo li = new LoginInfo();
						li.Culture = this.culture;
						li.Login = login;
						li.IdCompany = this.idCompany;
						li.Rights = this.rights;

						MaxMinEventBLL MaxMinEventBLLObj = new MaxMinEventBLL(li);
						MaxMinEventBLLObj.SendNotification(idSelectedMaxMinEvent, "Generar", culture, login, company, site);
					}
			}
			catch (SupplyTrackException e)
			{
				throw e;
			}
			catch (Exception e)
			{
				throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri.ToString());
			}

			// Returns an empty list rather than null.
			return  lstInventoryUnderMinimumWithActiveEvents ?? new List<int>();
		}

		/// <summary>
		/// Scans the release's lines for replenishment needs at the release location. A line counts
		/// only when it is not cross-dock, is in the first "W" status, has a max/min configuration
		/// and a location link with a previous location. Low stock without an open event creates an
		/// event; stock at or above maximum raises a notice. Returns new event ids.
		/// </summary>
		private List<int> CheckCargoReleaseDetailsForMaxMinConfig(int idCargoRelease, DateTime? Date, int location, out List<int> lstInventoryUnderMinimumWithActiveEvents)
		{
			List<int> lstIdMaxMinEvents = new List<int>();
			lstInventoryUnderMinimumWithActiveEvents = new List<int>();
			CargoRelease objCargoRelease = new CargoRelease();
			objCargoRelease = SelectCargoRelease(idCargoRelease);

			IList<CargoReleaseDetails> lstCargoReleaseDetails;
			CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder();
			cargoReleaseDetailFinder.IdCargoRelease = idCargoRelease;
			lstCargoReleaseDetails = SelectCargoReleaseDetail(cargoReleaseDetailFinder); 

			MaxMinConfig objMaxMinConfig = new MaxMinConfig();
			RelMaxMinConfigLocationFinder objRelMaxMinConfigLocationFinder = new RelMaxMinConfigLocationFinder();
			RelMaxMinConfigLocation objRelMaxMinConfigLocation = new RelMaxMinConfigLocation();
			RelMaxMinConfigLocation objPreviousRelMaxMinConfigLocation = null;

			CatalogFinder catalogFinder = new CatalogFinder();
			catalogFinder.Culture = culture;
			// Status catalog type "W". Only lines in its first entry's status are checked.
			catalogFinder.Type = "W";
			IList<CatStatusWMS> lstCatStatusWMS = SelectCatStatusWMS(catalogFinder);

			// No such status means no line is checked and an empty list is returned.
			if (lstCatStatusWMS != null && lstCatStatusWMS.Count > 0)
			{

				foreach (CargoReleaseDetails objCargoReleaseDetail in lstCargoReleaseDetails)
				{
					// Lines with a packing list are cross-dock and are skipped.
					if (objCargoReleaseDetail.IdPackingList > 0)
					{
						//Cuando es cross-docking no tiene que revisarse porque esta dirigido a puntos espécificos.
					}
					else
					{
						if (objCargoReleaseDetail.IdStatusWMS != (int)lstCatStatusWMS[0].IdCatalog)
						{
							continue;
						}
						MaxMinConfigFinder objMaxMinConfigFinder = new MaxMinConfigFinder();
						// Part lines are keyed with supplier, model lines with customer.
						objMaxMinConfigFinder.StartDate = Date;
						if (objCargoReleaseDetail.IdPart > 0)
						{
							objMaxMinConfigFinder.IdPartModel = objCargoReleaseDetail.IdPart;
							objMaxMinConfigFinder.IdSupplierCustomer = objCargoReleaseDetail.IdSupplier;
						}
						else
						{
							objMaxMinConfigFinder.IdPartModel = objCargoReleaseDetail.IdModel;
							objMaxMinConfigFinder.IdSupplierCustomer = objCargoReleaseDetail.IdCustomer;
						}

						// Configuration valid at the release date.
						objMaxMinConfig = FindMaxMinConfig(objMaxMinConfigFinder);
						if (objMaxMinConfig != null)
						{
							// The finder is reused. Its location is reset to the release location
							// each pass, after the previous-location lookup changed it.
							objRelMaxMinConfigLocationFinder.IdLocation = location;
							objRelMaxMinConfigLocationFinder.IdMaxMinConfig = objMaxMinConfig.IdMaxMinConfig;

							objRelMaxMinConfigLocation = FindRelMaxMinConfigLocation(objRelMaxMinConfigLocationFinder);
							// A link with a positive id is required before levels are compared.
							if (objRelMaxMinConfigLocation != null && objRelMaxMinConfigLocation.IdRelMaxMinConfigLocation > 0)
							{
								// Replenishment needs a previous location to ship from, and that
								// location must be linked to the same configuration.
								if (objRelMaxMinConfigLocation.IdPreviousLocation > 0)
								{
									objRelMaxMinConfigLocationFinder.IdLocation = objRelMaxMinConfigLocation.IdPreviousLocation;
									objPreviousRelMaxMinConfigLocation = FindRelMaxMinConfigLocation(objRelMaxMinConfigLocationFinder);
									if (objPreviousRelMaxMinConfigLocation != null)
									{
										// The inventory row at the release location must exist,
										// since index 0 is read.
										Inventory ObjInventory = new Inventory();

										InventoryFinder inventoryFinder = new InventoryFinder();
										if (objCargoReleaseDetail.IdPart > 0)
										{
											inventoryFinder.IdPart = objCargoReleaseDetail.IdPart;
											inventoryFinder.IdSupplier = objCargoReleaseDetail.IdSupplier;
										}
										else
										{
											inventoryFinder.IdModel = objCargoReleaseDetail.IdModel;
											inventoryFinder.IdCustomer = objCargoReleaseDetail.IdCustomer;
										}
										inventoryFinder.IdLocation = location;
										inventoryFinder.IdStatusWMS = objCargoReleaseDetail.IdStatusWMS;
										inventoryFinder.IdCUM = objCargoReleaseDetail.IdCUM;

										IList<Inventory> lisInventory = SelectInventory(inventoryFinder);
										ObjInventory = lisInventory[0];

										// At or below minimum. Example: minimum 20, maximum 100,
										// stock 15 qualifies and requests 100 − 15 = 85.
										if (ObjInventory.Stock <= objRelMaxMinConfigLocation.MinimumQty)
										{
											MaxMinEventFinder findMaxMinEvents = new MaxMinEventFinder();
											findMaxMinEvents.IdRelMaxMinConfigLocation = objRelMaxMinConfigLocation.IdRelMaxMinConfigLocation;
											findMaxMinEvents.Received = false;

											// Open events are those not yet received for this
											// location link.
											IList<MaxMinEvent> lstListMaxMinEvents = SelectMaxMinEvent(findMaxMinEvents);

											// No open event: create one and raise the
											// minimum-level notice.
											if (lstListMaxMinEvents == null || lstListMaxMinEvents.Count == 0)
											{
												int generatedMaxMinEvent = CreateMaxMinEvent(objCargoRelease, objCargoReleaseDetail, objRelMaxMinConfigLocation, objPreviousRelMaxMinConfigLocation, objMaxMinConfig, objRelMaxMinConfigLocation.MaximumQty - ObjInventory.Stock);
												if (generatedMaxMinEvent > 0)
												{
													lstIdMaxMinEvents.Add(generatedMaxMinEvent);

													//Eventos
													using (global::SupplyTrack.Events.MaxMinEventPartMinimumLevel ev = new SupplyTrack.Events.MaxMinEventPartMinimumLevel())
													{
														ev.IdMaxMinEvent = generatedMaxMinEvent;
														ev.IdSupplier = objMaxMinConfig.IdSupplierCustomer;
														ev.IdPart = objCargoReleaseDetail.IdPart > 0 ? objCargoReleaseDetail.IdPart : objCargoReleaseDetail.IdModel;
													}
												}
											}
											else
											{
												// An open event already exists: the inventory id is
												// recorded once for the caller's report.
												if (!lstInventoryUnderMinimumWithActiveEvents.Exists(idInv => idInv == ObjInventory.IdInventory)) 
													lstInventoryUnderMinimumWithActiveEvents.Add(ObjInventory.IdInventory); 
											}
										}
										else if (ObjInventory.Stock >= objRelMaxMinConfigLocation.MaximumQty)
										{
											// At or above maximum only a notice is raised, with no
											// event created.
											using (global::SupplyTrack.Events.MaxMinEventPartMaximumLevel ev = new SupplyTrack.Events.MaxMinEventPartMaximumLevel())
											{
												ev.IdSupplier = objMaxMinConfig.IdSupplierCustomer;
												ev.IdPart = objCargoReleaseDetail.IdPart > 0 ? objCargoReleaseDetail.IdPart : objCargoReleaseDetail.IdModel;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return lstIdMaxMinEvents;
		}
        
		/// <summary>
		/// Builds and inserts a replenishment event from the previous location to the link's
		/// location for the required quantity. Transport supplier and shipping schedule come from
		/// the previous location's link. Returns the new event id.
		/// </summary>
		private int CreateMaxMinEvent(CargoRelease ObjCargoRelease, CargoReleaseDetails ObjCargoReleaseDetail, RelMaxMinConfigLocation ObjRelMaxMinConfigLocation, RelMaxMinConfigLocation ObjPreviousRelMaxMinConfigLocation, MaxMinConfig ObjMaxMinConfig, decimal requiredQuantity)
		{
			int idMaxMinEvent;

			// At least one transport supplier must be configured for the previous location, since
			// index 0 is read below.
			RelMaxMinConfigLocationTransportSupplierFinder ObjRelMaxMinConfigLocationTransportSupplierFinder = new RelMaxMinConfigLocationTransportSupplierFinder();
			ObjRelMaxMinConfigLocationTransportSupplierFinder.IdRelMaxMinConfigLocation = ObjPreviousRelMaxMinConfigLocation.IdRelMaxMinConfigLocation;
			IList<RelMaxMinConfigLocationTransportSupplier> lstRelMaxMinConfigLocationTransportSupplier = SelectRelMaxMinConfigLocationTransportSupplier(ObjRelMaxMinConfigLocationTransportSupplierFinder);

			RelFinder relFinder = new RelFinder();
			relFinder.MainId = ObjCargoRelease.IdCargoRelease;
			IList<RelCargoReleaseDestination> lstLocations = SelectRelCargoReleaseDestination(relFinder);

			ShippingScheduleFinder ObjShippingScheduleFinder = new ShippingScheduleFinder();
			ObjShippingScheduleFinder.IdRelMaxMinConfigLocation = ObjPreviousRelMaxMinConfigLocation.IdRelMaxMinConfigLocation;
			// A shipping schedule is optional, and the first one is used when present.
			IList<ShippingSchedule> lstShippingSchedule = SelectShippingSchedule(ObjShippingScheduleFinder);

			MaxMinEvent ObjMaxMinEvent = new MaxMinEvent();

			if (ObjCargoReleaseDetail.IdPart > 0)
			{
				ObjMaxMinEvent.IdPartModel = ObjCargoReleaseDetail.IdPart;
			}
			else
			{
				ObjMaxMinEvent.IdPartModel = ObjCargoReleaseDetail.IdModel;
			}

			ObjMaxMinEvent.IdCompany = li.IdCompany;
			ObjMaxMinEvent.IdSupplierCustomer = ObjMaxMinConfig.IdSupplierCustomer;
			ObjMaxMinEvent.IdOriginLocation = ObjRelMaxMinConfigLocation.IdPreviousLocation;
			ObjMaxMinEvent.IdDestinationLocation = ObjRelMaxMinConfigLocation.IdLocation;
			ObjMaxMinEvent.Date = DateTime.Now;
			// Delivery date is now plus the total lead time in hours. Example: 36 gives a time 36
			// hours from now.
			ObjMaxMinEvent.DeliveryDate = DateTime.Now.AddHours(Convert.ToDouble(ObjRelMaxMinConfigLocation.TotalLeadTime));
			ObjMaxMinEvent.RequiredQty = requiredQuantity;
			ObjMaxMinEvent.ConfirmedQty = 0;
			// PackingLot takes the link's Quantity field.
			ObjMaxMinEvent.PackingLot = ObjRelMaxMinConfigLocation.Quantity;
			
			if (ObjRelMaxMinConfigLocation.IdCUM > 0)
				ObjMaxMinEvent.IdCUM = ObjRelMaxMinConfigLocation.IdCUM;
			
			if (ObjRelMaxMinConfigLocation.IdPackage > 0)
				ObjMaxMinEvent.IdPackage = ObjRelMaxMinConfigLocation.IdPackage;
			
			ObjMaxMinEvent.LeadTime1 = ObjRelMaxMinConfigLocation.LeadTime1;
			ObjMaxMinEvent.LeadTime2 = ObjRelMaxMinConfigLocation.TransitTime;
			ObjMaxMinEvent.LeadTime3 = ObjRelMaxMinConfigLocation.HandlingTime;
			ObjMaxMinEvent.TotalLeadTime = ObjRelMaxMinConfigLocation.TotalLeadTime;
			ObjMaxMinEvent.IdTransportSupplier = lstRelMaxMinConfigLocationTransportSupplier[0].IdTransportSupplier;
			// New events start with status 'N' and no confirmed quantity.
			ObjMaxMinEvent.Status = 'N';
			ObjMaxMinEvent.Remarks = ObjCargoReleaseDetail.Remarks;
			
			if (lstShippingSchedule.Count > 0)
			{ 
				ObjMaxMinEvent.IdShippingSchedule = lstShippingSchedule[0].IdShippingSchedule;
			}         
			
			ObjMaxMinEvent.IdRelMaxMinConfigLocation = ObjRelMaxMinConfigLocation.IdRelMaxMinConfigLocation;
			ObjMaxMinEvent.TransportSupplierDefault = true;

			return idMaxMinEvent = InsertMaxMinEvent(ObjMaxMinEvent);
		}

		/// <summary>
		/// Inserts an event, stores the new id on it and returns the id.
		/// </summary>
		private int InsertMaxMinEvent(MaxMinEvent ObjMaxMinEvent)
		{
			MaxMinEventDAL ObjMaxMinEventDal = new MaxMinEventDAL();
			ObjMaxMinEventDal.Map = mapper;

			try
			{
				ObjMaxMinEvent.IdMaxMinEvent = ObjMaxMinEventDal.Insert(ObjMaxMinEvent);
			}
			catch (Exception Ex)
			{
				throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:MaxMinEventDAL; Method:Insert;\n" + Ex.Message);
			}

			return ObjMaxMinEvent.IdMaxMinEvent;
		}

		#region NumberPatterns
		/// <summary>
		/// Returns the next automatic release number from the number pattern. When no pattern
		/// exists or it is not automatic, returns an empty string, and the caller must then supply
		/// a Number before Validate accepts it.
		/// </summary>
		public string GetCargoReleaseNumber()
		{
			NumberPatternBLL bllNP = new NumberPatternBLL(this.li);
			NumberPattern np = bllNP.SearchPatternFor(CargoReleaseObjectType.Cargo_Release);
			if (np != null && np.Automatic)
			{
				return bllNP.NextCargoReleaseNumber(np);
			}
			return string.Empty;
		}
		#endregion

		/// <summary>
		/// Pass-through search by example object. Errors roll back any open session.
		/// </summary>
		public IList<CargoRelease> SelectAllCargoReleases(CargoRelease objCargoRelease)
		{
			SupplyTrack.DAL.CargoReleaseDAL cargoReleaseDAL = new SupplyTrack.DAL.CargoReleaseDAL();
			cargoReleaseDAL.Map = mapper;



			try
			{
				IList<CargoRelease> lisRes = cargoReleaseDAL.SelectAllCargoReleases(objCargoRelease);
				return lisRes;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
		}

		/// <summary>
		/// Packing list details tied to a release, returned by the DAL.
		/// </summary>
		public IList<PackingListDetail> selectPackingListDetailsForCargoRelease(int id)
		{
			SupplyTrack.DAL.CargoReleaseDAL cargoReleaseDAL = new SupplyTrack.DAL.CargoReleaseDAL();
			cargoReleaseDAL.Map = mapper;

			try
			{
				IList<PackingListDetail> lisRes = cargoReleaseDAL.selectPackingListDetailsForCargoRelease(id);
				return lisRes;
			}
			catch (Exception e)
			{
				if (mapper.IsSessionStarted) mapper.RollBackTransaction();
				throw e;
			}
		}

		// Obtiene los entities de los recibos asociados al cargo release.
		public IList<Entidad> GetEntities(int p_idCargoRelease)
		{
			// Walks each reception relation of the release to its packing list detail. When that
			// detail has an order detail, the supplier of the order is loaded as an entity.
			// Entities are kept once each (by Contains) and only with a positive id.
			IList<Entidad> listEntity = new List<Entidad>();


			CargoReleaseDetailsBLL cargoReleaseDetailsBLL = new CargoReleaseDetailsBLL(this.li);
			CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder() { IdCargoRelease = p_idCargoRelease };

			ReceptionDetailBLL receptionDetailBLL = new ReceptionDetailBLL(this.li);
			PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(this.li);
			OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
			EntidadBLL entityBLL = new EntidadBLL(this.li);

			RelCargoReleaseDetailFinder filter = new RelCargoReleaseDetailFinder() { IdCargoRelease = p_idCargoRelease };
			IList<RelCargoReleaseDetailReceptionDetail> lstRelCargoReleaseDetailReceptionDetail = cargoReleaseDetailsBLL.SelectRelCargoReleaseDetailReceptionDetail(filter);

			foreach (RelCargoReleaseDetailReceptionDetail obj in lstRelCargoReleaseDetailReceptionDetail)
			{
 				ReceptionDetail receptionDetail = receptionDetailBLL.Select(obj.IdReceptionDetail);
				PackingListDetail packingListDetail = packingListDetailBLL.Select(receptionDetail.IdPackingListDetail);
				// Details without an order detail contribute no entity.
				if (packingListDetail.IdOrderDetail > 0)
				{
					OrdenDetalleFinder ordenDetalleFinder = new OrdenDetalleFinder() { IdPartesXOrdenCompra = packingListDetail.IdOrderDetail };
					Entidad entity = entityBLL.Select(ordenDetalleDAL.getOnlyIdSupplier(ordenDetalleFinder));
					// Contains uses Entidad's equality, and an entity without a positive id is
					// dropped.
					if (!listEntity.Contains(entity) && entity.IdEntidad > 0)
					{
						listEntity.Add(entity);
					}                    
				}
			}

			return listEntity;
		}

		// Obtiene la moneda (-1 si multiple) con la que se hizo la compra de los detalles del cargo release.
		public int GetCurrency(int p_idCargoRelease, int p_IdEntity)
		{            
			// −1 also results when no relation reaches a purchase order.
			int idCurrency = -1;

			CargoReleaseDetailsBLL cargoReleaseDetailsBLL = new CargoReleaseDetailsBLL(this.li);
			CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder() { IdCargoRelease = p_idCargoRelease };
			ReceptionDetailBLL receptionDetailBLL = new ReceptionDetailBLL(this.li);
			PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(this.li);
			OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(this.li);
			OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
			OrdenCompraBLL ordenCompraBLL = new OrdenCompraBLL(this.li);            

			RelCargoReleaseDetailFinder filter = new RelCargoReleaseDetailFinder() { IdCargoRelease = p_idCargoRelease };
			IList<RelCargoReleaseDetailReceptionDetail> lstRelCargoReleaseDetailReceptionDetail = cargoReleaseDetailsBLL.SelectRelCargoReleaseDetailReceptionDetail(filter);

			foreach (RelCargoReleaseDetailReceptionDetail obj in lstRelCargoReleaseDetailReceptionDetail)
			{
				ReceptionDetail receptionDetail = receptionDetailBLL.Select(obj.IdReceptionDetail);
				PackingListDetail packingListDetail = packingListDetailBLL.Select(receptionDetail.IdPackingListDetail);
				if (packingListDetail.IdOrderDetail > 0)
				{
					OrdenDetalle ordenDetalle = ordenDetalleBLL.Select(packingListDetail.IdOrderDetail);
					OrdenCompraFinder ordenCompraFinder = new OrdenCompraFinder() { IdOrden = ordenDetalle.IdOrden };
					IList<OrdenCompra> ordenCompraList = ordenCompraBLL.Select(ordenCompraFinder);

					if (ordenCompraList.Count > 0)
					{
						// The first currency found is taken. A later different one gives −1 and
						// stops. Example: 2, 2, 5 gives −1; 2, 2 gives 2.
						if (idCurrency == -1)
						{
							idCurrency = ordenCompraList[0].IdMoneda;    
						}
						else
						{
							if (idCurrency != ordenCompraList[0].IdMoneda)
							{
								idCurrency = -1;
								break;
							}
						}
					}
				}
			}

			return idCurrency;
		}

		// Obtiene el incoterm (-1 si multiple) con la que se hizo la compra de los detalles del cargo release.
		public int GetIncoterm(int p_idCargoRelease, int p_IdEntity)
		{
			// Same walk as GetCurrency, comparing the first purchase order's incoterm.
			int idIncoterm = -1;

			CargoReleaseDetailsBLL cargoReleaseDetailsBLL = new CargoReleaseDetailsBLL(this.li);
			CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder() { IdCargoRelease = p_idCargoRelease };
			ReceptionDetailBLL receptionDetailBLL = new ReceptionDetailBLL(this.li);
			PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(this.li);
			OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(this.li);
			OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
			OrdenCompraBLL ordenCompraBLL = new OrdenCompraBLL(this.li);

			RelCargoReleaseDetailFinder filter = new RelCargoReleaseDetailFinder() { IdCargoRelease = p_idCargoRelease };
			IList<RelCargoReleaseDetailReceptionDetail> lstRelCargoReleaseDetailReceptionDetail = cargoReleaseDetailsBLL.SelectRelCargoReleaseDetailReceptionDetail(filter);

			foreach (RelCargoReleaseDetailReceptionDetail obj in lstRelCargoReleaseDetailReceptionDetail)
			{
				ReceptionDetail receptionDetail = receptionDetailBLL.Select(obj.IdReceptionDetail);
				PackingListDetail packingListDetail = packingListDetailBLL.Select(receptionDetail.IdPackingListDetail);
				if (packingListDetail.IdOrderDetail > 0)
				{
					OrdenDetalle ordenDetalle = ordenDetalleBLL.Select(packingListDetail.IdOrderDetail);
					OrdenCompraFinder ordenCompraFinder = new OrdenCompraFinder() { IdOrden = ordenDetalle.IdOrden };
					IList<OrdenCompra> ordenCompraList = ordenCompraBLL.Select(ordenCompraFinder);

					if (ordenCompraList.Count > 0)
					{
						if (idIncoterm == -1)
						{
							idIncoterm = ordenCompraList[0].IdIncoterm;
						}
						else
						{
							if (idIncoterm != ordenCompraList[0].IdIncoterm)
							{
								idIncoterm = -1;
								break;
							}
						}
					}
				}
			}

			return idIncoterm;
		}

		// Obtiene el seller (empty si multiple) con la que se hizo la compra de los detalles del cargo release.
		public string GetSellerCustomer(int p_idCargoRelease, int p_IdEntity)
		{
			// Same walk, with orders filtered by the entity. The order Login is compared without
			// regard to case, and a mismatch gives an empty string.
			string sellerCustomer = string.Empty;

			CargoReleaseDetailsBLL cargoReleaseDetailsBLL = new CargoReleaseDetailsBLL(this.li);
			CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder() { IdCargoRelease = p_idCargoRelease };
			ReceptionDetailBLL receptionDetailBLL = new ReceptionDetailBLL(this.li);
			PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(this.li);
			OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(this.li);
			OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
			OrdenCompraBLL ordenCompraBLL = new OrdenCompraBLL(this.li);

			RelCargoReleaseDetailFinder filter = new RelCargoReleaseDetailFinder() { IdCargoRelease = p_idCargoRelease };
			IList<RelCargoReleaseDetailReceptionDetail> lstRelCargoReleaseDetailReceptionDetail = cargoReleaseDetailsBLL.SelectRelCargoReleaseDetailReceptionDetail(filter);

			foreach (RelCargoReleaseDetailReceptionDetail obj in lstRelCargoReleaseDetailReceptionDetail)
			{
				ReceptionDetail receptionDetail = receptionDetailBLL.Select(obj.IdReceptionDetail);
				PackingListDetail packingListDetail = packingListDetailBLL.Select(receptionDetail.IdPackingListDetail);
				if (packingListDetail.IdOrderDetail > 0)
				{
					OrdenDetalle ordenDetalle = ordenDetalleBLL.Select(packingListDetail.IdOrderDetail);
					OrdenCompraFinder ordenCompraFinder = new OrdenCompraFinder() { IdOrden = ordenDetalle.IdOrden, IdProveedor = p_IdEntity };
					IList<OrdenCompra> ordenCompraList = ordenCompraBLL.Select(ordenCompraFinder);

					if (ordenCompraList.Count > 0)
					{
						if (string.IsNullOrEmpty(sellerCustomer))
						{
							sellerCustomer = ordenCompraList[0].Login;
						}
						else
						{
							// Example: "ana" and "ANA" count as the same; "ana" and "luis" give an
							// empty string.
							if (string.Compare(sellerCustomer, ordenCompraList[0].Login, true) != 0)
							{
								sellerCustomer = string.Empty;
								break;
							}
						}
					}
				}
			}

			return sellerCustomer;
		}

		// Obtiene el paymentTerms (-1 si multiple) con la que se hizo la compra de los detalles del cargo release.
		public int GetPaymentTerms(int p_idCargoRelease, int p_IdEntity)
		{
			// Same walk with the entity filter, comparing payment term ids. A mismatch gives −1.
			int paymentTerms = -1;

			CargoReleaseDetailsBLL cargoReleaseDetailsBLL = new CargoReleaseDetailsBLL(this.li);
			CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder() { IdCargoRelease = p_idCargoRelease };
			ReceptionDetailBLL receptionDetailBLL = new ReceptionDetailBLL(this.li);
			PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(this.li);
			OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(this.li);
			OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
			OrdenCompraBLL ordenCompraBLL = new OrdenCompraBLL(this.li);

			RelCargoReleaseDetailFinder filter = new RelCargoReleaseDetailFinder() { IdCargoRelease = p_idCargoRelease };
			IList<RelCargoReleaseDetailReceptionDetail> lstRelCargoReleaseDetailReceptionDetail = cargoReleaseDetailsBLL.SelectRelCargoReleaseDetailReceptionDetail(filter);

			foreach (RelCargoReleaseDetailReceptionDetail obj in lstRelCargoReleaseDetailReceptionDetail)
			{
				ReceptionDetail receptionDetail = receptionDetailBLL.Select(obj.IdReceptionDetail);
				PackingListDetail packingListDetail = packingListDetailBLL.Select(receptionDetail.IdPackingListDetail);
				if (packingListDetail.IdOrderDetail > 0)
				{
					OrdenDetalle ordenDetalle = ordenDetalleBLL.Select(packingListDetail.IdOrderDetail);
					OrdenCompraFinder ordenCompraFinder = new OrdenCompraFinder() { IdOrden = ordenDetalle.IdOrden, IdProveedor = p_IdEntity };
					IList<OrdenCompra> ordenCompraList = ordenCompraBLL.Select(ordenCompraFinder);

					if (ordenCompraList.Count > 0)
					{
						if (paymentTerms == -1)
						{
							paymentTerms = ordenCompraList[0].IdFormaPago;
						}
						else
						{
							if (paymentTerms != ordenCompraList[0].IdFormaPago)
							{
								paymentTerms = -1;
								break;
							}
						}
					}
				}
			}

			return paymentTerms;
		}

		/// <summary>
		/// Asks the DAL whether the release is of purchase type.
		/// </summary>
		public bool IsPurchaseCargoRelease(int p_idCargoRelease)
		{
			 CargoReleaseDAL cargoReleaseDAL = new CargoReleaseDAL(); 
			 return cargoReleaseDAL.IsPurchaseCargoRelease(p_idCargoRelease);            
		}

		/// <summary>
		/// Marked obsolete with error = true, so any compiled call to it is rejected.
		/// </summary>
		[Obsolete("Use instead FacturaBLL.CreateInvoicesFromCargoRelease", true)]
		public IList<SupplyTrack.Objects.FacturaCompra> AutoCreatePurchaseInvoices(int p_idCargoRelease)
		{
			FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(li);
			IList<FacturaCompra> lstFacturaCompra = facturaCompraBLL.GetInvoices(p_idCargoRelease);
			lstFacturaCompra = facturaCompraBLL.CreateInvoices(lstFacturaCompra);
			this.LinkInvoices(p_idCargoRelease, lstFacturaCompra);
			return lstFacturaCompra;
		}

		/// <summary>
		/// Marked obsolete with error = true, like the purchase variant.
		/// </summary>
		[Obsolete("Use instead FacturaBLL.CreateInvoicesFromCargoRelease", true)]
		public IList<SupplyTrack.Objects.FacturaVenta> AutoCreateSalesInvoices(int p_idCargoRelease)
		{
			FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(li);
			IList<FacturaVenta> lstFacturaVenta = facturaVentaBLL.GetInvoices(p_idCargoRelease);
			lstFacturaVenta = facturaVentaBLL.CreateInvoices(lstFacturaVenta);
			this.LinkInvoices(p_idCargoRelease, lstFacturaVenta);
			return lstFacturaVenta;
		}

		/// <summary>
		/// Links every saved purchase invoice (positive id) to the release through the DAL.
		/// </summary>
		public void LinkInvoices(int p_idCargoRelease, IList<FacturaCompra> p_lstInvoices)
		{
			CargoReleaseDAL cargoReleaseDAL = new CargoReleaseDAL();
			foreach (FacturaCompra obj in p_lstInvoices)
			{
				if (obj.IdFactura > 0)
				{
					cargoReleaseDAL.LinkInvoicesToCargoRelease(new CargoRelease() { IdCargoRelease = p_idCargoRelease, IdInvoice = obj.IdFactura });
				}                
			}
		}

		/// <summary>
		/// Ties each sales invoice item to detail lines. For an invoice, lines are those whose
		/// supplier equals the invoice's customer. For each item, the first line whose ordered part
		/// and shipped quantity match gets the invoice detail id on both its packing list detail
		/// and itself.
		/// </summary>
		public void LinkInvoices(int p_idCargoRelease, IList<FacturaVenta> p_lstInvoices)
		{
			CargoReleaseDetailsBLL cargoReleaseDetailsBLL = new CargoReleaseDetailsBLL(this.li);
			ReceptionDetailBLL receptionDetailBLL = new ReceptionDetailBLL(this.li);
			PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(this.li);
			OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(this.li);

			RelCargoReleaseDetailFinder relCargoReleaseDetailFinder = new RelCargoReleaseDetailFinder();
			ReceptionDetail receptionDetail = new ReceptionDetail();

			foreach (FacturaVenta obj in p_lstInvoices)
			{
				if (obj.IdFactura > 0)
				{
					// Only invoices that were saved, with a positive id, are linked.
					CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder() { IdCargoRelease = p_idCargoRelease, IdSupplier = obj.IdCliente };
					IList<CargoReleaseDetails> lstCargoReleaseDetail = cargoReleaseDetailsBLL.getDetailsBySupplier(cargoReleaseDetailFinder);
                    
					foreach (FacturaDetalleVenta itemTemp in obj.Detalles)
					{
						foreach(CargoReleaseDetails cargoReleaseDetail in lstCargoReleaseDetail)
						{
                            relCargoReleaseDetailFinder = new RelCargoReleaseDetailFinder() { IdCargoReleaseDetail = cargoReleaseDetail.IdCargoReleaseDetail };
                            IList<RelCargoReleaseDetailReceptionDetail> lstRelCargoReleaseDetailReceptionDetail = cargoReleaseDetailsBLL.SelectRelCargoReleaseDetailReceptionDetail(relCargoReleaseDetailFinder);
                            // Lines without a reception relation cannot reach an order detail and
                            // are skipped.
                            if (lstRelCargoReleaseDetailReceptionDetail.Count > 0)
                            {
                                receptionDetail = receptionDetailBLL.Select(lstRelCargoReleaseDetailReceptionDetail[0].IdReceptionDetail);

                                PackingListDetail packingListDetail = packingListDetailBLL.Select(receptionDetail.IdPackingListDetail);



                                OrdenDetalle ordenDetalle = ordenDetalleBLL.Select(packingListDetail.IdOrderDetail);

                                // Part and quantity must both match. Example: item part 55 with 10
                                // units matches a line of part 55 that shipped 10, not one that
                                // shipped 9.
                                if (ordenDetalle.IdParte == itemTemp.IdParte && itemTemp.CantidadUMC == cargoReleaseDetail.ShippedQuantity)
                                {
                                    packingListDetail.IdInvoiceDetail = itemTemp.IdDetalleFactura;
                                    packingListDetailBLL.Update(packingListDetail);

                                    cargoReleaseDetail.IdInvoiceDetail = itemTemp.IdDetalleFactura;
                                    cargoReleaseDetailsBLL.Update(cargoReleaseDetail);
								
								// The first match ends the search for this item.
								break;
								}
							}
						}
					}
				}
			}
		}

		#region New scheduled task for internal WS
		/// <summary>
		/// Sums GrossWeight of all packing list details on the release. Returns −1 when there are
		/// none. Example: 12.5 and 7.5 give 20.
		/// </summary>
		public double CalculateWeight(int p_IdCargoRelease)
		{
			LoginInfo login = new LoginInfo();

			PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(login);
			IList<PackingListDetail> lstCargoReleaseDetailAux = null;
			double objTotalWeight = -1;

			lstCargoReleaseDetailAux = packingListDetailBLL.Select(new PackingListDetailFinder() { IdCargoRelease = p_IdCargoRelease });
			// At least one detail turns the −1 sentinel into a running sum starting at 0.
			if (lstCargoReleaseDetailAux.Count > 0)
			{
				objTotalWeight = 0;
				foreach (PackingListDetail aux in lstCargoReleaseDetailAux)
				{
					objTotalWeight = objTotalWeight + Convert.ToDouble(aux.GrossWeight);
				}
			}
			return objTotalWeight;
		}

		/// <summary>
		/// Sends the release to a configured external web service. It finds the service by name,
		/// builds the cross-dock XML, wraps it, calls the service, then marks the release as sent
		/// with the current time through Update. Throws a validation exception when no service has
		/// that name.
		/// </summary>
		public void SendToExternal(int idCargoRelease, string webServiceName)
		{
			WebServiceExternalBLL webServiceExternalBLL = new WebServiceExternalBLL(li);

			IList<WebServiceExternal> lstWebServices = new List<WebServiceExternal>();

			WebServiceExternal objWebServiceExternal = new WebServiceExternal();

			objWebServiceExternal.Name = webServiceName;

			lstWebServices = webServiceExternalBLL.Select(objWebServiceExternal);

			if (lstWebServices.Count > 0)
			{
				CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder();
				cargoReleaseDetailFinder.IdCargoRelease = idCargoRelease;
				CargoRelease itemCargoRelease = this.Select(idCargoRelease);

				// The XML build throws when no single shipper can be determined, before any call
				// is made.
				XmlDocument objXMLOrdenRequest = getCrossDockXMLOrderRequest(idCargoRelease);

				objWebServiceExternal = webServiceExternalBLL.getXML(lstWebServices[0], objXMLOrdenRequest);

				XmlDocument objResponse = new XmlDocument();

				objResponse = webServiceExternalBLL.CallWebService(objWebServiceExternal);

				// The release is marked as sent once the call returns without throwing.
				itemCargoRelease.SentToExternal = true;
				itemCargoRelease.SentToExternalDate = DateTime.Now;

				Update(itemCargoRelease);

			}
			else
			{
				throw new SupplyTrackValidationException("Web Service External doesn not exist");
			}
		}

		/// <summary>
		/// Builds the cross-dock order request XML. The shipper is the entity of the company's
		/// default supplier location when that resolves; otherwise the release's suppliers from
		/// GetEntities. There must be exactly one shipper, or a validation exception is thrown.
		/// Adds header data, incoterm and currency names, parties per destination entity, and one
		/// line per detail.
		/// </summary>
		public XmlDocument getCrossDockXMLOrderRequest(int idCrossDock)
		{
			XmlDocument xml = new XmlDocument();

			SettingsBLL settingsBLL = new SettingsBLL(this.li);
			UbicacionBLL ubicacionBLL = new UbicacionBLL(this.li);
			EntidadBLL entidadBLL = new EntidadBLL(this.li);
			CatalogoBLL catalogoBLL = new CatalogoBLL(this.li);
			CargoReleaseDetailsDAL crd = new CargoReleaseDetailsDAL();




			// The full release, with destinations, is loaded through Select(int).
			CargoRelease crossDockBLL = this.Select(idCrossDock);

			SupplyTrack.Objects.WSEOrderRequest.CrossDockOrderRequest objCrossDockOrderRequest = new SupplyTrack.Objects.WSEOrderRequest.CrossDockOrderRequest();
			objCrossDockOrderRequest.orderNumber = crossDockBLL.Number;
			// The "/" in the format is replaced by the current culture's date separator.
			objCrossDockOrderRequest.orderDate = crossDockBLL.Date.HasValue ? crossDockBLL.Date.Value.ToString("MM/dd/yyyy") : string.Empty;

			Settings targetCompany = settingsBLL.SelectCompany(li.IdCompany);

			IList<Entidad> lstEntidad = new List<Entidad>();
			bool SupplierForcrossDockDone = false;
			// The default supplier location wins only when the location itself is found.
			if (targetCompany != null)
			{
				if (targetCompany.IdSupplierLocationDefault > 0)
				{
					Ubicacion obj = ubicacionBLL.Select(targetCompany.IdSupplierLocationDefault);
					if (obj != null)
					{
						Entidad entidad = entidadBLL.Select(obj.IdEntidad);
						lstEntidad.Add(entidad);
						SupplierForcrossDockDone = true;
					}
				}
			}
			if (!SupplierForcrossDockDone)
			{
				lstEntidad = GetEntities(idCrossDock);
			}

			// Exactly one shipper is required. Zero or several lead to the validation exception
			// below.
			if (lstEntidad.Count == 1)
			{
				objCrossDockOrderRequest.shipperId = lstEntidad[0].NumeroEntidad;

				// Incoterm and currency are added only when every purchase order found agrees
				// (positive id).
				int idIncoterm = GetIncoterm(idCrossDock, lstEntidad[0].IdEntidad);
				if (idIncoterm > 0)
				{
					objCrossDockOrderRequest.incotermCode = catalogoBLL.Select(idIncoterm).Name;
				}

				int idCurrency = GetCurrency(idCrossDock, lstEntidad[0].IdEntidad);
				if (idCurrency > 0)
				{
					objCrossDockOrderRequest.currency = catalogoBLL.Select(idCurrency).Name;
				}

				int temp = -1;

				// A party is added whenever a destination's entity differs from the previous
				// destination's, so non-adjacent repeats add again. Each party carries the
				// shipper's number and name.
				foreach (Ubicacion obj in crossDockBLL.LstDestinationLocation)
				{
					if (obj.IdEntidad != temp)
					{
						temp = obj.IdEntidad;
						Entidad objEntidad = entidadBLL.Select(obj.IdEntidad);
						SupplyTrack.Objects.WSEOrderRequest.parties objParties = new SupplyTrack.Objects.WSEOrderRequest.parties();
						objParties.partyId = lstEntidad[0].NumeroEntidad;
						objParties.name = lstEntidad[0].RazonSocial;

						objCrossDockOrderRequest.parties.Add(objParties);
					}
				}


				CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder()
				{
					IdCargoRelease = idCrossDock
				};

				IList<CargoReleaseDetails> listCargoReleaseDetails = SelectCargoReleaseDetail(cargoReleaseDetailFinder);

				foreach (CargoReleaseDetails item in listCargoReleaseDetails)
				{
					SupplyTrack.Objects.WSEOrderRequest.lineRequest objLineRequest = new SupplyTrack.Objects.WSEOrderRequest.lineRequest();
					objLineRequest.lineNumber = item.Item.ToString();
					objLineRequest.origOrderNo = crossDockBLL.Number;
					objLineRequest.originalLineNumber = item.Item.ToString();
					objLineRequest.partId = item.PartNumber;
					objLineRequest.quantity = item.ShippedQuantity.ToString();
					// Unit price per detail line comes from the DAL. Price, line total and customs
					// price all hold unit price times shipped quantity. Example: 2.50 × 4 gives
					// 10.00.
					decimal UnitaryPrice = crd.GetUnitaryPriceByCargoReleaseDetail(item.IdCargoReleaseDetail);
					objLineRequest.price = (UnitaryPrice * item.ShippedQuantity).ToString();
					objLineRequest.lineTotal = (UnitaryPrice * item.ShippedQuantity).ToString();
					objLineRequest.customsPrice = (UnitaryPrice * item.ShippedQuantity).ToString();


					objCrossDockOrderRequest.lineRequest.Add(objLineRequest);
				}

				// The request object is serialized only in the success branch.
				xml = XMLObject.XML(objCrossDockOrderRequest);
			}
			else
			{
				throw new SupplyTrackValidationException(SupplyTrack.Resources.SupplyTrack.NotDefinedSupplierForCrossDockToSendWS);
			}

			return xml;
		}

		/// <summary>
		/// Tells whether getCrossDockXMLOrderRequest can pick a shipper. True when a default
		/// supplier location is configured (without checking that it resolves) or when exactly one
		/// supplier entity is found.
		/// </summary>
		public bool HasDefinedSupplierForCrossDock(int IdCrossDock)
		{
			SettingsBLL settingsBLL = new SettingsBLL(this.li);
			Settings targetCompany = settingsBLL.SelectCompany(li.IdCompany);
			if (targetCompany != null)
			{
				if (targetCompany.IdSupplierLocationDefault > 0)
				{
					return true;
				}
			}
			IList<Entidad> lstEntidad = GetEntities(IdCrossDock);

			if (lstEntidad.Count == 1)
				return true;
			else return false;
		}
        #endregion

        #region UC-5 ADV
        #region WSV2

        //Parte inicial del XML deseado.
        public XmlDocument GetCargoReleaseXML(int IdCargoRelease)
        {
            // Wraps one release as a CrossDocks document. Returns null when the release does not
            // exist.
            SupplyTrack.Objects.WSV2.CrossDocks objCargoRelease = new SupplyTrack.Objects.WSV2.CrossDocks();
            objCargoRelease.CrossDock = GetCargoReleaseWSV2(IdCargoRelease);
            if (objCargoRelease.CrossDock == null) { return null; }
            // Call ToXml
            XmlDocument xml = XMLObject.XML(objCargoRelease);
            return xml;
        }

        //Lleno de lo mio el WS
        [Obsolete("Se marca este metodo como obsoleto, ya que no contempla el desarrollo de multiples contenedores")]
        public SupplyTrack.Objects.WSV2.CrossDock GetCargoReleaseWSV2(int IdCargoRelease)
        {
            // Fills the web service object from a freshly loaded release through a second BLL
            // instance with the same login. Returns null when not found. It adds header fields,
            // location, transport supplier, company, customer, package type, transport type and
            // one item per detail line.
            CargoReleaseBLL delBLL = new CargoReleaseBLL(this.li);
            CargoRelease objCargoRelease = delBLL.Select(IdCargoRelease);
            if (objCargoRelease == null) { return null; }

            SupplyTrack.Objects.WSV2.CrossDock objDeliveryCOM = new SupplyTrack.Objects.WSV2.CrossDock();
            objDeliveryCOM.Number = objCargoRelease.Number;
            // The date is written with the default DateTime.ToString format of the current
            // culture.
            if (objCargoRelease.Date.HasValue) objDeliveryCOM.Date = objCargoRelease.Date.Value.ToString();

            objDeliveryCOM.PRONumber = objCargoRelease.PRONumber;
            objDeliveryCOM.TrackingNumber = objCargoRelease.TrackingNumber;
            objDeliveryCOM.Driver = objCargoRelease.Driver;
            objDeliveryCOM.DriverLicense = objCargoRelease.DriverLicense;
            
            objDeliveryCOM.Remarks = objCargoRelease.Remarks;
            objDeliveryCOM.ReShipped = objCargoRelease.ReShipped;
            objDeliveryCOM.Status = objCargoRelease.Status;
            objDeliveryCOM.TruckNumber = objCargoRelease.TruckNumber;
            if (objCargoRelease.Bundles.HasValue) objDeliveryCOM.Bundles = objCargoRelease.Bundles.Value;
            objDeliveryCOM.PackingList = objCargoRelease.PackingList;
            objDeliveryCOM.EntryNumber = objCargoRelease.EntryNumber;
            objDeliveryCOM.ITN = objCargoRelease.ITN;
            objDeliveryCOM.TipoOperacion = string.Concat(objCargoRelease.TipoOperacion);

            UbicacionBLL lbll = new UbicacionBLL(this.li);
            objDeliveryCOM.Location = lbll.GetLocationWSV2(objCargoRelease.IdLocation);

            EntidadBLL ebll = new EntidadBLL(this.li);
            objDeliveryCOM.TransportSupplier = ebll.GetEntityWSV2(objCargoRelease.IdTransportSupplier);
            objDeliveryCOM.Company = ebll.GetEntityWSV2(objCargoRelease.IdCompany);
            if (objCargoRelease.IdCustomer.HasValue) objDeliveryCOM.Customer = ebll.GetEntityWSV2(objCargoRelease.IdCustomer.Value);
            objDeliveryCOM.PackageType = GetPackageTypeWSV2(objCargoRelease.IdCargoRelease);

            SupplyTrack.DAL.TransportTypeDAL TDAL = new SupplyTrack.DAL.TransportTypeDAL();
            // The transport type is set only when its codexml parses as a name of the web service
            // enum; otherwise it stays unset.
            SupplyTrack.Objects.TransportType objTT = TDAL.SelectTransportTypeByIdCatalog(objCargoRelease.IdTransportType);
            if (objTT != null)
            {
                SupplyTrack.Objects.WSV2.TransportType objTypeTransportWSV2 = SupplyTrack.Objects.WSV2.TransportType.SeaAndRail;
                if (Enum.TryParse<SupplyTrack.Objects.WSV2.TransportType>(objTT.codexml, out objTypeTransportWSV2))
                {
                    objDeliveryCOM.TransportType = objTypeTransportWSV2;
                }
            }

            // Items are built one per detail line, each through CargoReleaseDetailsBLL by line id.
            CargoReleaseDetailsBLL drdBLL = new CargoReleaseDetailsBLL(this.li);
            IList<CargoReleaseDetails> dlist = drdBLL.Select(new CargoReleaseDetailFinder() { IdCargoRelease = IdCargoRelease });
            if (dlist.Count > 0)
            {
                objDeliveryCOM.CrossDockItem = new SupplyTrack.Objects.WSV2.CrossDockItem[dlist.Count];
                for (int i = 0; i < dlist.Count; i++)
                {
                    CargoReleaseDetails partAux = dlist[i];
                    objDeliveryCOM.CrossDockItem[i] = drdBLL.GetCargoReleaseItemWSV2(partAux.IdCargoReleaseDetail);
                }
            }

            return objDeliveryCOM;
        }

        //Recupero el pack de WSV1 como lo hicimos antes.
        public SupplyTrack.Objects.WSV2.PackageType GetPackageTypeWSV2(int IdPackageType)
        {
            // Builds the web service package type for a positive id: code, active flag and a
            // one-entry name in the session culture when its catalog entry exists. Returns null
            // for non-positive ids or no match.
            if (IdPackageType > 0)
            {
                PackageTypeBLL ptbll = new PackageTypeBLL(this.li);
                // The first package type matching the id in the session culture is used.
                IList<PackageType> lisObjPackageType = ptbll.Select(new PackageType { IdPackageType = IdPackageType, Culture = li.Culture });
                if (lisObjPackageType.Count > 0)
                {
                    PackageType objPackageType = lisObjPackageType[0];
                    SupplyTrack.Objects.WSV2.PackageType objPackageTypeWSV2 = new SupplyTrack.Objects.WSV2.PackageType();
                    objPackageTypeWSV2.Active = objPackageType.Active;
                    objPackageTypeWSV2.Code = objPackageType.Code;

                    CatalogoBLL cbll = new CatalogoBLL(this.li);
                    Catalogo objCatalog = cbll.Select(objPackageType.IdCatalogo);
                    if (objCatalog != null)
                    {
                        // The name array holds a single description for the session culture only.
                        objPackageTypeWSV2.Name = new SupplyTrack.Objects.WSV2.Description[1];
                        objPackageTypeWSV2.Name[0] = new SupplyTrack.Objects.WSV2.Description();
                        objPackageTypeWSV2.Name[0].Culture = this.li.Culture;
                        objPackageTypeWSV2.Name[0].DisplayDescription = objCatalog.Name;
                    }
                    return objPackageTypeWSV2;
                }
            }
            return null;
        }

        /// <summary>
        /// Pass-through to the DAL: the release tied to a pedimento detail id.
        /// </summary>
        public CargoRelease CargoReleaseByIdDetallePedimento(int idDetallePedimento)
        {
            CargoReleaseDAL DAL = new CargoReleaseDAL();
            return DAL.CargoReleaseByIdDetallePedimento(idDetallePedimento);
        }

        /// <summary>
        /// If true, authorize automatically the cargoRelease, false if not.
        /// </summary>
        /// <param name="idCompany">Identifier of the company.</param>
        /// <returns>True or False.</returns>
        public bool IsAuthorizeAutomaticallyCargoReleaseBLL(int idCompany)
        {
            // Asks the DAL whether the company authorizes releases automatically.
            CargoReleaseDAL DAL = new CargoReleaseDAL();
            return DAL.IsAuthorizeAutomaticallyCargoReleaseDAL(idCompany);
        }

        /// <summary>
        /// Selects one Cargo Release based on his IdFactura
        /// </summary>
        /// <param name="IdFactura"> Key to identify in DB.</param>
        /// <returns>CargoRelease object.</returns>
        public CargoRelease SelectCargoReleaseByIdInvoice(int IdFactura)
        {
            // Loads the release tied to an invoice through the DAL in the current session,
            // returning what the DAL returns.
            CargoReleaseDAL DAL = new CargoReleaseDAL();
            DAL.Map = mapper;

            CargoRelease CargoRelease = new CargoRelease();

            return CargoRelease = DAL.SelectCargoReleaseByIdInvoice(IdFactura);
        }

        #endregion
        #endregion
    }
}
