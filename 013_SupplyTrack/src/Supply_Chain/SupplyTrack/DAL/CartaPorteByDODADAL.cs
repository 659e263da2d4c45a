/*
 * Inserts, lists and deletes CartaPorteByDODA records through iBatisNet, creating the inherited
 * mapper from Mapper.Instance() on first use. Deletes come in two forms: by a single record
 * object, or by a DODA id alone.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CartaPorteByDODADAL : GenericDAL<CartaPorteByDODA, int, CartaPorteByDODA>
    {
        public CartaPorteByDODADAL()
        {

        }

        public int InsertCartaPorteByDODA(CartaPorteByDODA objDODA)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The int cast requires the insert statement to return a generated key.
            return (int)mapper.Insert("InsertCartaPorteByDODA", objDODA);
        }

        public IList<CartaPorteByDODA> SelectCartaPorteByDODA(int IdDODA)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<CartaPorteByDODA>("SelectCartaPorteByDODA", IdDODA);
        }

        public void DeleteCartaPorteByDODA(CartaPorteByDODA ObjDODA)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteCartaPorteByDODA", ObjDODA);
        }

        /// <summary>
        /// Passes only the id, so the statement, not a loaded object, decides which records tied to
        /// that DODA are removed.
        /// </summary>
        public void DeleteAllCartaPorteByIdDODA(int IdDoda)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteAllCartaPorteByIdDODA", IdDoda);
        }
    }
}
