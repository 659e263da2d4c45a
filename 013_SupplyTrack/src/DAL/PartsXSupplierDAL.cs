/*
 * Reads and writes part-to-supplier records through the shared iBATIS mapper. Each method names
 * one mapped statement and passes its argument as the parameter object. Every data method first
 * fills the inherited mapper field from Mapper.Instance() when it is still null, so any method can
 * be called first. Many queries catch mapper errors and rethrow them as a plain Exception with a
 * tier/class/method prefix and the original message, while the updates and the other queries let
 * errors reach the caller unchanged. Four updates also record an Update entry through LogActionBLL
 * after their statement runs; no other write is logged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using System.Web;
using SupplyTrack.Objects;
// using SupplyTrack.Tool; // namespace declared nowhere
using SupplyTrack.BLL;
using System.Web.UI.WebControls;

namespace SupplyTrack.DAL {
  /// <summary>
  /// Specialises GenericDAL for PartsXSupplier with int keys and PartsXSupplierFinder criteria;
  /// every method added below calls the mapper directly instead of going through the base
  /// operations.
  /// </summary>
  public class PartsXSupplierDAL : GenericDAL<PartsXSupplier, int, PartsXSupplierFinder> {
    /// <summary>
    /// Fills the inherited statement-id fields, including selectAsCatalogue, which the other DAL
    /// constructors in this set leave unset.
    /// </summary>
    public PartsXSupplierDAL() {
      selectString = "SelectPartXSupplier";
      selectObjectString = "SelectObjectPartXSupplier";
      insertString = "InsertObjectPartSupplier";
      updateString = "UpdatePartsSupplier";
      selectAsCatalogue = "SelectPlannerAsCatalogue";
    }

    public virtual void UpdatePartSupplier(PartsXSupplier obj) {
      // Lazy lookup of the shared mapper, repeated at the top of each method so that none depends
      // on another having run first.
      if(mapper == null) mapper = Mapper.Instance();
      // LogActionBLL is called only after this update returns, so a failing statement throws past
      // the log call and no log entry is written for it.
      mapper.Update("UpdatePartSupplier", obj);
      //* registrar log
      LogActionBLL.InsertLogAction(BLLAction.Update, typeof(PartsXSupplier), obj);
    }

    /// <summary>
    /// Same update-then-log shape as UpdatePartSupplier; only the statement id differs, so which
    /// columns change is decided in the UpdatePartXSupplier SQL.
    /// </summary>
    public virtual void UpdatePart(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdatePartXSupplier", obj);
      //* registrar log
      LogActionBLL.InsertLogAction(BLLAction.Update, typeof(PartsXSupplier), obj);
    }

    /// <summary>
    /// Runs UpdatePartByNumber and then logs the same object as the payload, so the logged data is
    /// whatever obj holds after the update call.
    /// </summary>
    public virtual void UpdatePartByNumber(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdatePartByNumber", obj);
      //* registrar log
      LogActionBLL.InsertLogAction(BLLAction.Update, typeof(PartsXSupplier), obj);
    }

    /// <summary>
    /// The whole list goes as one parameter object to a single UpdateAllParts call, so any per-item
    /// handling happens in that mapped statement. The log also receives the list itself, so there
    /// is one entry per call, not one per part, and an empty list still yields one update call and
    /// one log entry.
    /// </summary>
    public virtual void UpdateAllParts(IList<PartsXSupplier> list) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdateAllParts", list);
      //* registrar log
      LogActionBLL.InsertLogAction(BLLAction.Update, typeof(PartsXSupplier), list);
    }

    /// <summary>
    /// Queries SelectPartXSupplierIdCompany with the finder; when no rows match, the result is an
    /// empty list from QueryForList rather than an error.
    /// </summary>
    public IList<PartsXSupplier> SelectIdPartXSupplier(PartsXSupplierFinder finder) {
      if(mapper == null) mapper = Mapper.Instance();
      // The try covers only the query, so a failure in the mapper lookup above it reaches the
      // caller unwrapped.
      try {
        return mapper.QueryForList<PartsXSupplier>("SelectPartXSupplierIdCompany", finder);
      }
      catch(Exception exc) {
        // The new Exception carries only the prefix joined directly to the original message text,
        // with no separator and no inner exception attached, so callers see a single flat message.
        throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectIdPartXSupplier" + exc.Message);
      }
    }

    /// <summary>
    /// Same wrap-and-rethrow shape as SelectIdPartXSupplier; only the statement id and the method
    /// name in the message change.
    /// </summary>
    public IList<PartsXSupplier> SelectModelXCustomer(PartsXSupplierFinder finder) {
      if(mapper == null) mapper = Mapper.Instance();
      try {
        return mapper.QueryForList<PartsXSupplier>("SelectModelXCustomer", finder);
      }
      catch(Exception exc) {
        throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectModelXCustomer" + exc.Message);
      }
    }


    public IList<PartsXSupplier> SelectValidPartXSupplier(PartsXSupplierFinder finder) {
      if(mapper == null) mapper = Mapper.Instance();
      try {
        return mapper.QueryForList<PartsXSupplier>("SelectValidPartXSupplier", finder);
      }
      catch(Exception exc) {
        throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectValidPartXSupplier" + exc.Message);
      }
    }

    public IList<PartsXSupplier> SelectPartXSupplierFull(PartsXSupplierFinder finder) {
      if(mapper == null) mapper = Mapper.Instance();
      try {
        return mapper.QueryForList<PartsXSupplier>("SelectPartXSupplierFull", finder);
      }
      catch(Exception exc) {
        throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectPartXSupplierFull" + exc.Message);
      }
    }

    /// <summary>
    /// Single-row lookup through the SelectIdParteProveedorOnly statement; QueryForObject maps at
    /// most one result row into a PartsXSupplier.
    /// </summary>
    public PartsXSupplier SelectIdPartXSupplierOnly(PartsXSupplierFinder finder) {
      if(mapper == null) mapper = Mapper.Instance();
      try {
        return mapper.QueryForObject<PartsXSupplier>("SelectIdParteProveedorOnly", finder);
      }
      catch(Exception exc) {
        throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectIdPartXSupplierOnly" + exc.Message);
      }
    }

    public PartsXSupplier SelectPartBySupplier(PartsXSupplierFinder finder) {
      if(mapper == null) mapper = Mapper.Instance();
      try {
        return mapper.QueryForObject<PartsXSupplier>("SelectPartBySupplier", finder);
      }
      catch(Exception exc) {
        throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectPartBySupplier" + exc.Message);
      }
    }

    /// <summary>
    /// Looks up one record through the SelectIdByPartNumber statement, using the finder's fields as
    /// the criteria.
    /// </summary>
    public PartsXSupplier SelectAllPart(PartsXSupplierFinder finder) {
      if(mapper == null) mapper = Mapper.Instance();
      try {
        return mapper.QueryForObject<PartsXSupplier>("SelectIdByPartNumber", finder);
      }
      catch(Exception exc) {
        throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectAllPart" + exc.Message);
      }
    }

    /// <summary>
    /// Takes a PartsXSupplier instead of a finder as the parameter object, so the
    /// SelectByPartNumber statement reads its criteria from entity properties.
    /// </summary>
    public PartsXSupplier SelectByPartNumber(PartsXSupplier finder) {
      if(mapper == null) mapper = Mapper.Instance();
      try {
        return mapper.QueryForObject<PartsXSupplier>("SelectByPartNumber", finder);
      }
      catch(Exception exc) {
        throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectAllPart" + exc.Message);
      }
    }

    /// <summary>
    /// Returns Entidad rows rather than PartsXSupplier, so the statement's result map must build
    /// Entidad objects from the finder-based query.
    /// </summary>
    public IList<Entidad> SelectRestrictedListSuppliersXPart(PartsXSupplierFinder finder) {
      if(mapper == null) mapper = Mapper.Instance();
      try {
        return mapper.QueryForList<Entidad>("SelectRestrictedListSuppliersXPart", finder);
      }
      catch(Exception exc) {
        throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectRestrictedListSuppliersXPart" + exc.Message);
      }
    }

    /// <summary>
    /// SelectPartsByCompany and SelectPartsById below both return lists, so one finder may match
    /// any number of rows, including none.
    /// </summary>
    public IList<PartsXSupplier> SelectPartsByCompany(PartsXSupplierFinder finder) {
      if(mapper == null) mapper = Mapper.Instance();
      try {
        return mapper.QueryForList<PartsXSupplier>("SelectPartsByCompany", finder);
      }
      catch(Exception exc) {
        throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectAllPart" + exc.Message);
      }
    }
    public IList<PartsXSupplier> SelectPartsById(PartsXSupplierFinder finder) {
      if(mapper == null) mapper = Mapper.Instance();
      try {
        return mapper.QueryForList<PartsXSupplier>("SelectPartsById", finder);
      }
      catch(Exception exc) {
        throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectPartsByCompany" + exc.Message);
      }
    }


    public IList<PartsXSupplier> SelectOtherCountrysXSupplier(PartsXSupplierFinder finder) {
      if(mapper == null) mapper = Mapper.Instance();
      try {
        return mapper.QueryForList<PartsXSupplier>("SelectOtherCountrysXSupplier", finder);
      }
      catch(Exception exc) {
        throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectOtherCountrysXSupplier" + exc.Message);
      }
    }

    public PartsXSupplier SelectByIdReleaseDetail(PartsXSupplierFinder finder) {
      if(mapper == null) mapper = Mapper.Instance();
      try {
        return mapper.QueryForObject<PartsXSupplier>("SelectByIdReleaseDetail", finder);
      }
      catch(Exception exc) {
        throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectByIdReleaseDetail" + exc.Message);
      }
    }

    /// <summary>
    /// Returns the Int32 scalar produced by the statement; the method does no comparison itself, so
    /// how the value encodes the percentage check is set by the SQL.
    /// </summary>
    public Int32 IsCalculatedPercentageGTassignedPercentage(PartsXSupplierFinder finder) {
      if(mapper == null) mapper = Mapper.Instance();
      try {
        return mapper.QueryForObject<Int32>("IsCalculatedPercentageGTassignedPercentage", finder);
      }
      catch(Exception exc) {
        throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: IsCalculatedPercentageGTassignedPercentage" + exc.Message);
      }
    }
    /// <summary>
    /// Scalar Int32 result from SelectRemainingPercentageByPart; as with the check above, all
    /// percentage arithmetic happens in the SQL, not here.
    /// </summary>
    public Int32 SelectRemainingPercentageByPart(PartsXSupplierFinder finder) {
      if(mapper == null) mapper = Mapper.Instance();
      try {
        return mapper.QueryForObject<Int32>("SelectRemainingPercentageByPart", finder);
      }
      catch(Exception exc) {
        throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectRemainingPercentageByPart" + exc.Message);
      }
    }

    /// <summary>
    /// This update and the tolerance and maximum updates that follow each run one statement with no
    /// try/catch and no log entry, and discard the affected-row count that Update returns.
    /// </summary>
    public void UpdateMaxRelease(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdateMaxRelease", obj);
    }

    /// <summary>
    /// The ByManager, ByCountry and By variants only swap statement ids; the obj properties each
    /// statement reads decide which rows change.
    /// </summary>
    public void UpdateMaxReleaseByManager(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdateMaxReleaseByManager", obj);
    }


    public void UpdateMaxMaxMin(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdateMaxMaxMin", obj);
    }
    public void UpdateMaxMaxMinByManager(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdateMaxMaxMinByManager", obj);
    }

    /// <summary>
    /// Tolerance updates come in Release and MaxMin pairs, each with its own statement id for the
    /// plain, ByCountry and By forms.
    /// </summary>
    public void UpdateToleranceRelease(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdateToleranceRelease", obj);
    }

    public void UpdateToleranceMaxMin(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdateToleranceMaxMin", obj);
    }

    public void UpdateMaxReleaseByCountry(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdateMaxReleaseByCountry", obj);
    }

    public void UpdateMaxMaxMinByCountry(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdateMaxMaxMinByCountry", obj);
    }

    public void UpdateToleranceReleaseByCountry(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdateToleranceReleaseByCountry", obj);
    }

    public void UpdateToleranceMaxMinByCountry(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdateToleranceMaxMinByCountry", obj);
    }

    public void UpdateMaxReleaseBy(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdateMaxReleaseBy", obj);
    }

    public void UpdateMaxMaxMinBy(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdateMaxMaxMinBy", obj);
    }

    public void UpdateToleranceReleaseBy(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdateToleranceReleaseBy", obj);
    }

    public void UpdateToleranceMaxMinBy(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdateToleranceMaxMinBy", obj);
    }

    /// <summary>
    /// Runs UpdatebyPartXSupplierDaysNotificationReleases with the whole object; only the fields
    /// that statement reads are written.
    /// </summary>
    public void UpdatebyPartXSupplierDaysNotificationReleases(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdatebyPartXSupplierDaysNotificationReleases", obj);
    }

    public void UpdatebyRegionShippingNoticeBefore(PartsXSupplier obj) {
      if(mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdatebyRegionShippingNoticeBefore", obj);
    }

    /// <summary>
    /// The explicit cast repeats the generic return type and has no effect; errors from the query
    /// are not wrapped here.
    /// </summary>
    public PartsXSupplier SelectByIdParteproveedor(PartsXSupplier obj) {
      if(mapper == null)
        mapper = Mapper.Instance();
      return (PartsXSupplier)mapper.QueryForObject<PartsXSupplier>("SelectByIdParteproveedor", obj);
    }
    /// <summary>
    /// List query with no try/catch, so mapper errors reach the caller unchanged, unlike the region
    /// and company lists.
    /// </summary>
    public IList<PartsXSupplier> SelectPartsByCountry(PartsXSupplier obj) {
      if (mapper == null)
        mapper = Mapper.Instance();
      return (IList<PartsXSupplier>)mapper.QueryForList<PartsXSupplier>("SelectPartsByCountry", obj);
    }
    /// <summary>
    /// Runs its statement through QueryForObject, not Update, and returns the row that the
    /// statement yields mapped to PartsXSupplier.
    /// </summary>
    public PartsXSupplier UpdateMaxReleaseByCountryByManager(PartsXSupplier obj) {
      if (mapper == null)
        mapper = Mapper.Instance();
      return (PartsXSupplier)mapper.QueryForObject<PartsXSupplier>("UpdateMaxReleaseByCountryByManager", obj);
    }

    /// <summary>
    /// Same QueryForObject route as UpdateMaxReleaseByCountryByManager, with the MaxMaxMin
    /// statement id.
    /// </summary>
    public PartsXSupplier UpdateMaxMaxMinByCountryByManager(PartsXSupplier obj) {
      if (mapper == null)
        mapper = Mapper.Instance();
      return (PartsXSupplier)mapper.QueryForObject<PartsXSupplier>("UpdateMaxMaxMinByCountryByManager", obj);
    }

    /// <summary>
    /// The ByManagerBy updates run through Update and return nothing, unlike the ByCountryByManager
    /// pair above.
    /// </summary>
    public void UpdateMaxMaxMinByManagerBy(PartsXSupplier obj) {
      if (mapper == null)
        mapper = Mapper.Instance();
      mapper.Update("UpdateMaxMaxMinByManagerBy", obj);
    }

    public void UpdateMaxReleaseByManagerBy(PartsXSupplier obj) {
      if (mapper == null)
        mapper = Mapper.Instance();
      mapper.Update("UpdateMaxReleaseByManagerBy", obj);
    }

    /// <summary>
    /// Takes a finder and returns one mapped row from SelectDaysNotification; errors are not
    /// wrapped.
    /// </summary>
    public PartsXSupplier SelectDaysNotification(PartsXSupplierFinder obj) {
      if (mapper == null)
        mapper = Mapper.Instance();
      return (PartsXSupplier)mapper.QueryForObject<PartsXSupplier>("SelectDaysNotification", obj);
    }

    public PartsXSupplier SelectPartOfRelease(PartsXSupplierFinder obj) {
      if (mapper == null)
        mapper = Mapper.Instance();
      return (PartsXSupplier)mapper.QueryForObject<PartsXSupplier>("SelectPartOfRelease", obj);
    }

    public PartsXSupplier SelectPartOfOrderDetail(PartsXSupplierFinder obj) {
      if (mapper == null)
        mapper = Mapper.Instance();
      return (PartsXSupplier)mapper.QueryForObject<PartsXSupplier>("SelectPartOfOrderDetail", obj);
    }

    /// <summary>
    /// Insert returns the key value the mapped statement produces; the cast to Int32 throws if that
    /// value is null or of another type.
    /// </summary>
    public Int32 InsertObjectPartSupplierForServices(PartsXSupplier obj) {
      if (mapper == null)
        mapper = Mapper.Instance();
		int id= (Int32) mapper.Insert("InsertObjectPartSupplierForServices", obj);
		return id;
    }


		/// <summary>
		/// Region lookup with an entity as parameter object; the Condition and ShippingNoticeBefore
		/// variants below take a finder instead.
		/// </summary>
		public IList<PartsXSupplier> SelectPartsbyRegion(PartsXSupplier finder) {
			if (mapper == null) mapper = Mapper.Instance();

			try {
				return mapper.QueryForList<PartsXSupplier>("SelectPartsbyRegion", finder);
			}
			catch (Exception exc) {
				throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectPartsbyRegion" + exc.Message);
			}
		}

		/// <summary>
		/// Same wrap-and-rethrow shape as the other list queries, keyed by the finder's fields.
		/// </summary>
		public IList<PartsXSupplier> SelectPartsbyRegionCondition(PartsXSupplierFinder finder) {
			if (mapper == null) mapper = Mapper.Instance();

			try {
				return mapper.QueryForList<PartsXSupplier>("SelectPartsbyRegionCondition", finder);
			}
			catch (Exception exc) {
				throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectPartsbyRegionCondition" + exc.Message);
			}
		}
		public IList<PartsXSupplier> SelectPartsbyRegionShippingNoticeBefore(PartsXSupplierFinder finder) {
			if (mapper == null) mapper = Mapper.Instance();

			try {
				return mapper.QueryForList<PartsXSupplier>("SelectPartsbyRegionShippingNoticeBefore", finder);
			}
			catch (Exception exc) {
				throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectPartsbyRegionShippingNoticeBefore" + exc.Message);
			}
		}

		/// <summary>
		/// Takes an entity, while SelectNationalImpoPartsCondition below takes a finder for the
		/// same kind of list.
		/// </summary>
		public IList<PartsXSupplier> SelectNationalImpoParts (PartsXSupplier finder){
			if(mapper==null) mapper = Mapper.Instance();

			try {
				return mapper.QueryForList<PartsXSupplier>("SelectNationalImpoParts", finder);
			}
			catch (Exception exc) {
				throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectNationalParts" + exc.Message);
			}
		}

		public IList<PartsXSupplier> SelectNationalImpoPartsCondition(PartsXSupplierFinder finder) {
			if (mapper == null) mapper = Mapper.Instance();

			try {
				return mapper.QueryForList<PartsXSupplier>("SelectNationalImpoPartsCondition", finder);
			}
			catch (Exception exc) {
				throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectNationalParts" + exc.Message);
			}
		}
		/// <summary>
		/// Single-row lookup by finder through SelectIdCarrier, wrapped like the list queries.
		/// </summary>
		public PartsXSupplier SelectIdCarrier(PartsXSupplierFinder finder) {
			if (mapper == null) mapper = Mapper.Instance();

			try {
				return mapper.QueryForObject<PartsXSupplier>("SelectIdCarrier", finder);
			}
			catch (Exception exc) {
				throw new Exception("Error: Tier DAL Class:PartsXSupplierDAL Method: SelectNationalParts" + exc.Message);
			}
		}

		/// <summary>
		/// Shares the UpdateMaxReleaseByManagerBy statement with the method of that name, so
		/// editing that SQL changes both methods.
		/// </summary>
		public void UpdatePartBySupplier(PartsXSupplier obj) {
			if (mapper == null) mapper = Mapper.Instance();
			mapper.Update("UpdateMaxReleaseByManagerBy", obj);
		}

		/// <summary>
		/// Runs one targeted update with the whole entity, with no logging and no error wrapping;
		/// UpdateCertificateRSES and UpdateIdSpecialProgram below follow the same shape.
		/// </summary>
		public void UpdateCustomBroker(PartsXSupplier obj) {
			if (mapper == null) mapper = Mapper.Instance();
			mapper.Update("UpdateCustomBroker", obj);
		}
		/// <summary>
		/// FindPartesXProveedorByUK further down uses a separate statement with the same finder
		/// type; the finder fields each statement reads decide the match.
		/// </summary>
		public PartsXSupplier FindPartesXProveedor(PartsXSupplierFinder finder) {
			if (mapper == null) mapper = Mapper.Instance();
			return mapper.QueryForObject<PartsXSupplier>("FindPartesXProveedor", finder);
		}
		/// <summary>
		/// The bare int is itself the parameter object, and the boolean comes from the statement's
		/// scalar result.
		/// </summary>
		public bool IsLinkedToOrderOrInvoice(int idParteProveedor) {
			if (mapper == null) mapper = Mapper.Instance();
			return mapper.QueryForObject<bool>("IsLinkedToOrderOrInvoice", idParteProveedor);
		}
		public PartsXSupplier SelectPaisUMCFromParteXProveedor(PartsXSupplierFinder finder) {
			if (mapper == null) mapper = Mapper.Instance();
			return mapper.QueryForObject<PartsXSupplier>("SelectPaisUMCFromParteXProveedor", finder);
		}
		/// <summary>
		/// Returns the statement's boolean result for the entity's fields; the cast to bool repeats
		/// the generic type.
		/// </summary>
		public bool ExistPartXSupplier(PartsXSupplier obj) {
			if (mapper == null) mapper = Mapper.Instance();
			return (bool)mapper.QueryForObject<bool>("ExistPartXSupplier", obj);
		}
		public void UpdateIdPaisPartsXSupplierByIdParteProveedor(PartsXSupplier obj) {
			if (mapper == null) mapper = Mapper.Instance();
			mapper.Update("UpdateIdPaisPartsXSupplierByIdParteProveedor", obj);
		}

		/// <summary>
		/// List query keyed by an entity; unlike the region lists, errors here are not wrapped.
		/// </summary>
		public IList<PartsXSupplier> SelectPartsXSupplierCO(PartsXSupplier obj) {
			if (mapper == null) mapper = Mapper.Instance();
			return (IList<PartsXSupplier>)mapper.QueryForList<PartsXSupplier>("SelectPartsXSupplierCO", obj);
		}

	  /// <summary>
	  /// Looks up by the raw id, passed directly as the parameter object rather than inside a
	  /// finder or entity.
	  /// </summary>
	  public PartsXSupplier SelectPartsXSupplierByIdParteProveedor(int IdParteProveedor) {
		  if (mapper == null) mapper = Mapper.Instance();
		  return (PartsXSupplier)mapper.QueryForObject<PartsXSupplier>("SelectPartsXSupplierByIdParteProveedor", IdParteProveedor);
	  }


		public void UpdateCertificateRSES(PartsXSupplier obj) {
			if (mapper == null) mapper = Mapper.Instance();
			mapper.Update("UpdateCertificateRSES", obj);
		}
		public void UpdateIdSpecialProgram(PartsXSupplier obj) {
			if (mapper == null) mapper = Mapper.Instance();
			mapper.Update("UpdateIdSpecialProgram", obj);
		}

		public PartsXSupplier FindPartesXProveedorByUK(PartsXSupplierFinder finder) {
			if (mapper == null) mapper = Mapper.Instance();
			return mapper.QueryForObject<PartsXSupplier>("FindPartesXProveedorByUK", finder);
		}

		#region Mass Loading Materials Supplier Customer

    /// <summary>
    /// Reads one mass-loading staging record, using the given object's fields as criteria, and
    /// returns it mapped to the same type.
    /// </summary>
    public DataMassLoading_MaterialsSupplierCutomer SelectDataMassLoadingMaterialSC(DataMassLoading_MaterialsSupplierCutomer objDMLMaterial) {
      if (mapper == null) mapper = Mapper.Instance();
      return (DataMassLoading_MaterialsSupplierCutomer)mapper.QueryForObject<DataMassLoading_MaterialsSupplierCutomer>("SelectDataMassLoadingMaterialSC", objDMLMaterial);
    }

    public void UpdateDataMassLoadingMaterialSC(DataMassLoading_MaterialsSupplierCutomer objDMLMaterial) {
      if (mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdateDataMassLoadingMaterialSC", objDMLMaterial);
    }
		/// <summary>
		/// Lists all staging rows for one processing-file id; the int is passed directly as the
		/// parameter object.
		/// </summary>
		public IList<DataMassLoading_MaterialsSupplierCutomer> SelectDMLMaterialSCByIdProcessingFile(int IdProcessingFile) {
			if (mapper == null) mapper = Mapper.Instance();
			return (IList<DataMassLoading_MaterialsSupplierCutomer>)mapper.QueryForList<DataMassLoading_MaterialsSupplierCutomer>("SelectDMLMaterialSCByIdProcessingFile", IdProcessingFile);
		}
    /// <summary>
    /// Deletes a staging row by its id and discards the affected-row count returned by Delete.
    /// </summary>
    public void DeleteDataMassLoadingMaterialSC(int IdDataMassLoading_MaterialsSupplierCustomer) {
      if (mapper == null) mapper = Mapper.Instance();
			mapper.Delete("DeleteDataMassLoadingMaterialSC", IdDataMassLoading_MaterialsSupplierCustomer);
    }

    /// <summary>
    /// The key is unboxed to int before being widened to Int32?, so a returned value is never null;
    /// a null key from Insert throws at the cast instead.
    /// </summary>
    public Int32? InsertPartSupplierDML(PartsXSupplier obj) {
      if (mapper ==null) mapper = Mapper.Instance();
      Int32 id= (int)mapper.Insert("InsertPartSupplierDML", obj);
      return id;
    }

    /// <summary>
    /// Updates through the UpdatePartSupplierDML statement, apart from the logged
    /// UpdatePartSupplier, so no log entry is written.
    /// </summary>
    public void UpdatePartSupplierDML(PartsXSupplier obj) {
      if (mapper == null) mapper = Mapper.Instance();
      mapper.Update("UpdatePartSupplierDML", obj);
    }

		#endregion
		#region UpdateMetodoValoracion
		/// <summary>
		/// Runs UpdateMetodoValoracion with the given object; no log entry is written and errors
		/// are not wrapped.
		/// </summary>
		public void UpdateMetodoValoracion(PartsXSupplier objMetodoVal) {
			if (mapper == null) mapper = Mapper.Instance();
			mapper.Update("UpdateMetodoValoracion", objMetodoVal);
		}
		#endregion
		/// <summary>
		/// Maps result rows into ObjectWS rather than PartsXSupplier, using the finder's fields as
		/// criteria.
		/// </summary>
		public IList<ObjectWS> SelectNumParteProveedorWS(PartsXSupplierFinder Finder) {
			if (mapper == null) mapper = Mapper.Instance();
			return mapper.QueryForList<ObjectWS>("SelectNumParteProveedorWS", Finder);
		}

		/// <summary>
		/// Scalar int lookup keyed directly by the id, with no try/catch around the query.
		/// </summary>
		public int SelectIdPaisByIdParteProveedor(int IdParteProveedor)
		{
			if (mapper == null) mapper = Mapper.Instance();
			return mapper.QueryForObject<int>("SelectIdPaisByIdParteProveedor", IdParteProveedor);
		}
	}
}
