/*
 * Business-layer access to ShipmentTraficoPDADespacho records that inherits the GenericBLL
 * operations. It adds two lookups keyed by a trafico id, one returning the record and one
 * returning whether it exists. Both forward to one DAL instance created with the object, without
 * exception handling.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class ShipmentTraficoPDADespachoBLL : GenericBLL<ShipmentTraficoPDADespacho, ShipmentTraficoPDADespachoDAL, int, ShipmentTraficoPDADespacho>
    {
        private ShipmentTraficoPDADespachoDAL objShipmentTraficoPDADespachoDAL = new ShipmentTraficoPDADespachoDAL();

        public ShipmentTraficoPDADespachoBLL(LoginInfo li) : base(li)
        {
        }

        public ShipmentTraficoPDADespacho SelectShipmentTraficoPDADespachoByIdTrafico(int idST)
        {
            return objShipmentTraficoPDADespachoDAL.SelectShipmentTraficoPDADespachoByIdTrafico(idST);
        }

        public Boolean ExisteShipmentTraficoPDADespachoByIdTrafico(int idST)
        {
            return objShipmentTraficoPDADespachoDAL.ExisteShipmentTraficoPDADespachoByIdTrafico(idST);
        }

    }
}
