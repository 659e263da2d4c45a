using System;
using System.Collections.Generic;
using Brimelor.Shared;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL {
	/// <summary>
	/// Partial BaseDocumentTypeDAL: DocumentType
	/// Path: SupplyTrackDLL/DAL/Base/DocumentTypeDAL.cs
	/// </summary>
	public class DocumentTypeDAL : GenericDAL<MLDDocumentType, Int32, MLDDocumentType> {		
		public DocumentTypeDAL()
		{
			selectString = "SelectDocumentType";
		}

        /// <summary>
        /// Select DocumentType DDL
        /// </summary>
        /// <returns>List of DocumentTypes</returns>
        public IList<MLDDocumentType> SelectDocumentTypeDDL(MLDDocumentType Finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<MLDDocumentType>("SelectDocumentTypeDDL", Finder);

        }

        /// <summary>
        /// Select DocumentType
        /// </summary>
        /// <returns>DocumentType</returns>
        public MLDDocumentType SelectDocumentType(MLDDocumentType doc)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<MLDDocumentType>("SelectObjectDocumentType", doc);

        }


        /// <summary>
        /// Select DocumentTypeCode
        /// </summary>
        /// <returns>List of DocumentTypeCodes</returns>
        public IList<MLDDocumentType> SelectDocumentTypeCode(MLDDocumentType Finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<MLDDocumentType>("SelectDocumentTypeCode", Finder);
        }

        /// <summary>
        /// Select DocumentType By ID
        /// </summary>
        /// <returns>DocumentType</returns>
        public MLDDocumentType SelectDocumentTypeByID(MLDDocumentType doc)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<MLDDocumentType>("SelectObjectDocumentTypeByID", doc);

        }

        /// <summary>
        /// Selecionar un tipo de documento por codigo y una cultura especifica
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public MLDDocumentType SelectDocumentTypeByCodeAndCulture(MLDDocumentType doc)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<MLDDocumentType>("SelectDocumentTypeByCodeAndCulture", doc);
        }

        public int SelectDocumentTypeIdByCODE(string value)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<int>("SelectDocumentTypeIdByCODE", value);
        }
	}
}
