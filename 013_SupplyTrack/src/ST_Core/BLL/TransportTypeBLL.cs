/*
 * Acts as a business-layer wrapper over TransportTypeDAL. Each method creates a new DAL per call,
 * forwards its argument to the DAL method of the same name, and returns the result unchanged. Any
 * exception is replaced by a plain Exception whose message names the DAL tier, the TransportType
 * class and "Select", then appends the original message. Only that message is kept, because the
 * original exception is not passed as the inner exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class TransportTypeBLL : GenericBLL<TransportType, TransportTypeDAL, int, TransportType>
    {
        /// <summary>
        /// The login info goes to GenericBLL; the methods below do not use it.
        /// </summary>
        public TransportTypeBLL(LoginInfo info)
            : base(info)
        {

        }

        public IList<TransportType> SelectUSATransportType(TransportType param)
        {
            // The local is named like the type, so within this method TransportType refers to the
            // DAL instance.
            TransportTypeDAL TransportType = new TransportTypeDAL();
            try
            {
                IList<TransportType> objTransportType = TransportType.SelectUSATransportType(param);
                return objTransportType;
            }
            catch (Exception e)
            {
                // All four methods build this same text, so the message does not say which of them
                // failed.
                throw new Exception("Error-Tier:DAL; Class: TransportType; Method: Select; Error " + e.Message);
            }
        }

        public TransportType SelectUSATransportTypeXCatalog(TransportType objTransportType)
        {
            TransportTypeDAL TransportType = new TransportTypeDAL();
            try
            {
                return TransportType.SelectUSATransportTypeXCatalog(objTransportType);
            }
            catch (Exception e)
            {
                throw new Exception("Error-Tier:DAL; Class: TransportType; Method: Select; Error " + e.Message);
            }
        }

        public IList<TransportType> SelectELLETECTransportType(TransportType objTransportType)
        {
            TransportTypeDAL TransportType = new TransportTypeDAL();
            try
            {
                IList<TransportType> objShipmentTransportType = TransportType.SelectELLETECTransportType(objTransportType);
                return objShipmentTransportType;
            }
            catch (Exception e)
            {
                throw new Exception("Error-Tier:DAL; Class: TransportType; Method: Select; Error " + e.Message);
            }
        }

        public TransportType SelectTransportTypeXCatalogo(TransportType objTransportType)
        {
            TransportTypeDAL TransportType = new TransportTypeDAL();
            try
            {
                return TransportType.SelectTransportTypeXCatalogo(objTransportType);
            }
            catch (Exception e)
            {
                throw new Exception("Error-Tier:DAL; Class: TransportType; Method: Select; Error " + e.Message);
            }
        }

    }
}
