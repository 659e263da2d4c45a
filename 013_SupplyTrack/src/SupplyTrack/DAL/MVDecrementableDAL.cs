using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Data access layer (DAL) para el objeto MVDecrementable, utiliza SQL Mapper iBATIS.NET SQL Mapper.
    /// </summary>
    public class MVDecrementableDAL : GenericDAL<MVDecrementable, int, MVDecrementable>
    {
        public MVDecrementableDAL()
        {
            insertString = "InsertMVDecrementable";
            updateString = "UpdateMVDecrementable";
        }

        /// <summary>
        /// Selecciona un registro de tipo MVDecrementable por su ID
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public MVDecrementable SelectMVDecrementableById(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<MVDecrementable>("SelectMVDecrementableByID", (object)param);
        }//FUNCTION:SelectMVDecrementableById()

        /// <summary>
        /// Elimina un registro de tipo MVDecrementable por ID
        /// </summary>
        /// <param name="param"></param>
        public void DeleteMVDecrementableById(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteMVDecrementableById", (object)param);
        }//FUNCTION:DeleteMVDecrementableById()

        /// <summary>
        /// Selecciona un registro de tipo MVDecrementable por su clave
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public MVDecrementable SelectMVDecrementableByClave(string param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<MVDecrementable>("SelectMVDecrementableByClave", (object)param);
        }//FUNCTION:SelectMVDecrementableByClave()

        /// <summary>
        /// Selecciona una lista de tipo MVDecrementable
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<MVDecrementable> SelectAllMVDecrementable(string param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<MVDecrementable>("SelectAllMVDecrementable", (object)param);
        }//FUNCTION:SelectAllMVDecrementable()
    }
}
