/*
 * Inserts, updates and queries services, together with their language texts, part links and
 * documents, through named SQL map statements on the inherited mapper, which each method fetches
 * on first use. The constructor names the full and part select statements and the update statement
 * used by the inherited generic operations. The three list lookups by part, by service and by
 * number wrap any failure in a SupplyTrackUnhandledException that carries the original as its
 * inner exception. The other methods let exceptions reach the caller unwrapped.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class ServiceDAL : GenericDAL<Service, int, Service>
    {
        public ServiceDAL()
            : base()
        {
            this.updateString = "UpdateService";
            this.selectString = "SelectServiceFull"; 
            this.selectObjectString = "SelectServicePart";
        }
        public int InsertService(Service obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Insert returns the new key as an object, and the unboxing cast throws if it is null
            // or not an int.
            int id = (int)mapper.Insert("InsertService", obj);

            return id;
        }
        public void InsertLanguageService(Service obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Insert("InsertServiceLanguage", obj);
        }
        public void InsertPartService(Service param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertPartServiceRelationship", param);
        }
        public void InsertServiceDocument(Service obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Only SupplyTrackException is caught, and it is thrown again, so every exception
            // still leaves this method.
            try
            {
                mapper.Insert("InsertServiceDocument", obj);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }
        public void UpdateLanguageService(Service obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateServiceLanguage", obj);
        }
     
        public IList<Service> SelectServiceByPart(Service param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            try
            {
                return mapper.QueryForList<Service>("SelectServiceByPart", param);
            }
            catch (System.Exception ex)
            {
                // Any exception, not only data errors, is wrapped here, and the original is kept
                // as the inner exception so its cause and stack stay available.
                throw new SupplyTrackUnhandledException("ServiceDAL Exception Method: SelectServiceByPart",
                    ex);
            }
        }
        public IList<Service> SelectPartByService(Service param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            try
            {
                return mapper.QueryForList<Service>("SelectPartByService", param);
            }
            catch (System.Exception ex)
            {
                throw new SupplyTrackUnhandledException("ServiceDAL Exception Method: SelectServiceByPart",
                    ex);
            }
        }
        public IList<Service> SelectServiceByNumber(Service param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            try
            {
                return mapper.QueryForList<Service>("SelectServiceByNumber", param);
            }
            catch (System.Exception ex)
            {
                throw new SupplyTrackUnhandledException("ServiceDAL Exception Method: SelectServiceByPart",
                    ex);
            }
        }
        public Service getTipoAnexo(int p_IdService)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Unlike the three list lookups above, these three queries are not wrapped, so mapper
            // exceptions reach the caller as they were thrown.
            return mapper.QueryForObject<Service>("getTipoAnexo", p_IdService);          
        }
        public IList<Service> getDescriptionServiceLng(int p_IdService)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Service>("getDescriptionServiceLng",p_IdService);
        }

        public Service getServiciosForFacturaVenta(Service servicio)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Service>("getServiciosForFacturaVenta", servicio);
        }
    }
}
