using System;
using System.Collections.Generic;
using IBatisNet.Common;
using IBatisNet.Common.Exceptions;
using IBatisNet.DataMapper;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL
{
    public class TransportTypeDAL : GenericDAL<TransportType, int, TransportType>
    {
        public TransportTypeDAL()
        {
            selectString = "SelectTransportType2";
        }

        public int SelectTransportTypeIdByCode(TransportType param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Int32>("SelectTransportTypeIdByCode", param);
        }

        public TransportType SelectTransportTypeByIdCatalog(int IdCatalogo)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<TransportType>("SelectTransportTypeByIdCatalogo", IdCatalogo);
        }

        public IList<TransportType> SelectAllTransportType()
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForList<TransportType>("SelectAllTransportType", null);
        }

        public IList<TransportType> SelectTransportTypeByUser(string login)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForList<TransportType>("SelectTransportTypeByUser", login);
        }

        public IList<TransportType> SelectUSATransportType(TransportType param)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForList<TransportType>("SelectUSATransportType", param);
        }

        /// <summary>
        /// Obtiene los datos del tipo de transporte de acuerdo al ID de catï¿½logo
        /// </summary>
        /// <param name="objTransportType">Parametro del tipo TransportType que contiene el ID de catï¿½logo</param>
        /// <returns>Retorna un TransportType con los datos del tipo de transporte</returns>
        public TransportType SelectUSATransportTypeXCatalog(TransportType objTransportType)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<TransportType>("SelectUSATransportTypeXCatalogo", objTransportType);
        }

        /// <summary>
        /// Obtiene la lista de los tipos de transporte de la compaï¿½ia para el cliente indicado y que son exportados a IMEX SOL
        /// </summary>
        /// <param name="objTransportType">Parï¿½metro de tipo TransportType que contiene los datos de la compaï¿½ia y del cliente</param>
        /// <returns>Retorna una lista con los tipos de transporte</returns>
        public IList<TransportType> SelectELLETECTransportType(TransportType objTransportType)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<TransportType>("SelectELLETECTransportType", objTransportType);
        }

        /// <summary>
        /// Obtiene los datos del tipo de transporte del catï¿½logo indicado
        /// </summary>
        /// <param name="objTransportType">Parï¿½metro de tipo TransportType que contiene el ID del catï¿½logo y el ID de la compaï¿½ia</param>
        /// <returns>Retorna un TransportType con los datos del tipo de transporte</returns>
        public TransportType SelectTransportTypeXCatalogo(TransportType objTransportType)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<TransportType>("SelectTransportTypeXCatalogo", objTransportType);
        }

    }
}
