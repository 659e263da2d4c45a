/*
 * Gives access to ListDocument rows through named iBATIS.NET statements: searches by object,
 * folio, string, id or pedimento id, an insert that returns a key, an int existence check, a
 * delete, two bool checks and a group of release updates. Each method fills the inherited mapper
 * from Mapper.Instance() when it is null, then makes one mapper call and returns the result as is.
 * The four LiberarMercancia methods each run a separate update, one on the list document and three
 * on the Pedimentos, Facturas and Embarques document statements. Nothing here joins them into one
 * call or transaction, so a caller that needs all of them must invoke each one.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class ListDocumentDAL : GenericDAL<SupplyTrack.Objects.ListDocument, int, SupplyTrack.Objects.ListDocument>
    {
        #region Constructors

        /// <summary>
        /// Constructor of the ListDocumentDAL class
        /// </summary>
        public ListDocumentDAL()
        {
            // SelectListDocumentByIdListDocument calls this same statement id directly, so both
            // paths return the same row for an id.
            selectObjectString = "SelectObjectListDocument";
        }
        #endregion

        #region Methods

        public IList<SupplyTrack.Objects.ListDocument> SearchListDocument(SupplyTrack.Objects.ListDocument param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            
            return mapper.QueryForList<SupplyTrack.Objects.ListDocument>("SearchListDocument", param);
        }




        public int InsertListDocument(SupplyTrack.Objects.ListDocument param)
        {
            if (mapper == null) mapper = Mapper.Instance();        
            // Unboxes the object returned by Insert as an int. The mapping must return an int key,
            // because a null or any other type makes the cast throw.
            return (int)mapper.Insert("InsertListDocument", param);
        }
        
        public IList<SupplyTrack.Objects.ListDocument> SelectListDocumentByFolio(SupplyTrack.Objects.ListDocument param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<SupplyTrack.Objects.ListDocument>("SelectListDocumentByFolio", param);
        }

        /// <summary>
        /// Passes a plain string as the statement parameter, unlike the search methods that pass a
        /// whole ListDocument.
        /// </summary>
        public IList<SupplyTrack.Objects.ListDocument> SelectListDocument(string param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<SupplyTrack.Objects.ListDocument>("SelectListDocument", param);
        }

        public int ExistListDocument(SupplyTrack.Objects.ListDocument param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Returns the int that the statement selects rather than a bool, so callers interpret
            // the value themselves.
            return mapper.QueryForObject<int>("ExistListDocument", param);
        }
        


        public IList<SupplyTrack.Objects.ListDocument> SearchListDocumentById(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Although it takes a single id, this returns a list, because the statement may yield
            // several rows.
            return mapper.QueryForList<SupplyTrack.Objects.ListDocument>("SearchListDocumentById", param);

        }

        public IList<SupplyTrack.Objects.ListDocument> ListDocumentByPedimento(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<SupplyTrack.Objects.ListDocument>("ListDocumentByPedimento", param);

        }

        public void DeleteByIdListDoc(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeleteByIdListDoc", param);
        }

        /// <summary>
        /// ListDocumentByPedimento and this method run different statements for the same kind of
        /// id, so their results can differ in filtering or columns.
        /// </summary>
        public IList<SupplyTrack.Objects.ListDocument> SearchListDocumentByPedimento(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<SupplyTrack.Objects.ListDocument>("SearchListDocumentByPedimento", param);
        }

        #endregion        

        public bool IsListDocumentModulated(int IdListDocument)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Returns the bool that the statement computes for the list document id;
            // HasPedimentosRelated below works the same way with its own statement.
            return mapper.QueryForObject<bool>("IsListDocumentModulated", IdListDocument);
        }

        public bool HasPedimentosRelated(int IdListDocument)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("HasPedimentosRelated", IdListDocument);
        }

        public void LiberarMercanciaListDocument(SupplyTrack.Objects.ListDocument listDocument)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("LiberarMercanciaListDocument", listDocument);
        }

        public void LiberarMercanciaPedimentos(SupplyTrack.Objects.ListDocument listDocument)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Passes the same ListDocument object as LiberarMercanciaListDocument does, so every
            // field these statements read must already be set on that object.
            mapper.Update("LiberarMercanciaPedimentos_Documentos", listDocument);
        }

        public void LiberarMercanciaFacturas(SupplyTrack.Objects.ListDocument listDocument)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("LiberarMercanciaFacturas_Documentos", listDocument);
        }

        public void LiberarMercanciaEmbarques(SupplyTrack.Objects.ListDocument listDocument)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("LiberarMercanciaEmbarques_Documentos", listDocument);
        }

        public SupplyTrack.Objects.ListDocument SelectListDocumentByIdListDocument(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<SupplyTrack.Objects.ListDocument>("SelectObjectListDocument", param);
        }

        public void UpdateReleaseDate(SupplyTrack.Objects.ListDocument objListDocument)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Writes the release date through its own update statement, separate from the
            // LiberarMercancia updates.
            mapper.Update("UpdateReleaseDate", objListDocument);
        }
    }
}
