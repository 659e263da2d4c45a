/*
 * Data access for ShipmentTrafico rows through iBATIS.NET mapped statements. It covers existence
 * checks, lookups by id, office location or number, date and status lookups by shipment id, and
 * the ActualizarTraficoUrgente update. The constructor names the insert and update statements in
 * inherited fields. Each method fills the inherited mapper from Mapper.Instance() when it is null,
 * then runs one statement, so calls can come in any order. Three list queries return ObjectWS
 * items instead of ShipmentTrafico.
 */
using System; 
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class ShipmentTraficoDAL : GenericDAL<ShipmentTrafico, int, ShipmentTrafico>
    {
        #region general methods
        public ShipmentTraficoDAL()
        {
            insertString = "InsertShipmentTrafico";
            updateString = "UpdateShipmentTrafico";
        }
        public bool ExistsTrackingNumberByUniqueKey(ShipmentTrafico objParam)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The whole object is passed, so every field the statement's unique key reads must be
            // set. The bool comes straight from the mapper.
            return mapper.QueryForObject<bool>("ExistsTrackingNumberByUniqueKey",(object)objParam);
        }
        public ShipmentTrafico SelectShipmentTraficoByID(int Id)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
           return mapper.QueryForObject<ShipmentTrafico>("SelectShipmentTraficoByID", (object)Id);
        }
        public IList<ShipmentTrafico> SelectAllShipmentsTrafico()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // There is no parameter object, so null is passed and the full result set is returned.
            return mapper.QueryForList<ShipmentTrafico>("SelectAllShipmentsTrafico", null);
        }
        public IList<ShipmentTrafico> SelectTraficoByIdOfficeLocation(ShipmentTrafico obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ShipmentTrafico>("SelectTraficoByIdOfficeLocation", obj);
        }
        public IList<ObjectWS> GetListShipmentRPortEntry(ShipmentTrafico finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // This query and the next two return ObjectWS items rather than ShipmentTrafico, with
            // the finder object supplying the filter values.
            return mapper.QueryForList<ObjectWS>("GetListShipmentRPortEntry", finder);
        }
        public IList<ObjectWS> GetListShipmentWithoutPortEntry(ShipmentTrafico finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("GetListShipmentWithoutPortEntry", finder);
        }
        public IList<ObjectWS> GetListShipmentByNumber(ShipmentTrafico objShipmentTrafico)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("GetListShipmentByNumber", objShipmentTrafico);
        }
        public DateTime SelectFechaPagoPedimentoDetalleXTrafico(int IdShipmentTrafico)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Typed as a non-nullable DateTime, unlike the two date lookups further down that
            // return DateTime?.
            return mapper.QueryForObject<DateTime>("SelectFechaPagoPedimentoDetalleXTrafico", IdShipmentTrafico);
        }
        public DateTime SelectFechaPagoPedimentoRemesaXTrafico(int IdShipmentTrafico)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<DateTime>("SelectFechaPagoPedimentoRemesaXTrafico", IdShipmentTrafico);
        }
        public DateTime? SelectFechaModulacionRemesaXTrafico(int IdShipmentTrafico)
        {

            // Any exception thrown while getting the mapper or running the query is caught, and
            // the method then returns null instead of rethrowing.
            try{
                
                if (mapper == null)
                    mapper = Mapper.Instance();
                // Queries as DateTime, which converts implicitly to the DateTime? return type.
                return mapper.QueryForObject<DateTime>("SelectFechaModulacionRemesaXTrafico", IdShipmentTrafico);
                 }catch{
                DateTime?x;
                    x = null;    
                    return x;
            }
        }
        public DateTime? SelectFechaeDocumentInvoiceXTrafico(int IdShipmentTrafico)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Queries directly as DateTime?, so a nullable value comes back from the mapper
            // without the try/catch used above.
            return mapper.QueryForObject<DateTime?>("SelectFechaeDocumentInvoiceXTrafico", IdShipmentTrafico);

        }
        public void ActualizarTraficoUrgente(ShipmentTrafico objShipmentTrafico)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
             // Runs the ActualizarTraficoUrgente update with the whole object as its parameter and
             // returns nothing.
             mapper.Update("ActualizarTraficoUrgente", objShipmentTrafico );

        }
       public char SelectOperatioTypeByID(int Id)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
           // The operation type comes back as a single char.
           return mapper.QueryForObject<char>("SelectOperatioTypeByID", (object)Id);
        }
       public string SelectStatusByIdShipmentTrafico(int Id)
       {
           if (mapper == null)
               mapper = Mapper.Instance();
           return mapper.QueryForObject<string>("SelectStatusByIdShipmentTrafico", (object)Id);
       }
       public bool ExistTraficoByIdTrafico(int Id)
       {
           if (mapper == null)
               mapper = Mapper.Instance();
           // Checks existence by id and returns the mapper's bool.
           // ExistsTrackingNumberByUniqueKey, by contrast, matches on a whole object.
           return mapper.QueryForObject<bool>("ExistTraficoByIdTrafico", (object)Id);
       }

       public string SelectStatusforShipmentTrafico(int IdShipmentTrafico)
       {
           if (mapper == null)
               mapper = Mapper.Instance();
           // Uses a different statement from SelectStatusByIdShipmentTrafico, though both take an
           // id and return a string. The statement id decides which SQL runs.
           return mapper.QueryForObject<string>("SelectStatusforShipmentTrafico", (object)IdShipmentTrafico);
       }
        #endregion
    }
}
