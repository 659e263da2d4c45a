/*
 * Data access for purchase invoice detail rows, built on GenericDAL with FacturaDetalleCompra
 * entities and FacturaDetalleFinder filters. The constructor fills the inherited statement-name
 * fields, and each extra method runs one named IBatisNet mapped statement. Every query method
 * first sets the shared mapper field to Mapper.Instance() when it is still null, so any of them
 * can be the first call on a new instance.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
	/// <summary>
	/// SupplyTrack Table: FacturaDetalle
	/// </summary>
	public class FacturaDetalleCompraDAL : GenericDAL<FacturaDetalleCompra, int, FacturaDetalleFinder>
	{
		#region Constructors

        /// <summary>
        /// Sets the inherited statement-name fields to ids of the same form as the ones the methods
        /// below pass to the mapper.
        /// </summary>
        public FacturaDetalleCompraDAL()
        {
            selectString = "SelectFacturaDetalleCompra";
            selectObjectString = "SelectObjectFacturaDetalleCompra";
            insertString = "InsertObjectFacturaDetalleCompra";
            updateString = "UpdateObjectFacturaDetalleCompra";
            physicalDeleteString = "PhysicalDeleteObjectFacturaDetalleCompra";
        }
        #endregion Constructors

        public IList<FacturaDetalleCompra> SelectPendingSN(FacturaDetalleCompra param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<FacturaDetalleCompra>("SelectFacturaPendingSN", param);
        }

        public int SelectSerialNumberQuantityByDetail(FacturaDetalleCompra param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // QueryForObject returns object and the cast unboxes it, so the statement must yield
            // an int; a null result, as when no row comes back, throws NullReferenceException.
            return (int)mapper.QueryForObject("SelectSerialNumberQuantityByDetail", param);
        }        
        
        public IList<FacturaDetalleCompra> SelectInvoiceDetailsWithOutPrePacking(FacturaDetalleFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<FacturaDetalleCompra>("SelectInvoiceDetailsWithOutPrePacking", param);
        }

        public FacturaDetalleCompra SelectFacturaDetalleCompraValidate(FacturaDetalleCompra param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<FacturaDetalleCompra>("SelectFacturaDetalleCompraValidate", param);
        }

        public IList<FacturaDetalleCompra> SelectFacturaDetallesCOVE(FacturaDetalleFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<FacturaDetalleCompra>("SelectFacturaDetallesCompraCOVE", finder);
        }

        /// <summary>
        /// The order number string itself is the statement parameter, and each result row is mapped
        /// to one string.
        /// </summary>
        internal IList<string> GetNumeroOrdenConsecutiva(string numeroOrden)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            IList<string> objNumeroOrdenConsecutiva = mapper.QueryForList<string>("GetNumeroOrdenConsecutiva",numeroOrden);
            return objNumeroOrdenConsecutiva;
        }

        public int InsertaDetallesFacturaFromWMS(FacturaDetalleCompra facturaDetalle)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Insert returns whatever object the statement produces, such as a mapped selectKey
            // value. Unboxing to int requires that value to be an int, and a null result throws.
            return (int)mapper.Insert("InsertaDetallesFacturaFromWMS", facturaDetalle);


        }

        public int ExistsReferenceNumber(FacturaDetalleCompra obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("ExistsReferenceNumber", obj); 
        }


        public FacturaDetalleCompra SelectObjectFacturaDetalleCompraByReferenceNumber(string ReferenceNumber, int IdFactura)
        {
            // The mapped statement takes a single parameter object, so the two arguments are
            // wrapped in a fresh entity; only IdFactura and ReferenceNumber are set, and the other
            // members keep their defaults.
            FacturaDetalleCompra ofacturadetalle = new FacturaDetalleCompra();

            ofacturadetalle.IdFactura = IdFactura;
            ofacturadetalle.ReferenceNumber = ReferenceNumber;

            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<FacturaDetalleCompra>("SelectObjectFacturaDetalleCompraByReferenceNumber", ofacturadetalle);
        }

        /// <summary>
        /// The bare detail id is the parameter object here, not an entity.
        /// </summary>
        public FacturaDetalleCompra SelectObjectFacturaDetalleCompraDODA(int idDetalleFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<FacturaDetalleCompra>("SelectObjectFacturaDetalleCompraDODA", idDetalleFactura);
        }


    }
}
