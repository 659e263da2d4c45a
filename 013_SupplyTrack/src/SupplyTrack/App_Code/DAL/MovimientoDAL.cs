/*
 * Data access for Movimiento rows over GenericDAL, filtered through MovimientoFinder. The
 * constructor sets the inherited statement names. Two extra IBatisNet statements are run, each
 * creating the shared mapper on first use: one returns the movements for an account and month, the
 * other returns a single balance row for the given movement.
 */
using System.Collections;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Collections.Generic;

namespace SupplyTrack.DAL

{
    public class MovimientoDAL : GenericDAL<Movimiento, int, MovimientoFinder>
    {
        public MovimientoDAL()
        {
            selectString = "SelectMovimiento";
            selectObjectString = "SelectObjectMovimiento";
            updateString = "UpdateObjectMovimiento";
            insertString = "InsertObjectMovimiento";
            physicalDeleteString = "PhysicalDeleteObjectMovimiento";
        }

        /// <summary>
        /// Consulta los movimientos por cuenta y mes
        /// </summary>
        public IList<Movimiento> SelectMovimientoByCuentaMes(MovimientoFinder Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            IList<Movimiento> MovList1 = mapper.QueryForList<Movimiento>("SelectMovimientoByCuentaMes", Param);
            return MovList1;
        }

        public Movimiento selectSaldoMov(Movimiento param)
        {
            Movimiento ObjSaldos = new Movimiento();
            if (mapper == null)  
                mapper = Mapper.Instance();
            ObjSaldos = mapper.QueryForObject<Movimiento>("SelectBalanceMov", param);
            return ObjSaldos;
        }


    }

}
