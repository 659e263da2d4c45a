using System;
using System.Collections.Generic;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class MVPrecioPorPagarDAL : GenericDAL<MVPrecioPorPagar, int, MVPrecioPorPagar>
    {
        public MVPrecioPorPagarDAL()
        {
            updateString = "UpdateMVPrecioPorPagar";
        }


        #region Insert
        /// <summary>
        /// Metodo que permite insertar objeto MVPrecioPorPagar
        /// </summary>
        /// <param name="obj">Objeto MVPrecioPorPagar a insertar</param>
        /// <returns></returns>
        public int InsertMVPrecioPorPagar(MVPrecioPorPagar obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return Convert.ToInt32(mapper.Insert("InsertMVPrecioPorPagar", obj).ToString());
        }

        
        #endregion

        #region Select

        /// <summary>
        /// Obtiene los precios por pagar filtrados por el identificador de MVInformacionCove
        /// </summary>
        /// <param name="param">Id MVInformacionCove</param>
        /// <returns>Lista de MVPrecioPorPagar</returns>
        public IList<MVPrecioPorPagar> SelectMVPrecioPorPagarByIdMVInformacionCove(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (IList<MVPrecioPorPagar>)mapper.QueryForList<MVPrecioPorPagar>("SelectMVPrecioPorPagarByIdMVInformacionCove", param);
        }

        /// <summary>
        /// Metodo que permite retornar objeto MVPrecioPorPagar
        /// </summary>
        /// <param name="param">Indentificador de MVPrecioPorPagar a obtener</param>
        /// <returns></returns>
        public MVPrecioPorPagar SelectMVPrecioPorPagarById(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (MVPrecioPorPagar)mapper.QueryForObject("SelectMVPrecioPorPagarByID", param);
        }
        #endregion

        #region Delete
        /// <summary>
        /// Metodo que permite eliminar MVPrecioPorPagar
        /// </summary>
        /// <param name="param">Id del MV Precio por Pagar que se va a eliminar</param>
        public void DeleteMVPrecioPorPagarById(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteMVPrecioPorPagarById", param);
        }
        #endregion
    }
}
