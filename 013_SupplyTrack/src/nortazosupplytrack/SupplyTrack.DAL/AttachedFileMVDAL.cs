/*
 * Links attached files to MV records. It inserts a link, reads one by a filled AttachedFileMV
 * descriptor and deletes by attached-file id, and it also looks up the pedimento text for an
 * idNManifestacionValor. Each call runs one named IBatisNet statement and fetches the mapper on
 * first use.
 */
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
namespace SupplyTrack.DAL
{
    public class AttachedFileMVDAL : GenericDAL<AttachedFileMV, int, AttachedFileMV>
    {
        public AttachedFileMVDAL()
        {
        }
        public void InsertObjectAttachedFileMV(AttachedFileMV objAFileMV) 
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertObjectAttachedFileMV", objAFileMV);
        }
        public AttachedFileMV SelectObjectAttachedFileMV(AttachedFileMV objAttFileMV) 
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<AttachedFileMV>("SelectObjectAttachedFileMV", objAttFileMV);
        }
        public void DeleteAttachedFileMVByIdAttachedFile(int IdAttachedFile)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteAttachedFileMVByIdAttachedFile", IdAttachedFile);
        }

        /// <summary>
        /// Returns the pedimento as the plain string the statement maps, not as an object.
        /// </summary>
        public string SelectPedimentoByidNManifestacionValor(int idNManifestacionValor)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<string>("SelectPedimentoByidNManifestacionValor", idNManifestacionValor);
        }
    }
}
