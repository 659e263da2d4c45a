/*
 * Reads and updates the links between parts and suppliers or customers, records cost history when
 * a link is saved with a currency and cost, and moves link data to and from web-service XML. Each
 * method builds a fresh PartsXSupplierDAL, points it at the mapper inherited from GenericBLL, and
 * then either calls it directly or wraps the call in a transaction on that same mapper. The mapper
 * and the login info li are the shared state: li fills in the company for finders that arrive with
 * a negative company id and is passed on to every helper BLL built here. Where a transaction is
 * used, the order is BeginTransaction, DAL call, CommitTransaction, and only then any cost-history
 * insert. Failures roll back only when the mapper reports an open session, then propagate either
 * unchanged or wrapped in SupplyTrackUnhandledException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using SupplyTrack.Exceptions;
using System.Data;
using System.Xml;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;
using XmlV2Class;
using XmlV2Class.Logistic_Invoice;
using XmlV2Class.Purchase_Order;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Relies on members of GenericBLL: mapper (the data session every DAL here is pointed at), li
    /// (the login info supplying company, culture and login), and Connection (used when wrapping
    /// unexpected errors).
    /// </summary>
    public class PartsXSupplierBLL : GenericBLL<PartsXSupplier, PartsXSupplierDAL, Int32, PartsXSupplierFinder>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PartsXSupplierBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {

        }

        #region METHODS

        /// <summary>
        /// Actualiza un Elemento existente
        /// </summary>
        /// <param name="parte">el objeto a actualizar</param>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual void UpdatePartSupplier(PartsXSupplier part)
        {
            // Setting Map hands the DAL this object's mapper, so the DAL call runs through the
            // session on which the transaction below is begun and committed.
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                this.mapper.BeginTransaction();
                genDAL.UpdatePartSupplier(part);
                this.mapper.CommitTransaction();

                // Decides whether a cost-history row is written. A null IdCurrency makes the
                // lifted comparison IdCurrency > 0 false, so nothing is recorded. For example,
                // IdCurrency 2 with Cost 0 records a row with cost 0, while IdCurrency 2 with Cost
                // -1 records nothing.
                if (part.IdCurrency > 0 && part.IdCurrency != null && part.Cost >= 0)
                {
                    HistoricalCost h = new HistoricalCost();
                    // The history row goes through a separate HistoricalCostBLL built from the
                    // same login info, and it is written after the commit above rather than inside
                    // that transaction.
                    HistoricalCostBLL hBLL = new HistoricalCostBLL(this.li);
                    h.IdCurrency = (Int32)part.IdCurrency;
                    h.Cost = (decimal)part.Cost;
                    // The history row is keyed by the part and supplier ids carried on the saved
                    // object, so both must already be set on part.
                    h.IdPart = part.IdParte;
                    h.IdSupplier = part.IdProveedor;
                    hBLL.Insert(h);
                }

            }
            catch (Exception ex)
            {
                // IsSessionStarted guards the rollback, so it is attempted only while the mapper
                // still has an open session. The same exception object is then rethrown to the
                // caller.
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Actualiza   un Elemento existente
        /// </summary>
        /// <param name="parte">el objeto actualizar</param>
        public virtual void UpdatePart(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Runs the single DAL update inside its own transaction. Unlike UpdatePartSupplier
                // and Update, it writes no cost history.
                this.mapper.BeginTransaction();

                genDAL.UpdatePart(gen);

                this.mapper.CommitTransaction();


            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Actualiza   un Elemento existente, pero busca por Número de Parte y no por IdParte
        /// </summary>
        /// <param name="parte">el objeto actualizar</param>
        public virtual void UpdatePartByNumber(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Follows the same begin, update, commit, roll back on failure sequence as
                // UpdatePart. Only the DAL method differs.
                this.mapper.BeginTransaction();

                genDAL.UpdatePartByNumber(gen);

                this.mapper.CommitTransaction();


            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Actualiza todos los proveedores de la lista
        /// </summary>
        /// <param name="parte">el objeto actualizar</param>
        public virtual void UpdateAllParts(IList<PartsXSupplier> list)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // The whole list is handed to the DAL inside one transaction, so an exception
                // raised while processing any item reaches the catch and rolls back the batch as
                // one unit.
                this.mapper.BeginTransaction();

                genDAL.UpdateAllParts(list);

                this.mapper.CommitTransaction();


            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
        }
        /// <summary>
        /// Selecciona el Id parteXsupplier a partir de la informacion ingresada por teclado
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public PartsXSupplier SelectPartXSupplierIdCompany(PartsXSupplierFinder finder)
        {
            IList<PartsXSupplier> list;

            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;

            // A negative company id means none was given, and it is replaced with the logged-in
            // company. This changes the caller's finder object. A value of 0 is not negative, so
            // it is kept as 0.
            if (finder.IdCompania < 0)
                finder.IdCompania = this.li.IdCompany;

            list = genDAL.SelectIdPartXSupplier(finder);

            // Returns the first row in whatever order the DAL yields, or null when nothing
            // matched. Any further matches are ignored.
            if (list.Count > 0)
                return list[0];

            return null;
        }
        /// <summary>
        /// Selecciona el Id ModelXsupplier a partir de la informacion ingresada por teclado
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public PartsXSupplier SelectModelXCustomer(PartsXSupplierFinder finder)
        {
            IList<PartsXSupplier> list;

            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;

            // Uses the same negative-company default as SelectPartXSupplierIdCompany before asking
            // the DAL for the model-by-customer rows.
            if (finder.IdCompania < 0)
                finder.IdCompania = this.li.IdCompany;

            list = genDAL.SelectModelXCustomer(finder);

            // Returns the first match or null. The caller cannot tell whether several rows
            // matched.
            if (list.Count > 0)
                return list[0];

            return null;
        }
        /// <summary>
        /// Selecciona Todos los campos de partXSupplier a partir de la informacion dada
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public PartsXSupplier SelectAllPart(PartsXSupplierFinder finder)
        {
            PartsXSupplier list;

            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;

            // Applies the same company default as the other finders. The DAL's single result is
            // returned as is, with no list handling here.
            if (finder.IdCompania < 0)
                finder.IdCompania = this.li.IdCompany;

            list = genDAL.SelectAllPart(finder);

            return list;
        }

        /// <summary>
        /// Selecciona la información del Part-Supplier por su número
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public PartsXSupplier SelectByPartNumber(PartsXSupplier finder)
        {
            PartsXSupplier list;

            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;

            // Here a PartsXSupplier entity serves as the finder, and its IdCompania gets the same
            // negative-value default.
            if (finder.IdCompania < 0)
                finder.IdCompania = this.li.IdCompany;

            list = genDAL.SelectByPartNumber(finder);

            return list;
        }
        /// <summary>
        /// Selecciona el Id parteXsupplier a partir de la informacion ingresada por teclado y validando que no tenga una
        /// solicitud pendiente de liberacion
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public PartsXSupplier SelectValidPartXSupplier(PartsXSupplierFinder finder)
        {
            IList<PartsXSupplier> list;

            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;

            // Applies the company default before asking for matches. The pending-release check
            // described in the summary is left to the DAL query.
            if (finder.IdCompania < 0)
                finder.IdCompania = this.li.IdCompany;

            list = genDAL.SelectValidPartXSupplier(finder);

            // Returns the first valid match or null.
            if (list.Count > 0)
                return list[0];

            return null;
        }

        public PartsXSupplier SelectByIdReleaseDetail(Int32 idReleaseDetail)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            PartsXSupplier returnObject = new PartsXSupplier();
            PartsXSupplierFinder finder = new PartsXSupplierFinder();
            // The lookup key is the release detail id together with the caller's culture from the
            // login info. No company id is set on this finder.
            finder.IdReleaseDetail = idReleaseDetail;
            finder.Culture = this.li.Culture;

            genDAL.Map = this.mapper;

            try
            {
                // Runs without a transaction of its own, so the read uses whatever session state
                // the shared mapper currently has.
                returnObject = genDAL.SelectByIdReleaseDetail(finder);
            }
            catch (SupplyTrackException stex)
            {
                // Application exceptions of type SupplyTrackException are passed through
                // unchanged. Only other exceptions get wrapped below.
                throw stex;
            }
            catch (Exception genericEx)
            {
                // Wraps the unexpected error with the connection, the login name and the current
                // request URL. It reads HttpContext.Current.Request, so this path relies on
                // running inside a web request.
                throw new SupplyTrackUnhandledException(genericEx, this.Connection,
                    this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return returnObject;
        }

        /// <summary>
        /// Verifica si existe un País valido asignado a un partXSupplier en especifico por Proveedor y PartNumber
        /// </summary>
        /// <param name="idSupplier">Id del Proveedor</param>
        /// <param name="partNumber">Numero de Parte</param>
        /// <returns></returns>
        public PartsXSupplier IsValidPartXSupplier(Int32 idSupplier, String partNumber)
        {
            IList<PartsXSupplier> list;
            PartsXSupplier returnObject = null;
            PartsXSupplierFinder partFinder;

            partFinder = new PartsXSupplierFinder();
            partFinder.IdProveedor = idSupplier;
            partFinder.SupplierPartNumber = partNumber;
            // Goes through the public SelectPartXSupplierFull, so the lookup gets its own
            // transaction and error wrapping. No company id is set on the finder, and none is
            // defaulted.
            list = this.SelectPartXSupplierFull(partFinder);

            // A null or empty result leaves returnObject null. Otherwise the first matching link
            // is returned, so callers test the result against null.
            if (list != null && list.Count > 0)
            {
                returnObject = list[0];
            }

            return returnObject;
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual IList<PartsXSupplier> SelectPartXSupplierFull(PartsXSupplierFinder finder)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            IList<PartsXSupplier> ResultLog = null;
            try
            {
                // Even this read is wrapped in a begin and commit pair on the shared mapper. A
                // caller that already began a transaction on the same mapper is therefore affected
                // by this call.
                this.mapper.BeginTransaction();

                ResultLog = genDAL.SelectPartXSupplierFull(finder);

                this.mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                // Both catch branches roll back an open session first. A SupplyTrackException is
                // then rethrown unchanged, while anything else is wrapped with the connection,
                // login and request URL.
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception genericEx)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(genericEx, this.Connection,
                    this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return ResultLog;
        }

        public PartsXSupplier SelectIdPartXSupplierOnly(PartsXSupplierFinder finder)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            PartsXSupplier ResultLog = null;
            try
            {
                // Uses the same exception policy as SelectPartXSupplierFull but opens no
                // transaction. A failure therefore leaves the mapper's session as it was.
                ResultLog = genDAL.SelectIdPartXSupplierOnly(finder);
            }
            catch (SupplyTrackException stex)
            {
                throw stex;
            }
            catch (Exception genericEx)
            {
                throw new SupplyTrackUnhandledException(genericEx, this.Connection,
                    this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return ResultLog;
        }

        /// <summary>
        /// Seleccionar la lista de proveedores que tiene restringido el acceso a una parte
        /// </summary>
        public virtual IList<Entidad> SelectRestrictedListSuppliersXPart(PartsXSupplierFinder finder)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            IList<Entidad> ResultLog = null;
            try
            {
                this.mapper.BeginTransaction();

                // Returns Entidad rows rather than link rows, and the read is wrapped in a
                // transaction with the same rollback and wrapping rules as
                // SelectPartXSupplierFull.
                ResultLog = genDAL.SelectRestrictedListSuppliersXPart(finder);

                this.mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception genericEx)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(genericEx, this.Connection,
                    this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return ResultLog;
        }

        /// <summary>
        /// Verifica que existan partes asignadas a la entidad
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public IList<PartsXSupplier> SelectPartsByCompany(PartsXSupplierFinder finder)
        {            
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;

            // Defaults a negative company id to the logged-in company, then returns the DAL list
            // directly without error handling, so any exception reaches the caller unwrapped.
            if (finder.IdCompania < 0)
                finder.IdCompania = this.li.IdCompany;

            return genDAL.SelectPartsByCompany(finder);
        }

        /// <summary>
        /// Verifica que existan partes asignadas a la entidad
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public IList<PartsXSupplier> SelectPartsById(PartsXSupplierFinder finder)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;

            // Uses the same company default and direct return as SelectPartsByCompany, with only
            // the DAL query differing.
            if (finder.IdCompania < 0)
                finder.IdCompania = this.li.IdCompany;

            return genDAL.SelectPartsById(finder);
        }

        public IList<PartsXSupplier> SelectOtherCountrysXSupplier(PartsXSupplierFinder finder)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            // Passes the finder through untouched. Unlike the finders above, no company default is
            // applied here.
            return genDAL.SelectOtherCountrysXSupplier(finder);
        }

        public Int32 IsCalculatedPercentageGTassignedPercentage(int idPurchaseOrder, String companyPartNumber)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;

            PartsXSupplierFinder finder = new PartsXSupplierFinder();
            finder.IdPurchaseOrder = idPurchaseOrder;
            // The company is always taken from the login info here, regardless of any value the
            // caller might want. Only the order id and the company part number come from the
            // arguments.
            finder.IdCompania = this.li.IdCompany;
            finder.CompanyPartNumber = companyPartNumber;

            // Returns the DAL's integer result unchanged.
            return genDAL.IsCalculatedPercentageGTassignedPercentage(finder);
        }

        //Selecciona el porcentaje restante cuando se modifica una orden. 
        public Int32 SelectRemainingPercentageByPart(Int32 IdParte, Int32 IdProveedor)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;

            // Only part and supplier ids are set on this finder, so the query is not narrowed by
            // company here.
            PartsXSupplierFinder finder = new PartsXSupplierFinder();
            finder.IdParte = IdParte;
            finder.IdProveedor = IdProveedor;

            return genDAL.SelectRemainingPercentageByPart(finder);
        }

        /// <summary>
        /// Actualiza el campo DaysMaxInReleases de la tabla PartsXSupplier
        /// </summary>
        /// <param name="parte">el objeto actualizar</param>
        public void UpdateMaxRelease(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Opens no transaction. The update runs in whatever session the mapper holds, and
                // on failure an open session is rolled back even when a caller began it.
                genDAL.UpdateMaxRelease(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }

        }

        public void UpdateMaxReleaseByManager(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Same pattern as UpdateMaxRelease, delegating to the DAL's manager variant of the
                // release-days update.
                genDAL.UpdateMaxReleaseByManager(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }

        }
        /// <summary>
        /// Actualiza el campo DaysMaxInMaxMinReleases de la tabla PartsXSupplier
        /// </summary>
        /// <param name="parte">el objeto actualizar</param>
        public void UpdateMaxMaxMin(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Same no-transaction pattern. A failure rolls back any session open on the shared
                // mapper before rethrowing.
                genDAL.UpdateMaxMaxMin(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }

        }

        public void UpdateMaxMaxMinByManager(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Manager variant of UpdateMaxMaxMin, with identical error handling.
                genDAL.UpdateMaxMaxMinByManager(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }

        }
        /// <summary>
        /// Actualiza el campo ToleranceInReleases de la tabla PartsXSupplier
        /// </summary>        
        /// <param name="parte">el objeto actualizar</param>
        public void UpdateToleranceRelease(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Same pattern as the other single-field updates. Any transaction scope has to
                // come from the caller.
                genDAL.UpdateToleranceRelease(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Actualiza el campo ToleranceInMaxMinReleases de la tabla PartsXSupplier
        /// </summary>        
        /// <param name="parte">el objeto actualizar</param>
        public void UpdateToleranceMaxMin(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Same pattern as UpdateToleranceRelease, with only the DAL method differing.
                genDAL.UpdateToleranceMaxMin(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
        }
        /// <summary>
        /// Actualiza el campo DaysMaxInReleases de la tabla PartsXSupplier POR PAIS
        /// </summary>
        /// <param name="parte">el objeto actualizar</param>
        public void UpdateMaxReleaseByCountry(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Per-country variant of UpdateMaxRelease. How the country narrows the update is
                // up to the DAL statement.
                genDAL.UpdateMaxReleaseByCountry(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }

        }

        /// <summary>
        /// Actualiza el campo DaysMaxInMaxMinReleases de la tabla PartsXSupplier POR PAIS
        /// </summary>
        /// <param name="parte">el objeto actualizar</param>
        public void UpdateMaxMaxMinByCountry(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Per-country variant of UpdateMaxMaxMin, with the same rollback-then-rethrow
                // handling.
                genDAL.UpdateMaxMaxMinByCountry(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }

        }
        /// <summary>
        /// Actualiza el campo ToleranceInReleases de la tabla PartsXSupplier POR PAIS
        /// </summary>        
        /// <param name="parte">el objeto actualizar</param>
        public void UpdateToleranceReleaseByCountry(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Per-country variant of UpdateToleranceRelease.
                genDAL.UpdateToleranceReleaseByCountry(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
        }
        /// <summary>
        /// Actualiza el campo ToleranceInMaxMinReleases de la tabla PartsXSupplier POR PAIS
        /// </summary>        
        /// <param name="parte">el objeto actualizar</param>
        public void UpdateToleranceMaxMinByCountry(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Per-country variant of UpdateToleranceMaxMin.
                genDAL.UpdateToleranceMaxMinByCountry(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
        }
        /// <summary>
        /// Actualiza el campo DaysMaxInReleases de la tabla PartsXSupplierBy
        /// </summary>
        /// <param name="parte">el objeto actualizar</param>
        public void UpdateMaxReleaseBy(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Same single-field update pattern, delegating to the DAL's UpdateMaxReleaseBy.
                genDAL.UpdateMaxReleaseBy(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }

        }

        /// <summary>
        /// Actualiza el campo DaysMaxInMaxMinReleases de la tabla PartsXSupplierBy
        /// </summary>
        /// <param name="parte">el objeto actualizar</param>
        public void UpdateMaxMaxMinBy(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Same pattern, delegating to UpdateMaxMaxMinBy.
                genDAL.UpdateMaxMaxMinBy(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }

        }
        /// <summary>
        /// Actualiza el campo ToleranceInReleases de la tabla PartsXSupplierBy
        /// </summary>        
        /// <param name="parte">el objeto actualizar</param>
        public void UpdateToleranceReleaseBy(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Same pattern, delegating to UpdateToleranceReleaseBy.
                genDAL.UpdateToleranceReleaseBy(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
        }
        /// <summary>
        /// Actualiza el campo ToleranceInMaxMinReleases de la tabla PartsXSupplierBy
        /// </summary>        
        /// <param name="parte">el objeto actualizar</param>
        public void UpdateToleranceMaxMinBy(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Same pattern, delegating to UpdateToleranceMaxMinBy.
                genDAL.UpdateToleranceMaxMinBy(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
        }
        /// <summary>
        /// Selecciona PartesXProveedor a partir de IdParteProveedor
        /// </summary>
        /// <returns> PartesXProveedor</returns>
        public PartsXSupplier SelectByIdParteproveedor(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Returns the DAL's row directly. Although this is a read, a failure still rolls
                // back any open session on the shared mapper.
                return genDAL.SelectByIdParteproveedor(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }

        }

        /// <summary>
        /// Selecciona PartesXProveedor por país
        /// </summary>
        /// <returns> PartesXProveedor</returns>
        public IList<PartsXSupplier> SelectPartsByCountry(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Returns the DAL list directly, with the same rollback-on-failure handling as
                // SelectByIdParteproveedor.
                return genDAL.SelectPartsByCountry(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }

        }        
        public PartsXSupplier UpdateMaxReleaseByCountryByManager(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Unlike the void update methods, this one returns the PartsXSupplier object the
                // DAL produces for the per-country manager update.
                return genDAL.UpdateMaxReleaseByCountryByManager(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }

        }

        public PartsXSupplier UpdateMaxMaxMinByCountryByManager(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Returns the DAL's object for the per-country manager update of the max-min days.
                // Error handling matches the other update methods.
                return genDAL.UpdateMaxMaxMinByCountryByManager(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }

        }

        public void UpdateMaxMaxMinByManagerBy(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Void counterpart delegating to UpdateMaxMaxMinByManagerBy, with the same
                // rollback-then-rethrow handling.
                genDAL.UpdateMaxMaxMinByManagerBy(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }

        }

        public void UpdateMaxReleaseByManagerBy(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                // Void counterpart delegating to UpdateMaxReleaseByManagerBy.
                genDAL.UpdateMaxReleaseByManagerBy(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }

        }

        public PartsXSupplier SelectDaysNotification(PartsXSupplierFinder finder)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            // Plain pass-through with no transaction and no catch, so any exception reaches the
            // caller unwrapped.
            return genDAL.SelectDaysNotification(finder);
        }

        public PartsXSupplier SelectPartOfRelease(PartsXSupplierFinder finder)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            // Pass-through lookup of the link tied to a release, selected by whatever the finder
            // carries.
            return genDAL.SelectPartOfRelease(finder);
        }

        public PartsXSupplier SelectPartOfOrderDetail(PartsXSupplierFinder finder)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            // Pass-through lookup of the link tied to an order detail.
            return genDAL.SelectPartOfOrderDetail(finder);
        }

        public Int32 InsertObjectPartSupplierForServices(PartsXSupplier obj)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            // Inserts directly through the DAL, without a transaction and without the cost-history
            // row that Insert writes.
            return genDAL.InsertObjectPartSupplierForServices(obj);
        }    

        /// <summary>
        /// Crea una nueva Partess
        /// </summary>
        /// <param name="parte">el objeto a crear</param>
        /// <returns>el Id del nuevo objeto</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, true)]
        public override Int32 Insert(PartsXSupplier part)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            // Stays -1 only if the DAL itself returns -1. When the insert fails the method throws
            // instead of returning.
            Int32 insertedId = -1;

            try
            {
                this.mapper.BeginTransaction();

                insertedId = genDAL.Insert(part);
                // The commit comes before the history insert, so the new link is persisted before
                // its cost history is attempted.
                this.mapper.CommitTransaction();


                // Uses the same gate as UpdatePartSupplier: a positive currency id and a
                // non-negative cost.
                if (part.IdCurrency > 0 && part.IdCurrency != null && part.Cost >= 0)
                {
                    HistoricalCost h = new HistoricalCost();
                    HistoricalCostBLL hBLL = new HistoricalCostBLL(this.li);
                    h.IdCurrency = (Int32)part.IdCurrency;
                    h.Cost = (decimal)part.Cost;
                    // The history uses part.IdParte and part.IdProveedor from the argument, not
                    // insertedId, which is the id of the new link row.
                    h.IdPart = part.IdParte;
                    h.IdSupplier = part.IdProveedor;
                    hBLL.Insert(h);
                }
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }

            return insertedId;
        }


        /// <summary>
        /// Actualiza   un Elemento existente
        /// </summary>
        /// <param name="parte">el objeto actualizar</param>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, true)]
        public void Update(PartsXSupplier part)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            try
            {
                this.mapper.BeginTransaction();

                // Calls the DAL's Update, unlike UpdatePartSupplier which calls
                // UpdatePartSupplier. The transaction and cost-history handling after it are the
                // same.
                genDAL.Update(part);

                this.mapper.CommitTransaction();

                if (part.IdCurrency > 0 && part.IdCurrency != null && part.Cost >= 0)
                {
                    HistoricalCost h = new HistoricalCost();
                    HistoricalCostBLL hBLL = new HistoricalCostBLL(this.li);
                    h.IdCurrency = (Int32)part.IdCurrency;
                    h.Cost = (decimal)part.Cost;
                    h.IdPart = part.IdParte;
                    h.IdSupplier = part.IdProveedor;
                    hBLL.Insert(h);
                }

            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
        }

        public void UpdatebyPartXSupplierDaysNotificationReleases(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;

            try
            {
                // Uses the same no-transaction pattern as the single-field updates, with any open
                // session rolled back on failure.
                genDAL.UpdatebyPartXSupplierDaysNotificationReleases(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }

        }

        public void UpdatebyRegionShippingNoticeBefore(PartsXSupplier gen)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;

            try
            {
                // Same pattern as UpdatebyPartXSupplierDaysNotificationReleases.
                genDAL.UpdatebyRegionShippingNoticeBefore(gen);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
        }

        public IList<PartsXSupplier> SelectPartsbyRegion(PartsXSupplier finder)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            // Pass-through taking an entity as the filter. Its Condition sibling below takes a
            // PartsXSupplierFinder instead.
            return genDAL.SelectPartsbyRegion(finder);
        }

        public IList<PartsXSupplier> SelectPartsbyRegionCondition(PartsXSupplierFinder finder)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            return genDAL.SelectPartsbyRegionCondition(finder);
        }

        public IList<PartsXSupplier> SelectPartsbyRegionShippingNoticeBefore(PartsXSupplierFinder finder)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            // Pass-through with no company defaulting and no error handling.
            return genDAL.SelectPartsbyRegionShippingNoticeBefore(finder);
        }

        public IList<PartsXSupplier> SelectNationalImpoParts(PartsXSupplier finder)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            // Pass-through taking an entity as the filter. SelectNationalImpoPartsCondition takes
            // a finder instead.
            return genDAL.SelectNationalImpoParts(finder);
        }

        public IList<PartsXSupplier> SelectNationalImpoPartsCondition(PartsXSupplierFinder finder)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            genDAL.Map = this.mapper;
            return genDAL.SelectNationalImpoPartsCondition(finder);
        }

        public Int32 SelectIdCarrier(Int32 IdParte, Int32 IdProveedor)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();

            PartsXSupplierFinder finder = new PartsXSupplierFinder();
            finder.IdParte = IdParte;
            // Only part and supplier ids identify the link whose carrier is read.
            finder.IdProveedor = IdProveedor;

            genDAL.Map = this.mapper;

            PartsXSupplier obj = genDAL.SelectIdCarrier(finder);
            // Returns the IdCarrier of the single row the DAL found for that part and supplier.
            Int32 carrier = obj.IdCarrier;

            return carrier;
        }

        /// <summary>
        /// Turns one ServiceBySupplier node from an invoice message into a part-supplier record. It
        /// resolves the existing link id and the purchaser's user number, then hands everything to
        /// clsPartes.AplicarPartesProveedor. The XML supplies only the supplier part number, a
        /// description and the seller's identity, and every other field is sent with a placeholder
        /// value.
        /// </summary>
        public ResultObjects LoadNodoXML(Int32 idCompany, Int32 idSupplier,
            Int32 idParte, XmlV2Class.Logistic_Invoice.ServiceBySupplier NodoServiceBySupplier, 
            LoginInfo objLoginInfo, Int32 idLogWebService)
        {
            try
            {
                ResultObjects objResult = new ResultObjects();

                String SupplyTrackPartNumber = string.Empty;
                Int32 IdEntidad = -1;
                Int32 tipoEntidad = -1;
                Int32 insertedPartSupplier = -1;
                decimal Cost = 0;
                Int32 IdCurrency = -1;
                // These placeholders (-1 ids, int.MinValue numbers, MinValue dates, empty strings,
                // zero cost and stock) are sent unchanged to AplicarPartesProveedor, since nothing
                // in this method assigns them again.
                double IlimitedReleases = int.MinValue;
                double MinInventory = int.MinValue;
                double MaxInventory = int.MinValue;
                double ToleranceMaxMin = int.MinValue;
                String MethodOfValuation = string.Empty;
                String NumEmpleado = string.Empty;
                Int32 IdPais = -1;
                Int32 IdStatus = -1;
                Int32 MaxReleaseReplenishments = 0;
                Int32 IdLogWs = -1;
                DateTime CreationDate = DateTime.MinValue;
                String ccCompras = string.Empty;
                DateTime ExportImportDate = DateTime.MinValue;
                String nombreCompleto = string.Empty;
                String Importador = string.Empty;
                String Exportador = string.Empty;
                String Carrier = string.Empty;
                Int32 IdCarrier = -1, IdStatusVM = -1;
                String PedimentoA1_75 = string.Empty;
                DateTime Fecha_PedimentoA1_75 = DateTime.MinValue;
                DateTime Fecha_Pago_IGI = DateTime.MinValue;
                int IdPart_Supplier = Int32.MinValue;

                PartsXSupplierDAL partSupplierDAL = new PartsXSupplierDAL();
                PartsXSupplierFinder p_Finder = new PartsXSupplierFinder();
                
                p_Finder.IdProveedor = idSupplier;
                p_Finder.IdParte = idParte;
                
                // Looks up an existing link for this supplier and part so that the record is
                // applied against its id when one exists.
                PartsXSupplier objPartXSupplier = partSupplierDAL.SelectPartBySupplier(p_Finder);
                
                // When no link exists, IdPart_Supplier stays Int32.MinValue, and that value is
                // what AplicarPartesProveedor receives.
                if (objPartXSupplier != null)
                    IdPart_Supplier = objPartXSupplier.IdParteProveedor;

                decimal Stock = (decimal)0.00;
                // Reads the first occurrence of each node. The supplier part number comes from
                // Number and the second text from the first Description2 DisplayDescription.
                String PartNumber_Supplier = NodoServiceBySupplier.Number.First.Value;
                String Part_NumberBySupplier = NodoServiceBySupplier.Description2.First.DisplayDescription.Value;

                /* Obteniendo el ID del usuario en la base */
                EntidadBLL entidadBLL = new EntidadBLL(objLoginInfo);
                // The company entity supplies NumeroEntidad for the login check. When the entity
                // is not found the check is skipped, NumPurchaser stays empty, and a user is
                // created below.
                Entidad objEntidad = entidadBLL.Select(idCompany);
                String NumPurchaser = string.Empty;
                if (objEntidad != null)
                    NumPurchaser = WebServiceValidation.ValidLogin(
                        NodoServiceBySupplier.Seller.First.eMail.Value, objEntidad.NumeroEntidad);
                
                // An empty or null result from ValidLogin is treated like a missing entity: a user
                // is created from the seller's data and the value createUser returns becomes the
                // purchaser number.
                if (String.IsNullOrEmpty(NumPurchaser))
                {
                    UserBLL userbll = new UserBLL(objLoginInfo);

                    // The display name is the seller's first and last name joined by one space,
                    // for example FirstName X and LastName Y give X Y.
                    string Name = NodoServiceBySupplier.Seller.First.FirstName.Value + " " + NodoServiceBySupplier.Seller.First.LastName.Value;

                    NumPurchaser = userbll.createUser(NodoServiceBySupplier.Seller.First.eMail.Value, Name, idCompany, true, true, "");
                }

                //ENDS - Obteniendo el ID del usuario en la base

                objResult.IdObject = clsPartes.AplicarPartesProveedor(
                            ApplicationSettings.ConnectionString,
                            IdPart_Supplier,
                            idParte,
                            idSupplier,
                            PartNumber_Supplier,
                            SupplyTrackPartNumber,
                            IdEntidad,
                            tipoEntidad,
                            Part_NumberBySupplier,
                            "P",
                            insertedPartSupplier,
                            Cost,
                            IdCurrency,
                            IlimitedReleases,
                            MinInventory,
                            MaxInventory,
                            ToleranceMaxMin,
                            MethodOfValuation,
                            NumEmpleado,
                            IdPais,
                            IdStatus,
                            Stock,
                            MaxReleaseReplenishments,
                            IdLogWs,
                            CreationDate,
                            ccCompras,
                            ExportImportDate,
                            NumPurchaser, // NumBuyer
                            nombreCompleto,
                            Importador,
                            Exportador,
                            Carrier,
                            string.Empty,
                            IdCarrier,
                            IdStatusVM,
                            PedimentoA1_75,
                            Fecha_PedimentoA1_75,
                            Fecha_Pago_IGI
                            );
                // IdObject holds whatever AplicarPartesProveedor returned for the call above. That
                // call gets the configured connection string rather than this object's mapper, so
                // its work runs outside any transaction opened here.
                return objResult;
            }
            catch (Exception ex)
            {
                // Any failure, including one from user creation, surfaces as a plain Exception
                // that carries only the original message.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Wraps a single part-by-supplier node in a new document so it can go through the same
        /// LoadXML path as a full message.
        /// </summary>
        public ResultObjects LoadNodoXML(System.Xml.XmlNode xmlPartBySupplier, LoginInfo objLoginInfo, Int32 idLogWebService, WSTransferParam objWSTransferParam, String SupplierType, Char PartType)
        {
            XmlDocument MyNewXML = new XmlDocument();

            // Builds PartsBySupplier containing Company, and Company holds a Type element with the
            // supplier type text followed by the imported node.
            XmlElement root = MyNewXML.CreateElement("PartsBySupplier");
            MyNewXML.AppendChild(root);

            XmlElement xmlCompany = MyNewXML.CreateElement("Company");
            root.AppendChild(xmlCompany);

            XmlElement xmlType = MyNewXML.CreateElement("Type");
            xmlType.InnerText = SupplierType;
            xmlCompany.AppendChild(xmlType);

            //Importamos el nodo "PartBySupplier" y lo anexamos como subnodo de "xmlCompany"
            XmlNode importNode = xmlCompany.OwnerDocument.ImportNode(xmlPartBySupplier, true);
            // ImportNode has already deep-copied the node into MyNewXML. Appending a node owned by
            // a different XmlDocument directly would throw, which is why the import is done first.
            xmlCompany.AppendChild(importNode);                                    

            // The web-service log id, transfer parameters and part type are forwarded unchanged.
            ResultObjects Result = LoadXML(MyNewXML, objLoginInfo, idLogWebService, objWSTransferParam, PartType);            
            return Result;
        }

        public ResultObjects LoadXML(XmlDocument xmlDoc, LoginInfo objLoginInfo, Int32 idLogWebService, WSTransferParam objWSTransferParam, Char PartType)
        {
            ResultObjects objResult = new ResultObjects();
            OrdenCompraBLL ordenBLL        = new OrdenCompraBLL(objLoginInfo);
            
            XmlDocument MyNewXML;

            MyNewXML = new XmlDocument();
            // Works on a fresh copy parsed from the caller's InnerXml, so the caller's document is
            // not changed.
            MyNewXML.LoadXml(xmlDoc.InnerXml);

            XmlV2Class.Part_by_Supplier.Part_by_Supplier objPart_by_Supplier = XmlV2Class.Part_by_Supplier.Part_by_Supplier.LoadFromString(MyNewXML.InnerText);

            // Crear Log
            XmlV2Class.Purchase_Order.Log objLogComp = ordenBLL.CreateLog("PartBySupplier");

            // The descendant axis picks the first Company element in document order, wherever it
            // is nested. Later Company elements are not visited.
            XmlNode xnCompany = MyNewXML.SelectSingleNode("descendant::Company");

            // Each child of that Company is passed to OrdenCompraBLL.ProcessesPartBySupplier
            // together with the shared log created above, the web-service log id and the part
            // type.
            foreach (XmlV2Class.Purchase_Order.PartBySupplier objCompany in xnCompany)
            {
                // Procesar partes por proveedor
                ordenBLL.ProcessesPartBySupplier(objCompany, objLogComp, idLogWebService, PartType);
            }

            return objResult;
        }

        public void UpdateCustomBroker(PartsXSupplier obj)
        {
            try
            {
                PartsXSupplierDAL partsXSupplierDAL = new PartsXSupplierDAL();
                // The broker update is wrapped in begin and commit on the shared mapper, and an
                // open session is rolled back if it fails.
                mapper.BeginTransaction();
                partsXSupplierDAL.UpdateCustomBroker(obj);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Fills the given prepedimento node from the first link found for the part and supplier,
        /// and returns the same node. When the part or the link does not exist, the node comes back
        /// unchanged.
        /// </summary>
        public XmlV2Class.Prepedimento.PartBySupplier GetPartBySupplierNode(Int32 p_IdParte, Int32 p_IdProveedor, XmlV2Class.Prepedimento.PartBySupplier p_PartBySupplier)
        {
            ParteBLL objParteBLL = new ParteBLL(li);
            // A second instance built from the same login info performs the lookup, so
            // SelectPartXSupplierFull runs with its transaction on that instance's mapper.
            PartsXSupplierBLL objParteProvBLL = new PartsXSupplierBLL(li);
            Parte objParte = objParteBLL.Select(p_IdParte);
            IList<PartsXSupplier> lstPartXSupplier = null;
            PartsXSupplier objPartXSupplier = null;
            PartsXSupplierFinder PartsXSupplierFinder = null;

            if (objParte != null)
            {
                PartsXSupplierFinder = new PartsXSupplierFinder { IdProveedor = p_IdProveedor, IdParte = p_IdParte };
                // Goes through SelectPartXSupplierFull, so the lookup gets that method's
                // transaction and exception wrapping.
                lstPartXSupplier = objParteProvBLL.SelectPartXSupplierFull(PartsXSupplierFinder);

                if (lstPartXSupplier != null && lstPartXSupplier.Count > 0)
                {
                    objPartXSupplier = lstPartXSupplier[0];

                    p_PartBySupplier.CompanyNumber.Append().Value = objPartXSupplier.CompanyNumber;

                    p_PartBySupplier.CompanyPartNumber.Append().Value = objPartXSupplier.CompanyPartNumber;
                    
                    p_PartBySupplier.SupplierNumber.Append().Value = objPartXSupplier.SupplierNumber;

                    // Falls back to the company part number when the supplier has none. For
                    // example, SupplierPartNumber "" with CompanyPartNumber A-100 writes A-100.
                    if (objPartXSupplier.SupplierPartNumber == null || objPartXSupplier.SupplierPartNumber == "")
                        p_PartBySupplier.SupplierPartNumber.Append().Value = objPartXSupplier.CompanyPartNumber;
                    else
                        p_PartBySupplier.SupplierPartNumber.Append().Value = objPartXSupplier.SupplierPartNumber;


                    p_PartBySupplier.Description2.Append().Value = objPartXSupplier.Description;

                    String strEntity = string.Empty;
                    // 'P' becomes SUPPLIER and 'L' becomes CLIENT. Any other entity type leaves
                    // the Type2 value as an empty string.
                    switch (objPartXSupplier.TipoEntidad)
                    {
                        case 'P': strEntity = "SUPPLIER"; break;
                        case 'L': strEntity = "CLIENT"; break;
                    }

                    p_PartBySupplier.Type2.Append().Value = strEntity;
                    p_PartBySupplier.MethodOfValuation2.Append().Value = objPartXSupplier.MethodOfValuation;

                    CatalogoBLL catalogoBLL = new CatalogoBLL(li);
                    // The ISO country is StringVar3 of the catalog entry selected by the link's
                    // Pais, and it is left empty when no catalog entry is found.
                    Catalogo objCat = catalogoBLL.Select(objPartXSupplier.Pais);

                    String StrPais = string.Empty;
                    if (objCat != null)
                    {
                        StrPais = objCat.StringVar3;
                    }

                    p_PartBySupplier.ISOCountry.Append().Value = StrPais;
                    p_PartBySupplier.UnitPrice.Append().Value = objPartXSupplier.UnitPrice;

                    // A Currency2 child is appended only when the link has a currency. Otherwise
                    // the node gets no currency element.
                    if (objPartXSupplier.IdCurrency.HasValue)
                    {
                        Int32 IdCurrency = (Int32)objPartXSupplier.IdCurrency;
                        XmlV2Class.Prepedimento.Currency currency = p_PartBySupplier.Currency2.Append();
                        CatCurrencyBLL objCatCurrencyBLL = new CatCurrencyBLL(li);
                        objCatCurrencyBLL.GetCurrencyNode(currency, IdCurrency);
                    }

                    UserBLL objUserBLL = new UserBLL(li);
                    XmlV2Class.Prepedimento.User Buyer = p_PartBySupplier.BuyerUserName.Append();
                    // Buyer and planner user nodes are both appended, and GetUserNode fills them
                    // from IdPurchaser and IdPlanner.
                    objUserBLL.GetUserNode(objPartXSupplier.IdPurchaser, Buyer);

                    XmlV2Class.Prepedimento.User Planner = p_PartBySupplier.PlannerUserName.Append();
                    objUserBLL.GetUserNode(objPartXSupplier.IdPlanner, Planner);
                }
            }

            return p_PartBySupplier;
        }

        /// <summary>
        /// Customer-side twin of GetPartBySupplierNode. It uses the same lookup and mappings but
        /// writes model and customer element names.
        /// </summary>
        public XmlV2Class.Prepedimento.ModelByCustomer GetModelByCustomerNode(Int32 p_IdParte, Int32 p_IdCustomer, XmlV2Class.Prepedimento.ModelByCustomer p_ModelByCustomer)
        {
            ParteBLL objParteBLL = new ParteBLL(li);
            PartsXSupplierBLL objParteProvBLL = new PartsXSupplierBLL(li);

            Parte objParte = objParteBLL.Select(p_IdParte);

            IList<PartsXSupplier> lstPartXSupplier = null;
            PartsXSupplier objPartXSupplier = null;

            PartsXSupplierFinder PartsXSupplierFinder = null;

            if (objParte != null)
            {
                // The customer id goes into IdProveedor, so the same part-supplier lookup serves
                // customers.
                PartsXSupplierFinder = new PartsXSupplierFinder { IdProveedor = p_IdCustomer, IdParte = p_IdParte };
                lstPartXSupplier = objParteProvBLL.SelectPartXSupplierFull(PartsXSupplierFinder);

                if (lstPartXSupplier != null && lstPartXSupplier.Count > 0)
                {
                    objPartXSupplier = lstPartXSupplier[0];

                    p_ModelByCustomer.CompanyNumber.Append().Value = objPartXSupplier.CompanyNumber;

                    p_ModelByCustomer.CompanyModelNumber.Append().Value = objPartXSupplier.CompanyPartNumber;

                    p_ModelByCustomer.CustomerNumber.Append().Value = objPartXSupplier.SupplierNumber;

                    // Same fallback as the supplier node: an empty customer model number is
                    // replaced with the company part number.
                    if (objPartXSupplier.SupplierPartNumber == null || objPartXSupplier.SupplierPartNumber == "")
                        p_ModelByCustomer.CustomerModelNumber.Append().Value = objPartXSupplier.CompanyPartNumber;
                    else
                        p_ModelByCustomer.CustomerModelNumber.Append().Value = objPartXSupplier.SupplierPartNumber;


                    p_ModelByCustomer.Description2.Append().Value = objPartXSupplier.Description;

                    String strEntity = string.Empty;
                    // Same entity-type mapping as GetPartBySupplierNode, with an empty string for
                    // unmapped codes.
                    switch (objPartXSupplier.TipoEntidad)
                    {
                        case 'P': strEntity = "SUPPLIER"; break;
                        case 'L': strEntity = "CLIENT"; break;
                    }

                    p_ModelByCustomer.Type2.Append().Value = strEntity;
                    p_ModelByCustomer.MethodOfValuation2.Append().Value = objPartXSupplier.MethodOfValuation;

                    CatalogoBLL catalogoBLL = new CatalogoBLL(li);
                    // Same catalog lookup for the ISO country, using the link's Pais.
                    Catalogo objCat = catalogoBLL.Select(objPartXSupplier.Pais);

                    String StrPais = string.Empty;
                    if (objCat != null)
                    {
                        StrPais = objCat.StringVar3;
                    }

                    p_ModelByCustomer.ISOCountry.Append().Value = StrPais;
                    p_ModelByCustomer.UnitPrice.Append().Value = objPartXSupplier.UnitPrice;

                    if (objPartXSupplier.IdCurrency.HasValue)
                    {
                        Int32 IdCurrency = (Int32)objPartXSupplier.IdCurrency;
                        XmlV2Class.Prepedimento.Currency currency = p_ModelByCustomer.Currency2.Append();
                        CatCurrencyBLL objCatCurrencyBLL = new CatCurrencyBLL(li);
                        objCatCurrencyBLL.GetCurrencyNode(currency, IdCurrency);
                    }

                    UserBLL objUserBLL = new UserBLL(li);
                    XmlV2Class.Prepedimento.User Seller = p_ModelByCustomer.SellerUserName.Append();
                    // On the customer side, IdPurchaser fills the seller node and IdPlanner fills
                    // the customer-service node.
                    objUserBLL.GetUserNode(objPartXSupplier.IdPurchaser, Seller);

                    XmlV2Class.Prepedimento.User CustomerService = p_ModelByCustomer.CustomerServiceUserName.Append();
                    objUserBLL.GetUserNode(objPartXSupplier.IdPlanner, CustomerService);
                }
            }

            return p_ModelByCustomer;
        }

        public bool IsLinkedToOrderOrInvoice(Int32 idParteProveedor)
        {
            bool blnIsLinkedToOrderOrInvoice = false;
            PartsXSupplierDAL partsXSupplierDAL = new PartsXSupplierDAL();

            // Returns the DAL's answer unchanged, with no transaction or error handling around it.
            blnIsLinkedToOrderOrInvoice = partsXSupplierDAL.IsLinkedToOrderOrInvoice(idParteProveedor);
            return blnIsLinkedToOrderOrInvoice;
        }

        public PartsXSupplier SelectPaisUMCFromParteXProveedor(PartsXSupplierFinder finder)
        {
            PartsXSupplier obj = null;
            PartsXSupplierDAL partsXSupplierDAL = new PartsXSupplierDAL();
            // Pass-through lookup that returns the DAL's object for the finder unchanged.
            obj = partsXSupplierDAL.SelectPaisUMCFromParteXProveedor(finder);
            return obj;
        }

        public bool ExistPartXSupplier(PartsXSupplier obj)
        {
            bool blnResult = false;
            PartsXSupplierDAL partDAL = new PartsXSupplierDAL();
            // Returns the DAL's existence check for the given link unchanged.
            blnResult = partDAL.ExistPartXSupplier(obj);
            return blnResult;
        }

        public void UpdateIdPaisPartsXSupplierByIdParteProveedor(PartsXSupplier obj)
        {
            PartsXSupplierDAL partDAL = new PartsXSupplierDAL();
            // Direct DAL update with no transaction or catch, so failures propagate as thrown.
            partDAL.UpdateIdPaisPartsXSupplierByIdParteProveedor(obj);
        }

        public IList<PartsXSupplier> SelectPartsXSupplierCO(PartsXSupplier obj)
        {
            IList<PartsXSupplier> lstpartsXSupplier;
            PartsXSupplierDAL partDAL = new PartsXSupplierDAL();
            // Returns the DAL list unchanged.
            lstpartsXSupplier = partDAL.SelectPartsXSupplierCO(obj);
            return lstpartsXSupplier;
        }

        public PartsXSupplier SelectPartsXSupplierByIdParteProveedor(Int32 IdParteProveedor)
        {

            PartsXSupplierDAL partDAL = new PartsXSupplierDAL();
            // Direct lookup by link id with no transaction or wrapping.
            return partDAL.SelectPartsXSupplierByIdParteProveedor(IdParteProveedor);    
        }

        public void UpdateCertificateRSES(PartsXSupplier obj)
        {
            PartsXSupplierDAL partDAL = new PartsXSupplierDAL();
            // Direct DAL update. Any transaction must be managed by the caller.
            partDAL.UpdateCertificateRSES(obj);    
        }

        public void UpdateIdSpecialProgram(PartsXSupplier obj)
        {
            PartsXSupplierDAL partDAL = new PartsXSupplierDAL();
            // Direct DAL update with the same lack of transaction and catch.
            partDAL.UpdateIdSpecialProgram(obj);
        }

        public PartsXSupplier FindPartesXProveedorByUK(PartsXSupplierFinder finder)
        {
            PartsXSupplierDAL partDAL = new PartsXSupplierDAL();
            // Calls the DAL's full selection directly, so unlike IsValidPartXSupplier it opens no
            // transaction and does no exception wrapping.
            IList<PartsXSupplier> Result = partDAL.SelectPartXSupplierFull(finder);

            // Returns the first matching link or null.
            if (Result.Count > 0)
                return Result[0];

            return null;
        }

        public DataMassLoading_MaterialsSupplierCutomer SelectDataMassLoadingMaterialSC(DataMassLoading_MaterialsSupplierCutomer objDMLMaterial)
        {
            PartsXSupplierDAL partDAL = new PartsXSupplierDAL();
            // Pass-through for the mass-loading staging object.
            return partDAL.SelectDataMassLoadingMaterialSC(objDMLMaterial);
        }

        public void UpdateDataMassLoadingMaterialSC(DataMassLoading_MaterialsSupplierCutomer objDMLMaterial)
        {
            PartsXSupplierDAL partDAL = new PartsXSupplierDAL();
            // Pass-through update of a mass-loading staging row.
            partDAL.UpdateDataMassLoadingMaterialSC(objDMLMaterial);
        }

        public IList<DataMassLoading_MaterialsSupplierCutomer> SelectDMLMaterialSCByIdProcessingFile(Int32 IdProcessingFile)
        {
            PartsXSupplierDAL partDAL = new PartsXSupplierDAL();
            // Returns the staging rows for one processing file.
            return partDAL.SelectDMLMaterialSCByIdProcessingFile(IdProcessingFile);
        }

        public void DeleteDataMassLoadingMaterialSC(Int32 IdDataMassLoading_MaterialsSupplierCustomer)
        {
            PartsXSupplierDAL partDAL = new PartsXSupplierDAL();
            // Deletes one staging row by its id through the DAL.
            partDAL.DeleteDataMassLoadingMaterialSC(IdDataMassLoading_MaterialsSupplierCustomer);
        }

        public Int32 InsertPartSupplierDML(PartsXSupplier obj)
        {
            PartsXSupplierDAL partDAL = new PartsXSupplierDAL();
            Int32? intIdPartesXProveedorInserted = partDAL.InsertPartSupplierDML(obj);
            // A null id from the DAL is reported as -1. For example, a DAL result of 57 returns
            // 57, and no value returns -1.
            return (!intIdPartesXProveedorInserted.HasValue ? -1 : intIdPartesXProveedorInserted.Value);
        }

        public void UpdatePartSupplierDML(PartsXSupplier obj)
        {
            PartsXSupplierDAL partDAL = new PartsXSupplierDAL();
            // Direct DAL update of a mass-loaded link.
            partDAL.UpdatePartSupplierDML(obj);
        }

        public void UpdateMetodoValoracion(PartsXSupplier objParte)
        {
            PartsXSupplierDAL partDAL = new PartsXSupplierDAL();
            // Direct DAL update of the valuation method.
            partDAL.UpdateMetodoValoracion(objParte);
        }


        #endregion METHODS

        public IList<ObjectWS> SelectNumParteProveedorWS(PartsXSupplierFinder Finder)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            try
            {
                // Returns the web-service objects from the DAL directly.
                return genDAL.SelectNumParteProveedorWS(Finder);
            }
            catch (Exception e)
            {
                // An open session on the shared mapper is rolled back before the exception is
                // rethrown.
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw e;
            }
        }

        public Int32 SelectIdPaisByIdParteProveedor(Int32 IdParteProveedor)
        {
            PartsXSupplierDAL genDAL = new PartsXSupplierDAL();
            // Returns the country id the DAL reports for the link id, with no error handling.
            return genDAL.SelectIdPaisByIdParteProveedor(IdParteProveedor);    
        }
    }
}
