using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;

namespace SupplyTrack.DAL
{
    public class DocumentAuditedDAL : GenericDAL<DocumentAudited, int, DocumentAudited>
    {
        protected IBatisNet.DataMapper.ISqlMapper mapper = null;
        
        /// <summary>
        /// Seleccion un DocumentAudit Por ID
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public DocumentAudited SelectDocumentAuditedById(int obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<DocumentAudited>("SelectDocumentAuditedById", obj);
        }//FUNCTION: SelectDocumentAuditedById() 

        /// <summary>
        /// Select a DocumentAudited by IdAuditXDocumentType for DataMassLoad of SideN4CarrierVisit.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IList<DocumentAudited> SelectDocumentByAuditXDoxumentType(int obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<DocumentAudited>("SelectDocumentByAuditXDoxumentType", obj);
        }//FUNCTION:SelectDocumentByAuditXDoxumentType()

        /// <summary>
        /// Delete a DocumentAudited by IdAuditXDocumentType for DataMassLoad of SideN4CarrierVisit.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public void DeleteByIdAuditXDocumentType(int obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteByIdAuditXDocumentType", obj);
        }//FUNCTION:DeleteByIdAuditXDocumentType()

        /// <summary>
        /// Inserta un objeto de tipo DocumentAudited.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
	    public int InsertDocumentAudited(DocumentAudited obj)
	    {
            if (mapper == null)
                mapper = Mapper.Instance();
            return  mapper.QueryForObject<int>("InsertDocumentAudited",obj);
	    }//FUNCTION: InsertDocumentAudited()

        /// <summary>
        /// Obtiene un objeto de tipo DocumentAudited.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
	    public DocumentAudited SelectDocumentByIdAttachmentType(DocumentAudited obj)
	    {
            if (mapper == null)
                mapper = Mapper.Instance();            
            return mapper.QueryForObject<DocumentAudited>("SelectDocumentByIdAttachmentType", obj);
	    }//FUNCTION: SelectDocumentByIdAttachmentType() 

        
    }//CLASS: DocumentAuditedDAL
}
