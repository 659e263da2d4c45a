using System;
using System.Collections.Generic;
using System.Linq;
using IBatisNet.DataMapper;
using BrimelorD.Logic.Framework.DataAccess.IBatisNetDataHandler;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// This class make CRUD of the class Releases.
    /// </summary>
    public class ReleaseDAL : GenericDAL<Release, int, ReleaseFinder>
    {

        #region Constructor
        /// <summary>
        /// Constructor ReleaseDAL
        /// </summary>
        public ReleaseDAL()
            : base()
        {
            selectString = "SelectRelease";
            selectObjectString = "SelectObjectRelease";
            insertString = "InsertObjectRelease";
            updateString = "UpdateObjectRelease";
            physicalDeleteString = "PhysicalDeleteRelease";
            selectAsCatalogue = "SelectOrderReleaseAsCatalogue";
        }
        #endregion

        /// <summary>
        /// This method gets all the information in Releases
        /// </summary>
        /// <param name="param">Finder</param>
        /// <returns>
        /// List of Release type
        /// </returns>
        public override IList<Release> Select(ReleaseFinder param)
        {
            string query = string.Empty;
            if( mapper == null)
                mapper = Mapper.Instance();
            query = "SelectRelease";
            if (param.PendingForWMS != null)
                query = "SelectReleasePendingForWMS";
            if (param.IdCargoRelease > 0 || param.IdCargoReleaseDetail > 0)
                query = "SelectReleaseCargoRelease";
            if(param.IdInvoiceDetail > 0)
                query = "SelectReleaseInvoiceDetail";
            return mapper.QueryForList<Release>(query, param);
        }

        /// <summary>
        /// This method gets all the information in Releases
        /// </summary>
        /// <param name="param">Finder</param>
        /// <returns>
        /// List of Release type
        /// </returns>
        public IList<Release> SelectReleaseByNumber(ReleaseFinder param)
        {
            string query = string.Empty;
            if( mapper == null)
                mapper = Mapper.Instance();
            query = "SelectReleaseByNumber";
            return mapper.QueryForList<Release>(query, param);
        }

        public IList<Release> SelectReleaseForNexEvents(ReleaseFinder param)
        {
            string query = string.Empty;
            if( mapper == null)
                mapper = Mapper.Instance();
            query = "SelectReleaseForNextEvents";
            return mapper.QueryForList<Release>(query, param);
        }

        /// <summary>
        /// This method Select Duplicado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<Release> SelectDuplicatedRelease(ReleaseFinder param)
        {
            string query = string.Empty;
            query = "SelectDuplicatedRelease";

            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Release>(query, param);
        }

        /// <summary>
        /// Update the carrier in the Release
        /// </summary>
        /// <param name="param">Params</param>
        public void UpdateReleaseCarrier(Release param)
        {
            string query = "UpdateReleaseCarrier";

            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update(query, param);
        }

        /// <summary>
        /// Selects the company related to the release.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns>Entidad</returns>
        public Entidad SelectCompany(Release param)
        {
            selectObjectString = "SelectCompanyRelease";

            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Entidad>(selectObjectString, param);
        }

        /// <summary>
        /// This method gets all release informartion that were confirmed.
        /// </summary>
        /// <param name="param">params type ReleaseFinder</param>
        /// <returns>
        /// List of Release type
        /// </returns>
        public IList<Release> SelectReleaseConfirm(ReleaseFinder param)
        {
            string query = string.Empty;
            if (mapper == null)
                mapper = Mapper.Instance();
            query = "SelectReleaseConfirmed";
            return mapper.QueryForList<Release>(query, param);
        }

        /// <summary>
        /// Updates the  release final confirm.
        /// </summary>
        /// <param name="param">The param.</param>
        public void UpdateReleaseFinalConfirm(Release param)
        {
            string query = "updateReleaseFinalConfirm";

            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update(query, param);

        }

        /// <summary>
        /// Select the release information throw orders
        /// </summary>
        /// <param name="param">Params</param>
        /// <returns>List</returns>
        public IList<Release> SelectIdOrderDetail(ReleaseFinder param)
        {
            string query = string.Empty;
            if (mapper == null)
                mapper = Mapper.Instance();
            query = "SelectIdOrderDetail";
            return mapper.QueryForList<Release>(query, param);
        }

        /// <summary>
        /// Update the release cancelation
        /// </summary>
        /// <param name="param">Params</param>
        public void UpdateReleaseCancel(Release param)
        {
            string query = "UpdateReleaseCancel";

            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update(query, param);
        }


        /// <summary>
        /// Get the information of the release
        /// </summary>
        /// <param name="param">Params</param>
        /// <returns>Release</returns>
        public Release SelectReleaseById(Release param)
        {
            string select = "SelectReleaseById";

            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Release>(select, param);
        }

        /// <summary>
        /// Select Uall from release
        /// </summary>
        /// <returns>List</returns>
        public IList<Release> SelectAllRelease()
        {
            ReleaseFinder param = new ReleaseFinder();
            selectObjectString = "SelectAllRelease";

            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Release>(selectObjectString, param);
        }

        /// <summary>
        /// This method gets the part related to the release
        /// </summary>
        /// <param name="idRelese">Id from release</param>
        /// <returns>PartxSupplier</returns>
        public PartsXSupplier SelectPartRelatedToRelease(int idRelese)
        {
            string query = "SelectPartRelatedToRelease";

            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<PartsXSupplier>(query, idRelese);
        }

        // Método que define el Incoterm por Orden antes de la relación del cargo release
        public SupplyTrack.Objects.Release SelectIncotermOrderRelease(int idRelease)
        {
            // Se valida que se haya iniciado el objeto
            if (mapper == null)
                mapper = Mapper.Instance();

            // Se ejecuta el SQL Query.
            return mapper.QueryForObject<Release>("SelectIncotermOrderRelease", idRelease);
        }

        // Selecciona el Id de proveedor con base a Release
        public SupplyTrack.Objects.Release SelectIdSupplier(int idRelease)
        {
            // Se valida que se haya iniciado el objeto
            if (mapper == null)
                mapper = Mapper.Instance();

            // Se ejecuta el SQL Query.
            return mapper.QueryForObject<Release>("SelectIdSupplier", idRelease);
        }

        public void UpdateStatusReleaseToClosed(int IdRelease)
        {
            //Se valida que se haya iniciado el objeto
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateStatusReleaseToClosed", IdRelease);
        }
        /// <summary>
        /// Gets all the company/parts/supplier related to the individual release
        /// </summary>
        /// <param name="IdRelease">Idrelease as a parameter</param>
        /// <returns>object of entity type</returns>
        public SupplyTrack.Objects.Release SelectPartSupplierCompany(int IdRelease)
        {
            string SQLQuery = string.Empty;
            //Se valida que se haya iniciado el objeto
            if (mapper == null)
                mapper = Mapper.Instance();

            //Se ejecuta el SQL Query.
            SQLQuery = "SelectPartSupplierCompany";
            return mapper.QueryForObject<Release>(SQLQuery, IdRelease);
        }

        public SupplyTrack.Objects.Release SelectReleaseOrder(ReleaseFinder param)
        {
            //Se valida que se haya iniciado el objeto
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Release>("SelectReleaseOrder", param);
        }

        /// <summary>
        /// Método que seleccina un release con base al Número de release, Compañía y número de orden
        /// </summary>
        /// <param name="param"> Finder que contiene la información necesaria para la selección de un Release</param>
        /// <returns>Release encontrado</returns>
        public SupplyTrack.Objects.Release SelectObjectReleaseByNumber(ReleaseFinder param)
        {
            //Se valida que se haya iniciado el objeto
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Release>("SelectReleaseByNumber", param);
        }

        /// <summary>
        /// Método que selecciona acompañía, parte, orden y número de release
        /// </summary>
        /// <param name="obj">Finder que contiene el detalle de la orden y el release</param>
        /// <returns>Release encontrado</returns>
        public SupplyTrack.Objects.Release SelectReleasebyNumber(ReleaseFinder obj)
        {
            //Se valida que se haya iniciado el objeto
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Release>("SelectReleaseDetailbyNumber", obj);
        }

        /// <summary>
        /// Selects the release by number company.
        /// </summary>
        /// <param name="obj">The release with the search values.</param>
        /// <returns>Object type Release</returns>
        public SupplyTrack.Objects.Release SelectReleaseByNumberCompanyOrder(Release obj)
        {
            //Se valida que se haya iniciado el objeto
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Release>("SelectReleaseByNumberCompanyOrder", obj);
        }

        /// <summary>
        /// Selects the release by order detail.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        public SupplyTrack.Objects.Release SelectReleaseByOrderDetail(ReleaseFinder param)
        {
            //Se valida que se haya iniciado el objeto
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Release>("SelectReleaseByOrderDetail", param);
        }

        /// <summary>
        /// Selects the release by order detail.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        public SupplyTrack.Objects.Release SelectReleaseByOrderDetailWClosed(ReleaseFinder param)
        {
            //Se valida que se haya iniciado el objeto
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Release>("SelectReleaseByOrderDetailWClosed", param);
        }

        /// <summary>
        /// Selects the release company supplier order number.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        public SupplyTrack.Objects.Release SelectReleaseByCompanySupplierOrderNumber(Release param)
        {
            //Se valida que se haya iniciado el objeto
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Release>("SelectReleaseByCompanySupplierOrderNumber", param);
        }

        /// <summary>
        /// Selects the release by purchase order. Gets all net information about the release with the PO inside
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        public SupplyTrack.Objects.Release SelectReleaseByPurchaseOrder(Release param)
        {
            //Se valida que se haya iniciado el objeto
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Release>("SelectReleaseByPurchaseOrder", param);
        }

        /// <summary>
        /// Updates the last transference.
        /// </summary>
        /// <param name="releaseDocument">The release document.</param>
        public void UpdateLastTransference(Release releaseDocument)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            try
            {
                mapper.BeginTransaction();
                mapper.Update("UpdateLastTransferenceRelease", releaseDocument);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw ex;
            }
        }


        /// <summary>
        /// Selects all the releases by company and supplier also valid the last days parameter among other.
        /// </summary>
        /// <param name="finder">The Object Finder.</param>
        /// <returns>The list of Releases.</returns>
        public IList<Release> SelectAllReleasesByCompanyAndSupplier(ReleaseFinder finder)
        {
            //Se valida que se haya iniciado el objeto
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Release>("SelectAllReleasesByCompanyAndSupplier", finder);
        }

        /// <summary>
        /// Este metodo buca relaciones de Releases con SP asi relacionadas con la PO del param como parametro
        /// </summary>
        /// <param name="param">Release con la informacion a insertar del nuevo Release</param>
        /// <returns>Lista de Release con la informacion correspondiente</returns>
        public IList<Release> SelectReleasesByPurchaseOrder(Release param)
        {
            //Se valida que se haya iniciado el objeto
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Release>("SelectReleasesByPurchaseOrder", param);
        }

        /// <summary>
        /// Select release items with release number and and part
        /// </summary>
        /// <param name="objParam">Release object with information</param>
        /// <returns>Release list</returns>
        public IList<Release> SelectReleaseByIdReleaseAndPartNum(Release objParam)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Release>("SelectReleaseByIdReleaseAndPartNum", objParam);
        }

    }
}
