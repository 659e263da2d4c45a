/*
 * Data access for DocumentReference through iBATIS.NET mapped statements. It also runs lookups
 * that take a document id and its general type and return the document's operation type, city,
 * supplier/customer ids and parent id. Every method fills the inherited mapper from
 * Mapper.Instance() when it is null, just before its statement runs. The lookups pack their
 * arguments into a dictionary with the keys IdDocument, DocumentType and, for the city lookup,
 * LocationType. Enums are passed as their ToString names, so the mapped statements must use those
 * key names and compare against enum member names. GetDocumentReference calls
 * SelectDocumentReferenceById to load the row after obtaining its id.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using Brimelor.Web.BaseEvent.DAL;
using System.Collections;
using IBatisNet.DataMapper;
using Brimelor.Shared;
using Brimelor.Shared.Enums;


namespace SupplyTrack.DAL
{
    public class DocumentReferenceDAL : GenericDAL<DocumentReference, int, DocumentReferenceFinder>
    {
        public DocumentReferenceDAL()
        { }

        public int InsertReference(DocumentReferenceFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();	
            // The cast to int means the statement must return the new key as an int.
            return (int)mapper.Insert("InsertReference", param);
        }

        /// <summary>
        /// Builds a finder with only IdDocumentReference set. The same statement receives a
        /// DocumentReferenceFinder here and a DocumentReference below, so it must read only
        /// properties that both types carry.
        /// </summary>
        public DocumentReference SelectReferenceByID(int idDocumentReference)
        {
            DocumentReferenceFinder param = new DocumentReferenceFinder();
            param.IdDocumentReference = idDocumentReference;
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DocumentReference>("SelectDocumentReferenceById", param);
        }

        public DocumentReference SelectDocumentReferenceById(DocumentReference param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DocumentReference>("SelectDocumentReferenceById", param);            
        }

        public DocumentReference SelectDocumentReferenceByObj(DocumentReferenceFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DocumentReference>("SelectDocumentReferenceByObj", param);    
        }

        /// <summary>
        /// Takes two round trips. First it reads an int id from
        /// GetDocumentReferenceIdByInsertOrSelect. Then it loads the full row by that id through
        /// SelectDocumentReferenceById. Only the id on obj is set before the second query.
        /// </summary>
        public DocumentReference GetDocumentReference(DocumentReferenceFinder param)
        {
            DocumentReference obj = new DocumentReference();
            
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            obj.IdDocumentReference = mapper.QueryForObject<int>("GetDocumentReferenceIdByInsertOrSelect", param);
            return SelectDocumentReferenceById(obj);
        }

        public void DeleteReference(int IdReleaseDetail)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteReference", IdReleaseDetail);
        }

        public Nullable<bool> GetOperationTypeByDocument(int IdDocument, DocumentGeneralType DocumentType)
        {
            try
            {             
                Dictionary<string, object> values = new Dictionary<string, object>();            
                values.Add("IdDocument", IdDocument);
                values.Add("DocumentType", DocumentType.ToString());
                if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
                // The result is nullable, so a NULL or missing value comes back as null rather
                // than false.
                Nullable<bool> data = mapper.QueryForObject<Nullable<bool>>("GetOperationTypeByDocument", values);
                return data;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public Nullable<int> GetCityByDocument(int IdDocument, DocumentGeneralType DocumentType, Nullable<MilestoneConfig.LocationTypeEnum> LocationType)
        {
            try
            {
                // Stays null when no location type is given. The LocationType key is still added,
                // holding null.
                string LocationTypeString=null;
                if (LocationType.HasValue)
                    LocationTypeString = LocationType.ToString();
                
                Dictionary<string, object> values = new Dictionary<string, object>();            
                values.Add("IdDocument", IdDocument);
                values.Add("DocumentType", DocumentType.ToString());
                values.Add("LocationType", LocationTypeString);
                if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
                return mapper.QueryForObject<Nullable<int>>("GetCityByDocument", values);                
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<int> GetSupplierCustomerByDocument(int IdDocument, DocumentGeneralType DocumentType)
        {
            try
            {
                Dictionary<string, object> values = new Dictionary<string, object>();
                values.Add("IdDocument", IdDocument);
                values.Add("DocumentType", DocumentType.ToString());
                if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
                // Returns a list of int ids, one per row the statement yields.
                return mapper.QueryForList<int>("GetSupplierCustomerByDocument", values);  
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void DeleteInvoiceDetailReference(int IdSalesInvoiceDetail)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Deletes by sales invoice detail id. DeleteReference above takes a release detail id
            // instead.
            mapper.Delete("DeleteInvoiceDetailReference", IdSalesInvoiceDetail);
        }

        /// <summary>
        /// Builds the same two-key dictionary as the lookups above. The result is a non-nullable
        /// int and the call is not wrapped in try/catch.
        /// </summary>
        public int GetIdDocumentParent(int IdDocument, DocumentGeneralType DocumentType)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            values.Add("IdDocument", IdDocument);
            values.Add("DocumentType", DocumentType.ToString());
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("GetIdDocumentParentByDocument", values); 
        }
    }
}
