using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CoberturasBLL : GenericBLL<Coberturas, CoberturasDAL, int, Coberturas>
    {
        public CoberturasBLL(LoginInfo li) : base(li) {}

        /// <summary>
        /// Regresa todas las Ordenes de Compra de un Proveedor
        /// </summary>
        /// <param name="param">Objeto cobertura con el id de Supplier a buscar</param>
        /// <returns>Objeto cobertura con los datos de la busqueda</returns>
        public Coberturas SelectAllYMSItemsBySupplier(Coberturas param)
        {
            CoberturasDAL objDAL = new CoberturasDAL();
            objDAL.Map = mapper;
            Coberturas objRetorno = new Coberturas();
            Coberturas objTemp = new Coberturas();
            objTemp = objDAL.SelectAllYMSItemsBySupplier(param);
            if (objTemp == null)
                objRetorno.YMS = 0;
            else
                objRetorno.YMS = objTemp.YMS;
            return objRetorno;
        }

        /// <summary>
        /// Regresa las Ordenes de Compra rechazadas en la LP por un laboratorio en partiuclar
        /// </summary>
        /// <param name="param">Cobertura</param>
        /// <returns>Cobertura</returns>
        public Coberturas SelectRejectedPL(Coberturas param)
        {
            Coberturas objTemp = new Coberturas();
            Coberturas objRetorno = new Coberturas();
            CoberturasDAL _dalObj = new CoberturasDAL() { Map = mapper };
            objTemp = _dalObj.SelectAllRejectedPL(param);
            if (objTemp == null)
                objRetorno.CantidadRechazoLP = 0;
            else
                objRetorno.CantidadRechazoLP = objTemp.CantidadRechazoLP;
            return objRetorno;
        }
        /// <summary>
        /// Regresa las Ordenes de Compra rechazadas en el WMS por un laboratorio en partiuclar
        /// </summary>
        /// <param name="param">Cobertura</param>
        /// <returns>Cobertura</returns>
        public Coberturas SelectRejectedWMS(Coberturas param)
        {
            Coberturas objTemp = new Coberturas();
            Coberturas objRetorno = new Coberturas();

            objTemp = new CoberturasDAL() { Map = mapper }.SelectAllRejectedWMS(param);
            if (objTemp == null)
                objRetorno.CantidadRechazoWMS = 0;
            else
                objRetorno.CantidadRechazoWMS = objTemp.CantidadRechazoWMS;
            return objRetorno;
        }
        /// <summary>
        /// Regresa el mayor dias de entrega real de todos los Shipment de Material de Elegibilidad para la generacion de compras
        /// </summary>
        /// <param name="param">Cobertura</param>
        /// <returns>Cobertura</returns>
        public Coberturas SelectUpcomingShipment(Coberturas param)
        {
            Coberturas objTemp = new Coberturas();
            Coberturas objRetorno = new Coberturas();
            objTemp = new CoberturasDAL() { Map = mapper }.SelectUpcomingShipment(param);
            if (objTemp == null)
            {
                objRetorno.DiasEntregaReal = 0;
                objRetorno.ConfEmbarqueLeadTime = null;
            }
            else
            {
                objRetorno.DiasEntregaReal = objTemp.DiasEntregaReal;
                objRetorno.ConfEmbarqueLeadTime = objTemp.ConfEmbarqueLeadTime;
            }
            return objRetorno;
        }

        public void UpdateRejectedWMS(Coberturas param)
        {
            new CoberturasDAL() { Map = mapper }.UpdateRejectedWMS(param);
        }

        public void UpdateRejectedLP(Coberturas param)
        {
            new CoberturasDAL() { Map = mapper }.UpdateRejectedLP(param);
        }
    }
}
