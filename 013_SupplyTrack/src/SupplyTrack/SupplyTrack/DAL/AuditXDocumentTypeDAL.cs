/*
 * Reads and writes AuditXDocumentType records and the DocumentAudited grid rows built from them,
 * through iBatisNet mapped statements. The class declares its own mapper field. Each method fills
 * that field from the shared Mapper.Instance() on first use and then runs its statement, so no
 * setup call is needed. Depending on the statement, results come back as single objects,
 * DocumentAudited lists, an int, a bool or a nullable date.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class AuditXDocumentTypeDAL: GenericDAL<AuditXDocumentType, int, AuditXDocumentType>
    {
        /// <summary>
        /// The methods below read and set this field; it starts null and is filled on the first
        /// call.
        /// </summary>
        protected ISqlMapper mapper = null;

        public AuditXDocumentTypeDAL()
        {
           
        }

        public AuditXDocumentType SelectAuditXDocumentTypeById(int obj)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            AuditXDocumentType objResult = mapper.QueryForObject<AuditXDocumentType>("SelectAuditXDocumentTypeById", obj);
            return objResult;
        }

        public AuditXDocumentType SelectAuditXDocumentTypeByIdDocReference(AuditXDocumentType obj)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            AuditXDocumentType objResult = mapper.QueryForObject<AuditXDocumentType>("SelectAuditXDocumentTypeByIdDocReference", obj);
            return objResult;
        }

        /// <summary>
        /// The two grid selects take the same finder type but run different statements, and both
        /// return DocumentAudited rows rather than AuditXDocumentType.
        /// </summary>
        public IList<DocumentAudited> SelectDocumentaryAuditForGrid(AuditXDocumentType Finder)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentAudited>
                ("SelectDocumentaryAuditForGrid", Finder);
        }

        public void UpdateCreationDate(AuditXDocumentType obj)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateCreationDate", obj);
        }

        public int InsertAuditXDocumentType(AuditXDocumentType obj)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The cast to int needs the insert statement to return a generated key; without one
            // the null result cannot be unboxed.
            return (int)mapper.Insert("InsertAuditXDocumentType", obj);
        }


        #region Métodos agregados para Modulo de fechas viejas de la audi

        public bool ArchivoConAuditoria(AuditXDocumentType objAuditXDocumentType)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<bool>("ArchivoConAuditoria", objAuditXDocumentType);
        }

        /// <summary>
        /// Returns the int the statement selects rather than a bool, unlike ArchivoConAuditoria
        /// above.
        /// </summary>
        public int ExistsAuditXDocumentType(AuditXDocumentType objAuditXDocumentType)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("ExistsAuditXDocumentType", objAuditXDocumentType);
        }
        #endregion

        public DateTime? SelectCreatedDateXShipmentTrafico(int IdShipmentTrafico)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            // A DateTime? result lets a missing date come back as null instead of a default date
            // value.
            return mapper.QueryForObject<DateTime?>("SelectCreatedDateXShipmentTrafico", IdShipmentTrafico);
        }
        #region Metodos para Mercancia
        public IList<DocumentAudited> SelectDocumentaryAuditForGridShipment(AuditXDocumentType Finder)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentAudited>
                ("SelectDocumentaryAuditForGridShipment", Finder);
        }
        #endregion
    }
}
