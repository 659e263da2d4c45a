/*
 * Gives the rest of the program database access to Entidad records and to related rows such as
 * company settings, SCAC codes, alternative addresses, web-service views and mass-loading staging
 * rows, by handing a parameter object and a named statement id to an iBATIS.NET mapper, which
 * holds the SQL for each id. Apart from the constructor and the Update override, each method first
 * fetches the shared mapper from Mapper.Instance() if the inherited mapper field is still null,
 * then runs exactly one statement, so the methods can be called in any order with no setup step.
 * Reads use QueryForList for collections and QueryForObject for a single row or scalar, writes use
 * Insert, Update or Delete, and the overridden Select picks one of three statements from finder
 * fields. Update and UpdateIdEntidadP run under the same shared lock.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Closes GenericDAL over Entidad, int and EntidadFinder; the mapper field tested throughout
    /// and the statement-name fields assigned in the constructor are not declared here, so they
    /// come from that base.
    /// </summary>
    public class EntidadDAL : GenericDAL<Entidad, int, EntidadFinder>
    {
        /// <summary>
        /// Performs no database work and leaves the mapper null; it only stores five statement ids
        /// in inherited fields, and the mapper itself is fetched lazily by whichever method runs
        /// first.
        /// </summary>
        public EntidadDAL()
        {
            this.selectString = "SelectEntidad";
            this.selectObjectString = "SelectObjectEntidad";
            this.updateString = "UpdateEntidad";
            this.insertString = "InsertEntidad";
            this.selectObjectByGuid = "SelectObjectByGuid";

        }
        /// <summary>
        /// Replaces the base Select: instead of one fixed statement it chooses among three list
        /// statements by inspecting two finder fields, then runs the chosen one with the same
        /// finder.
        /// </summary>
        public override IList<Entidad> Select(EntidadFinder param)
        {
            string query = string.Empty;
            // Lazy fetch of the mapper singleton; because this check is repeated inside the
            // methods rather than done once up front, no initialisation call is required before
            // using an instance.
            if (mapper == null)
                mapper = Mapper.Instance();
            // SelectEntidad is the fallback used when neither filter below is set; the empty
            // string assigned above never reaches the mapper because it is always overwritten
            // here.
            query = "SelectEntidad";
            // -1 is the unset marker for IdCargoRelease; any other value, including 0, switches to
            // the re-shipped statement.
            if (!param.IdCargoRelease.Equals(-1))
                query = "SelectEntidadReShipped";
            // This test runs after the cargo-release one and so overrides it: IdCargoRelease 5
            // with IdPartModel 7 ends as SelectEntidadPartModel, IdCargoRelease 5 with IdPartModel
            // -1 stays SelectEntidadReShipped, and both -1 stays SelectEntidad.
            if (!param.IdPartModel.Equals(-1))
                query = "SelectEntidadPartModel";

            // Whichever id was chosen, the same finder is the parameter object, so all three
            // statements read their values from EntidadFinder properties.
            return mapper.QueryForList<Entidad>(query, param);
        }
        /// <summary>
        /// SelectChilds
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectChilds(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Every row the SelectChilds statement yields is mapped to an Entidad and returned;
            // which rows count as children is decided entirely by that statement and the finder
            // properties it reads.
            return mapper.QueryForList<Entidad>("SelectChilds", param);
        }
        /// <summary>
        /// SelectChildsProducer
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectChildsProducer(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Differs from SelectChilds only in the statement id, so any difference in the rows
            // returned lies in the SelectChildsProducer statement.
            return mapper.QueryForList<Entidad>("SelectChildsProducer", param);
        }
        /// <summary>
        /// Declared virtual, unlike SelectChilds and SelectChildsProducer, so a subclass may
        /// substitute its own query.
        /// </summary>
        public virtual IList<Entidad> SelectChildEntity(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Entidad>("SelectChildEntity", param);
        }

        public virtual IList<Entidad> SelectChildEntityByType(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Separate statement from SelectChildEntity above; the same finder type feeds both, so
            // a filter set on the finder only takes effect if this statement reads it.
            return mapper.QueryForList<Entidad>("SelectChildEntityByType", param);
        }

        public IList<Entidad> SelectEntityByRFC(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The filtering happens wholly inside the SelectEntityByRFC statement; an RFC value
            // unset on the finder is passed through as whatever the finder holds.
            return mapper.QueryForList<Entidad>("SelectEntityByRFC", param);
        }
        public virtual IList<Entidad> SelectAll(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The parameter object is still the finder, so the statement can narrow this list even
            // though the method name suggests no filter.
            return mapper.QueryForList<Entidad>("SelectAll", param);
        }

        public virtual IList<Entidad> SelectEntityByUser(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Virtual list query keyed by finder properties; its sibling SelectCompanysByUser
            // below uses a different statement with the same finder.
            return mapper.QueryForList<Entidad>("SelectEntityByUser", param);
        }
        public virtual IList<Entidad> SelectCompanysByUser(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Entidad>("SelectCompanysByUser", param);
        }

        #region SelectAllEntitiesByType
        /// <summary>
        /// SelectAllEntitiesByType
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>IList(Entidad)</returns>
        public virtual IList<Entidad> SelectAllEntitiesByType(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Returns a list; when the statement matches nothing iBATIS returns an empty list
            // rather than null.
            return mapper.QueryForList<Entidad>("SelectAllEntitiesByType", param);
        }
        #endregion

        #region SelectEntityByCountry
        public virtual IList<Entidad> SelectEntityByCountry(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Country filtering depends on which finder properties the SelectEntityByCountry
            // statement references.
            return mapper.QueryForList<Entidad>("SelectEntityByCountry", param);
        }

        /// <summary>
        /// Takes an Entidad rather than an EntidadFinder as parameter object, so the statement
        /// binds to Entidad properties.
        /// </summary>
        public virtual IList<Entidad> SelectEntityByCorporateNumber(Entidad param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Entidad>("SelectEntityByCorporateNumber", param);
        }

        /// <summary>
        /// Runs SelectEntityByCorporateNumber2, not the statement used just above, and reads one
        /// row; no match yields null.
        /// </summary>
        public Entidad SelectEntityByEntidadCompany(Entidad param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Entidad>("SelectEntityByCorporateNumber2", param);
        }

        public virtual IList<Entidad> SelectSupplier(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The statement id is the shortened SelectSupp, so search the SQL maps for that
            // literal id, not the method name, when changing this query.
            return mapper.QueryForList<Entidad>("SelectSupp", param);
        }
        #endregion

        #region SelectParentCompany

        /// <summary>
        /// The bare int is the whole parameter object, so the statement must reference it as a
        /// single scalar value rather than as a named property.
        /// </summary>
        public virtual Entidad SelectParentCompany(int ChildId)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Entidad>("SelectParentCompany", ChildId);
        }

        #endregion

        #region SelectChildEntityByShortName
        /// <summary>
        /// SelectChildEntityByShortName
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>Entidad</returns>
        public Entidad SelectChildEntityByShortName(EntidadFinder param)
        {
            if (this.mapper == null)
                mapper = Mapper.Instance();

            // QueryForObject expects at most one row; iBATIS raises an error when the statement
            // returns more than one.
            return this.mapper.QueryForObject<Entidad>("SelectChildEntityByShortName", param);
        }
        #endregion

        #region SelectCompanyFull

        public virtual IList<Entidad> SelectCompanyFull()
        {
            // A freshly constructed Entidad is sent, so any property the statement reads carries
            // Entidad's default values and callers have no way to filter this query.
            Entidad iParam = new Entidad();

            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Entidad>("SelectCompanyFull", iParam);
        }

        #endregion

        #region SelectShortName
        /// <summary>
        /// SelectShortName
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>int</returns>
        public int SelectShortName(EntidadFinder param)
        {
            if (this.mapper == null)
                mapper = Mapper.Instance();

            // The statement must yield one column convertible to int; the result is a scalar, not
            // an Entidad.
            return this.mapper.QueryForObject<int>("SelectShortName", param);
        }
        #endregion

        #region SelectEntityByRS

        public IList<Entidad> SelectEntityByRS(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // List lookup through the SelectEntityByRS statement with the finder as parameter
            // object.
            return mapper.QueryForList<Entidad>("SelectEntityByRS", param);
        }

        #endregion

        #region SelectentityById

        public IList<Entidad> SelectentityById(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // SelectentityObjectById further down runs this same SelectentityById statement, so a
            // change to it affects both methods.
            return mapper.QueryForList<Entidad>("SelectentityById", param);
        }

        #endregion

        #region SelectServiceSuppliers
        /// <summary>
        /// SelectServiceSuppliers
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectServiceSuppliers(EntidadFinder param)
        {

            if (mapper == null)
                mapper = Mapper.Instance();

            // List of Entidad rows from the SelectServiceSuppliers statement; an empty list means
            // no match.
            return mapper.QueryForList<Entidad>("SelectServiceSuppliers", param);

        }
        #endregion

        #region SelectScacCode
        public Entidad SelectScacCode(EntidadFinder objFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Single-row read; returns null when the finder matches no SCAC row.
            return mapper.QueryForObject<Entidad>("SelectScacCode", objFinder);
        }
        #endregion

        #region SelectCustomBrokerForCOVE
        /// <summary>
        /// SelectCustomsBrokerForCOVE
        /// </summary>
        /// <param name="param">int</param>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectCustomsBrokerForCOVE(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The int argument alone is the parameter object for the COVE broker statement;
            // compare SelectCustomsBrokerForCOVEByEntity, which uses a different statement with
            // the same kind of argument.
            return mapper.QueryForList<Entidad>("SelectCustomsBrokerForCOVE", param);
        }
        #endregion

        #region SelectDefaultCustomBroker
        /// <summary>
        /// SelectDefaultCustomsBrokerPurcharseInvoice
        /// </summary>
        /// <param name="param">int</param>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectDefaultCustomsBrokerPurcharseInvoice(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Like the COVE query above, the bare int is passed straight through and a list is
            // returned even though the name suggests a single default.
            return mapper.QueryForList<Entidad>("SelectDefaultCustomsBrokerPurcharseInvoice", param);
        }

        #endregion
        #region InsertSCACCode
        public void InsertSCACCode(Entidad obj)
        {

            if (mapper == null)
                mapper = Mapper.Instance();
            // Insert's return value, which iBATIS supplies as the generated key when the statement
            // declares one, is discarded; InsertDMLEntidad is the method here that returns it.
            mapper.Insert("InsertSCACCode", obj);

        }
        #endregion
        #region UpdateScacCode
        public void UpdateScacCode(Entidad obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Update returns the affected-row count, which is dropped here, so a call that matches
            // no row finishes without any signal to the caller.
            mapper.Update("UpdateScacCode", obj);
        }

        #endregion

        #region InsertCompanySettings
        public void InsertCompanySettings(Entidad obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Writes a company-settings row from the whole Entidad; which properties are stored is
            // fixed by the InsertCompanySettings statement.
            mapper.Insert("InsertCompanySettings", obj);
        }
        #endregion
        #region InsertEntityByEntity

        public void InsertEntityByEntity(Entidad obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The statement id is InsertEntidadesXEntidad; its paired update,
            // UpdateEntidadesXEntidad, follows.
            mapper.Insert("InsertEntidadesXEntidad", obj);
        }

        public void UpdateEntityByEntity(Entidad obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // As with the other void updates, no row count is returned, so the caller cannot tell
            // whether a matching row existed.
            mapper.Update("UpdateEntidadesXEntidad", obj);
        }
        #endregion
        #region UpdateCompanySettings QtyTolerance
        public void UpdateCompanySettingsQtyTolerance(Entidad obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Each UpdateCompanySettings variant runs its own statement with the whole Entidad as
            // parameter; which columns change depends only on that statement, not on which
            // properties the caller filled.
            mapper.Update("UpdateCompanySettingsQtyTolerance", obj);
        }
        #endregion
        #region UpdateCompanySettings Currency
        public void UpdateCompanySettingsCurrency(Entidad obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Currency variant of the settings update; same parameter object, different statement.
            mapper.Update("UpdateCompanySettingsCurrency", obj);
        }
        #endregion
        #region UpdateCompanySettings Notifications
        public void UpdateCompanySettingsNotifications(Entidad obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Notifications variant; other settings properties set on the Entidad are ignored
            // unless this statement references them.
            mapper.Update("UpdateCompanySettingsNotifications", obj);
        }
        #endregion

        #region UpdateCompanySettings

        public void UpdateCompanySettings(Entidad obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The general settings update; the narrower variants above and below run separate
            // statements.
            mapper.Update("UpdateCompanySettings", obj);
        }

        #endregion

        #region InsertCurrencyTolerancePrice

        public void InsertCurrencyTolerancePrice(Entidad obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Insert and update for currency tolerance are separate methods, so the caller must
            // know whether the row already exists before choosing one.
            mapper.Insert("InsertCurrencyTolerancePrice", obj);
        }

        public void UpdateCurrencyTolerancePrice(Entidad obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Affected-row count discarded, as in the other void updates.
            mapper.Update("UpdateCurrencyTolerancePrice", obj);
        }

        #endregion

        #region UpdateCompanySettings ToleranceQuantity

        public void UpdateCompanySettingsToleranciaCant(Entidad obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The statement id carries the suffix ToleranciaCant, while the surrounding region
            // names it ToleranceQuantity; search by the literal id.
            mapper.Update("UpdateCompanySettingsToleranciaCant", obj);
        }

        #endregion

        #region SelectCompanySettings

        public Entidad SelectCompanySettings(EntidadFinder objFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Returns one settings row or null; more than one matching row makes iBATIS raise an
            // error.
            return mapper.QueryForObject<Entidad>("SelectCompanySettings", objFinder);
        }
        public Entidad SelectCurrencyTolerancePrice(EntidadFinder objFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Companion read for the currency tolerance row written by
            // InsertCurrencyTolerancePrice and UpdateCurrencyTolerancePrice.
            return mapper.QueryForObject<Entidad>("SelectCurrencyTolerancePrice", objFinder);
        }
        #endregion

        #region SelectEntityOfUser

        public IList<Entidad> SelectEntityOfUser(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();


            // List form through the SelectEntityOfUser statement; SelectEntityByUser earlier uses
            // a different statement.
            return mapper.QueryForList<Entidad>("SelectEntityOfUser", param);

        }

        #endregion

        #region SelectCountryCompany
        /// <summary>
        /// SelectCountryCompany
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>Entidad</returns>
        public Entidad SelectCountryCompany(EntidadFinder param)
        {
            if (this.mapper == null)
                mapper = Mapper.Instance();

            // Single-row read, so the statement must match at most one Entidad for the finder.
            return this.mapper.QueryForObject<Entidad>("SelectCountryCompany", param);
        }
        #endregion

        #region SelectEntityByNumber
        /// <summary>
        /// SelectEntityByNumber
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>Entidad</returns>
        public Entidad SelectEntityByNumber(EntidadFinder param)
        {
            if (this.mapper == null)
                mapper = Mapper.Instance();

            // Null when no entity has the number held in the finder.
            return this.mapper.QueryForObject<Entidad>("SelectEntityByNumber", param);


        }
        #endregion


        /// <summary>
        /// SelectTotallyAllEntities
        /// </summary>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectTotallyAllEntities()
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // A null parameter object is passed, so the statement must need no parameters; compare
            // selectAllEntities, which sends an empty finder instead.
            return mapper.QueryForList<Entidad>("SelectTotallyAllEntities", null);
        }

        public IList<Entidad> selectAllEntities()
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // A new EntidadFinder is sent, so any finder property the statement reads holds its
            // default value, whatever that default is.
            return mapper.QueryForList<Entidad>("selectAllEntities", new EntidadFinder());
        }


        #region SelectCompanyNameForGLOSA
        /// <summary>
        /// SelectCompanyNameForGLOSA
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectCompanyNameForGLOSA(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // List of Entidad rows from SelectCompanyNameForGLOSA keyed by finder properties.
            return mapper.QueryForList<Entidad>("SelectCompanyNameForGLOSA", param);
        }
        #endregion

        #region SelectAlternativeAddress
        /// <summary>
        /// SelectAlternativeAddress
        /// </summary>
        /// <param name="finder">AlternativeAddressFinder</param>
        /// <returns>AlternativeAddress</returns>
        public IList<AlternativeAddress> SelectAlternativeAddress(AlternativeAddressFinder finder)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Returns AlternativeAddress rows rather than Entidad, through the same mapper, with
            // an AlternativeAddressFinder as parameter object.
            return this.mapper.QueryForList<AlternativeAddress>("SelectAlternativeAddress", finder);
        }
        #endregion

        #region Existe

        public Entidad ExistEntity(Entidad objentity)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Existence is reported as the matching Entidad or null, not a bool, so callers test
            // the result for null.
            return mapper.QueryForObject<Entidad>("ExistEntity", objentity);
        }

        #endregion

        #region UpdateIdEntidadP
        /// <summary>
        /// UpdateIdEntidadP
        /// </summary>
        /// <param name="objEntidad">Entidad</param>
        /// <returns>void</returns>
        public void UpdateIdEntidadP(Entidad objEntidad)
        {
            // Holding Locks.DMLLock stops any other thread from running code locked on that same
            // object until this update finishes; the Update override below takes the same lock, so
            // the two never interleave within this process.
            lock (Locks.DMLLock)
            {
                // Here the mapper fetch happens inside the lock, so it is serialised along with
                // the update.
                if (this.mapper == null)
                    mapper = Mapper.Instance();

                this.mapper.Update("UpdateIdEntidadP", objEntidad);
            }
        }
        #endregion


        /// <summary>
        /// Select
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>Entidad</returns>
        public Entidad SelectentityObjectById(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Reuses SelectentityById from the list method above but reads one row; if the finder
            // matches several rows iBATIS raises an error instead of picking one.
            return mapper.QueryForObject<Entidad>("SelectentityById", param);
        }

        public Entidad SelectTransportistas(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Single Entidad from SelectTransportistas; null when nothing matches.
            return mapper.QueryForObject<Entidad>("SelectTransportistas", param);
        }

        #region SelectCompanyByNumberRFC

        /// <summary>
        /// SelectCompanyByNumberRFC
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>Entidad</returns>
        public Entidad SelectCompanyByNumberRFC(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Single-row lookup; the statement decides how number and RFC from the finder are
            // combined.
            return mapper.QueryForObject<Entidad>("SelectCompanyByNumberRFC", param);
        }
        #endregion

        #region SelectCustomerByNumber

        /// <summary>
        /// SelectCustomerByNumber
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>Entidad</returns>
        public Entidad SelectCustomerByNumber(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Null when no customer matches the finder.
            return mapper.QueryForObject<Entidad>("SelectCustomerByNumber", param);
        }
        #endregion
        #region SelectEntities

        /// <summary>
        /// SelectEntities
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectEntities(EntidadFinder param)
        {
            if (mapper == null)
            {
                // Same lazy fetch as elsewhere, written with braces.
                mapper = Mapper.Instance();
            }

            // List query by finder; an empty list, not null, means no rows.
            return mapper.QueryForList<Entidad>("SelectEntities", param);
        }
        #endregion

        #region SelectEntitiesByEntidadP

        /// <summary>
        /// SelectEntitiesByEntidadP
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectEntitiesByEntidadP(EntidadFinder param)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }

            // List query through SelectEntitiesByEntidadP, using the finder as parameter object.
            return mapper.QueryForList<Entidad>("SelectEntitiesByEntidadP", param);
        }
        #endregion

        #region SelectAllCompanies
        /// <summary>
        /// SelectAllCompanies
        /// </summary>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectAllCompanies()
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Null parameter object, so this statement takes no filter from the caller.
            return this.mapper.QueryForList<Entidad>("SelectAllCompanies", null);
        }
        #endregion

        #region SelectCertificateOriginProducers

        public IList<Entidad> SelectCertificateOriginProducers(int idOriginCertificate)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // The certificate id alone is the parameter; producers and importers for the same id
            // come from two separate statements.
            return this.mapper.QueryForList<Entidad>("SelectCertificateOriginProducers", idOriginCertificate);
        }
        #endregion

        #region SelectCertificateOriginImporters

        public IList<Entidad> SelectCertificateOriginImporters(int idOriginCertificate)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Importer counterpart of SelectCertificateOriginProducers, with the same scalar
            // parameter.
            return this.mapper.QueryForList<Entidad>("SelectCertificateOriginImporters", idOriginCertificate);
        }
        #endregion

        /// <summary>
        /// SelectEntidadWSV2
        /// </summary>
        /// <param name="idEntidad">int</param>
        /// <returns>Entidad</returns>
        public Entidad SelectEntidadWSV2(int idEntidad)
        {

            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // WSV2, WSV3 and WSV2Traffic each run their own statement with the same bare id, so
            // each may shape the returned Entidad differently.
            return this.mapper.QueryForObject<Entidad>("SelectEntidadWSV2", idEntidad);

        }


        #region SelectCompanyByRFC

        /// <summary>
        /// SelectCompanyByRFC
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>Entidad</returns>
        public Entidad SelectCompanyByRFC(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Single company by RFC; several matches make iBATIS raise an error.
            return mapper.QueryForObject<Entidad>("SelectCompanyByRFC", param);
        }
        #endregion

        #region SelectEntityByUniqueKey
        /// <summary>
        /// SelectEntityByUniqueKey
        /// </summary>
        /// <param name="entityNumber">string</param>
        /// <param name="idParentEntity">int</param>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectEntityByUniqueKey(string entityNumber, int? idParentEntity)
        {

            // Builds its own finder, so only IdEntidadP and NumeroEntidad are set and every other
            // property keeps its default.
            EntidadFinder param = new EntidadFinder();
            // A null parent id becomes -1; for example null gives -1 and 12 stays 12.
            param.IdEntidadP = idParentEntity ?? -1;

            param.NumeroEntidad = entityNumber;

            // 0 is folded into -1 as well, so null, 0 and -1 all reach the statement as the same
            // value; for example idParentEntity 0 is sent as -1, exactly like a null argument.
            if (param.IdEntidadP == 0)
            {
                param.IdEntidadP = -1;
            }

            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }


            // Returns a list even though the name suggests a unique key, so callers should expect
            // zero or more rows.
            return mapper.QueryForList<Entidad>("SelectEntityByUniqueKey", param);
        }
        #endregion


        public Entidad SelectEntidadWSV3(int idEntidad)
        {

            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Separate statement from SelectEntidadWSV2 with the same scalar id.
            return this.mapper.QueryForObject<Entidad>("SelectEntidadWSV3", idEntidad);

        }

        public Entidad SelectDirIdentity(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Single-row read keyed by finder properties.
            return mapper.QueryForObject<Entidad>("SelectDirIdentity", param);
        }

        /// <summary>
        /// IsRelatedEntity
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>Nullable(bool)</returns>
        public bool? IsRelatedEntity(EntidadFinder param)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }

            // Asks for a nullable bool, so a missing result can come back as null rather than
            // false; callers must handle three states.
            return mapper.QueryForObject<bool?>("IsRelatedEntity", param);
        }

        public IList<ObjectWS> SelectAllEntitiesWS(EntidadFinder Finder)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Maps rows to ObjectWS, not Entidad, so the statement's result map must target that
            // type.
            return this.mapper.QueryForList<ObjectWS>("SelectAllEntitiesWS", Finder);
        }

        /// <summary>
        /// SelectEntidadIdPais
        /// </summary>
        /// <param name="id">int</param>
        /// <returns>int</returns>
        public int SelectEntidadIdPais(int id)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }

            // The untyped result is unboxed straight to int: a null result throws, and a column of
            // another numeric type, such as a 64-bit value, throws InvalidCastException.
            return (int)mapper.QueryForObject("SelectEntidadIdPais", id);
        }
        

        public override void Update(Entidad obj)
        {
            lock (Locks.DMLLock)
            {
                // Same lock as UpdateIdEntidadP; it is released when base.Update returns or
                // throws.
                base.Update(obj);
            }
        }


        #region SelectObjEntidad
        /// <summary>
        /// SelectObjEntidad
        /// </summary>
        /// <param name="id">int</param>
        /// <returns>string</returns>
        public string SelectObjEntidad(int id)
        {
            if (this.mapper == null)
                mapper = Mapper.Instance();


            // Cast to string: a null result stays null, while a non-string result throws
            // InvalidCastException.
            return (string)this.mapper.QueryForObject("SelectObjEntidad", id);
        }
        #endregion

        /// <summary>
        /// SelectEntidadByNumeroUbicacion
        /// </summary>
        /// <param name="NumeroUbicacion">string</param>
        /// <returns>Entidad</returns>
        public Entidad SelectEntidadByNumeroUbicacion(string NumeroUbicacion)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // The string itself is the parameter object, referenced as a scalar by the statement.
            return this.mapper.QueryForObject<Entidad>("SelectEntidadByNumeroUbicacion", NumeroUbicacion);
        }

        /// <summary>
        /// SelectEntidadtransportista
        /// </summary>
        /// <param name="param">int</param>
        /// <returns>Entidad</returns>
        public Entidad SelectEntidadtransportista(int param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Single Entidad for the given int; null when no row matches.
            return this.mapper.QueryForObject<Entidad>("SelectEntidadtransportista", param);
        }

        /// <summary>
        /// SelectClaveXEntidad
        /// </summary>
        /// <param name="param">ClavesXEntidad</param>
        /// <returns>ClavesXEntidad</returns>
        public ClavesXEntidad SelectClaveXEntidad(ClavesXEntidad param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Both parameter and result are ClavesXEntidad, so the statement reads and maps that
            // type's properties.
            return this.mapper.QueryForObject<ClavesXEntidad>("SelectClaveXEntidad", param);
        }
        /// <summary>
        /// SelectEntidadWSV2Traffic
        /// </summary>
        /// <param name="idEntidad">int</param>
        /// <returns>Entidad</returns>
        public Entidad SelectEntidadWSV2Traffic(int idEntidad)
        {

            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Traffic variant of the WSV2 read, again with the bare id.
            return this.mapper.QueryForObject<Entidad>("SelectEntidadWSV2Traffic", idEntidad);

        }


        public int IsRelatedEntityTraffic(EntidadFinder param)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }

            // Returns int rather than bool?, unlike IsRelatedEntity, so the answer is whatever
            // integer the statement yields.
            return mapper.QueryForObject<int>("IsRelatedEntityTraffic", param);
        }

        /// <summary>
        /// SuppCustImplemented
        /// </summary>
        /// <param name="param">int</param>
        /// <returns>string</returns>
        public string SuppCustImplemented(int param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // String scalar result for the given int.
            return this.mapper.QueryForObject<string>("SuppCustImplemented", param);
        }


        #region SelectEntityByPatente

        /// <summary>
        /// SelectEntityByPatente
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>Entidad</returns>
        public Entidad SelectEntityByPatente(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Single Entidad keyed by the finder; several matches cause an iBATIS error.
            return mapper.QueryForObject<Entidad>("SelectEntityByPatente", param);
        }
        #endregion

        #region SelectEntityByNumberLocationEntidadPTipo

        /// <summary>
        /// SelectEntityByNumberLocationEntidadPTipo
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>Entidad</returns>
        public Entidad SelectEntityByNumberLocationEntidadPTipo(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Single-row read; the statement decides how number, location, parent and type from
            // the finder combine.
            return mapper.QueryForObject<Entidad>("SelectEntityByNumberLocationEntidadPTipo", param);
        }
        #endregion

        /// <summary>
        /// SelectCAATNOConsolidado
        /// </summary>
        /// <param name="param">int</param>
        /// <returns>string</returns>
        public string SelectCAATNOConsolidado(int param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // String scalar for the given int parameter.
            return this.mapper.QueryForObject<string>("SelectCAATNOConsolidado", param);
        }


        /// <summary>
        /// SelectCountryByTransportista
        /// </summary>
        /// <param name="idTransportista">int</param>
        /// <returns>int</returns>
        public int SelectCountryByTransportista(int idTransportista)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Scalar int keyed by the carrier id.
            return this.mapper.QueryForObject<int>("SelectCountryByTransportista", idTransportista);
        }
        #region SelectByIdUbicacion
        /// <summary>
        /// SelectByIdUbicacion.
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectByIdUbicacion(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // List form, so several entities at one location are all returned.
            return mapper.QueryForList<Entidad>("SelectByIdUbicacion", param);

        }
        #endregion


        /// <summary>
        /// SelectEntityByNumberLocationUbicacion
        /// </summary>
        /// <param name="param">EntidadFinder</param>
        /// <returns>Entidad</returns>
        public Entidad SelectEntityByNumberLocationUbicacion(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Single-row counterpart keyed by number and location.
            return mapper.QueryForObject<Entidad>("SelectEntityByNumberLocationUbicacion", param);
        }


        #region SelectEntityByRFCTransportistaEntidadP

        public virtual IList<Entidad> SelectEntityPorRFC(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The region is named SelectEntityByRFCTransportistaEntidadP but the statement and
            // method use SelectEntityPorRFC; search by that id.
            return mapper.QueryForList<Entidad>("SelectEntityPorRFC", param);
        }

        #endregion

        /// <summary>
        /// selectEntidadPByIdEntidad
        /// </summary>
        /// <param name="idEntidad">int</param>
        /// <returns>int</returns>
        public int selectEntidadPByIdEntidad(int idEntidad)
        {

            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Scalar int read through SelectEntidadPByIdEntidad.
            return this.mapper.QueryForObject<int>("SelectEntidadPByIdEntidad", idEntidad);

        }

        /// <summary>
        /// selectNombreEntidadByIdEntidad
        /// </summary>
        /// <param name="idEntidad">int</param>
        /// <returns>string</returns>
        public string selectNombreEntidadByIdEntidad(int idEntidad)
        {

            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Returns the string column produced by SelectNombreEntidadByIdEntidad.
            return this.mapper.QueryForObject<string>("SelectNombreEntidadByIdEntidad", idEntidad);

        }

        #region SelectCompanyByShortName
        /// <summary>
        /// SelectCompanyByShortName
        /// </summary>
        /// <param name="param">string</param>
        /// <returns>int</returns>
        public int SelectCompanyByShortName(string param)
        {
            if (this.mapper == null)
                mapper = Mapper.Instance();

            // Unlike SelectShortName, which takes a finder, this passes the bare string and
            // returns an int scalar.
            return this.mapper.QueryForObject<int>("SelectCompanyByShortName", param);
        }
        #endregion

        #region selectEntidadPByLocation
        /// <summary>
        /// selectEntidadPByLocation
        /// </summary>
        /// <param name="Location">string</param>
        /// <returns>string</returns>
        public string selectEntidadPByLocation(string Location)
        {
            if (this.mapper == null)
                mapper = Mapper.Instance();

            // String parameter in, string scalar out.
            return this.mapper.QueryForObject<string>("SelectEntidadPByLocation", Location);
        }

        #endregion

        public int SelectIdEntidadforNumeroCompania(string param)
        {
            if (this.mapper == null)
                mapper = Mapper.Instance();

            // Scalar int keyed by the string argument.
            return this.mapper.QueryForObject<int>("SelectIdEntidadforNumeroCompania", param);
        }

        #region SelectIdEntidadforNumeroEntidad
        /// <summary>
        /// SelectIdEntidadforNumeroEntidad
        /// </summary>
        /// <param name="param">Entidad</param>
        /// <returns>int</returns>
        public int SelectIdEntidadforNumeroEntidad(Entidad param)
        {
            if (this.mapper == null)
                mapper = Mapper.Instance();

            // Takes an Entidad parameter object, unlike the string-keyed lookup above.
            return this.mapper.QueryForObject<int>("SelectIdEntidadforNumeroEntidad", param);
        }
        #endregion

        #region SelectIdEntidadByidentidadAndIdEntidadP

        public Entidad SelectIdEntidadByidentidadAndIdEntidadP(Entidad param)
        {
            if (this.mapper == null)
                mapper = Mapper.Instance();

            // Single Entidad keyed by properties of the Entidad passed in.
            return this.mapper.QueryForObject<Entidad>("SelectIdEntidadByidentidadAndIdEntidadP", param);
        }
        #endregion

        #region SelectEntityByNumberAndCompany
        /// <summary>
        /// SelectEntityByNumberAndCompany
        /// </summary>
        /// <param name="objEntidad">Entidad</param>
        /// <returns>Entidad</returns>
        public Entidad SelectEntityByNumberAndCompany(Entidad objEntidad)
        {
            if (this.mapper == null)
                mapper = Mapper.Instance();

            // Null when no entity matches the number and company held on the parameter.
            return this.mapper.QueryForObject<Entidad>("SelectEntityByNumberAndCompany", objEntidad);
        }
        #endregion

        #region  Select DataMassLoading_Entities

        /// <summary>
        /// SelectDataMassLoading_Entities
        /// </summary>
        /// <param name="objDataMassLoading_Entities">DataMassLoading_Entities</param>
        /// <returns>DataMassLoading_Entities</returns>
        public DataMassLoading_Entities SelectDataMassLoading_Entities(DataMassLoading_Entities objDataMassLoading_Entities)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Reads one staging row, using the staging object itself as both parameter and result
            // type.
            return this.mapper.QueryForObject<DataMassLoading_Entities>("SelectDataMassLoading_Entities", objDataMassLoading_Entities);
        }

        #endregion

        #region UpdateDataMassLoading_Entities
        /// <summary>
        /// UpdateDataMassLoading_Entities
        /// </summary>
        /// <param name="objDataMassLoading_Entities">DataMassLoading_Entities</param>
        /// <returns>void</returns>
        public void UpdateDataMassLoading_Entities(DataMassLoading_Entities objDataMassLoading_Entities)
        {
            if (this.mapper == null)
                mapper = Mapper.Instance();

            // Updates the staging row; no row count is returned to the caller.
            mapper.Update("UpdateDataMassLoading_Entities", objDataMassLoading_Entities);
        }
        #endregion


        /// <summary>
        /// SelectDMLEntityByIdProcessingFile
        /// </summary>
        /// <param name="IdProcessFile">int</param>
        /// <returns>IList(DataMassLoading_Entities)</returns>
        public IList<DataMassLoading_Entities> SelectDMLEntityByIdProcessingFile(int IdProcessFile)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // All staging rows for one processing-file id, as a list.
            return this.mapper.QueryForList<DataMassLoading_Entities>("SelectDMLEntityByIdProcessingFile", IdProcessFile);

        }

        #region DeleteDataMassLoading_Entities

        /// <summary>
        /// DeleteDataMassLoading_Entities
        /// </summary>
        /// <param name="IdDataMassLoading_Entities">int</param>
        /// <returns>void</returns>
        public void DeleteDataMassLoading_Entities(int IdDataMassLoading_Entities)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Delete's affected-row count is discarded, so deleting an id that does not exist
            // completes without error.
            mapper.Delete("DeleteDataMassLoading_Entities", IdDataMassLoading_Entities);
        }
        #endregion

        /// <summary>
        /// SelectRazonSocialByIdEntidad
        /// </summary>
        /// <param name="idEntidad">int</param>
        /// <returns>string</returns>
        public string SelectRazonSocialByIdEntidad(int idEntidad)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // String scalar for the entity id.
            return this.mapper.QueryForObject<string>("SelectRazonSocialByIdEntidad", idEntidad);
        }

        /// <summary>
        /// SelectCustomsBrokerForCOVEByEntity
        /// </summary>
        /// <param name="param">int</param>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectCustomsBrokerForCOVEByEntity(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Entity-scoped counterpart of SelectCustomsBrokerForCOVE with the same int parameter
            // form.
            return mapper.QueryForList<Entidad>("SelectCustomsBrokerForCOVEByEntity", param);
        }


        #region SelectCustomsBrokerWS

        /// <summary>
        /// SelectCustomsBrokerWS
        /// </summary>
        /// <param name="objParam">Entidad</param>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectCustomBrokerWS(Entidad objParam)
        {

            if (mapper == null)
                mapper = Mapper.Instance();

            // Entidad as parameter object, list of Entidad as result.
            return mapper.QueryForList<Entidad>("SelectCustomBrokerWS", objParam);
        }

        #endregion

        #region GetListEntitiesByType
        public IList<ObjectWS> GetListEntitiesByType(EntidadFinder finder)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Returns ObjectWS items, like SelectAllEntitiesWS.
            return this.mapper.QueryForList<ObjectWS>("GetListEntitiesByType", finder);
        }
        #endregion

        #region SelectEntidadCustomsBroker
        /// <summary>
        /// SelectEntidadCustomsBroker
        /// </summary>
        /// <param name="objParam">EntidadFinder</param>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectEntidadCustomsBroker(EntidadFinder objParam)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // List of Entidad keyed by the finder through SelectEntidadCustomsBroker.
            return mapper.QueryForList<Entidad>("SelectEntidadCustomsBroker", objParam);
        }
        #endregion

        #region InsertDMLEntidad
        /// <summary>
        /// InsertDMLEntidad
        /// </summary>
        /// <param name="obj">Entidad</param>
        /// <returns>int</returns>
        public int InsertDMLEntidad(Entidad obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The value returned by Insert is cast to int; a null result or a key of another
            // numeric type makes the cast throw.
            return (int)mapper.Insert("InsertDMLEntidad", obj);
        }
        #endregion

        #region UpdateDefaultLocation
        /// <summary>
        /// UpdateDefaultLocation
        /// </summary>
        /// <param name="objNuevaEntidad">Entidad</param>
        /// <returns>void</returns>
        public void UpdateDefaultLocation(Entidad objNuevaEntidad)
        {
            if (this.mapper == null)
                mapper = Mapper.Instance();

            // Updates through UpdateDefaultLocation with the new Entidad; nothing is returned.
            this.mapper.Update("UpdateDefaultLocation", objNuevaEntidad);
        }
        #endregion

        /// <summary>
        /// Internal, so only code in the same assembly can call it; it uses a separate statement
        /// from SelectEntityByRFC.
        /// </summary>
        internal IList<Entidad> SelectEntityByRFC2(EntidadFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Entidad>("SelectEntityByRFC2", finder);
        }

        #region ExistsCompanyById
        public bool ExistsCompanyById(int IdEntidad)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Generic bool read through ExistsCompanyById, keyed by the bare entity id.
            return this.mapper.QueryForObject<bool>("ExistsCompanyById", IdEntidad);
        }
        #endregion

        #region GetUSListEntitiesByType
        public IList<ObjectWS> GetListUSEntitiesByType(EntidadFinder finder)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Same shape as GetListEntitiesByType but runs its own statement.
            return this.mapper.QueryForList<ObjectWS>("GetListUSEntitiesByType", finder);
        }
        #endregion

        #region SelectCompaniesByFIEL
        /// <summary>
        /// SelectCompaniesByFIEL
        /// </summary>
        /// <param name="fiel">fiel</param>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectCompaniesByFIEL(int fiel)
        {
            if (mapper == null)

                mapper = Mapper.Instance();
            // The int argument is the whole parameter object.
            return mapper.QueryForList<Entidad>("SelectCompaniesByFIEL", fiel);
        }

        #endregion

        #region SearchCompaniesAC
        /// <summary>
        /// SearchCompaniesAC
        /// </summary>
        /// <param name="keyword">keyword</param>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SearchCompaniesAC(string keyword)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The keyword string is passed as-is; any wildcard handling happens in the statement.
            return mapper.QueryForList<Entidad>("SearchCompaniesAC", keyword);
        }
        #endregion

        #region SelectCompaniesByIds
        /// <summary>
        /// SelectCompaniesByIds
        /// </summary>
        /// <param name="ids">ids</param>
        /// <returns>IList(Entidad)</returns>
        public IList<Entidad> SelectCompaniesByIds(int ids)
        {
            if (mapper == null)

                mapper = Mapper.Instance();
            // A single int is the parameter object for this list query.
            return mapper.QueryForList<Entidad>("SelectCompaniesByIds", ids);
        }


        #endregion

    }
}
