/*
 * Reads, updates and deletes PrepedimentoProveedorComprador rows through named IBatisNet
 * statements. Rows can be listed by passing an example object or fetched singly through the
 * SelectPrepedimentoDatosProveedorById statement. The constructor sets no GenericDAL statement
 * names, and every method binds the inherited mapper to the default IBatisNet instance on first
 * use.
 */
namespace SupplyTrack.DAL
{           
    using System.Collections.Generic;
    using SupplyTrack.Objects;
    public class PrepedimentoProveedorCompradorDAL : GenericDAL<PrepedimentoProveedorComprador, int, PrepedimentoProveedorComprador>
    {
        public PrepedimentoProveedorCompradorDAL()
        {

        }

        /// <summary>
        /// The whole object is passed as the query parameter, so the statement reads whichever of
        /// its properties it binds; an empty list means no match.
        /// </summary>
        public IList<PrepedimentoProveedorComprador> SelectPrepedimentoProveedorCompradorByIdPrepedimento(PrepedimentoProveedorComprador objPrepedimento)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<PrepedimentoProveedorComprador>("SelectPrepedimentoProveedorCompradorByIdPrepedimento", objPrepedimento);
        }

        public PrepedimentoProveedorComprador SelectPrepedimentoDatosProveedorById(int IdPrepedimentoDatosProveedor)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Returns null when no row matches the id.
            return mapper.QueryForObject<PrepedimentoProveedorComprador>("SelectPrepedimentoDatosProveedorById", IdPrepedimentoDatosProveedor);
        }


        public void UpdatePrepedimentoProveedorComprador(PrepedimentoProveedorComprador param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdatePrepedimentoProveedorComprador", param);
        }

        public void DeletePrepedimentoProveedorComprador(int IdPrepedimentoProveedorComprador)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeletePrepedimentoProveedorComprador", IdPrepedimentoProveedorComprador);           
        }
    }
}
