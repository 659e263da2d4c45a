using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;

namespace SupplyTrack.DAL

{
    public class DocumentaryAuditDAL : GenericDAL<DocumentaryAudit, int, DocumentaryAudit>
    {
        /// <summary>
        /// Inserta un objeto de tipo DocumentaryAudit
        /// </summary>
        /// <param name="obj"></param>
        public int InsertDocumentaryAudit(DocumentaryAudit obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            int id = (int)mapper.Insert("InsertDocumentaryAudit", (DocumentaryAudit)obj);
            return id;
        }// FUNCTION:InsertDocumentaryAudit()

        /// <summary>
        /// Regresa True cuando exista un registro de tipo DocumentaryAudit
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool ExistsDocumentaryAudit(DocumentaryAudit obj)
        {

            if (mapper == null)
                mapper = Mapper.Instance();
            bool exists = mapper.QueryForObject<bool>("ExistsDocumentaryAudit", obj);
            return exists;
        }//FUNCTION: ExistsDocumentaryAudit()

        /// <summary>
        /// Selecciona un DocumentaryAudit por tipo de adjunto
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public DocumentaryAudit DocumentaryAuditByIdAttachmenType(DocumentaryAudit obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<DocumentaryAudit>("DocumentaryAuditByIdAttachmenType", obj);
        }//FUNCTION: DocumentaryAuditByIdAttachmenType()

        public void DeleteIdDocumentaryAuditInSettings(DocumentaryAudit obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteIdDocumentaryAuditInSettings", obj);
        }

        /// <summary>
        /// Seleccion el Objeto DocumentaryAudit por Parametro
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public DocumentaryAudit SelectDocumentaryAudit(DocumentaryAudit obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<DocumentaryAudit>("SelectDocumentaryAudit", obj);
        }//FUNCTION: SelectDocumentaryAudit()

        protected IBatisNet.DataMapper.ISqlMapper mapper = null;
    }//CLASS: DocumentaryAuditDAL
}
