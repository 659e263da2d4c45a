using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Xml;
using System.Web;
using System.Configuration;

using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
using Resources;

namespace SupplyTrack.BLL
{
		/// <summary>
		/// Withdrawal business layer built on GenericBLL with WWithdrawalDAL, int ids and
		/// WWithdrawalFinder. The members mapper, idCompany, login, culture, li and Connection are
		/// not declared here and come from the base class. Calls that change stock on the same
		/// instance share the lstUpdatedInventory list.
		/// </summary>
		public class WWithdrawalBLL : GenericBLL<WWithdrawal, WWithdrawalDAL, int, WWithdrawalFinder>
		{
			#region Atributos
			/// <summary>
			/// Holds the Inventory rows whose stock changed during the current AddMerchandise or
			/// Delete call. An existing row appears once, with its latest stock, and a newly
			/// created row is appended. CreateHistoryEntriesForAllUpdatedInventory drains the list
			/// before commit, and both operations empty it on failure so a rolled-back call leaves
			/// nothing behind for the next one.
			/// </summary>
			protected readonly List<Inventory> lstUpdatedInventory; 	// Lista para guardar los Inventarios de todas las update de inventario
			#endregion
			#region Metodos de Instancia

			#region Constructors

			/// <summary>
			/// Passes the login to the base class and starts with an empty tracking list.
			/// </summary>
			public WWithdrawalBLL(LoginInfo info): base(info)
			{
				lstUpdatedInventory = new List<Inventory>();
			}

			#endregion

			#region Methods
				/// <summary>
				/// Checks and completes a header before it is saved; update is true when the record
				/// already exists, which changes how matches are counted by the duplicate-number
				/// rule. A missing company or login is filled in from the current session instead
				/// of failing. A missing location, number or date throws a
				/// SupplyTrackValidationException with the code shown.
				/// </summary>
				private void Validate(WWithdrawal wWithdrawal, bool update)
				{
					// Validacion de Compañía
					if (wWithdrawal.IdCompany < 1)
					{
						// A company id of 0 or below is replaced by the session company rather
						// than rejected.
						wWithdrawal.IdCompany = this.idCompany;
					}

					// Validacion de Ubicación
					if (wWithdrawal.IdLocation < 1)
					{
						throw new SupplyTrackValidationException("1BLL139");
					}

					// Validacion de número
					if (wWithdrawal.Number == String.Empty)
					{
						throw new SupplyTrackValidationException("1BLL220");
					}
					else
					{
						// The duplicate search is limited to the header's location, so the same
						// number may exist at another location. The finder also carries the
						// session culture.
						WWithdrawalFinder wWithdrawalFinder = new WWithdrawalFinder();
						wWithdrawalFinder.IdLocation = wWithdrawal.IdLocation;
						wWithdrawalFinder.Number = wWithdrawal.Number;
						wWithdrawalFinder.Culture = this.culture;

						IList<WWithdrawal> lstWWithdrawal = this.SelectWWithdrawal(wWithdrawalFinder);
						if (update)
						{
							// On update a single match is accepted, since it may be the record
							// being saved. The error is raised only when there are at least two
							// matches and the first one returned is not this record.
							if (lstWWithdrawal.Count > 1 && wWithdrawal.IdWWithdrawal != lstWWithdrawal[0].IdWWithdrawal)
							{
								throw new SupplyTrackValidationException("1BLL222");
							}
						}
						else
						{
							// On insert any record with the same number at the location counts as
							// a duplicate.
							if (lstWWithdrawal.Count > 0)
							{
								throw new SupplyTrackValidationException("1BLL222");
							}
						}
					}

					// Validacion de Fecha
					if (!wWithdrawal.Date.HasValue)
					{
						throw new SupplyTrackValidationException("1BLL207");
					}

					// Validacion de Login
					if (wWithdrawal.Login == String.Empty)
					{
						// An empty login is replaced by the session login instead of being
						// rejected.
						wWithdrawal.Login = this.login;
					}
				}

				/// <summary>
				/// Checks the BL packages picked for withdrawal before anything is written. The
				/// first package that fails stops the whole call with its validation code.
				/// </summary>
				private void Validate(IList<BLPackage> lisBLPackage)
				{
					PackageContentFinder packageContentFinder;
					IList<PackageContent> lisPackageContent;

					RelReceptionPackageContentFinder relReceptionPackageContentFinder;
					IList<RelReceptionPackageContent> lisRelReceptionPackageContent;

					foreach (BLPackage blPackage in lisBLPackage)
					{
						// Each package must name a BL package, have a positive quantity and name a
						// reception.
						if (blPackage.IdBLPackage < 1)
						{
							throw new SupplyTrackValidationException("1BLL190");
						}
						if (blPackage.Quantity <= 0)
						{
							throw new SupplyTrackValidationException("1BLL124");
						}
						if (blPackage.IdReception < 1)
						{
							throw new SupplyTrackValidationException("1BLL216");
						}

						// Packages not yet placed in a WMS location are checked against their
						// reception record. For every content line of the BL package, the
						// reception relation at the same yard location and equipment flag must
						// show its whole difference justified. Example: Difference 3 with
						// JustifiedQuantity 3 passes, and JustifiedQuantity 2 throws 1BLL221. The
						// first returned relation row is read, so each content line needs at least
						// one relation row.
						if (blPackage.IdWMSLocation < 1)
						{
							// Validar que se esta recibiendo el importe total del BL, si no, Error.
							packageContentFinder = new PackageContentFinder();
							packageContentFinder.IdBLPackage = blPackage.IdBLPackage;
							lisPackageContent = this.SelectPackageContent(packageContentFinder);

							relReceptionPackageContentFinder = new RelReceptionPackageContentFinder();
							// One finder is reused for every content line; all five of its filter
							// fields are set again on each pass, so no value from an earlier line
							// carries over.
							foreach (PackageContent packageContent in lisPackageContent)
							{
								relReceptionPackageContentFinder.IdReception = blPackage.IdReception;
								relReceptionPackageContentFinder.IdBLPackage = blPackage.IdBLPackage;
								relReceptionPackageContentFinder.IdYMSLocation = blPackage.IdYMSLocation;
								relReceptionPackageContentFinder.InEquipment = blPackage.InEquipment;
								relReceptionPackageContentFinder.IdPackageContent = packageContent.IdPackageContent;
								lisRelReceptionPackageContent = this.SelectRelReceptionPackageContent(relReceptionPackageContentFinder);

								if (lisRelReceptionPackageContent[0].Difference != lisRelReceptionPackageContent[0].JustifiedQuantity)
								{
									throw new SupplyTrackValidationException("1BLL221");
								}
							}
						}
					}
				}

				/// <summary>
				/// Checks the reception lines picked for withdrawal: each needs an id and a
				/// positive QuantityCUM. Lines without a WMS storage row are reloaded from the
				/// store and must have Difference equal to JustifiedQuantity. The stored values are
				/// compared, not the ones on the caller's object.
				/// </summary>
				private void Validate(IList<ReceptionDetail> lisReceptionDetail)
				{
					ReceptionDetail receptionDetail;
					foreach (ReceptionDetail reception in lisReceptionDetail)
					{
						if (reception.IdReceptionDetail < 1)
						{
							throw new SupplyTrackValidationException("1BLL183");
						}
						if (reception.QuantityCUM <= 0)
						{
							throw new SupplyTrackValidationException("1BLL124");
						}

						if (reception.IdStorageWMS < 1)
						{
							// Validar que se esta recibiendo el importe total del ReceptionDetail, si no, Error.
							receptionDetail = new ReceptionDetail();
							receptionDetail = this.SelectReceptionDetail(reception.IdReceptionDetail);

							if (receptionDetail.Difference != receptionDetail.JustifiedQuantity)
							{
								throw new SupplyTrackValidationException("1BLL221");
							}
						}
					}
				}
			#endregion

			#region Insert
				/// <summary>
				/// Método para guardar un WWithdrawal.
				/// </summary>
				/// <param name="wWithdrawal">WWithdrawal a guardar.</param>
				/// <returns></returns>
				public override int Insert(WWithdrawal wWithdrawal)
				{
					// Validates the new header in insert mode, saves it and commits, returning the
					// new id. Validation runs inside the transaction, so the duplicate-number
					// search reads through the same session as the insert.
					try
					{
						this.mapper.BeginTransaction();

						this.Validate(wWithdrawal, false);
						// The new id is also written back to the passed object, so the caller's
						// instance carries it.
						wWithdrawal.IdWWithdrawal = this.InsertWWithdrawal(wWithdrawal);
						this.mapper.CommitTransaction();

						return wWithdrawal.IdWWithdrawal;
					}
					catch (SupplyTrackException trackException)
					{
						if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
						// Validation errors and other SupplyTrackException errors reach the caller
						// unchanged, with their code, after the rollback.
						throw trackException;
					}
					catch (Exception exception)
					{
						if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
						// Other errors are wrapped with the connection, the login and the request
						// URL. The wrapper reads HttpContext.Current.Request, so the public
						// methods expect to run within a web request.
						throw new SupplyTrackUnhandledException(exception, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
					}
				}

				/// <summary>
				/// Método para guardar un ReceptionDetail.
				/// </summary>
				/// <param name="idWWithdrawal">ID de WWithdrawal donde se guardará el ReceptionDetail.</param>
				/// <param name="lisReceptionDetail">Lista de objetos ReceptionDetail a guardar.</param>
				/// <param name="lisBLPackage">Lista de objetos BLPackage a guardar.</param>
				public void AddMerchandise(int idWWithdrawal, IList<ReceptionDetail> lisReceptionDetail, IList<BLPackage> lisBLPackage)
				{
					// Adds picked merchandise to an existing withdrawal in one transaction.
					// Reception lines become withdrawal details with storage and serial-number
					// bookkeeping, BL packages are related identifier by identifier, and location
					// inventory goes down for every shipped quantity. A non-positive id is
					// rejected before the transaction starts, so that case needs no rollback.
					if (idWWithdrawal < 1)
					{
						throw new SupplyTrackValidationException("1BLL223");
					}

					try
					{
						this.mapper.BeginTransaction();

						// Both lists are validated before any write, so one bad line in either
						// list leaves nothing changed.
						Validate(lisReceptionDetail);
						Validate(lisBLPackage);

						// The header is read for its IdLocation, which is the location whose
						// inventory summary is reduced.
						WWithdrawal wWithdrawal = SelectWWithdrawal(idWWithdrawal);

						ReceptionDetail reception = new ReceptionDetail();
						PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
						PackingListDetail packingListDetail;
						// A single detail object is reused for every reception line. Each pass
						// overwrites the fields AddWWithdrawalDetail reads and receives the id of
						// the detail that was inserted or merged into.
						WWithdrawalDetails wWithdrawalDetail = new WWithdrawalDetails();
						wWithdrawalDetail.IdWWithdrawal = idWWithdrawal;
						RelWWithdrawalDetailReceptionDetail relWWDRD = new RelWWithdrawalDetailReceptionDetail();
						RelPackageIdentifierSerialNumberFinder relPISNFinder = new RelPackageIdentifierSerialNumberFinder();
						IList<RelPackageIdentifierSerialNumber> lstRPISN;
						foreach (ReceptionDetail receptionDetail in lisReceptionDetail)
						{
							//Obtener la referencia de PartNumber y asignarlo al detalle de Solicitud de Acceso a Mercancia
							reception = SelectReceptionDetail(receptionDetail.IdReceptionDetail);
							// The stored line's packing-list detail supplies part, model,
							// description, supplier, customer and CUM. The first row returned is
							// used, so the packing-list line must exist.
							packingListDetailFinder.IdPackingListDetail = reception.IdPackingListDetail;
							packingListDetail = this.SelectPackingListDetail(packingListDetailFinder)[0];

							wWithdrawalDetail.IdPart = packingListDetail.IdPart;
							wWithdrawalDetail.IdModel = packingListDetail.IdModel;
							wWithdrawalDetail.Description = packingListDetail.PartModelDescription;
							wWithdrawalDetail.IdSupplier = packingListDetail.IdSupplier;
							wWithdrawalDetail.IdCustomer = packingListDetail.IdCustomer;
							// Required and shipped both take the picked quantity, with nothing
							// missing or pending, so a reception line always counts as fully
							// shipped. AddWWithdrawalDetail may still merge it into an existing
							// detail that has the same keys.
							wWithdrawalDetail.RequiredQuantity = receptionDetail.QuantityCUM;
							wWithdrawalDetail.ShippedQuantity = receptionDetail.QuantityCUM;
							wWithdrawalDetail.MissingQuantity = 0;
							wWithdrawalDetail.PendingQuantity = 0;
							wWithdrawalDetail.IdCUM = packingListDetail.IdCUM;
							wWithdrawalDetail.IdStatusWMS = receptionDetail.IdStatusWMS;
							// AddWWithdrawalDetail also lowers the location inventory by the
							// shipped amount, unless the merge leaves the existing detail with
							// quantity still pending.
							wWithdrawalDetail.IdWWithdrawalDetail = this.AddWWithdrawalDetail(wWithdrawalDetail, wWithdrawal.IdLocation);

							// Example: a stored QuantityWithoutStorage of 10 with 4 picked is
							// saved as 6. DeleteRelWWithdrawalDetailReceptionDetail adds the
							// relation's quantity back.
							reception.QuantityWithoutStorage -= receptionDetail.QuantityCUM;
							this.UpdateReceptionDetail(reception);

							// When the line has no WMS storage row, this fresh object is kept, and
							// its IdStorageWMS is what the serial links and the relation below
							// receive.
							StorageWMS storageWMS = new StorageWMS();
							if (receptionDetail.IdStorageWMS > 0)
							{
								// The picked quantity leaves the parent storage row first. The
								// same object is then turned into a child movement with a negative
								// quantity, zero stock, the parent id in IdStorageWMSP and a new
								// id from the insert. Example: a parent with InStock 12 and 5
								// picked is saved as 7, and a child with Quantity -5 is added. The
								// update must run before the fields are overwritten, because both
								// rows are written from one object.
								storageWMS = this.SelectStorageWMS(receptionDetail.IdStorageWMS);
								storageWMS.InStock -= receptionDetail.QuantityCUM;
								this.UpdateStorageWMS(storageWMS);

								storageWMS.Quantity = receptionDetail.QuantityCUM * -1;
								storageWMS.InStock = 0;
								storageWMS.Date = DateTime.Now;
								storageWMS.Login = login;
								storageWMS.IdStorageWMSP = storageWMS.IdStorageWMS;
								// From here storageWMS identifies the child movement. The delete
								// path uses its IdStorageWMSP to find the parent again.
								storageWMS.IdStorageWMS = this.InsertStorageWMS(storageWMS);
							}

							// Counts how many serial numbers are still to be tied to the new
							// detail.
							decimal quantityCUM = receptionDetail.QuantityCUM;
							// The lookup matches the packing-list line, the reception line, the
							// storage row (0 when there is none) and IdWWithdrawalDetail 0. That
							// last value is the same one SelectAvailableMerchandise uses when it
							// lists the serials offered for selection.
							relPISNFinder.IdPackingListDetail = reception.IdPackingListDetail;
							relPISNFinder.IdReceptionDetail = reception.IdReceptionDetail;
							relPISNFinder.IdStorageWMS = (receptionDetail.IdStorageWMS < 1) ? 0 : receptionDetail.IdStorageWMS;
							relPISNFinder.IdWWithdrawalDetail = 0;
							// The serial list comes from the stored reception line loaded above,
							// not from the caller's object. Each listed serial is looked up, and
							// the first matching link is moved to the new detail and the child
							// storage row.
							foreach (RelPackageIdentifierSerialNumber relPISN in reception.LstRPISerialNumber)
							{
								relPISNFinder.IdSerialNumber = relPISN.IdSerialNumber;
								lstRPISN = SelectRelPackageIdentifierSerialNumber(relPISNFinder);
								lstRPISN[0].IdWWithdrawalDetail = wWithdrawalDetail.IdWWithdrawalDetail;
								lstRPISN[0].IdStorageWMS = storageWMS.IdStorageWMS;
								UpdateRelPackageIdentifierSerialNumber(lstRPISN[0]);

								// The loop stops once as many serials as the picked quantity have
								// been linked. Example: 3 picked with 5 listed links the first 3
								// and leaves 2 untouched.
								quantityCUM--;
								if (quantityCUM == 0)
								{
									break;
								}
							}

							// If fewer serials were listed than picked, the lookup is repeated
							// with IdSerialNumber -1 in place of a specific serial. The links it
							// returns are assigned in order until the count reaches zero or the
							// list runs out.
							if (quantityCUM > 0)
							{
								relPISNFinder.IdSerialNumber = -1;
								lstRPISN = SelectRelPackageIdentifierSerialNumber(relPISNFinder);
								foreach (RelPackageIdentifierSerialNumber relPISN in lstRPISN)
								{
									relPISN.IdWWithdrawalDetail = wWithdrawalDetail.IdWWithdrawalDetail;
									relPISN.IdStorageWMS = storageWMS.IdStorageWMS;
									UpdateRelPackageIdentifierSerialNumber(relPISN);

									quantityCUM--;
									if (quantityCUM == 0)
									{
										break;
									}
								}
							}

							// The relation stores the picked quantity and the child storage id.
							// Delete relies on both to give the quantity back to the reception
							// line and to find the parent storage row.
							relWWDRD.IdWWithdrawalDetail = wWithdrawalDetail.IdWWithdrawalDetail;
							relWWDRD.IdReceptionDetail = reception.IdReceptionDetail;
							relWWDRD.Quantity = receptionDetail.QuantityCUM;
							relWWDRD.IdStorageWMS = storageWMS.IdStorageWMS;
							this.InsertRelWWithdrawalDetailReceptionDetail(relWWDRD);
						}

						PackageIdentifier packageIdentifier = new PackageIdentifier();
						PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
						IList<PackageIdentifier> lstPackageIdentifierChild;
						int quantity;
						// BL packages are handled after all reception lines. Each package relates
						// up to its Quantity of identifiers, first from its own list and then from
						// a search of free identifiers.
						foreach (BLPackage blPackage in lisBLPackage)
						{
							// Quantity is the number of package identifiers still to take from
							// this BL package.
							quantity = blPackage.Quantity;
							foreach (PackageIdentifier packageIdentifierObj in blPackage.LstPackageIdentifier)
							{
								// Each listed identifier is reloaded, so the later
								// UpdatePackageIdentifier writes the stored values with only the
								// withdrawal and storage fields changed.
								packageIdentifier = this.SelectPackageIdentifier(packageIdentifierObj.IdPackageIdentifier);
								// The package is its own root, and -1 is passed as the packing
								// list for every detail it creates.
								this.RelatePackageToWWithdrawal(packageIdentifier, false, idWWithdrawal, -1, wWithdrawal.IdLocation, packageIdentifier.IdPackageIdentifier);
								// SelectPackageIdentifierChild returns every descendant, not just
								// direct children. Each one is related with child true and this
								// package as root, so its contents become details linked to the
								// root, with no storage movement of its own.
								lstPackageIdentifierChild = this.SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier);
								foreach (PackageIdentifier packageIdentifierObjChild in lstPackageIdentifierChild)
								{
									this.RelatePackageToWWithdrawal(packageIdentifierObjChild, true, idWWithdrawal, -1, wWithdrawal.IdLocation, packageIdentifier.IdPackageIdentifier);
								}

								// Example: Quantity 2 with 3 listed identifiers relates the first
								// two. Quantity 4 with 3 listed leaves 1 to be found by the search
								// below.
								quantity--;
								if (quantity == 0)
								{
									break;
								}
							}

							// The shortfall is filled from identifiers of the same BL package and
							// reception whose IdWWithdrawal and IdCargoRelease filters are 0 and
							// whose WithActiveParent is false. These are the filter values
							// SelectAvailableMerchandise uses to list packages.
							if (quantity > 0)
							{
								packageIdentifierFinder = new PackageIdentifierFinder();
								packageIdentifierFinder.IdBLPackage = blPackage.IdBLPackage;
								packageIdentifierFinder.IdReception = blPackage.IdReception;
								packageIdentifierFinder.IdWWithdrawal = 0;
								packageIdentifierFinder.IdCargoRelease = 0;
								packageIdentifierFinder.WithActiveParent = false;
								// A package with no WMS location is searched by yard location and
								// equipment flag, otherwise by its WMS location.
								if (blPackage.IdWMSLocation < 1)
								{
									packageIdentifierFinder.IdYMSLocation = blPackage.IdYMSLocation;
									packageIdentifierFinder.InEquipment = blPackage.InEquipment;
								}
								else
								{
									packageIdentifierFinder.IdWMSLocation = blPackage.IdWMSLocation;
								}

								IList<PackageIdentifier> lstPackageIdentifier = this.SelectPackageIdentifier(packageIdentifierFinder);
								// The same relating steps as for the listed identifiers, repeated
								// until the shortfall reaches zero or the search results end.
								foreach (PackageIdentifier packageIdentifierObj in lstPackageIdentifier)
								{
									this.RelatePackageToWWithdrawal(packageIdentifierObj, false, idWWithdrawal, -1, wWithdrawal.IdLocation, packageIdentifierObj.IdPackageIdentifier);
									lstPackageIdentifierChild = this.SelectPackageIdentifierChild(packageIdentifierObj.IdPackageIdentifier);
									foreach (PackageIdentifier packageIdentifierObjChild in lstPackageIdentifierChild)
									{
										this.RelatePackageToWWithdrawal(packageIdentifierObjChild, true, idWWithdrawal, -1, wWithdrawal.IdLocation, packageIdentifierObj.IdPackageIdentifier);
									}

									quantity--;
									if (quantity == 0)
									{
										break;
									}
								}
							}
						}
						
						// History rows are written inside the transaction, so they are committed
						// or rolled back together with the stock changes. The call also empties
						// the tracking list.
						CreateHistoryEntriesForAllUpdatedInventory();
						this.mapper.CommitTransaction();
					}
					catch (SupplyTrackException trackException)
					{
						// The tracking list is emptied on failure, so rows from this rolled-back
						// call are not written as history by the next call on the same instance.
						this.lstUpdatedInventory.Clear();
						if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
						throw trackException;
					}
					catch (Exception exception)
					{
						this.lstUpdatedInventory.Clear();
						if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
						throw new SupplyTrackUnhandledException(exception, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
					}
				}

				/// <summary>
				/// Método que llama a la DAL de WWithdrawal para guardar un WWithdrawal.
				/// </summary>
				/// <param name="wWithdrawal"> Objeto de negocio WWithdrawal que encapsula los datos del WWithdrawal a guardar</param>
				/// <returns>Devuelve el ID de WWithdrawal que se acaba de guardar</returns>
				private int InsertWWithdrawal(WWithdrawal wWithdrawal)
				{
					// Creates the DAL and binds it to the shared mapper, so the insert runs in the
					// caller's transaction, then returns the new id, which is also stored on the
					// passed object. Most DAL helpers below follow the same pattern. An error is
					// rethrown as a plain Exception whose message names the tier, class and
					// method, followed by the original message, and the public method's catch then
					// wraps it in SupplyTrackUnhandledException.
					WWithdrawalDAL wWithdrawalDAL = new WWithdrawalDAL();
					wWithdrawalDAL.Map = this.mapper;
					try { wWithdrawal.IdWWithdrawal = wWithdrawalDAL.Insert(wWithdrawal); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:WWithdrawalDAL; Method:Insert;\n" + exception.Message); }

					return wWithdrawal.IdWWithdrawal;
				}

				/// <summary>
				/// Método que llama a la DAL de WWithdrawalDetail para guardar un WWithdrawalDetail.
				/// </summary>
				/// <param name="wWithdrawalDetail"> Objeto de negocio WWithdrawalDetail que encapsula los datos del WWithdrawalDetail a guardar</param>
				/// <returns>Devuelve el ID de WWithdrawalDetail que se acaba de guardar</returns>
				private int InsertWWithdrawalDetail(WWithdrawalDetails wWithdrawalDetail)
				{
					// Inserts one withdrawal detail and returns the new id. AddWWithdrawalDetail
					// calls it only when no detail with the same keys exists.
					WWithdrawalDetailsDAL wWithdrawalDetailDAL = new WWithdrawalDetailsDAL();
					wWithdrawalDetailDAL.Map = this.mapper;
					try { wWithdrawalDetail.IdWWithdrawalDetail = wWithdrawalDetailDAL.Insert(wWithdrawalDetail); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:WWithdrawalDetailDAL; Method:Insert;\n" + exception.Message); }

					return wWithdrawalDetail.IdWWithdrawalDetail;
				}

				/// <summary>
				/// Método que llama a la DAL de RelWWithdrawalDetailReceptionDetail para guardar un RelWWithdrawalDetailReceptionDetail.
				/// </summary>
				/// <param name="relWWithdrawalDetailReceptionDetail"> Objeto de negocio RelWWithdrawalDetailReceptionDetail que encapsula los datos del RelWWithdrawalDetailReceptionDetail</param>
				private void InsertRelWWithdrawalDetailReceptionDetail(RelWWithdrawalDetailReceptionDetail relWWithdrawalDetailReceptionDetail)
				{
					// Stores the link between a withdrawal detail and the reception line it was
					// taken from; nothing is returned.
					RelWWithdrawalDetailReceptionDetailDAL relWDRDR = new RelWWithdrawalDetailReceptionDetailDAL();
					relWDRDR.Map = this.mapper;
					try { relWDRDR.Insert(relWWithdrawalDetailReceptionDetail); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:RelWWithdrawalDetailReceptionDetailDAL; Method:Insert;\n" + exception.Message); }
				}

				/// <summary>
				/// Método que llama a la DAL de RelWWithdrawalDetailPackageIdentifier para guardar un RelWWithdrawalDetailPackageIdentifier.
				/// </summary>
				/// <param name="relWWithdrawalDetailPackageIdentifier"> Objeto de negocio RelWWithdrawalDetailPackageIdentifier que encapsula los datos del RelWWithdrawalDetailPackageIdentifier</param>
				private void InsertRelWWithdrawalDetailPackageIdentifier(RelWWithdrawalDetailPackageIdentifier relWWithdrawalDetailPackageIdentifier)
				{
					// Stores the link between a withdrawal detail and a root package identifier.
					// RelatePackageToWWithdrawal checks for an existing link first, so each pair
					// is inserted once.
					RelWWithdrawalDetailPackageIdentifierDAL relWDRDR = new RelWWithdrawalDetailPackageIdentifierDAL();
					relWDRDR.Map = this.mapper;
					try { relWDRDR.Insert(relWWithdrawalDetailPackageIdentifier); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:RelWWithdrawalDetailPackageIdentifierDAL; Method:Insert;\n" + exception.Message); }
				}

				/// <summary>
				/// Método que llama a la DAL de Inventory para guardar un Inventory.
				/// </summary>
				/// <param name="inventory"> Objeto de negocio Inventory que encapsula los datos del Inventory.</param>
				/// <returns>Devuelve el ID de Inventory que se acaba de guardar</returns>
				private int InsertInventory(Inventory inventory)
				{
					// Inserts a new location inventory row and returns its id.
					// UpdateLocationInventory calls it only when no row matches and the company
					// allows inventory changes.
					InventoryDAL inventoryDAL = new InventoryDAL();
					inventoryDAL.Map = this.mapper;
					try { inventory.IdInventory = inventoryDAL.Insert(inventory); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:InventoryDAL; Method:Insert;\n" + exception.Message); }

					return inventory.IdInventory;
				}

				/// <summary>
				/// Método que llama a la DAL de StorageWMS para guardar un StorageWMS.
				/// </summary>
				/// <param name="storageWMS"> Objeto de negocio StorageWMS que encapsula los datos del StorageWMS.</param>
				/// <returns>Devuelve el ID de StorageWMS que se acaba de guardar</returns>
				private int InsertStorageWMS(StorageWMS storageWMS)
				{
					// Inserts a storage movement row and returns its id. It is used for the child
					// movements that record a withdrawal against a parent storage row.
					StorageWMSDAL storageWMSDAL = new StorageWMSDAL();
					storageWMSDAL.Map = this.mapper;
					try { storageWMS.IdStorageWMS = storageWMSDAL.Insert(storageWMS); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:StorageWMSDAL; Method:Insert;\n" + exception.Message); }

					return storageWMS.IdStorageWMS;
				}

				/// <summary>
				/// Método para agreagr entrada de detalle de solicitud de acceso a mercancía.
				/// </summary>
				/// <param name="wWithdrawalDetail">Objeto entrada de detalle de solicitud de acceso a mercancía a guardar.</param>
				/// <param name="idLocation">ID de la ubiación de la solicitud de acceso a mercancía</param>
				/// <returns>ID del detalle de solicitud de acceso a mercancía agregado o actualizado.</returns>
				private int AddWWithdrawalDetail(WWithdrawalDetails wWithdrawalDetail, int idLocation)
				{
					// Inserts a withdrawal detail or merges it into an existing one, and adjusts
					// the location inventory for the amount actually added. A detail matches when
					// the withdrawal, packing list (0 for values below 1), part, model, supplier,
					// customer and WMS status (0 when not positive) are all equal; CUM and
					// description are not part of the match. Returns the id of the new or merged
					// detail.
					WWithdrawalDetailFinder wWithdrawalDetailFinder = new WWithdrawalDetailFinder();
					wWithdrawalDetailFinder.IdWWithdrawal = wWithdrawalDetail.IdWWithdrawal;
					wWithdrawalDetailFinder.IdPackingList = (wWithdrawalDetail.IdPackingList < 1) ? 0 : wWithdrawalDetail.IdPackingList;
					wWithdrawalDetailFinder.IdPart = wWithdrawalDetail.IdPart;
					wWithdrawalDetailFinder.IdModel = wWithdrawalDetail.IdModel;
					wWithdrawalDetailFinder.IdSupplier = wWithdrawalDetail.IdSupplier;
					wWithdrawalDetailFinder.IdCustomer = wWithdrawalDetail.IdCustomer;
					wWithdrawalDetailFinder.IdStatusWMS = (wWithdrawalDetail.IdStatusWMS > 0) ? wWithdrawalDetail.IdStatusWMS : 0;
					IList<WWithdrawalDetails> lstWWithdrawalDetail = this.SelectWWithdrawalDetail(wWithdrawalDetailFinder);

					decimal shippedQuantity = wWithdrawalDetail.ShippedQuantity;
					bool isPendingQuantity = false;
					if (lstWWithdrawalDetail.Count == 0)
					{	//No existe el detalle de Solicitud de Acceso a Mercancía, crear nuevo
						// Item numbers go up in steps of 10 after the highest existing item in the
						// withdrawal. Example: no details gives 10, and a highest item of 30 gives
						// 40.
						wWithdrawalDetailFinder = new WWithdrawalDetailFinder();
						wWithdrawalDetailFinder.IdWWithdrawal = wWithdrawalDetail.IdWWithdrawal;
						wWithdrawalDetailFinder.MaxItem = true;
						lstWWithdrawalDetail = this.SelectWWithdrawalDetail(wWithdrawalDetailFinder);
						if (lstWWithdrawalDetail.Count == 0) { wWithdrawalDetail.Item = 10; }
						else { wWithdrawalDetail.Item = lstWWithdrawalDetail[0].Item + 10; }
						wWithdrawalDetail.IdWWithdrawalDetail = InsertWWithdrawalDetail(wWithdrawalDetail);
					}
					else
					{	//El detalle de Solicitud de Acceso a Mercancía ya existe, actualizar ShippedQuantity.
						// Only the first matching detail is merged into. Its PendingQuantity is
						// reduced by the incoming amount. If nothing remains pending, the excess
						// is added to required and shipped, missing is recomputed, pending is set
						// to 0, and only that excess reaches the inventory. Example: pending 5
						// with 8 incoming leaves -3, so required and shipped grow by 3 and stock
						// drops by 3. Pending 5 with 5 incoming gives an excess of 0, so stock is
						// untouched. Pending 5 with 2 incoming leaves 3 pending, and stock is
						// untouched too.
						WWithdrawalDetails wWithdrawalDetailTemp = lstWWithdrawalDetail[0];
						wWithdrawalDetailTemp.PendingQuantity -= wWithdrawalDetail.ShippedQuantity;
						if (wWithdrawalDetailTemp.PendingQuantity <= 0)
						{
							shippedQuantity = (wWithdrawalDetailTemp.PendingQuantity * -1);
							wWithdrawalDetailTemp.RequiredQuantity += (wWithdrawalDetailTemp.PendingQuantity * -1);
							wWithdrawalDetailTemp.ShippedQuantity += (wWithdrawalDetailTemp.PendingQuantity * -1);
							wWithdrawalDetailTemp.MissingQuantity = wWithdrawalDetailTemp.RequiredQuantity - wWithdrawalDetailTemp.ShippedQuantity;
							wWithdrawalDetailTemp.PendingQuantity = 0;
						}
						else { isPendingQuantity = true; }
						this.UpdateWWithdrawalDetail(wWithdrawalDetailTemp);
						wWithdrawalDetail.IdWWithdrawalDetail = wWithdrawalDetailTemp.IdWWithdrawalDetail;
					}
					
					// Stock is reduced only for a non-zero amount that is not still pending. The
					// negative delta applies at the withdrawal's location, for the detail's part,
					// model, supplier, customer, CUM and status.
					if (shippedQuantity != 0 && !isPendingQuantity)
					{	//Actuualizar el resumen de Inventario de la ubicación destino por el proveedor y sku del contenido del paquete.
						Inventory inventory = new Inventory();
						inventory.IdLocation = idLocation;
						inventory.IdPart = wWithdrawalDetail.IdPart;
						inventory.IdModel = wWithdrawalDetail.IdModel;
						inventory.IdSupplier = wWithdrawalDetail.IdSupplier;
						inventory.IdCustomer = wWithdrawalDetail.IdCustomer;
						inventory.IdCUM = wWithdrawalDetail.IdCUM;
						inventory.Stock = shippedQuantity * -1;
						inventory.IdStatusWMS = wWithdrawalDetail.IdStatusWMS;
						this.UpdateLocationInventory(inventory);
					}

					return wWithdrawalDetail.IdWWithdrawalDetail;
				}

				/// <summary>
				/// Método para relacionar el paquete con la solicitud de acceso a mercancía.
				/// </summary>
				/// <param name="packageIdentifier">Paquete a relacionar</param>
				/// <param name="child">Indica si el paquete es hijo de otro paquete</param>
				/// <param name="idWWithdrawal">ID de solicitud de acceso a mercancía</param>
				/// <param name="idPackingList">ID del PackingList</param>
				/// <param name="idLocation">ID de la ubicación de la solicitud de acceso a mercancía</param>
				/// <param name="idPackageIdentifierRoot">ID del paquete raíz</param>
				private void RelatePackageToWWithdrawal(PackageIdentifier packageIdentifier, bool child, int idWWithdrawal, int idPackingList, int idLocation, int idPackageIdentifierRoot)
				{
					// Turns one package identifier into withdrawal details and marks the package
					// as taken. Each packing-list line linked to the package gives a detail whose
					// required and shipped quantity is QtyCUM plus JustifiedQuantity. That detail
					// is merged through AddWWithdrawalDetail, which also lowers the location
					// inventory, and each resulting detail is linked once to the root package.
					// Only a root package (child false) that has a storage row gets a storage
					// movement.
					RelFinder relFinder = new RelFinder();
					relFinder.MainId = packageIdentifier.IdPackageIdentifier;
					IList<RelPackageIdentifierPackingListDetail> lstRPIPLD = this.SelectRelPackageIdentifierPackingListDetail(relFinder);
					PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
					PackingListDetail packingListDetail;
					RelWWithdrawalDetailFinder relWWithdrawalDetailFinder = new RelWWithdrawalDetailFinder();
					IList<RelWWithdrawalDetailPackageIdentifier> lstRelWWDRelPI;
					RelWWithdrawalDetailPackageIdentifier relWWithdrawalDetailPackageIdentifier = new RelWWithdrawalDetailPackageIdentifier();

					// One detail object is reused for all linked lines. Every field
					// AddWWithdrawalDetail reads is reset on each pass, and IdPackingList stays at
					// the value passed in.
					WWithdrawalDetails wWithdrawalDetail = new WWithdrawalDetails();
					wWithdrawalDetail.IdWWithdrawal = idWWithdrawal;
					wWithdrawalDetail.IdPackingList = idPackingList;
					foreach (RelPackageIdentifierPackingListDetail RPIPLD in lstRPIPLD)
					{
						packingListDetailFinder.IdPackingListDetail = RPIPLD.IdPackingListDetail;
						// The first packing-list detail returned supplies part, model, supplier,
						// customer and CUM, so every linked line must resolve to one.
						packingListDetail = this.SelectPackingListDetail(packingListDetailFinder)[0];

						wWithdrawalDetail.IdPart = packingListDetail.IdPart;
						wWithdrawalDetail.IdModel = packingListDetail.IdModel;
						wWithdrawalDetail.Description = packingListDetail.PartModelDescription;
						wWithdrawalDetail.IdSupplier = packingListDetail.IdSupplier;
						wWithdrawalDetail.IdCustomer = packingListDetail.IdCustomer;
						// Example: a linked line with QtyCUM 10 and JustifiedQuantity 2 adds a
						// fully shipped detail for 12.
						wWithdrawalDetail.RequiredQuantity = RPIPLD.QtyCUM + RPIPLD.JustifiedQuantity;
						wWithdrawalDetail.ShippedQuantity = RPIPLD.QtyCUM + RPIPLD.JustifiedQuantity;
						wWithdrawalDetail.MissingQuantity = 0;
						wWithdrawalDetail.PendingQuantity = 0;
						wWithdrawalDetail.IdCUM = packingListDetail.IdCUM;
						// The status comes from the package, so the same part in packages with
						// different WMS status ends up in separate details.
						wWithdrawalDetail.IdStatusWMS = packageIdentifier.IdStatusWMS;
						wWithdrawalDetail.IdWWithdrawalDetail = this.AddWWithdrawalDetail(wWithdrawalDetail, idLocation);

						// The link lookup uses the root id. When several packages under one root
						// feed the same merged detail, only the first one creates a link.
						relWWithdrawalDetailFinder.IdWWithdrawalDetail = wWithdrawalDetail.IdWWithdrawalDetail;
						relWWithdrawalDetailFinder.IdPackageIdentifier = idPackageIdentifierRoot;
						lstRelWWDRelPI = this.SelectRelWWithdrawalDetailPackageIdentifier(relWWithdrawalDetailFinder);

						if (lstRelWWDRelPI.Count == 0)
						{
							relWWithdrawalDetailPackageIdentifier.IdWWithdrawalDetail = wWithdrawalDetail.IdWWithdrawalDetail;
							relWWithdrawalDetailPackageIdentifier.IdPackageIdentifier = idPackageIdentifierRoot;
							this.InsertRelWWithdrawalDetailPackageIdentifier(relWWithdrawalDetailPackageIdentifier);
						}
					}

					StorageWMS storageWMS = new StorageWMS();
					// Only a root package moves storage. The parent row's InStock becomes 0 and a
					// child movement of -1 pointing at it is inserted, so a whole package counts
					// as one unit. DeleteRelWWithdrawalPackageIdentifier reverses this by setting
					// the parent's InStock back to 1 and deleting the child.
					if (!child)
					{
						if (packageIdentifier.IdStorageWMS > 0)
						{
							storageWMS = SelectStorageWMS(packageIdentifier.IdStorageWMS);
							storageWMS.InStock = 0;
							UpdateStorageWMS(storageWMS);

							storageWMS.Quantity = -1;
							storageWMS.InStock = 0;
							storageWMS.Date = DateTime.Now;
							storageWMS.Login = this.login;
							storageWMS.IdStorageWMSP = storageWMS.IdStorageWMS;
							storageWMS.IdStorageWMS = this.InsertStorageWMS(storageWMS);
						}
					}

					// The package is marked with the withdrawal and pointed at the child movement
					// when one was inserted. Otherwise IdStorageWMS is set from the unsaved
					// StorageWMS created above.
					packageIdentifier.IdWWithdrawal = idWWithdrawal;
					packageIdentifier.IdStorageWMS = storageWMS.IdStorageWMS;
					UpdatePackageIdentifier(packageIdentifier);
				}

				/// <summary>
				/// Inserts a replenishment event and returns its id, which is also written back to
				/// the event object.
				/// </summary>
				private int InsertMaxMinEvent(MaxMinEvent maxMinEvent)
				{
					MaxMinEventDAL maxMinEventDAL = new MaxMinEventDAL();
					try
					{
						maxMinEvent.IdMaxMinEvent = maxMinEventDAL.Insert(maxMinEvent);
					}
					catch (Exception exception)
					{
						throw new Exception("Error-Tier:DAL; Class:MaxMinEventDAL; Method: Insert; Error: " + exception.Message);
					}

					return maxMinEvent.IdMaxMinEvent;
				}

				/// <summary>
				/// Builds and saves a replenishment event that moves stock to the location that
				/// fell below its minimum (maxMinLocation) from the previous location in the chain
				/// (previousMaxMinLocation). When either location is null, nothing is saved and a
				/// new, unsaved event is returned. The caller keeps only events whose id is
				/// positive.
				/// </summary>
				private MaxMinEvent createMaxMinEvent(MaxMinConfig configuration, RelMaxMinConfigLocation maxMinLocation, RelMaxMinConfigLocation previousMaxMinLocation, decimal requiredQuantity)
				{
					MaxMinEvent maxMinEvent = new MaxMinEvent();
					IList<RelMaxMinConfigLocationTransportSupplier> lstRelMaxMinTransportSupplier;
					RelMaxMinConfigLocationTransportSupplierFinder relMaxMinLocationTSFinder = new RelMaxMinConfigLocationTransportSupplierFinder();
					ShippingScheduleFinder shippingScheduleFinder = new ShippingScheduleFinder();

					try
					{
						if (maxMinLocation != null && previousMaxMinLocation != null)
						{
							maxMinEvent.IdPartModel = configuration.IdPartModel;
							maxMinEvent.IdSupplierCustomer = configuration.IdSupplierCustomer;
							maxMinEvent.IdDestinationLocation = maxMinLocation.IdLocation;
							maxMinEvent.IdOriginLocation = previousMaxMinLocation.IdLocation;

							maxMinEvent.Date = DateTime.Now;
							// Delivery is due TotalLeadTime hours after now. Example: a total lead
							// time of 36 sets the delivery date 36 hours after the event date.
							maxMinEvent.DeliveryDate = maxMinEvent.Date.Value.AddHours((double)maxMinLocation.TotalLeadTime);
							maxMinEvent.RequiredQty = requiredQuantity;
							maxMinEvent.ConfirmedQty = 0;
							// The packing lot is the location's Quantity cast to int, which drops
							// any fraction: 12.7 becomes 12.
							maxMinEvent.PackingLot = (int)maxMinLocation.Quantity;
							maxMinEvent.IdCUM = maxMinLocation.IdCUM;
							maxMinEvent.IdPackage = maxMinLocation.IdPackage;
							maxMinEvent.LeadTime1 = maxMinLocation.LeadTime1;
							maxMinEvent.LeadTime2 = maxMinLocation.TransitTime;
							maxMinEvent.LeadTime3 = maxMinLocation.HandlingTime;
							maxMinEvent.TotalLeadTime = maxMinLocation.TotalLeadTime;
							// Every new event starts with status 'N' and a confirmed quantity of
							// 0.
							maxMinEvent.Status = 'N';

							// The transport supplier and the shipping schedule come from the
							// origin location's configuration. Only the first of each is used, and
							// when none exists the fields keep their initial values.
							relMaxMinLocationTSFinder.IdRelMaxMinConfigLocation = previousMaxMinLocation.IdRelMaxMinConfigLocation;
							lstRelMaxMinTransportSupplier = SelectRelMaxMinConfigLocationTransportSupplier(relMaxMinLocationTSFinder);
							if (lstRelMaxMinTransportSupplier != null && lstRelMaxMinTransportSupplier.Count > 0)
							{
								maxMinEvent.IdTransportSupplier = lstRelMaxMinTransportSupplier[0].IdTransportSupplier;
								maxMinEvent.TransportSupplierDefault = true;
							}

							shippingScheduleFinder.IdRelMaxMinConfigLocation = previousMaxMinLocation.IdRelMaxMinConfigLocation;
							IList<ShippingSchedule> lstShippingSchedule = SelectShippingSchedule(shippingScheduleFinder);
							if (lstShippingSchedule != null && lstShippingSchedule.Count > 0)
								maxMinEvent.IdShippingSchedule = lstShippingSchedule[0].IdShippingSchedule;

							maxMinEvent.IdRelMaxMinConfigLocation = maxMinLocation.IdRelMaxMinConfigLocation;
							maxMinEvent.IdMaxMinEvent = InsertMaxMinEvent(maxMinEvent);
						}
					}
					catch (SupplyTrackException trackException)
					{
						// A failure here rolls back the transaction opened by CloseWWithdrawal
						// before the exception travels up. The caller's catch checks
						// IsSessionStarted before it rolls back.
						if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
						throw trackException;
					}
					catch (Exception exception)
					{
						if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
						throw new System.Exception("Error-Tier: BLL; Location: WWithdrawalBLL; Method: CloseWWithdrawal: Error:" + exception.Message);
					}

					return maxMinEvent;
				}

			#endregion

			#region Update
				/// <summary>
				/// Método para actualizar un WWithdrawal.
				/// </summary>
				/// <param name="wWithdrawal">WWithdrawal que encapsula los datos de la solicitud de acceso a mercancía.</param>
			public override void Update(WWithdrawal wWithdrawal)
			{
				// Validates the header in update mode and saves it in one transaction; the details
				// are not touched.
				try
				{
					this.mapper.BeginTransaction();
					
					this.Validate(wWithdrawal, true);
					this.UpdateWWithdrawal(wWithdrawal);
					RelFinder relWWithdrawalDetailFinder = new RelFinder();
					relWWithdrawalDetailFinder.MainId = wWithdrawal.IdWWithdrawal;
					this.mapper.CommitTransaction();
				}
				catch (SupplyTrackException trackException)
				{
					if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
					throw trackException;
				}
				catch (Exception exception)
				{
					if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
					throw new SupplyTrackUnhandledException(exception, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
				}
			}

			/// <summary>
			/// Method to close a WWithdrawal
			/// </summary>
			/// <param name="idWWithdrawal"></param>
			public List<int> CloseWWithdrawal(int idWWithdrawal, string culture, string login, int compania, string site)
			{
				// Closes a withdrawal and returns the ids of inventory rows that are at or below
				// their minimum but already have an open replenishment event, so no new event was
				// made for them. For a non-positive id nothing happens and the empty list is
				// returned. Closing needs at least one detail and no pending quantity. The status
				// value becomes "F", max/min levels are checked, and notifications for newly
				// created events are sent only after the commit.
				WWithdrawal wWithdrawal;
				List<int> lstMaxMinEvents = null;
				List<int> lstInventoryUnderMinimumWithActiveEvents = new List<int>();

				try
				{
					if (idWWithdrawal > 0)
					{
						mapper.BeginTransaction();
							wWithdrawal = SelectWWithdrawal(idWWithdrawal);
							ValidateForClosing(wWithdrawal);
							if(wWithdrawal != null)
							{
								// StatusValue is set to "F" and saved. It is a different property
								// from the Status that Select(WWithdrawalFinder) derives from the
								// detail quantities.
								wWithdrawal.StatusValue = "F";
								UpdateWWithdrawal(wWithdrawal);
								lstMaxMinEvents = checkInventoryLevelsForMaxMin(wWithdrawal, out lstInventoryUnderMinimumWithActiveEvents);							
							}
						mapper.CommitTransaction();

						// Mails go out after CommitTransaction, outside the transaction, with one
						// call per new event. The culture, login, company and site parameters are
						// used only for those mails.
						if (lstMaxMinEvents != null)
						{
							foreach (int idMaxMinEvent in lstMaxMinEvents)
							{
								sendMerchandiseRequestNotification(idMaxMinEvent, culture, login, compania, site);
							}
						}
					}
				}
				catch (SupplyTrackException trackException)
				{
					if (mapper.IsSessionStarted) mapper.RollBackTransaction();
					throw trackException;
				}
				catch (Exception exception)
				{
					if (mapper.IsSessionStarted) mapper.RollBackTransaction();
					throw new SupplyTrackUnhandledException(exception, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
				}

				return lstInventoryUnderMinimumWithActiveEvents;
			}

			/// <summary>
			/// Throws BLL307 when the withdrawal has no details and BLL308 when any detail still
			/// has a positive PendingQuantity. Only a withdrawal whose every detail is settled can
			/// be closed.
			/// </summary>
			private void ValidateForClosing(WWithdrawal wWithdrawal)
			{
				WWithdrawalDetailFinder WWithdrawalDetailFinder = new WWithdrawalDetailFinder();
				WWithdrawalDetailFinder.IdWWithdrawal = wWithdrawal.IdWWithdrawal;
				IList<WWithdrawalDetails> lstWWithdrawalDetails = this.SelectWWithdrawalDetail(WWithdrawalDetailFinder);

				if (lstWWithdrawalDetails != null && lstWWithdrawalDetails.Count > 0)
				{
					foreach (WWithdrawalDetails WWithdrawalDetail in lstWWithdrawalDetails)
					{
						if (WWithdrawalDetail.PendingQuantity > 0)
						{
							throw new SupplyTrackValidationException("BLL308");
						}
					}
				}
				else
				{
					throw new SupplyTrackValidationException("BLL307");
				}
			}

			/// <summary>
			/// Checks each detail of the withdrawal that has the first WMS status of catalog type
			/// "W". It tests whether the stock left at the withdrawal's location has dropped to the
			/// configured minimum and, if so, creates a replenishment event from the previous
			/// location in the max/min chain. Returns the ids of the events created, and the out
			/// list receives inventory ids already covered by an event not yet received. A missing
			/// catalog entry, configuration, location link, previous location or inventory row
			/// skips that detail.
			/// </summary>
			private List<int> checkInventoryLevelsForMaxMin(WWithdrawal wWithdrawal, out List<int> lstInventoryUnderMinimumWithActiveEvents)
			{
				WWithdrawalDetailFinder WWithdrawalDetailFinder = new WWithdrawalDetailFinder();
				IList<WWithdrawalDetails> lstWWithdrawalDetails;
				MaxMinConfigFinder MaxMinConfigFinder = new MaxMinConfigFinder();
				MaxMinConfig MaxMinConfig;
				RelMaxMinConfigLocation RelMaxMinLocationFrom, RelMaxMinLocationTo = null;
				RelMaxMinConfigLocationFinder RelMaxMinLocationFinder = new RelMaxMinConfigLocationFinder();
				CatalogFinder CatalogFinder = new CatalogFinder();
				InventoryFinder invFinder = new InventoryFinder();
				MaxMinEvent maxMinEvent = null;
				List<int> lstMaxMinEvents = new List<int>();
				lstInventoryUnderMinimumWithActiveEvents = new List<int>();

				CatalogFinder.Culture = base.Culture;
				CatalogFinder.Type = "W";
				// The first entry of catalog type "W" in the session culture is taken as the
				// status to count; the existing comments call it Available.
				IList<CatStatusWMS> lstCatStatusWMS = SelectCatStatusWMS(CatalogFinder);
				if (lstCatStatusWMS != null && lstCatStatusWMS.Count > 0)
				{
					WWithdrawalDetailFinder.IdWWithdrawal		= wWithdrawal.IdWWithdrawal;
					WWithdrawalDetailFinder.Culture				= base.Culture;
					lstWWithdrawalDetails = SelectWWithdrawalDetail(WWithdrawalDetailFinder);

					if (lstWWithdrawalDetails != null && lstWWithdrawalDetails.Count > 0)
					{
						foreach (WWithdrawalDetails wWithdrawalDetail in lstWWithdrawalDetails)
						{
							if (wWithdrawalDetail.IdStatusWMS == (int)lstCatStatusWMS[0].IdCatalog) //We just take into account the inventory with the Available status.
							{
								// The configuration is looked up by part when IdPart is positive,
								// otherwise by model, and by supplier when IdSupplier is positive,
								// otherwise by customer. Start and end date are both today, and
								// the first match is used.
								MaxMinConfigFinder.IdPartModel = (wWithdrawalDetail.IdPart > 0) ? wWithdrawalDetail.IdPart : wWithdrawalDetail.IdModel;
								MaxMinConfigFinder.IdSupplierCustomer = (wWithdrawalDetail.IdSupplier > 0) ? wWithdrawalDetail.IdSupplier : wWithdrawalDetail.IdCustomer;
								MaxMinConfigFinder.StartDate = MaxMinConfigFinder.EndDate = DateTime.Now.Date;

								IList<MaxMinConfig> lstMaxMinConfig = SelectMaxMinConfig(MaxMinConfigFinder);
								if (lstMaxMinConfig != null && lstMaxMinConfig.Count > 0)
								{
									MaxMinConfig = lstMaxMinConfig[0];

									// IdLocation is set on every pass, so a previous location
									// written into the same finder for an earlier detail does not
									// carry over.
									RelMaxMinLocationFinder.IdLocation = wWithdrawal.IdLocation;
									RelMaxMinLocationFinder.IdMaxMinConfig = MaxMinConfig.IdMaxMinConfig;
									IList<RelMaxMinConfigLocation> lstRelMaxMinLocation = SelectRelMaxMinConfigLocation(RelMaxMinLocationFinder);
									if (lstRelMaxMinLocation != null && lstRelMaxMinLocation.Count > 0)
									{
										RelMaxMinLocationFrom = lstRelMaxMinLocation[0];
										// A replenishment source is needed: the location must name
										// a previous location, and that location must have its own
										// link to the same configuration.
										if (RelMaxMinLocationFrom.IdPreviousLocation > 0)
										{
											RelMaxMinLocationFinder.IdLocation = RelMaxMinLocationFrom.IdPreviousLocation;
											lstRelMaxMinLocation = SelectRelMaxMinConfigLocation(RelMaxMinLocationFinder);
											if (lstRelMaxMinLocation != null && lstRelMaxMinLocation.Count > 0)
												RelMaxMinLocationTo = lstRelMaxMinLocation[0];
											
											if (RelMaxMinLocationTo != null)
											{
												// IsPartSupplier decides whether the configuration's
												// ids are used as part and supplier or as model and
												// customer.
												if (MaxMinConfig.IsPartSupplier)
												{
													invFinder.IdPart = MaxMinConfig.IdPartModel;
													invFinder.IdSupplier = MaxMinConfig.IdSupplierCustomer;
												}
												else
												{
													invFinder.IdModel = MaxMinConfig.IdPartModel;
													invFinder.IdCustomer = MaxMinConfig.IdSupplierCustomer;
												}
												invFinder.IdCUM = MaxMinConfig.IdCUM;
												invFinder.IdLocation = wWithdrawal.IdLocation;
												invFinder.IdStatusWMS = (int)lstCatStatusWMS[0].IdCatalog; //We just take into account the inventory with the Available status.
												IList<Inventory> lstInventory = SelectInventory(invFinder);
												if (lstInventory != null && lstInventory.Count > 0)
												{
													// Stock at or below the minimum triggers
													// replenishment. Example: with minimum 20 and
													// maximum 100, stock 15 requests 85 and stock 20
													// requests 80, while stock 21 does nothing.
													if (lstInventory[0].Stock <= RelMaxMinLocationFrom.MinimumQty)
													{
														//Check if there already is a MaxMinEvent that it's active to take the merchandise back.
														MaxMinEventFinder maxMinEventFinder = new MaxMinEventFinder();
														// An event for this location link that is not yet
														// received blocks a new one. The inventory id is
														// then reported once in the out list instead.
														maxMinEventFinder.IdRelMaxMinConfigLocation = RelMaxMinLocationFrom.IdRelMaxMinConfigLocation;
														maxMinEventFinder.Received = false;
														IList<MaxMinEvent> lstActiveMaxMinEvents = SelectMaxMinEvent(maxMinEventFinder);
														if (lstActiveMaxMinEvents == null || lstActiveMaxMinEvents.Count == 0)
														{
															// The request refills up to the maximum, that is
															// MaximumQty minus the current stock.
															maxMinEvent = createMaxMinEvent(MaxMinConfig, RelMaxMinLocationFrom, RelMaxMinLocationTo, RelMaxMinLocationFrom.MaximumQty - lstInventory[0].Stock);
															if (maxMinEvent != null && maxMinEvent.IdMaxMinEvent > 0)
																lstMaxMinEvents.Add(maxMinEvent.IdMaxMinEvent);
															maxMinEvent = null;
														}
														else
														{
															if (!lstInventoryUnderMinimumWithActiveEvents.Exists(idInv => idInv == lstInventory[0].IdInventory))
																lstInventoryUnderMinimumWithActiveEvents.Add(lstInventory[0].IdInventory);
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}

				return lstMaxMinEvents;
			}

			/// <summary>
			/// Reads max/min events through the shared mapper; here it finds events that have not
			/// yet been received.
			/// </summary>
			private IList<MaxMinEvent> SelectMaxMinEvent(MaxMinEventFinder maxMinEventFinder)
			{
				MaxMinEventDAL maxMinEventDAL = new MaxMinEventDAL();
				maxMinEventDAL.Map = this.mapper;
				try
				{
					return maxMinEventDAL.Select(maxMinEventFinder);
				}
				catch (Exception exception)
				{
					throw new Exception("Error-Tier:DAL; Location: WWithdrawalBLL; Class: MaxMinEventDAL; Method:Select; Error: " + exception.Message);
				}
			}

			/// <summary>
			/// Saves the header; used by Update and by CloseWWithdrawal when the status changes.
			/// </summary>
			private void UpdateWWithdrawal(WWithdrawal wWithdrawal)
			{
				WWithdrawalDAL wWithdrawalDAL = new WWithdrawalDAL();
				wWithdrawalDAL.Map = this.mapper;
				try { wWithdrawalDAL.Update(wWithdrawal); }
				catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:WWithdrawalDAL; Method:Update;\n" + exception.Message); }
			}

			/// <summary>
			/// Saves a merged detail after AddWWithdrawalDetail has changed its quantities.
			/// </summary>
			private void UpdateWWithdrawalDetail(WWithdrawalDetails wWithdrawalDetail)
			{
				WWithdrawalDetailsDAL wWithdrawalDetailDAL = new WWithdrawalDetailsDAL();
				wWithdrawalDetailDAL.Map = this.mapper;
				try { wWithdrawalDetailDAL.Update(wWithdrawalDetail); }
				catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:WWithdrawalDetailsDAL; Method:Update;\n" + exception.Message); }
			}

			/// <summary>
			/// Saves a reception line after its QuantityWithoutStorage was lowered or restored.
			/// </summary>
			private void UpdateReceptionDetail(ReceptionDetail receptionDetail)
			{
				ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
				receptionDetailDAL.Map = this.mapper;
				try { receptionDetailDAL.Update(receptionDetail); }
				catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:ReceptionDetailDAL; Method:Update;\n" + exception.Message); }
			}

			/// <summary>
			/// Saves a package identifier when it is related to or released from a withdrawal.
			/// </summary>
			private void UpdatePackageIdentifier(PackageIdentifier packageIdentifier)
			{
				PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
				packageIdentifierDAL.Map = this.mapper;
				try { packageIdentifierDAL.Update(packageIdentifier); }
				catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:PackageIdentifierDAL; Method:Update;\n" + exception.Message); }
			}

				/// <summary>
				/// Método que llama a la DAL de Inventory para actualizar un Inventory.
				/// </summary>
				/// <param name="inventory"> Objeto de negocio Inventory que encapsula los datos del Inventory.</param>
				private void UpdateInventory(Inventory inventory)
				{
					// Writes an existing inventory row after UpdateLocationInventory has added the
					// stock delta.
					InventoryDAL inventoryDAL = new InventoryDAL();
					inventoryDAL.Map = this.mapper;
					try { inventoryDAL.Update(inventory); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:InventoryDAL; Method:Update;\n" + exception.Message); }
				}

				private void UpdateRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber)
				{
					// Saves a serial-number link after it was moved to or away from a withdrawal
					// detail and storage row.
					RelPackageIdentifierSerialNumberDAL relPISNDAL = new RelPackageIdentifierSerialNumberDAL();
					relPISNDAL.Map = mapper;
					try { relPISNDAL.Update(relPackageIdentifierSerialNumber); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Update;\n" + exception.Message); }
				}

				private void UpdateStorageWMS(StorageWMS storageWMS)
				{
					// Saves a storage row after its InStock changed.
					StorageWMSDAL storageWMSDAL = new StorageWMSDAL();
					storageWMSDAL.Map = this.mapper;
					try { storageWMSDAL.Update(storageWMS); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:StorageWMSDAL; Method:Update;\n" + exception.Message); }
				}

				/// <summary>
				/// Método para actualizar el resumen de Inventario de la ubicación destino por el proveedor y sku del contenido del paquete.
				/// </summary>
				/// <param name="inventory">Objeto de inventario que se actualizará.</param>
				private void UpdateLocationInventory(Inventory inventory)
				{
					// Applies a stock delta to the inventory summary row that matches location,
					// part, model, supplier, customer, CUM and WMS status, and records the row for
					// history. When no row exists, the passed object is inserted with the delta as
					// its stock, so a first withdrawal of 8 creates a row with stock -8. Nothing
					// changes when SettingsBLL.AllowAlterInventory returns false for the company.
					InventoryFinder inventoryFinder = new InventoryFinder();
					inventoryFinder.IdLocation = inventory.IdLocation;
					inventoryFinder.IdPart = inventory.IdPart;
					inventoryFinder.IdModel = inventory.IdModel;
					inventoryFinder.IdSupplier = inventory.IdSupplier;
					inventoryFinder.IdCustomer = inventory.IdCustomer;
					inventoryFinder.IdCUM = inventory.IdCUM;
					inventoryFinder.IdStatusWMS = inventory.IdStatusWMS;

					IList<Inventory> lisInventory = this.SelectInventory(inventoryFinder);
					if (lisInventory.Count == 0)
					{	//Es la primera vez que existe un Inventario por el proveedor y sku del contenido del paquete para la ubicación del paquete recibido, lo creamos
						if (SettingsBLL.AllowAlterInventory(li.IdCompany))
						{
							inventory.IdInventory = this.InsertInventory(inventory);
							this.lstUpdatedInventory.Add(inventory);
						}
					}
					else
					{	//El Inventario ya se encuentra creado para el proveedor y sku del contenido del paquete, actualizamos el inventario de la localidad de destino
						if (SettingsBLL.AllowAlterInventory(li.IdCompany))
						{
							// Example: stock 50 with a delta of -8 is saved as 42.
							lisInventory[0].Stock += inventory.Stock;
							this.UpdateInventory(lisInventory[0]);
							if (lisInventory[0].IdInventory > 0)
							{
								// Each inventory id is tracked once and holds its latest stock, so
								// one operation writes one history row per row touched. Example:
								// two details hitting the same row take it from 50 to 42 to 37,
								// and one history row with 37 is written.
								int index = this.lstUpdatedInventory.FindIndex(inv => inv.IdInventory == lisInventory[0].IdInventory);
								if (index >= 0)
								{
									this.lstUpdatedInventory[index].Stock = lisInventory[0].Stock;
								}
								else
								{
									this.lstUpdatedInventory.Add(lisInventory[0]);
								}
							}
						}
					}
				}

				/// <summary>
				/// Writes a history movement with the row's current stock and the present time. It
				/// records the resulting level, not the delta.
				/// </summary>
				private void UpdateInventoryHistory(Inventory inventory)
				{
					InventoryHistoricalMovement inventoryHistory = new InventoryHistoricalMovement();
					inventoryHistory.IdInventory = inventory.IdInventory;
					inventoryHistory.Date = DateTime.Now;
					inventoryHistory.Stock = inventory.Stock;
					inventoryHistory.IdInventoryHistoricalMovement = this.InsertInventoryHistoricalMovement(inventoryHistory);
				}

				/// <summary>
				/// Método que llama a la DAL de InventoryHistory para guardar una entrada de movimiento en el histórico de inventario.
				/// </summary>
				/// <param name="inventoryHistory"> Objeto de negocio InventoryHistory que encapsula los datos del desplazamiento sobre el inventario.</param>
				/// <returns>Devuelve el ID de InventoryHistory que se acaba de guardar</returns>
				private int InsertInventoryHistoricalMovement(InventoryHistoricalMovement inventoryHistory)
				{
					// Inserts the history movement through the shared mapper and returns its id.
					InventoryHistoricalMovementDAL inventoryHistoryDAL = new InventoryHistoricalMovementDAL();
					inventoryHistoryDAL.Map = this.mapper;
					try { inventoryHistory.IdInventoryHistoricalMovement = inventoryHistoryDAL.Insert(inventoryHistory); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:InventoryHistoricalMovementDAL; Method:Insert;\n" + exception.Message); }

					return inventoryHistory.IdInventoryHistoricalMovement;
				}
			#endregion

			#region Delete
				/// <summary>
				/// Método para eliminar un WWithdrawal.
				/// </summary>
				public void Delete(int idWWithdrawal)
				{
					// Removes a withdrawal and reverses its effects in one transaction. Reception
					// relations give quantities back to reception lines and storage rows, and
					// package identifiers are released with their storage restored. Each detail's
					// shipped quantity is added back to the location inventory before the detail
					// is deleted, history is written, and the header is deleted last. A
					// non-positive id throws 1BLL211 before any work is done.
					if (idWWithdrawal < 1)
					{
						throw new SupplyTrackValidationException("1BLL211");
					}
					
					try
					{
						this.mapper.BeginTransaction();
						// The header supplies the IdLocation whose inventory gets the shipped
						// quantities back.
						WWithdrawal wWithdrawal = this.SelectWWithdrawal(idWWithdrawal);
						RelWWithdrawalDetailFinder relWWDFinder = new RelWWithdrawalDetailFinder();
						relWWDFinder.IdWWithdrawal = idWWithdrawal;
						// Reception relations are undone before the details they point to are
						// deleted.
						IList<RelWWithdrawalDetailReceptionDetail> lstRelWWDRD = SelectRelWWithdrawalDetailReceptionDetail(relWWDFinder);

						ReceptionDetail receptionDetail = new ReceptionDetail();
						foreach (RelWWithdrawalDetailReceptionDetail relWWithdrawalDetailReceptionDetail in lstRelWWDRD)
						{
							this.DeleteRelWWithdrawalDetailReceptionDetail(relWWithdrawalDetailReceptionDetail);
						}

						PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
						packageIdentifierFinder.IdWWithdrawal = idWWithdrawal;
						packageIdentifierFinder.WWithdrawal = true;
						// Package identifiers that carry this withdrawal are released before the
						// details are deleted.
						IList<PackageIdentifier> lstPackageIdentifier = SelectPackageIdentifier(packageIdentifierFinder);
						foreach (PackageIdentifier packageIdentifier in lstPackageIdentifier)
						{
							DeleteRelWWithdrawalPackageIdentifier(packageIdentifier);
						}

						WWithdrawalDetailFinder wWithdrawalDetailFinder = new WWithdrawalDetailFinder();
						wWithdrawalDetailFinder.IdWWithdrawal = idWWithdrawal;
						IList<WWithdrawalDetails> lisWWithdrawalDetail = this.SelectWWithdrawalDetail(wWithdrawalDetailFinder);
						foreach (WWithdrawalDetails wWithdrawalDetail in lisWWithdrawalDetail)
						{
							// Each detail gives its ShippedQuantity back to the location
							// inventory, the reverse of the negative delta applied when it was
							// added.
							this.DeleteWWithdrawalDetail(wWithdrawal.IdLocation, wWithdrawalDetail);
						}
						
						// History is written after all detail deletions, so each inventory row
						// gets one movement with its final stock.
						CreateHistoryEntriesForAllUpdatedInventory();
						this.PhysicalDeleteWWithdrawal(idWWithdrawal);
						this.mapper.CommitTransaction();
					}
					catch (SupplyTrackException trackException)
					{
						this.lstUpdatedInventory.Clear();
						if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
						throw trackException;
					}
					catch (Exception exception)
					{
						this.lstUpdatedInventory.Clear();
						if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
						throw new SupplyTrackUnhandledException(exception, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
					}
				}

				/// <summary>
				/// Reverses one reception relation. Its quantity goes back to the reception line's
				/// QuantityWithoutStorage and the relation is deleted. When the relation points at
				/// a storage movement, the parent row gets the moved quantity back, the serial
				/// links found are pointed at the parent, and the movement row is deleted.
				/// </summary>
				private void DeleteRelWWithdrawalDetailReceptionDetail(RelWWithdrawalDetailReceptionDetail relWWDRD)
				{
					ReceptionDetail receptionDetail = SelectReceptionDetail(relWWDRD.IdReceptionDetail);
					receptionDetail.QuantityWithoutStorage += relWWDRD.Quantity;
					UpdateReceptionDetail(receptionDetail);

					PhysicalDeleteRelWWithdrawalDetailReceptionDetail(relWWDRD);

					StorageWMS storageWMS	= new StorageWMS();
					StorageWMS storageWMSFather = new StorageWMS();
					if (relWWDRD.IdStorageWMS > 0)
					{
						storageWMS = SelectStorageWMS(relWWDRD.IdStorageWMS);
						storageWMSFather = SelectStorageWMS(storageWMS.IdStorageWMSP);
						// The movement quantity is negative, so negating it restores stock.
						// Example: a movement of -5 on a parent with InStock 7 gives 12.
						storageWMSFather.InStock += storageWMS.Quantity * -1;
						UpdateStorageWMS(storageWMSFather);
					}

					RelPackageIdentifierSerialNumberFinder relPISNFinder = new RelPackageIdentifierSerialNumberFinder();
					relPISNFinder.IdCargoReleaseDetail = relWWDRD.IdWWithdrawalDetail;
					relPISNFinder.IdStorageWMS = storageWMS.IdStorageWMS;
					IList<RelPackageIdentifierSerialNumber> lstRelPISN = SelectRelPackageIdentifierSerialNumber(relPISNFinder);
					// Every link returned is set to -1 and moved to the parent storage row.
					foreach (RelPackageIdentifierSerialNumber relPISN in lstRelPISN)
					{
						relPISN.IdCargoReleaseDetail = -1;
						relPISN.IdStorageWMS = storageWMSFather.IdStorageWMS;
						UpdateRelPackageIdentifierSerialNumber(relPISN);
					}

					// The movement row is deleted only after the serial links no longer point at
					// it.
					if (relWWDRD.IdStorageWMS > 0)
					{
						PhysicalDeleteStorageWMS(storageWMS.IdStorageWMS);
					}
				}

				/// <summary>
				/// Releases one package from the withdrawal. For an active package, its links to
				/// withdrawal details are deleted. When it also points at a storage movement, the
				/// parent row gets InStock 1 back, the package points at the parent again and the
				/// movement is deleted. Every package, active or not, ends with IdWWithdrawal -1.
				/// </summary>
				private void DeleteRelWWithdrawalPackageIdentifier(PackageIdentifier packageIdentifier)
				{
					if (packageIdentifier.Active)
					{
						RelWWithdrawalDetailPackageIdentifier relWWithdrawalDetailPackageIdentifier = new RelWWithdrawalDetailPackageIdentifier();
						relWWithdrawalDetailPackageIdentifier.IdPackageIdentifier = packageIdentifier.IdPackageIdentifier;
						PhysicalDeleteRelWWithdrawalDetailPackageIdentifier(relWWithdrawalDetailPackageIdentifier);

						if (packageIdentifier.IdStorageWMS > 0)
						{
							StorageWMS storageWMS = SelectStorageWMS(packageIdentifier.IdStorageWMS);
							StorageWMS storageWMSFather = SelectStorageWMS(storageWMS.IdStorageWMSP);
							storageWMSFather.InStock = 1;
							UpdateStorageWMS(storageWMSFather);

							packageIdentifier.IdStorageWMS = storageWMSFather.IdStorageWMS;
							UpdatePackageIdentifier(packageIdentifier);

							PhysicalDeleteStorageWMS(storageWMS.IdStorageWMS);
						}
					}

					packageIdentifier.IdWWithdrawal = -1;
					UpdatePackageIdentifier(packageIdentifier);
				}

				/// <summary>
				/// Adds the detail's ShippedQuantity back to the location inventory, then deletes
				/// the detail. Example: a detail that shipped 8 raises the matching stock by 8.
				/// </summary>
				private void DeleteWWithdrawalDetail(int idLocation, WWithdrawalDetails wWithdrawalDetail)
				{	//Actualizar el resumen de Inventario de la ubicación destino
					Inventory inventory = new Inventory();
					inventory.IdLocation = idLocation;
					inventory.IdPart = wWithdrawalDetail.IdPart;
					inventory.IdModel = wWithdrawalDetail.IdModel;
					inventory.IdSupplier = wWithdrawalDetail.IdSupplier;
					inventory.IdCustomer = wWithdrawalDetail.IdCustomer;
					inventory.IdCUM = wWithdrawalDetail.IdCUM;
					inventory.Stock = wWithdrawalDetail.ShippedQuantity;
					inventory.IdStatusWMS = wWithdrawalDetail.IdStatusWMS;
					this.UpdateLocationInventory(inventory);

					this.PhysicalDeleteWWithdrawalDetail(wWithdrawalDetail);
				}

				/// <summary>
				/// Writes one history movement for every tracked inventory row, then empties the
				/// list so the next operation starts with none.
				/// </summary>
				private void CreateHistoryEntriesForAllUpdatedInventory()
				{
					foreach (Inventory updatedInvemtory in this.lstUpdatedInventory)
					{
						this.UpdateInventoryHistory(updatedInvemtory);
					}
					this.lstUpdatedInventory.Clear();
				}

				/// <summary>
				/// Deletes one reception relation row through the shared mapper.
				/// </summary>
				private void PhysicalDeleteRelWWithdrawalDetailReceptionDetail(RelWWithdrawalDetailReceptionDetail relWWithdrawalDetailReceptionDetail)
				{
					RelWWithdrawalDetailReceptionDetailDAL relWWDReRe = new RelWWithdrawalDetailReceptionDetailDAL();
					relWWDReRe.Map = this.mapper;
					try { relWWDReRe.PhysicalDelete(relWWithdrawalDetailReceptionDetail); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:RelWWithdrawalDetailReceptionDetailDAL; Method:PhysicalDelete;\n" + exception.Message); }
				}

				/// <summary>
				/// Deletes the detail links of a package identifier; only IdPackageIdentifier is
				/// set on the object passed in.
				/// </summary>
				private void PhysicalDeleteRelWWithdrawalDetailPackageIdentifier(RelWWithdrawalDetailPackageIdentifier relWWithdrawalDetailPackageIdentifier)
				{
					RelWWithdrawalDetailPackageIdentifierDAL relWWDReRe = new RelWWithdrawalDetailPackageIdentifierDAL();
					relWWDReRe.Map = this.mapper;
					try { relWWDReRe.PhysicalDelete(relWWithdrawalDetailPackageIdentifier); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:RelWWithdrawalDetailPackageIdentifierDAL; Method:PhysicalDelete;\n" + exception.Message); }
				}

				private void PhysicalDeleteInventory(int idInventory)
				{
					InventoryDAL inventoryDAL = new InventoryDAL();
					inventoryDAL.Map = this.mapper;
					try { inventoryDAL.PhysicalDelete(idInventory); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:InventoryDAL; Method:PhysicalDelete;\n" + exception.Message); }
				}

				private void PhysicalDeleteWWithdrawalDetail(WWithdrawalDetails wWithdrawalDetail)
				{
					WWithdrawalDetailsDAL wWithdrawalDetailDAL = new WWithdrawalDetailsDAL();
					wWithdrawalDetailDAL.Map = this.mapper;
					try { wWithdrawalDetailDAL.PhysicalDelete(wWithdrawalDetail); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:WWithdrawalDetailsDAL; Method:PhysicalDelete;\n" + exception.Message); }
				}

				private void PhysicalDeleteWWithdrawal(int idWWithdrawal)
				{
					WWithdrawalDAL wWithdrawalDAL = new WWithdrawalDAL();
					wWithdrawalDAL.Map = this.mapper;
					try { wWithdrawalDAL.PhysicalDelete(idWWithdrawal); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:WWithdrawalDAL; Method:PhysicalDelete;\n" + exception.Message); }
				}

				/// <summary>
				/// Deletes a storage movement row by id once nothing refers to it any more.
				/// </summary>
				private void PhysicalDeleteStorageWMS(int idStorageWMS)
				{
					StorageWMSDAL storageWMSDAL = new StorageWMSDAL();
					storageWMSDAL.Map = this.mapper;
					try { storageWMSDAL.PhysicalDelete(idStorageWMS); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:StorageWMSDAL; Method:PhysicalDelete;\n" + exception.Message); }
				}
			#endregion

			#region Select
				/// <summary>
				/// Método para seleccionar un WWithdrawal por el Id.
				/// </summary>
				/// <param name="idWWithdrawal">ID del WWithdrawal.</param>
				/// <returns>WWithdrawal</returns>
				public override WWithdrawal Select(int idWWithdrawal)
				{
					// Loads one withdrawal with its detail groups and, for each group, its details
					// in the session culture. A group whose packing list id is below 1 is queried
					// with 0. When the DAL returns null, null is returned without groups.
					try
					{
						this.mapper.BeginTransaction();

						WWithdrawal wWithdrawal = SelectWWithdrawal(idWWithdrawal);
						if (wWithdrawal != null)
						{
							RelFinder relFinder = new RelFinder();
							relFinder.MainId = idWWithdrawal;
							wWithdrawal.LstWWithdrawalDetailGroup = SelectWWithdrawalDetailGroup(relFinder);

							WWithdrawalDetailFinder wWithdrawalDetailFinder = new WWithdrawalDetailFinder();
							wWithdrawalDetailFinder.IdWWithdrawal = idWWithdrawal;
							wWithdrawalDetailFinder.Culture = culture;
							foreach (WWithdrawalDetailGroup wWithdrawalDetailGroup in wWithdrawal.LstWWithdrawalDetailGroup)
							{
								wWithdrawalDetailFinder.IdPackingList = (wWithdrawalDetailGroup.IdPackinglist < 1) ? 0 : wWithdrawalDetailGroup.IdPackinglist;
								wWithdrawalDetailGroup.LstWWithdrawalDetails = SelectWWithdrawalDetail(wWithdrawalDetailFinder);
							}
						}

						this.mapper.CommitTransaction();
						return wWithdrawal;
					}
					catch (SupplyTrackException trackException)
					{
						if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
						throw trackException;
					}
					catch (Exception exception)
					{
						if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
						throw new SupplyTrackUnhandledException(exception, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
					}
				}

				/// <summary>
				/// Método para seleccionar un oobjeto WWithdrawal por los parámetros de FINDER.
				/// </summary>
				/// <param name="wWithdrawalFinder">parametros del objeto WWithdrawal.</param>
				/// <returns>WWithdrawal List</returns>
				public override IList<WWithdrawal> Select(WWithdrawalFinder wWithdrawalFinder)
				{
					try
					{
						this.mapper.BeginTransaction();

						// The caller's finder is overwritten with the session's location-manager
						// flag, company, login and culture, so those four filters always come from
						// the session whatever the caller set.
						wWithdrawalFinder.LocationManager = LocationManager();
						wWithdrawalFinder.IdCompany = idCompany;
						wWithdrawalFinder.Login = login;
						wWithdrawalFinder.Culture = culture;
						IList<WWithdrawal> lisWWithdrawal = SelectWWithdrawal(wWithdrawalFinder);

						RelFinder relFinder = new RelFinder();
						EntidadFinder entidadFinder = new EntidadFinder();
						OrdenFinder ordenFinder = new OrdenFinder();
						FacturaFinder facturaFinder = new FacturaFinder();
						ReleaseFinder releaseFinder = new ReleaseFinder();
						WWithdrawalDetailFinder wWithdrawalDetailFinder = new WWithdrawalDetailFinder();
						IList<WWithdrawalDetails> lisWWithdrawalDetail;
						foreach (WWithdrawal wWithdrawal in lisWWithdrawal)
						{
							// The finders are reused for all withdrawals, and their withdrawal id
							// and packing list fields are set again on every pass.
							relFinder.MainId = wWithdrawal.IdWWithdrawal;
							wWithdrawal.LstWWithdrawalDetailGroup = SelectWWithdrawalDetailGroup(relFinder);

							entidadFinder.IdWWithdrawal = wWithdrawal.IdWWithdrawal;
							ordenFinder.IdWWithdrawal = wWithdrawal.IdWWithdrawal;
							facturaFinder.IdWWithdrawal = wWithdrawal.IdWWithdrawal;
							releaseFinder.IdWWithdrawal = wWithdrawal.IdWWithdrawal;
							foreach (WWithdrawalDetailGroup WwWithdarwalDetailGroup in wWithdrawal.LstWWithdrawalDetailGroup)
							{
								// Packing list ids below 1 become 0 for suppliers, customers,
								// orders and invoices. Releases are filtered by withdrawal only,
								// so every group of one withdrawal gets the same release list.
								entidadFinder.IdPackingList = WwWithdarwalDetailGroup.IdPackinglist;
								if (WwWithdarwalDetailGroup.IdPackinglist < 1) { entidadFinder.IdPackingList = 0; }
								WwWithdarwalDetailGroup.LstSupplier = SelectProveedor(entidadFinder);
								WwWithdarwalDetailGroup.LstCustomer = SelectCliente(entidadFinder);
								
								ordenFinder.IdPackingList = entidadFinder.IdPackingList;
								WwWithdarwalDetailGroup.LstPurcharseOrder = SelectOrdenCompra(ordenFinder);
								WwWithdarwalDetailGroup.LstSalesOrder = SelectOrdenVenta(ordenFinder);
								WwWithdarwalDetailGroup.LstRelease = SelectRelease(releaseFinder);

								facturaFinder.IdPackingList = entidadFinder.IdPackingList;
								WwWithdarwalDetailGroup.LstPurcharseInvoice = SelectFacturaCompra(facturaFinder);
								WwWithdarwalDetailGroup.LstSalesInvoice = SelectFacturaVenta(facturaFinder);
							}

							wWithdrawalDetailFinder.IdWWithdrawal = wWithdrawal.IdWWithdrawal;
							lisWWithdrawalDetail = this.SelectWWithdrawalDetail(wWithdrawalDetailFinder);
							// Status is derived from the details. It is "T" when nothing is
							// missing or pending, "F" when only missing quantities occur and "P"
							// when only pending ones occur. It becomes "FP" as soon as both
							// appear, which also ends the scan. Example: one detail with missing 2
							// and pending 3 turns "T" into "F" and then into "FP".
							wWithdrawal.Status = "T";
							foreach (WWithdrawalDetails wWithdrawalDetail in lisWWithdrawalDetail)
							{
								if (wWithdrawalDetail.MissingQuantity > 0)
								{
									if (wWithdrawal.Status == "T" || wWithdrawal.Status == "F") { wWithdrawal.Status = "F"; }
									else {wWithdrawal.Status = "FP"; break;}
								}
								
								if (wWithdrawalDetail.PendingQuantity > 0)
								{
									if (wWithdrawal.Status == "T" || wWithdrawal.Status == "P") { wWithdrawal.Status = "P"; }
									else { wWithdrawal.Status = "FP"; break; }
								}
							}
						}

						this.mapper.CommitTransaction();
						return lisWWithdrawal;
					}
					catch (SupplyTrackException trackException)
					{
						if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
						throw trackException;
					}
					catch (Exception exception)
					{
						if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
						throw new SupplyTrackUnhandledException(exception, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
					}
				}

				public IList<ReceptionDetail> SelectAvailableMerchandise(ReceptionDetailFinder receptionDetailFinder)
				{
					// Lists the reception lines at a location that can be withdrawn, each with its
					// free serial-number links. The location's WMS flag sets the Assigned filter
					// and decides whether serials are looked up by storage row or by reception
					// line.
					if (receptionDetailFinder.IdLocation < 1)
					{
						throw new SupplyTrackValidationException("1BLL139");
					}

					try
					{
						this.mapper.BeginTransaction();

						Ubicacion ubicacion = SelectUbicacion(receptionDetailFinder.IdLocation);
						receptionDetailFinder.Assigned = ubicacion.WMS;
						receptionDetailFinder.Culture = culture;
						IList<ReceptionDetail> lstReceptionDetail = SelectReceptionDetail(receptionDetailFinder);

						RelPackageIdentifierSerialNumberFinder relPISNFinder = new RelPackageIdentifierSerialNumberFinder();
						// IdWWithdrawalDetail 0 is the value AddMerchandise searches with, so the
						// serials listed here are the ones it can assign.
						relPISNFinder.IdWWithdrawalDetail = 0;
						foreach (ReceptionDetail receptionDetail in lstReceptionDetail)
						{
							// Only the field for the location's mode is set on the reused finder;
							// within one call the other field is never changed.
							if (ubicacion.WMS) { relPISNFinder.IdStorageWMS = receptionDetail.IdStorageWMS; }
							else { relPISNFinder.IdReceptionDetail = receptionDetail.IdReceptionDetail; }
							receptionDetail.LstRPISerialNumber = this.SelectRelPackageIdentifierSerialNumber(relPISNFinder);
						}

						this.mapper.CommitTransaction();
						return lstReceptionDetail;
					}
					catch (SupplyTrackException trackException)
					{
						if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
						throw trackException;
					}
					catch (Exception exception)
					{
						if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
						throw new SupplyTrackUnhandledException(exception, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
					}
				}

				public IList<BLPackage> SelectAvailableMerchandise(BLPackageFinder blPackageFinder)
				{
					// Lists the BL packages at a location that can be withdrawn, with their free
					// identifiers, contents, invoices, orders and releases. The location's WMS
					// flag sets Assigned, and WMSReceived is always requested as true.
					if (blPackageFinder.IdLocation < 1)
					{
						throw new SupplyTrackValidationException("1BLL139");
					}
				
					try
					{
						this.mapper.BeginTransaction();

						Ubicacion ubicacion = SelectUbicacion(blPackageFinder.IdLocation);
						if (ubicacion.WMS)
						{
							blPackageFinder.Assigned = true;
						}
						else
						{
							blPackageFinder.Assigned = false;
						}
						blPackageFinder.WMSReceived = true;
						blPackageFinder.Culture = culture;
						IList<BLPackage> lstBLPackage = SelectBLPackage(blPackageFinder);

						PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
						packageIdentifierFinder.IdCargoRelease = 0;
						packageIdentifierFinder.IdWWithdrawal = 0;
						packageIdentifierFinder.WithActiveParent = false;
						PackageContentFinder packageContentFinder = new PackageContentFinder();
						FacturaFinder facturaFinder = new FacturaFinder();
						OrdenFinder ordenFinder = new OrdenFinder();
						ReleaseFinder releaseFinder = new ReleaseFinder();
						foreach (BLPackage blPackage in lstBLPackage)
						{
							packageIdentifierFinder.IdBLPackage = blPackage.IdBLPackage;
							packageIdentifierFinder.IdReception = blPackage.IdReception;
							if (ubicacion.WMS) { packageIdentifierFinder.IdWMSLocation = blPackage.IdWMSLocation; }
							else { packageIdentifierFinder.IdStatusWMS = blPackage.IdStatusWMS; }
							// Quantity is replaced by the number of free identifiers found, which
							// is how many AddMerchandise can relate.
							blPackage.LstPackageIdentifier = SelectPackageIdentifier(packageIdentifierFinder);
							blPackage.Quantity = blPackage.LstPackageIdentifier.Count;

							packageContentFinder.IdBLPackage = blPackage.IdBLPackage;
							packageContentFinder.IdYMSLocation = blPackage.IdYMSLocation;
							packageContentFinder.Culture = culture;
							blPackage.LstPackageContent = SelectPackageContent(packageContentFinder);
							foreach (PackageContent packageContent in blPackage.LstPackageContent)
							{
								// ReceivedQuantity is computed from the per-package Total, before
								// Total is scaled below. With no difference it is Total times the
								// package count, so Total 6 with 4 packages gives 24. With a fully
								// justified difference it is summed from the actual identifiers,
								// and with an unjustified difference it keeps the value read from
								// the store.
								if (packageContent.Diference != 0)
								{
									if (packageContent.Diference == packageContent.JustifiedQuantity)
									{
										packageContent.ReceivedQuantity = this.CalculateReceivedQuantity(packageContent, blPackage.LstPackageIdentifier);
									}
								}
								else
								{
									packageContent.ReceivedQuantity = packageContent.Total * blPackage.Quantity;
								}

								// After this line Total covers all free packages, not one.
								// Example: 6 per package with 4 packages gives 24.
								packageContent.Total *= blPackage.Quantity;
								facturaFinder.IdPackageContent = packageContent.IdPackageContent;
								packageContent.LstInvoices = this.SelectFactura(facturaFinder);
								ordenFinder.IdPackageContent = packageContent.IdPackageContent;
								packageContent.LstOrder = SelectOrden(ordenFinder);
								releaseFinder.IdPackageContent = packageContent.IdPackageContent;
								packageContent.LstRelease = SelectRelease(releaseFinder);
							}
						}

						this.mapper.CommitTransaction();
						return lstBLPackage;
					}
					catch (SupplyTrackException trackException)
					{
						if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
						throw trackException;
					}
					catch (Exception exception)
					{
						if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
						throw new SupplyTrackUnhandledException(exception, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
					}
				}

				/// <summary>
				/// Reads releases for the finder; the same helper fills releases for withdrawal
				/// groups and for package contents.
				/// </summary>
				private IList<Release> SelectRelease(ReleaseFinder releaseFinder)
				{
					IList<Release> lstRelease = new List<Release>();
					ReleaseDAL releaseDAL = new ReleaseDAL();
					try { lstRelease = releaseDAL.Select(releaseFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:WWithdrawalDAL; Method:Select;\n" + exception.Message); }
					return lstRelease;
				}

				/// <summary>
				/// Método que llama a la DAL de WWithdrawal para seleccionar un WWithdrawal.
				/// </summary>
				/// <param name="idWWithdrawal">ID del WWithdrawal que se quiere recuperar.</param>
				/// <returns>Returnar un WWithdrawal</returns>
				private WWithdrawal SelectWWithdrawal(int idWWithdrawal)
				{
					// Reads one header by id. The result is whatever the DAL returns, and the
					// public Select checks it for null.
					WWithdrawalDAL wWithdrawalDAL = new WWithdrawalDAL();
					wWithdrawalDAL.Map = this.mapper;
					WWithdrawal wWithdrawal = new WWithdrawal();
					try { wWithdrawal = wWithdrawalDAL.Select(idWWithdrawal); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:WWithdrawalDAL; Method:Select;\n" + exception.Message); }

					return wWithdrawal;
				}

				/// <summary>
				/// Método que llama a la DAL de WWithdrawal para seleccionar un WWithdrawal.
				/// </summary>
				/// <param name="wWithdrawalFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto WWithdrawal</returns>
				private IList<WWithdrawal> SelectWWithdrawal(WWithdrawalFinder wWithdrawalFinder)
				{
					// Reads headers by finder; Validate uses it to detect duplicate numbers.
					WWithdrawalDAL wWithdrawalDAL = new WWithdrawalDAL();
					wWithdrawalDAL.Map = this.mapper;
					IList<WWithdrawal> lisWWithdrawal;
					try { lisWWithdrawal = wWithdrawalDAL.Select(wWithdrawalFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:WWithdrawalDAL; Method:Select;\n" + exception.Message); }

					return lisWWithdrawal;
				}

				/// <summary>
				/// Método que llama a la DAL de WWithdrawalDetail para seleccionar un WWithdrawalDetail.
				/// </summary>
				/// <param name="wWithdrawalDetailFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto WWithdrawalDetails</returns>
				private IList<WWithdrawalDetails> SelectWWithdrawalDetail(WWithdrawalDetailFinder wWithdrawalDetailFinder)
				{
					// Reads details by finder; used for merging, for the closing checks, for the
					// derived status and for deletion.
					WWithdrawalDetailsDAL wWithdrawalDetailDAL = new WWithdrawalDetailsDAL();
					wWithdrawalDetailDAL.Map = this.mapper;
					IList<WWithdrawalDetails> lisWWithdrawalDetail;
					try { lisWWithdrawalDetail = wWithdrawalDetailDAL.Select(wWithdrawalDetailFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:WWithdrawalDetailsDAL; Method:Select;\n" + exception.Message); }

					return lisWWithdrawalDetail;
				}

				/// <summary>
				/// Método que llama a la DAL de WWithdrawalDetailGroup para seleccionar un WWithdrawalDetailGroup.
				/// </summary>
				/// <param name="relFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto WWithdrawalDetailGroup</returns>
				private IList<WWithdrawalDetailGroup> SelectWWithdrawalDetailGroup(RelFinder relFinder)
				{
					// Reads the detail groups of a withdrawal, with RelFinder.MainId holding the
					// withdrawal id.
					WWithdrawalDetailGroupDAL wWithdarwalDetailGroupDAL = new WWithdrawalDetailGroupDAL();
					wWithdarwalDetailGroupDAL.Map = this.mapper;
					IList<WWithdrawalDetailGroup> lisWWithdarwalDetailGroup;
					try { lisWWithdarwalDetailGroup = wWithdarwalDetailGroupDAL.Select(relFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:WWithdrawalDetailGroupDAL; Method:Select;\n" + exception.Message); }

					return lisWWithdarwalDetailGroup;
				}

				/// <summary>
				/// Método que llama a la DAL de RelWWithdrawalDetailReceptionDetail para seleccionar un RelWWithdrawalDetailReceptionDetail.
				/// </summary>
				/// <param name="relWWithdrawalDetailFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto RelWWithdrawalDetailReceptionDetail</returns>
				private IList<RelWWithdrawalDetailReceptionDetail> SelectRelWWithdrawalDetailReceptionDetail(RelWWithdrawalDetailFinder relWWithdrawalDetailFinder)
				{
					RelWWithdrawalDetailReceptionDetailDAL relReceptionWRelationReceptionDRelationDAL = new RelWWithdrawalDetailReceptionDetailDAL();
					relReceptionWRelationReceptionDRelationDAL.Map = this.mapper;
					IList<RelWWithdrawalDetailReceptionDetail> lisRelReceptionWRelationReceptionDRelation;
					try { lisRelReceptionWRelationReceptionDRelation = relReceptionWRelationReceptionDRelationDAL.Select(relWWithdrawalDetailFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:RelWWithdrawalDetailReceptionDetailDAL; Method:Select;\n" + exception.Message); }

					return lisRelReceptionWRelationReceptionDRelation;
				}

				/// <summary>
				/// Método que llama a la DAL de RelWWithdrawalDetailPackageIdentifier para seleccionar un RelWWithdrawalDetailPackageIdentifier.
				/// </summary>
				/// <param name="relWWithdrawalDetailFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto RelWWithdrawalDetailPackageIdentifier</returns>
				private IList<RelWWithdrawalDetailPackageIdentifier> SelectRelWWithdrawalDetailPackageIdentifier(RelWWithdrawalDetailFinder relWWithdrawalDetailFinder)
				{
					RelWWithdrawalDetailPackageIdentifierDAL relWithdrawDetailPackageIdDAL = new RelWWithdrawalDetailPackageIdentifierDAL();
					relWithdrawDetailPackageIdDAL.Map = this.mapper;
					IList<RelWWithdrawalDetailPackageIdentifier> lisRelWithdrawDetailPackageId;
					try { lisRelWithdrawDetailPackageId = relWithdrawDetailPackageIdDAL.Select(relWWithdrawalDetailFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:RelWWithdrawalDetailPackageIdentifierDAL; Method:Select;\n" + exception.Message); }

					return lisRelWithdrawDetailPackageId;
				}

				/// <summary>
				/// Método que llama a la DAL de Ubicacion para seleccionar una Ubicacion.
				/// </summary>
				/// <param name="idUbicacion">ID de la Ubicacion que se quiere recuperar.</param>
				/// <returns>Returnar una Ubicacion</returns>
				private Ubicacion SelectUbicacion(int idUbicacion)
				{
					UbicacionDAL ubicacionDAL = new UbicacionDAL();
					ubicacionDAL.Map = this.mapper;
					Ubicacion ubicacion;
					try { ubicacion = ubicacionDAL.Select(idUbicacion); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:UbicacionDAL; Method:Select;\n" + exception.Message); }

					return ubicacion;
				}

				private IList<Ubicacion> SelectUbicacion(UbicacionFinder ubicacionFinder)
				{
					UbicacionDAL ubicacionDAL = new UbicacionDAL();
					ubicacionDAL.Map = this.mapper;
					IList<Ubicacion> lisUbicacion;
					try { lisUbicacion = ubicacionDAL.Select(ubicacionFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:UbicacionDAL; Method:Select;\n" + exception.Message); }

					return lisUbicacion;
				}

				/// <summary>
				/// Método que llama a la DAL de Reception para seleccionar un Reception.
				/// </summary>
				/// <param name="idReception">ID de Reception que se quiere recuperar.</param>
				/// <returns>Returnar un Reception</returns>
				private Reception SelectReception(int idReception)
				{
					ReceptionDAL receptionDAL = new ReceptionDAL();
					receptionDAL.Map = this.mapper;
					Reception reception = new Reception();
					try { reception = receptionDAL.Select(idReception); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:ReceptionDAL; Method:Select;\n" + exception.Message); }

					return reception;
				}

				/// <summary>
				/// Método que llama a la DAL de ReceptionDetail para seleccionar un ReceptionDetail.
				/// </summary>
				/// <param name="idReceptionDetail">ID de ReceptionDetail que se quiere recuperar.</param>
				/// <returns>Returnar un ReceptionDetail</returns>
				private ReceptionDetail SelectReceptionDetail(int idReceptionDetail)
				{
					// Reads one reception line by id. AddMerchandise and Validate rely on it for
					// stored quantities and for the serial list.
					ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
					receptionDetailDAL.Map = this.mapper;
					ReceptionDetail receptionDetail = new ReceptionDetail();
					try { receptionDetail = receptionDetailDAL.Select(idReceptionDetail); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:ReceptionDetailDAL; Method:Select;\n" + exception.Message); }

					return receptionDetail;
				}

				/// <summary>
				/// Método que llama a la DAL de ReceptionDetail para seleccionar un ReceptionDetail.
				/// </summary>
				/// <param name="receptionDetailFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto ReceptionDetail</returns>
				private IList<ReceptionDetail> SelectReceptionDetail(ReceptionDetailFinder receptionDetailFinder)
				{
					ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
					receptionDetailDAL.Map = this.mapper;
					IList<ReceptionDetail> lisReceptionDetail;
					try { lisReceptionDetail = receptionDetailDAL.Select(receptionDetailFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:ReceptionDetailDAL; Method:Select;\n" + exception.Message); }

					return lisReceptionDetail;
				}

				/// <summary>
				/// Método que llama a la DAL de PackageIdentifier para seleccionar un PackageIdentifier.
				/// </summary>
				/// <param name="idPackageIdentifier">ID de PackageIdentifier que se quiere recuperar.</param>
				/// <returns>Returnar un PackageIdentifier</returns>
				private PackageIdentifier SelectPackageIdentifier(int idPackageIdentifier)
				{
					PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
					packageIdentifierDAL.Map = this.mapper;
					PackageIdentifier packageIdentifier = new PackageIdentifier();
					try { packageIdentifier = packageIdentifierDAL.Select(idPackageIdentifier); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + exception.Message); }

					return packageIdentifier;
				}

				/// <summary>
				/// Método que llama a la DAL de PackageIdentifier para seleccionar un PackageIdentifier.
				/// </summary>
				/// <param name="packageIdentifierFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto PackageIdentifier</returns>
				private IList<PackageIdentifier> SelectPackageIdentifier(PackageIdentifierFinder packageIdentifierFinder)
				{
					// Reads package identifiers by finder. With only IdIdentifierP set, it returns
					// the direct children of an identifier.
					PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
					packageIdentifierDAL.Map = this.mapper;
					IList<PackageIdentifier> lisPackageIdentifier;
					try { lisPackageIdentifier = packageIdentifierDAL.Select(packageIdentifierFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + exception.Message); }

					return lisPackageIdentifier;
				}

				/// <summary>
				/// Método que llama a la DAL de Inventory para seleccionar un Inventory.
				/// </summary>
				/// <param name="inventoryFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto Inventory</returns>
				private IList<Inventory> SelectInventory(InventoryFinder inventoryFinder)
				{
					// Reads inventory summary rows; every caller uses only the first row.
					InventoryDAL inventoryDAL = new InventoryDAL();
					inventoryDAL.Map = this.mapper;
					IList<Inventory> lisInventory;
					try { lisInventory = inventoryDAL.Select(inventoryFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:InventoryDAL; Method:Select;\n" + exception.Message); }

					return lisInventory;
				}

				/// <summary>
				/// Reads WMS status catalog entries; checkInventoryLevelsForMaxMin asks for type W.
				/// </summary>
				private IList<CatStatusWMS> SelectCatStatusWMS(CatalogFinder catalogFinder)
				{
					CatStatusWMSDAL catStatusWMSDAL = new CatStatusWMSDAL();
					catStatusWMSDAL.Map = this.mapper;
					IList<CatStatusWMS> lisCatStatusWMS;
					try { lisCatStatusWMS = catStatusWMSDAL.Select(catalogFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:CatStatusWMSDAL; Method:Select;\n" + exception.Message); }

					return lisCatStatusWMS;
				}

				/// <summary>
				/// Método que llama a la DAL de PackingListDetail para seleccionar un PackingListDetail.
				/// </summary>
				/// <param name="packingListDetailFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto PackingListDetail</returns>
				private IList<PackingListDetail> SelectPackingListDetail(PackingListDetailFinder packingListDetailFinder)
				{
					// Reads packing-list details; every caller takes the first row.
					PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
					packingListDetailDAL.Map = this.mapper;
					IList<PackingListDetail> lisPackingListDetail;
					try { lisPackingListDetail = packingListDetailDAL.Select(packingListDetailFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + exception.Message); }

					return lisPackingListDetail;
				}

				/// <summary>
				/// Método que llama a la DAL de RelPackageIdentifierPackingListDetail para seleccionar un RelPackageIdentifierPackingListDetail.
				/// </summary>
				/// <param name="relFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto RelPackageIdentifierPackingListDetail</returns>
				private IList<RelPackageIdentifierPackingListDetail> SelectRelPackageIdentifierPackingListDetail(RelFinder relFinder)
				{
					// Reads the packing-list lines linked to a package identifier, with
					// RelFinder.MainId holding the identifier id.
					RelPackageIdentifierPackingListDetailDAL relPackageIdentifierPackingListDetailDAL = new RelPackageIdentifierPackingListDetailDAL();
					relPackageIdentifierPackingListDetailDAL.Map = this.mapper;
					IList<RelPackageIdentifierPackingListDetail> lisPackageIdentifierPackingListDetail;
					try { lisPackageIdentifierPackingListDetail = relPackageIdentifierPackingListDetailDAL.Select(relFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:RelPackageIdentifierPackingListDetailDAL; Method:Select;\n" + exception.Message); }

					return lisPackageIdentifierPackingListDetail;
				}

				/// <summary>
				/// Método que llama a la DAL de ProveedorDAL para seleccionar un Proveedor.
				/// </summary>
				/// <param name="entidadFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto Proveedor</returns>
				private IList<Proveedor> SelectProveedor(EntidadFinder entidadFinder)
				{
					ProveedorDAL proveedorDAL = new ProveedorDAL();
					proveedorDAL.Map = this.mapper;
					IList<Proveedor> lisProveedor;
					try { lisProveedor = proveedorDAL.Select(entidadFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:ProveedorDAL; Method:Select;\n" + exception.Message); }

					return lisProveedor;
				}

				/// <summary>
				/// Método que llama a la DAL de ClienteDAL para seleccionar un Cliente.
				/// </summary>
				/// <param name="entidadFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto Cliente</returns>
				private IList<Cliente> SelectCliente(EntidadFinder entidadFinder)
				{
					ClienteDAL clienteDAL = new ClienteDAL();
					clienteDAL.Map = this.mapper;
					IList<Cliente> lisCliente;
					try { lisCliente = clienteDAL.Select(entidadFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:ClienteDAL; Method:Select;\n" + exception.Message); }

					return lisCliente;
				}

				/// <summary>
				/// Método que llama a la DAL de OrdenCompraDAL para seleccionar una OrdenCompra.
				/// </summary>
				/// <param name="ordenFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto OrdenCompra</returns>
				private IList<OrdenCompra> SelectOrdenCompra(OrdenFinder ordenFinder)
				{
					OrdenCompraDAL ordenCompraDAL = new OrdenCompraDAL();
					ordenCompraDAL.Map = this.mapper;
					IList<OrdenCompra> lisOrdenCompra;
					try { lisOrdenCompra = ordenCompraDAL.Select(ordenFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:OrdenCompraDAL; Method:Select;\n" + exception.Message); }

					return lisOrdenCompra;
				}

				/// <summary>
				/// Método que llama a la DAL de OrdenVentaDAL para seleccionar una OrdenVenta.
				/// </summary>
				/// <param name="ordenFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto OrdenVenta</returns>
				private IList<OrdenVenta> SelectOrdenVenta(OrdenFinder ordenFinder)
				{
					OrdenVentaDAL ordenVentaDAL = new OrdenVentaDAL();
					ordenVentaDAL.Map = this.mapper;
					IList<OrdenVenta> lisOrdenVenta;
					try { lisOrdenVenta = ordenVentaDAL.Select(ordenFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:OrdenVentaDAL; Method:Select;\n" + exception.Message); }

					return lisOrdenVenta;
				}

				private IList<Orden> SelectOrden(OrdenFinder ordenFinder)
				{
					OrdenDAL ordenDAL = new OrdenDAL();
					ordenDAL.Map = this.mapper;
					IList<Orden> lisOrden;
					try { lisOrden = ordenDAL.Select(ordenFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:OrdenDAL; Method:Select;\n" + exception.Message); }

					return lisOrden;
				}

				private IList<FacturaCompra> SelectFacturaCompra(FacturaFinder facturaFinder)
				{
					FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
					facturaCompraDAL.Map = this.mapper;
					IList<FacturaCompra> lisFacturaCompra;
					try { lisFacturaCompra = facturaCompraDAL.Select(facturaFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:FacturaCompraDAL; Method:Select;\n" + exception.Message); }

					return lisFacturaCompra;
				}

				private IList<FacturaVenta> SelectFacturaVenta(FacturaFinder facturaFinder)
				{
					FacturaVentaDAL facturaVentaDAL = new FacturaVentaDAL();
					facturaVentaDAL.Map = this.mapper;
					IList<FacturaVenta> lisFacturaVenta;
					try { lisFacturaVenta = facturaVentaDAL.Select(facturaFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:FacturaVentaDAL; Method:Select;\n" + exception.Message); }

					return lisFacturaVenta;
				}

				private IList<Factura> SelectFactura(FacturaFinder facturaFinder)
				{
					FacturaDAL facturaDAL = new FacturaDAL();
					facturaDAL.Map = this.mapper;
					IList<Factura> lisFactura;
					try { lisFactura = facturaDAL.Select(facturaFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:FacturaDAL; Method:Select;\n" + exception.Message); }

					return lisFactura;
				}

				/// <summary>
				/// Método que llama a la DAL de PackingList para seleccionar un PackingList.
				/// </summary>
				/// <param name="packingListFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto PackingList</returns>
				private IList<PackingList> SelectPackingList(PackingListFinder packingListFinder)
				{
					PackingListDAL packingListDAL = new PackingListDAL();
					packingListDAL.Map = this.mapper;
					IList<PackingList> lisPackingList;
					try { lisPackingList = packingListDAL.Select(packingListFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:PackingListDAL; Method:Select;\n" + exception.Message); }

					return lisPackingList;
				}

				/// <summary>
				/// Método que llama a la DAL de BLPackage para seleccionar un BLPackage.
				/// </summary>
				/// <param name="blPackageFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto BLPackage</returns>
				private IList<BLPackage> SelectBLPackage(BLPackageFinder blPackageFinder)
				{
					BLPackageDAL blPackageDAL = new BLPackageDAL();
					blPackageDAL.Map = this.mapper;
					IList<BLPackage> lisBLPackage;
					try { lisBLPackage = blPackageDAL.Select(blPackageFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:BLPackageDAL; Method:Select;\n" + exception.Message); }

					return lisBLPackage;
				}

				/// <summary>
				/// Método que llama a la DAL de PackageContent para seleccionar un PackageContent.
				/// </summary>
				/// <param name="packageContentFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto PackageContent</returns>
				private IList<PackageContent> SelectPackageContent(PackageContentFinder packageContentFinder)
				{
					PackageContentDAL packageContentDAL = new PackageContentDAL();
					packageContentDAL.Map = this.mapper;
					IList<PackageContent> lisPackageContent;
					try { lisPackageContent = packageContentDAL.Select(packageContentFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:PackageContentDAL; Method:Select;\n" + exception.Message); }

					return lisPackageContent;
				}

				/// <summary>
				/// Reads serial-number links. It is used both to find free serials and, in the
				/// delete path, to find serials tied to a movement.
				/// </summary>
				private IList<RelPackageIdentifierSerialNumber> SelectRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumberFinder relPISNFinder)
				{
					RelPackageIdentifierSerialNumberDAL relPISNDAL = new RelPackageIdentifierSerialNumberDAL();
					relPISNDAL.Map = mapper;
					IList<RelPackageIdentifierSerialNumber> lstRelPISN;
					try { lstRelPISN = relPISNDAL.Select(relPISNFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Select;\n" + exception.Message); }

					return lstRelPISN;
				}

				/// <summary>
				/// Método que llama a la DAL de RelReceptionPackageContent para seleccionar un RelReceptionPackageContent.
				/// </summary>
				/// <param name="relReceptionPackageContentFinder">Segun lo que se busque en el objeto FINDER</param>
				/// <returns>Returnar un objeto RelReceptionPackageContent</returns>
				private IList<RelReceptionPackageContent> SelectRelReceptionPackageContent(RelReceptionPackageContentFinder relReceptionPackageContentFinder)
				{
					// Reads reception relations for a BL package content; Validate compares the
					// first row's difference with its justified quantity.
					RelReceptionPackageContentDAL relReceptionPackageContentDAL = new RelReceptionPackageContentDAL();
					relReceptionPackageContentDAL.Map = this.mapper;
					IList<RelReceptionPackageContent> lisRelReceptionPackageContent = null;
					try { lisRelReceptionPackageContent = relReceptionPackageContentDAL.Select(relReceptionPackageContentFinder); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:RelReceptionPackageContentDAL; Method:Select;\n" + exception.Message); }

					return lisRelReceptionPackageContent;
				}

				/// <summary>
				/// Reads one storage row; the delete paths also use it to reach the parent through
				/// IdStorageWMSP.
				/// </summary>
				private StorageWMS SelectStorageWMS(int idStorageWMS)
				{
					StorageWMSDAL storageWMSDAL = new StorageWMSDAL();
					storageWMSDAL.Map = this.mapper;
					StorageWMS storageWMS;
					try { storageWMS = storageWMSDAL.Select(idStorageWMS); }
					catch (Exception exception) { throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:StorageWMSDAL; Method:Select;\n" + exception.Message); }

					return storageWMS;
				}

				/// <summary>
				/// Adds up the received quantity of one content line over the given identifiers and
				/// all of their descendants. Example: one identifier giving 6 with a child giving 4
				/// returns 10.
				/// </summary>
				private decimal CalculateReceivedQuantity(PackageContent packageContent, IList<PackageIdentifier> lisPackageIdentifier)
				{
					decimal quantity = 0;
					IList<PackageIdentifier> lisPackageIdentifierChild;
					foreach (PackageIdentifier packageIdentifier in lisPackageIdentifier)
					{
						quantity += this.CalculateReceivedQuantity(packageContent, packageIdentifier);

						lisPackageIdentifierChild = this.SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier);
						foreach (PackageIdentifier packageIdentifierChild in lisPackageIdentifierChild)
						{
							quantity += this.CalculateReceivedQuantity(packageContent, packageIdentifierChild);
						}
					}

					return quantity;
				}

				/// <summary>
				/// Sums QtyCUM plus JustifiedQuantity over the packing-list lines linked to the
				/// identifier that match the content's part, supplier, model and customer on all
				/// four. Example: matching lines of 10 + 0 and 5 + 1 give 16, while a line for
				/// another supplier adds nothing.
				/// </summary>
				private decimal CalculateReceivedQuantity(PackageContent packageContent, PackageIdentifier packageIdentifier)
				{
					decimal quantity = 0;
					RelFinder relFinder = new RelFinder();
					relFinder.MainId = packageIdentifier.IdPackageIdentifier;
					IList<RelPackageIdentifierPackingListDetail> lisRelPackageIdentifierPackingListDetail = this.SelectRelPackageIdentifierPackingListDetail(relFinder);
					PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
					IList<PackingListDetail> packingListDetail;
					foreach (RelPackageIdentifierPackingListDetail relPIPLD in lisRelPackageIdentifierPackingListDetail)
					{
						packingListDetailFinder.IdPackingListDetail = relPIPLD.IdPackingListDetail;
						packingListDetail = this.SelectPackingListDetail(packingListDetailFinder);

						if (packingListDetail[0].IdPart == packageContent.IdPart && packingListDetail[0].IdSupplier == packageContent.IdSupplier &&
							packingListDetail[0].IdModel == packageContent.IdModel && packingListDetail[0].IdCustomer == packageContent.IdCustomer)
						{
							quantity += (relPIPLD.QtyCUM + relPIPLD.JustifiedQuantity);
						}
					}

					return quantity;
				}

				/// <summary>
				/// Returns every descendant of an identifier depth first, each child followed by
				/// its own descendants, without the identifier itself. Example: A with children B
				/// and C, and D under B, gives B, D, C. The parent links must form a tree, since
				/// each level recurses into the next.
				/// </summary>
				private List<PackageIdentifier> SelectPackageIdentifierChild(int idPackageIdentifier)
				{
					List<PackageIdentifier> lisPackageIdentifier = new List<PackageIdentifier>();
					PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
					packageIdentifierFinder.IdIdentifierP = idPackageIdentifier;
					IList<PackageIdentifier> lisTempPackageIdentifier = this.SelectPackageIdentifier(packageIdentifierFinder);
					foreach (PackageIdentifier packageIdentifier in lisTempPackageIdentifier)
					{
						lisPackageIdentifier.Add(packageIdentifier);
						foreach (PackageIdentifier packageIdentifierChild in this.SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier))
						{
							lisPackageIdentifier.Add(packageIdentifierChild);
						}
					}

					return lisPackageIdentifier;
				}

				/// <summary>
				/// Returns true when the current login manages at least one active location of the
				/// company; Select(WWithdrawalFinder) passes the result to the DAL.
				/// </summary>
				private bool LocationManager()
				{
					UbicacionFinder ubicacionFinder = new UbicacionFinder();
					ubicacionFinder.IdCompany = this.idCompany;
					ubicacionFinder.Login = this.login;
					ubicacionFinder.LocationManager = true;
					ubicacionFinder.Activo = true;
					IList<Ubicacion> lisUbicacion = this.SelectUbicacion(ubicacionFinder);

					return lisUbicacion.Count > 0;
				}

				/// <summary>
				/// Reads the shipping schedules of an origin location link; createMaxMinEvent takes
				/// the first.
				/// </summary>
				private IList<ShippingSchedule> SelectShippingSchedule(ShippingScheduleFinder shippingScheduleFinder)
				{
					ShippingScheduleDAL shippingScheduleDAL = new ShippingScheduleDAL();
					shippingScheduleDAL.Map = this.mapper;
					try
					{
						return shippingScheduleDAL.Select(shippingScheduleFinder);
					}
					catch (Exception exception)
					{
						throw new Exception("Error-Tier:DAL; Class:ShippingScheduleDAL; Method: Select; Error: " + exception.Message);
					}
				}

				/// <summary>
				/// Reads the transport suppliers of a location link; createMaxMinEvent takes the
				/// first and flags it as the default.
				/// </summary>
				private IList<RelMaxMinConfigLocationTransportSupplier> SelectRelMaxMinConfigLocationTransportSupplier(RelMaxMinConfigLocationTransportSupplierFinder transportSupplierFinder)
				{
					RelMaxMinConfigLocationTransportSupplierDAL relMaxMinLocationTransportSupplierDAL = new RelMaxMinConfigLocationTransportSupplierDAL();
					relMaxMinLocationTransportSupplierDAL.Map = mapper;
					try
					{
						return relMaxMinLocationTransportSupplierDAL.Select(transportSupplierFinder);
					}
					catch (Exception exception)
					{
						throw new Exception("Error-Tier:DAL; Class:RelMaxMinConfigLocationTransportSupplierDAL; Method: Select; Error: " + exception.Message);
					}
				}

				private IList<StatusWMS> SelectStatusWMS(StatusWMSFinder statusWMSFinder)
				{
					StatusWMSDAL statusWMSDAL = new StatusWMSDAL();
					statusWMSDAL.Map = mapper;
					try
					{
						return statusWMSDAL.Select(statusWMSFinder);
					}
					catch (Exception exception)
					{
						throw new Exception("Error-Tier:DAL; Class:StatusWMSDAL; Method: Select; Error: " + exception.Message);
					}
				}

				/// <summary>
				/// Reads max/min location links for a location and a configuration.
				/// </summary>
				private IList<RelMaxMinConfigLocation> SelectRelMaxMinConfigLocation(RelMaxMinConfigLocationFinder maxMinLocationFinder)
				{
					RelMaxMinConfigLocationDAL relMaxMinLocationDAL = new RelMaxMinConfigLocationDAL();
					relMaxMinLocationDAL.Map = this.mapper;
					try
					{
						return relMaxMinLocationDAL.Select(maxMinLocationFinder);
					}
					catch (Exception exception)
					{
						throw new Exception("Error-Tier:DAL; Class=RelMaxMinConfigLocationDAL; Method: Select; Error: " + exception.Message);
					}
				}

				/// <summary>
				/// Reads the max/min configurations that match the finder's part or model, supplier
				/// or customer and date range.
				/// </summary>
				private IList<MaxMinConfig> SelectMaxMinConfig(MaxMinConfigFinder maxMinConfigFinder)
				{
					MaxMinConfigDAL maxMinConfigDAL = new MaxMinConfigDAL();
					maxMinConfigDAL.Map = this.mapper;
					try
					{
						return maxMinConfigDAL.Select(maxMinConfigFinder);
					}
					catch (Exception exception)
					{
						throw new Exception("Error-Tier:DAL; Class=MaxMinConfigDAL; Method: Select; Error: " + exception.Message);
					}
				}
			#endregion

			#region eMails
				/// <summary>
				/// Sends the withdrawal notification for an action and returns true when at least
				/// one mail batch was sent. It gathers the actors configured for module "WW" and
				/// the action, looks up their addresses, and sends one mail per run of recipients
				/// sharing a language. Returns false when no actor remains or no recipient is
				/// found.
				/// </summary>
				public bool EnviarNotificacion(string accion, int idWWithdrawal, string login, string plantilla, string culture, int compania, string site)
				{
					try
					{
						string conectionString = ApplicationSettings.ConnectionString;
						DataTable dtConfigNotificacion = clsNotificaciones.ConsultarConfiguracionNotificaciones(conectionString, "WW", accion, this.idCompany).Tables[0];

						// Codes are kept between commas so that Contains and Replace can test
						// whole codes. Rows not marked custom add their Actor code, and any custom
						// row adds PER once.
						String actoresQuePuedenRecibirNotificacion = ",";
						foreach (DataRow drConfigNotificacion in dtConfigNotificacion.Rows)
						{
							if (!Boolean.Parse(drConfigNotificacion["Personalizada"].ToString()))
							{
								actoresQuePuedenRecibirNotificacion += drConfigNotificacion["Actor"].ToString() + ",";
							}
							else
							{
								if (!actoresQuePuedenRecibirNotificacion.Contains(",PER,")) actoresQuePuedenRecibirNotificacion += "PER,";
							}
						}

						// SCL only turns on read confirmation and is removed from the actor list.
						// Example: ",PER,SCL," sets confirmation and leaves ",PER,".
						bool confirmacionLectura = (actoresQuePuedenRecibirNotificacion.IndexOf(",SCL,") > -1);
						actoresQuePuedenRecibirNotificacion = actoresQuePuedenRecibirNotificacion.Replace("SCL,", String.Empty);

						// When only the leading comma is left, nobody can receive the mail.
						if (actoresQuePuedenRecibirNotificacion == ",") return false;

						DataTable dtRecipientsToSendEmail = clsNotificaciones.ConsultarDestinatariosWWithdrawal(conectionString, idWWithdrawal, actoresQuePuedenRecibirNotificacion, login, this.idCompany).Tables[0];

						string destinatario = String.Empty;
						string idiomaNotificacion = String.Empty;
						string[] mailSend = null;
						// Recipients are batched while consecutive rows share the same
						// IdiomaNotificacion, and a change of language sends the batch gathered so
						// far. Example: languages es, es, en give two mails, the first to two
						// addresses, while es, en, es gives three.
						foreach (DataRow drRecipientsToSendEmail in dtRecipientsToSendEmail.Rows)
						{
							if (drRecipientsToSendEmail["IdiomaNotificacion"].ToString() == idiomaNotificacion)
							{
								destinatario = destinatario + drRecipientsToSendEmail["Email"].ToString() + ",";
							}
							else
							{
								if (destinatario != String.Empty)
								{
									mailSend = EnviarMail(idWWithdrawal, destinatario, idiomaNotificacion, confirmacionLectura, accion, login, plantilla, culture, compania, site);
									destinatario = String.Empty;
								}
								idiomaNotificacion = drRecipientsToSendEmail["IdiomaNotificacion"].ToString();
								destinatario = destinatario + drRecipientsToSendEmail["Email"].ToString() + ",";
							}
						}

						// With no recipient row at all, false is returned and nothing is logged.
						if (destinatario != String.Empty)
						{
							mailSend = EnviarMail(idWWithdrawal, destinatario, idiomaNotificacion, confirmacionLectura, accion, login, plantilla, culture, compania, site);
							destinatario = String.Empty;
						}
						else
							return false;

						// Only the last batch's values are logged, together with the whole
						// recipient table.
						if (mailSend != null) clsNotificaciones.AplicarBitacoraNotificaciones(conectionString, "WW", idWWithdrawal, login, mailSend[0], mailSend[1], mailSend[2], dtRecipientsToSendEmail);

						return true;
					}
					catch (SupplyTrackException trackException)
					{
						throw trackException;
					}
					catch (Exception exception)
					{
						throw new SupplyTrackUnhandledException(exception, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
					}
				}

				/// <summary>
				/// Builds and sends one withdrawal mail in one language, and returns URG_Email, the
				/// subject and the send result for the log. The header and detail tables are
				/// related on IdWWithdrawal with Nested set, so the XML shows details inside their
				/// header. The header table is then renamed Table so that the //Table lookup and
				/// the template find it.
				/// </summary>
				private string[] EnviarMail(int idWWithdrawal, string destinatarios, string idiomaNotificacion, bool confirmacionLectura, string accion, string login, string plantilla, string culture, int compania, string site)
				{
					DataSet ds = clsNotificaciones.ConsultarDatosNotificacionWWithdrawal(ApplicationSettings.ConnectionString, idWWithdrawal, login, idiomaNotificacion);
					ds.Tables[0].TableName = "WWithdrawal";
					ds.Tables[1].TableName = "DetalleWW";
					ds.Relations.Add("DetalleXWWithdrawal", ds.Tables["WWithdrawal"].Columns["IdWWithdrawal"], ds.Tables["DetalleWW"].Columns["IdWWithdrawal"]).Nested = true;

					ds.Tables[0].TableName = "Table";
					// Constraints are switched off before the XmlDataDocument is built over the
					// data set.
					ds.EnforceConstraints = false;

					XmlDataDocument xmlDataDocument = new XmlDataDocument(ds);
					XmlNode queryNode = xmlDataDocument.SelectSingleNode("//Table");

					// The site URL, the style URL (both from DirSitio) and the action are appended
					// under the header node for the template.
					XmlElement queryType = xmlDataDocument.CreateElement("URLSitio");
					queryType.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
					queryNode.AppendChild(queryType);

					queryType = xmlDataDocument.CreateElement("URLSitioEstilo");
					queryType.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
					queryNode.AppendChild(queryType);

					queryType = xmlDataDocument.CreateElement("AccionRealizada");
					queryType.InnerText = accion;
					queryNode.AppendChild(queryType);

					DataRow drWWithdrawal = ds.Tables["Table"].Rows[0];
					// Example subject: a Numero of 1234 gives "Warehouse withdrawal notification
					// 1234", with the company's PreSubjectText and a space in front when settings
					// exist.
					string subject = "Warehouse withdrawal notification " + drWWithdrawal["Numero"].ToString();

					Settings settings = getSettingsObject();
					subject = subject.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);

					// The EnviarNotificacion overload called here receives the header's URG_Email
					// first, then the recipients through GetNotificationsCopyByEmail, the subject,
					// the document, the template, the language and the SMTP server setting. Its
					// returned string is kept as the send result.
					string sender = this.EnviarNotificacion(drWWithdrawal["URG_Email"].ToString(),
                                                        this.GetNotificationsCopyByEmail(destinatarios),
                                                        subject,
                                                        xmlDataDocument,
                                                        plantilla,
                                                        idiomaNotificacion,
                                                        ConfigurationSettings.AppSettings["SMTPServer"],
                                                        confirmacionLectura,
                                                        culture,
                                                        login,
                                                        compania,
                                                        site);

					string[] mailSend = { drWWithdrawal["URG_Email"].ToString(), subject, sender };
					return mailSend;
				}
				
				/// <summary>
				/// Reads the settings of the logged-in company through a SettingsBLL built with a
				/// new LoginInfo, and returns the first entry or null. Callers add PreSubjectText
				/// only when settings exist.
				/// </summary>
				private Settings getSettingsObject()
				{
					SettingsBLL settingsBLL = new SettingsBLL(new LoginInfo());
					Settings setting = new Settings();
					IList<Settings> Settings = new List<Settings>();
					setting.IdCompany = li.IdCompany;
					Settings = settingsBLL.Select(setting);
					return Settings.Count > 0 ? Settings[0] : null;
				}

				/// <summary>
				/// Mails the recipients configured for module "EC" and action "Generar" about one
				/// new replenishment event. The ST_SelectMaxMinConfirmationRecipients call returns
				/// two tables: table 1 lists languages, and table 0 lists recipients with their
				/// NotificationLanguage. One mail goes out per language that has at least one
				/// address.
				/// </summary>
				private void sendMerchandiseRequestNotification(int idMaxMinEvent, string culture, string login, int compania, string site)
				{					
					try
					{
						string pathXslt = HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/MaxMinConfirmationNotification.xslt");
						string connectionString = ApplicationSettings.ConnectionString;
						string module = "EC";
						DataTable dtConfigNotification = clsNotificaciones.ConsultarConfiguracionNotificaciones(connectionString, module, "Generar", this.idCompany).Tables[0];
						
						String actorsThatCanReciveNotification = ",";
						foreach (DataRow drConfigNotificacion in dtConfigNotification.Rows)
						{
							if (!Boolean.Parse(drConfigNotificacion["Personalizada"].ToString()))
							{
								actorsThatCanReciveNotification += drConfigNotificacion["Actor"].ToString() + ",";
							}
							else
							{
								if (!actorsThatCanReciveNotification.Contains(",PER,")) actorsThatCanReciveNotification += "PER,";
							}
						}

						// SCL is handled as in EnviarNotificacion: it sets read confirmation and
						// is stripped from the list before recipients are looked up.
						bool confirmacionLectura			= actorsThatCanReciveNotification.Contains(",SCL,");
						actorsThatCanReciveNotification		= actorsThatCanReciveNotification.Replace("SCL,", string.Empty);

						// With no actor left, nothing is sent and no log entry is written.
						if (actorsThatCanReciveNotification == ",") return;

						ArrayList parameters = new ArrayList();
						parameters.Add(idMaxMinEvent);
						parameters.Add(actorsThatCanReciveNotification);
						parameters.Add(login);
						parameters.Add(this.idCompany);
						clsObtenDS objX = new clsObtenDS();
						// The parameters are passed in this order: event id, actor list, login and
						// company.
						DataSet dtsConsulta = objX.LeerSPEnDataSet("ST_SelectMaxMinConfirmationRecipients", connectionString, (object[])parameters.ToArray(typeof(object)));

						String recipients = String.Empty;
						DataRow[] drConsulta;
						int i;
						foreach (DataRow drRecipientsToSendEmail in dtsConsulta.Tables[1].Rows)
						{
							// Recipients whose NotificationLanguage equals this row's language are
							// joined with commas, and the trailing comma is removed. Example: two
							// addresses give "a,b", while none leaves the string empty and no mail
							// is sent.
							drConsulta = dtsConsulta.Tables[0].Select("NotificationLanguage='" + drRecipientsToSendEmail["NotificationLanguage"].ToString() + "'");
							for (i = 0; i < drConsulta.Length; i++)
							{
								recipients = recipients + drConsulta[i]["Email"].ToString() + ",";
							}
							if (recipients.EndsWith(","))
							{
								recipients = recipients.Remove(recipients.Length - 1);
								if (recipients != String.Empty)
								{
									sendMerchandiseRequestNotificationMail(idMaxMinEvent, recipients, drRecipientsToSendEmail["NotificationLanguage"].ToString(), confirmacionLectura, "Generar", module, drConsulta, culture, login, compania, site);
								}
							}

							recipients = String.Empty;
						}
					}
					catch (SupplyTrackException trackException)
					{
						throw trackException;
					}
					catch (Exception exception)
					{
						throw new SupplyTrackUnhandledException(exception, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
					}
				}

				/// <summary>
				/// Builds and sends one replenishment mail for the event in one language, and logs
				/// it under the given module. The data set from
				/// ST_SelectMaxMinConfirmationNotificationData feeds the template, with the site
				/// URLs and the action appended under the first Table node.
				/// </summary>
				private void sendMerchandiseRequestNotificationMail(int idMaxMinEvent, string recipients, string language, bool readingConfirmation, string action, string module, DataRow[] drRecipients, string culture, string login, int compania, string site)
				{
					string pathXslt = HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/MaxMinConfirmationNotification.xslt");
					string connectionString = ApplicationSettings.ConnectionString;

					// "es" becomes "es-MX", so the culture used for dates and for the subject
					// resource is a specific culture.
					if (language.Equals("es")) language += "-MX";

					ArrayList parameters = new ArrayList();
					parameters.Add(idMaxMinEvent);
					parameters.Add(login);
					parameters.Add(language);
					clsObtenDS objX = new clsObtenDS();
					DataSet ds = objX.LeerSPEnDataSet("ST_SelectMaxMinConfirmationNotificationData", connectionString, (object[])parameters.ToArray(typeof(object)));
					ds.EnforceConstraints = false;

					XmlDataDocument xmlDataDocument		= new XmlDataDocument(ds);
					XmlNode queryNode					= xmlDataDocument.SelectSingleNode("//Table");

					XmlElement queryType				= xmlDataDocument.CreateElement("URLSitio");
					queryType.InnerText					= ConfigurationSettings.AppSettings["DirSitio"];
					queryNode.AppendChild(queryType);

					queryType							= xmlDataDocument.CreateElement("URLSitioEstilo");
					queryType.InnerText					= ConfigurationSettings.AppSettings["DirSitio"];
					queryNode.AppendChild(queryType);

					queryType							= xmlDataDocument.CreateElement("Action");
					queryType.InnerText					= action;
					queryNode.AppendChild(queryType);

					System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CreateSpecificCulture(language);

					// Date and ShippingDate, when present, are rewritten as long dates ("D") in
					// that culture.
					queryNode							= xmlDataDocument.SelectSingleNode("//Table/Date");
					if (queryNode != null) queryNode.InnerText = Convert.ToDateTime(queryNode.InnerText).ToString("D", ci);

					queryNode							= xmlDataDocument.SelectSingleNode("//Table/ShippingDate");
					if (queryNode != null) queryNode.InnerText = Convert.ToDateTime(queryNode.InnerText).ToString("D", ci);

					// The subject is the MerchandiseReqConfirm resource in that culture, then a
					// space and the event id, with PreSubjectText in front when settings exist.
					string subject						= Resources.SupplyTrack.ResourceManager.GetString("MerchandiseReqConfirm", ci) + " " + idMaxMinEvent.ToString();
					
					Settings settings = getSettingsObject();
					subject = subject.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);

					string sender						= this.EnviarNotificacion(ds.Tables[0].Rows[0]["User_Email"].ToString(),
																						this.GetNotificationsCopyByEmail(recipients),
																						subject,
																						xmlDataDocument,
																						pathXslt,
																						language,
																						ConfigurationSettings.AppSettings["SMTPServer"],
																						readingConfirmation,
																						culture,
																						login,
																						compania,
																						site
																						);

					// The log entry records the first row's User_Email, the subject, the send
					// result and the recipient rows for this language.
					clsNotificaciones.AplicarBitacoraNotificaciones(connectionString,
																	module,
																	idMaxMinEvent,
																	login,
																	ds.Tables[0].Rows[0]["User_Email"].ToString(),
																	subject,
																	sender,
																	drRecipients);
				}
			#endregion
			#endregion
		}
}
