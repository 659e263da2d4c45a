using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.Common;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class WMSRejectionDAL : GenericDAL<WMSRejection, int, WMSRejection>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WMSRejectionDAL()
        {
            insertString = "InsertWMSRejection";
        }
        /// <summary>
        /// Metodo para insertar el rechazo de linea.
        /// </summary>
        /// <param name="wmsRejection">OBjeto de wmsrejection.</param>
        /// <returns>Return identity.</returns>
        public int insertLineRejection(WMSRejection wmsRejection)
        {

            string query = "InsertLineRejection";
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            Int32 idWmsRejection = (int)mapper.Insert(query, wmsRejection);
            return idWmsRejection;
           
        }
        /// <summary>
        /// Metodo para sacar el email para mandar la orden de rechazo.
        /// </summary>
        /// <param name="idOrder">Clase de WMSRejection para traer el email del cliente.</param>
        /// <returns>Return de la clase con el email.</returns>
        public WMSRejection selectEmail(WMSRejection idOrder)
        {
            string queryName = string.Empty;
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            queryName = "selectEmail";
            return mapper.QueryForObject<WMSRejection>(queryName, idOrder);


        }
        /// <summary>
        /// Metodo para sacar los detalles de el rechazo.
        /// </summary>
        /// <param name="wmsRejection">Objeto de WMSRejection para mostrar los detalles</param>
        /// <returns>Return de la lista de WMSRejection.</returns>
        public IList<WMSRejection> selectRejection(WMSRejection wmsRejection)
        {
            string queryName = string.Empty;
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            queryName = "selectRejection";
            return mapper.QueryForList<WMSRejection>(queryName, wmsRejection);
        }
        /// <summary>
        /// Metodo para table account.
        /// </summary>
        public IList<WMSRejection> selectAccount(WMSRejection wmsRejection)
        {
            string queryName = string.Empty;
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            queryName = "selectAccount";
            return mapper.QueryForList<WMSRejection>(queryName, wmsRejection);
        }
        /// <summary>
        /// Metodo para table sub account.
        /// </summary>
        public IList<WMSRejection> selectSubAccount(WMSRejection wmsRejection)
        {
            string queryName = string.Empty;
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            queryName = "selectSubAccount";
            return mapper.QueryForList<WMSRejection>(queryName, wmsRejection);
        }
        
        /// <summary>
        /// Metodo para tabla cost center.
        /// </summary>
        /// <returns>Return con la tabla de cost center.</returns>
        public IList<WMSRejection> selectCostCenter(int idCompany)
        {
            string queryName = string.Empty;
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            queryName = "selectCostCenter";
            IList<WMSRejection> result = mapper.QueryForList<WMSRejection>(queryName, idCompany);
            return result;
        }
        /// <summary>
        /// Metodo para la tabla de Linea.
        /// </summary>
        /// <returns>Return con la tabla de linea.</returns>
        public IList<WMSRejection> selectLine(int idCompany)
        {
            string queryName = string.Empty;
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            queryName = "selectLine";
            IList<WMSRejection> result = mapper.QueryForList<WMSRejection>(queryName, idCompany);
            return result;
        }
        /// <summary>
        /// Metodo para la tabla de Local.
        /// </summary>
        /// <returns>Return con la tabla de local.</returns>
        public IList<WMSRejection> selectLocal() 
        {
            string queryName = string.Empty;
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            queryName = "selectLocal";
            IList<WMSRejection> result = mapper.QueryForList<WMSRejection>(queryName, "-1");
            return result;
        }
        /// <summary>
        /// Metodo para sacar la tabla de observaciones.
        /// </summary>
        /// <returns>Return con la tabla de observaciones.</returns>
        public IList<WMSRejection> selectObservations()
        {
            string queryName = string.Empty;
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            queryName = "selectObservations";
            IList<WMSRejection> result = mapper.QueryForList<WMSRejection>(queryName, "-1");
            return result;
        }
        /// <summary>
        /// Select WMSRejection By IdRejection
        /// </summary>
        public WMSRejection SelectWMSRejectionByIdRejection(WMSRejection objWMSReject)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<WMSRejection>("selectWMSRejectionIDRejection", objWMSReject);
        }
    }//End of class
}
