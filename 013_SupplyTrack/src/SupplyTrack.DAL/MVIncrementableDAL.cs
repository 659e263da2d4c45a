/*
 * Reads, deletes and lists MVIncrementable rows through named iBATIS.NET mapped statements. Each
 * method lazily gets the shared mapper when the inherited field is null and then hands its
 * argument straight to the statement.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.Common;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class MVIncrementableDAL: GenericDAL<MVIncrementable, int, MVIncrementable>
    {
        #region Constructor - Finalizador

        public MVIncrementableDAL()
            : base()
        {
            // These statement names are stored in fields inherited from GenericDAL, so the base
            // insert and update paths run these two statements for this type.
            this.insertString = "InsertMVIncrementable";
            this.updateString = "UpdateMVIncrementable";
        }
        #endregion

        #region Selecciones

        public MVIncrementable SelectMVIncrementableById(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // QueryForObject gives null when no row matches, so callers must handle a missing id.
            return mapper.QueryForObject<MVIncrementable>("SelectMVIncrementableByID", param);
        }

        #endregion

        #region Eliminaciones
        public void DeleteMVIncrementableById(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeleteMVIncrementableById", param);
        }


        #endregion
        #region Busquedas
        public MVIncrementable SelectMVIncrementableByClave(string param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The clave text is passed unchanged, so any matching or trimming is left to the SQL
            // map.
            return mapper.QueryForObject<MVIncrementable>("SelectMVIncrementableByClave", param);
        }
        /// <summary>
        /// The string argument goes straight to the list statement as its parameter. An empty match
        /// yields an empty list rather than null.
        /// </summary>
        public IList<MVIncrementable> SelectAllMVIncrementable(string param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<MVIncrementable>("SelectAllMVIncrementable", param);
        }
        #endregion
    }
}
