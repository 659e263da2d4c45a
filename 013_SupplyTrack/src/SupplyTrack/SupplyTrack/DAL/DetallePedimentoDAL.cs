/*
 * Data access for pedimento detail lines (DetallePedimento) through the IBatisNet mapper. The
 * constructor names only the by-id select and update statements, and the other inherited statement
 * fields keep their base values. Every method fills the inherited mapper from the shared
 * Mapper.Instance() on first use and runs one named statement. Those statements read rows by
 * pedimento, partida or finder, return scalar checks and quantities, or write updates. Some
 * filters are passed as a bare int and others wrapped in a DetallePedimento with a single property
 * set, matching what each mapped statement takes.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class DetallePedimentoDAL : GenericDAL<DetallePedimento, int, DetallePedimento>
    {
        public DetallePedimentoDAL()
        {
            selectObjectString = "SelectDetallePedimentoByID";
            updateString = "UpdateDetallePedimento";
        }

        /// <summary>
        /// Web-service V2 insert, where the key returned by Insert is unboxed to int, which throws
        /// if the statement yields no key or a non-int.
        /// </summary>
        public int  InsertDetallePedimentoWebServiceV2(DetallePedimento param)
{
    if(mapper == null)
    mapper = Mapper.Instance();
    return (int)mapper.Insert("InsertDetallePedimentoWebServiceV2", param);
}

        /// <summary>
        /// Returns the integer the existence statement yields for this detail, so callers get a
        /// number, not a bool.
        /// </summary>
        public int  SelectExistsDetallePedimentoWSV2(DetallePedimento param)
{
    if(mapper == null)
    mapper = Mapper.Instance();
    return mapper.QueryForObject<int>("SelectExistsDetallePedimentoWSV2", param);
}

          /// <summary>
          /// V2 counterpart of the inherited update, running its own statement and returning
          /// nothing about affected rows.
          /// </summary>
          public void  UpdateDetallePedimentoWebServiceV2(DetallePedimento param)
{
    if(mapper == null)
    mapper = Mapper.Instance();
    mapper.Update("UpdateDetallePedimentoWebServiceV2", param);
}

        /// <summary>
        /// Select By ID pedimento
        /// </summary>
        /// <param name="idPedimento">idPedimento</param>
        /// <returns></returns>
        public IList<DetallePedimento> SelectIdFacturasPedimento(int idPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            
            return mapper.QueryForList<DetallePedimento>("SelectIdFacturasPedimento", idPedimento);            
        }
        
        /// <summary>
        /// Select 
        /// </summary>
        /// <param name="idPartida"></param>
        /// <returns></returns>
        public IList<DetallePedimento> SelectDetailPedimentoByIdPartida(int idPartida)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Wraps the id in a DetallePedimento with only IdPartida set, because this statement
            // reads a property, while SelectDetallesPedimentoXPartida takes the same kind of id as
            // a bare int.
            DetallePedimento data = new DetallePedimento() { IdPartida = idPartida };
            return mapper.QueryForList<DetallePedimento>("SelectDetailPedimentoByIdPartida", data);
        }

        /// <summary>
        /// Select 
        /// </summary>
        /// <param name="idPrepedimento"></param>
        /// <returns></returns>
        public IList<DetallePedimento> SelectDetailInvoicebyIdPedimento(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The argument goes into IdPrepedimento, the only property set on the wrapper object.
            DetallePedimento data = new DetallePedimento() { IdPrepedimento = idPrepedimento };
            return mapper.QueryForList<DetallePedimento>("SelectDetailInvoicebyIdPedimento", data);
        }

        /// <summary>
        /// Update 
        /// </summary>
        /// <param name="pedimento"></param>
        public void UpdateBlockDischarge(DetallePedimento pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateBlockDischarge", pedimento);
        
        }

        /// <summary>
        /// Select detailpedimento
        /// </summary>
        public IList<DetallePedimentoView> SelectDetailViews(DetallePedimentoFinder _Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Returns DetallePedimentoView rows, a type separate from the entity, filtered by a
            // DetallePedimentoFinder.
            return mapper.QueryForList<DetallePedimentoView>("SelectDetailViews", _Finder);
        }

        /// <summary>
        /// obtiene el detalle del pedimento PorID
        /// </summary>
        /// <param name="_Finder"></param>
        /// <returns></returns>
        public DetallePedimento SelectDetailViewsByID(DetallePedimento _Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Single-row counterpart that takes a DetallePedimento as its filter and returns the
            // entity type instead of the view.
            return mapper.QueryForObject<DetallePedimento>("SelectDetailViewsByID", _Finder);
        }

        /// <summary>
        /// Obtiene los id producto por el id detallepedimento
        /// </summary>
        /// <param name="idDetallePedimento"></param>
        /// <returns></returns>
        public int SelectIdParteForDetallePedimento(int idDetallePedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Typed as plain int, so the result cannot signal absence with null.
            return mapper.QueryForObject<int>("SelectIdParteForDetallePedimento", idDetallePedimento);
        }

        /// <summary>
        /// valida que si el detalle  esta ligado
        /// </summary>
        /// <param name="idDetalleFactura"></param>
        /// <returns></returns>
        public int ExisteDetFacturaLigadoADetPedimento(int idDetalleFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Returns the statement's integer for the invoice detail id, and the mapped statement
            // decides how that integer encodes the link.
            return mapper.QueryForObject<int>("ExisteDetFacturaLigadoADetPedimento", idDetalleFactura);
        }

        /// <summary>
        /// Select detailpedimento
        /// Identificador 020
        /// </summary>
        public IList<DetallePedimentoView> SelectDetailViewsByOriginalHTSCode(DetallePedimentoFinder _Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Uses the same finder and view type as SelectDetailViews but a different statement.
            return mapper.QueryForList<DetallePedimentoView>("SelectDetailViewsByOriginalHTSCode", _Finder);
        }

        /// <summary>
        /// Select  Partida Tratado Tasa
        /// Identificador 020,999
        /// </summary>
        public DetallePedimento SelectTratadoIdentificadorTasaPartida(DetallePedimento _Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Returns one DetallePedimento for the filter object, not a list.
            return mapper.QueryForObject<DetallePedimento>("SelectTratadoIdentificadorTasaPartida", _Finder);
        }

        /// <summary>
        /// ActualizaDetalleDesdePartida
        /// </summary>
        /// <param name="objDetallePrepedimento"></param>
        public void ActualizaDetalleDesdePartida(DetallePedimento objDetallePrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Writes through its own statement, separate from the inherited update named in the
            // constructor.
            mapper.Update("ActualizaDetalleDesdePartida", objDetallePrepedimento);
        
        }

        /// <summary>
        /// SelectDetallesPedimentoXPartida
        /// </summary>
        /// <param name="IdPartida"></param>
        /// <returns></returns>
        public IList<DetallePedimento> SelectDetallesPedimentoXPartida(int IdPartida)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<DetallePedimento>("SelectDetallesPedimentoXPartida", IdPartida);            
        }
        /// <summary>
        /// Obtiene la cantidad disponible del detalle de un pedimento
        /// </summary>
        /// <param name="IdPrepedimentoDescargo"></param>
        /// <returns></returns>
        public double SelectCantidadDisponible(int IdPrepedimentoDescargo)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The available quantity comes back as a double, so fractional quantities are kept.
            return mapper.QueryForObject<double>("SelectCantidadDisponible", IdPrepedimentoDescargo);
        }

        public void UpdateIdentificadorTasaSectorDetalle(DetallePedimento objDetallePedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Passes the whole detail object as the parameter, and the statement picks which
            // fields it writes.
            mapper.Update("UpdateIdentificadorTasaSectorDetalle", objDetallePedimento);
        }
    }
}
