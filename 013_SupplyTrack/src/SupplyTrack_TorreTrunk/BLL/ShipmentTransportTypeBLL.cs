/*
 * Business-layer lookups for shipment transport types: all types for a culture, one type by
 * identifier, and the image string of a type. Each method creates its own ShipmentTransportTypeDAL
 * and forwards the call. Any exception is replaced by a plain Exception whose text carries the
 * same fixed prefix followed by the original message, so callers catching specific exception types
 * see only Exception.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class ShipmentTransportTypeBLL : GenericBLL<ShipmentTransportType, ShipmentTransportTypeDAL,int, ShipmentTransportType>
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="info"></param>
        public ShipmentTransportTypeBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// SelectAllShipmentTransportTypeByCulture. Método para seleccionar los tipos de transnporte por su cultura
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<ShipmentTransportType> SelectAllShipmentTransportTypeByCulture(string param)
        {
            // The DAL is built outside the try, so an error while constructing it propagates
            // unwrapped.
            ShipmentTransportTypeDAL shipmentTransportTypeDAL = new ShipmentTransportTypeDAL();
            try
            {
                // param is the culture key, passed unchanged to the DAL; the list is returned as
                // the DAL gives it.
                IList<ShipmentTransportType> list = shipmentTransportTypeDAL.SelectAllShipmentTransportTypeByCulture(param);
                return list;
            }
            catch (Exception ex)
            {
                // The new exception keeps only the original message text, not the original
                // exception object.
                throw new Exception("Error-Tier:DAL; Class: ShipmentTransportType; Method: Select; Error " + ex.Message);
            }
        }

        /// <summary>
        /// SelectShipmentTransportTypeById. Método para seleccionar un tipo de transporte por su Id
        /// </summary>
        /// <param name="objShipmentTransportType"></param>
        /// <returns></returns>
        public ShipmentTransportType SelectShipmentTransportTypeById(ShipmentTransportType objShipmentTransportType)
        {
            ShipmentTransportTypeDAL shipmentTransportTypeDAL = new ShipmentTransportTypeDAL();
            try
            {
                return shipmentTransportTypeDAL.SelectShipmentTransportTypeById(objShipmentTransportType);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: ShipmentTransportType; Method: Select; Error " + ex.Message);
            }
        }

        /// <summary>
        /// SelectImageByIdShipmentTransportType. Método para obtener la imagen por su IdShipmentTransportType
        /// </summary>
        /// <param name="IdjShipmentTransportType"></param>
        /// <returns></returns>
        public string SelectImageByIdShipmentTransportType(int IdjShipmentTransportType)
        {
            ShipmentTransportTypeDAL shipmentTransportTypeDAL = new ShipmentTransportTypeDAL();
            try
            {
                // Returns the string the DAL yields for the image; this layer does not check it.
                return shipmentTransportTypeDAL.SelectImageByIdShipmentTransportType(IdjShipmentTransportType);

            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: ShipmentTransportType; Method: Select; Error " + ex.Message);
            }
        }

    }
}
