using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class AttachedFileDAL : GenericDAL<AttachedFile, int, AttachedFileFinder>
    {
        public AttachedFileDAL()
        {
            selectObjectString = "SelectObjectAttachedFile";
            selectObjectByGuid = "SelectObjectAttachedFileByGUID";
        }

        /// <summary>
        /// Selecciona todos los valores (id y tiene documento) de la tabla AttachedFile
        /// </summary>
        /// <param name="Finder">Objeto necesario para realizar la consulta</param>
        /// <returns></returns>
        public IList<AttachedFile> SelecteDocumentManifestacionValor(AttachedFileFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<AttachedFile>("SelecteDocumentManifestacionValor", Finder);
        }

        /// <summary>
        /// Selecciona todos los AttachedFiles de la tabla AttachedFile
        /// </summary>
        /// <param name="Finder">Objeto necesario para realizar la consulta</param>
        /// <returns></returns>
        public IList<AttachedFile> SelectAttachedFilesDocument(AttachedFileFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<AttachedFile>("SelectAttachedFilesDocument", Finder);
        }

        /// <summary>
        /// Selecciona AttachedFile relacionados a una factura
        /// </summary>
        /// <param name="Finder"></param>
        /// <returns></returns>
        public IList<AttachedFile> SelectAttachedFilesDocumentByInvoice(AttachedFileFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<AttachedFile>("SelectAttachedFilesDocumentByInvoice", Finder);
        }

        /// <summary>
        /// Selecciona la cantidad actual de los archivos adjuntos de un documento
        /// </summary>
        public int SelectCurrentQtyFilesAttached(AttachedFile param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectCurrentQtyFilesAttached", param);
        }

        /// <summary>
        /// Inserta AttachedFile
        /// </summary>
        public void InsertAttachedFile(AttachedFile param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertAttachedFile", param);
        }

        /// <summary>
        /// Elimina un archivo adjunto repetido
        /// </summary>
        public void DeleteAttachedFileRepeat(AttachedFile param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteAttachedFileRepeat", param);
        }

        /// <summary>
        /// Selecciona archivos adjuntos de un documento repetidos
        /// </summary>
        public int? SelectAttachedFileRepeatXIdDocument(AttachedFile param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int?>("SelectAttachedFileRepeatXIdDocument", param);
        }

        public IList<AttachedFile> SelectAllInvoices_IdFactura(FacturaFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<AttachedFile>("SelectAllInvoices_IdFactura", Finder);
        }

        /// <summary>
        /// Actualiza el número de operación del documento
        /// </summary>
        public void UpdateAttachmentNumeroOperacion(AttachedFile file)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateAttachmentNumeroOperacion", file);
        }

        /// <summary>
        /// Actualiza el E-Document del documento, obtenido del resultado del webservice "EntradaMercancia"
        /// </summary>
        public void UpdateAttachmentEDocument(AttachedFile file)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateAttachmentEDocument", file);
        }

        /// <summary>
        /// DeleteAllAttachedFile
        /// </summary>
        public void DeleteAllAttachedFile(AttachedFile objAttachedFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteAllAttachedFile", objAttachedFile);
        }

        /// <summary>
        /// InsertRelAttachedFileInvoice
        /// </summary>
        public int InsertRelAttachedFileInvoice(AttachedFileInvoice objAttachedFileInvoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("InsertRelAttachedFileInvoice", objAttachedFileInvoice);
        }

        /// <summary>
        /// DeleteAttachedFileFromGUID
        /// </summary>
        public void DeleteAttachedFileFromGUID(AttachedFile objAttachedFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteAttachedFileFromGUID", objAttachedFile);
        }

        /// <summary>
        /// DeleteRelAttachedFileInvoice
        /// </summary>
        public void DeleteRelAttachedFileInvoice(string objAttachedFileInvoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteRelAttachedFileInvoice", objAttachedFileInvoice);
        }

        /// <summary>
        /// SelectAttachmentImportExportForm
        /// </summary>
        public void SelectAttachmentImportExportForm(AttachedFileInvoice objAttachedFileInvoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();            
            mapper.QueryForObject("SelectAttachmentImportExportForm", objAttachedFileInvoice);
        }

        public IList<string> SelectInvoiceRelatedToDocType(string Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<string>("SelectInvoiceRelatedToDocType", Finder);
        }

        /// <summary>
        ///  Insertar datos en AttFileInvoice
        /// </summary>
        /// <param name="param"></param>
        public void InsertAttFileInvoice(AttachedFileInvoice param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertAttFileInvoice", param);
        }

        /// <summary>
        /// Obtiene A attachedFile con base en el GUID
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public AttachedFile SelectObjectAttachedFileByGUID(string param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<AttachedFile>("SelectAttachedFileByFileGUID", param);
        }

        /// <summary>
        /// Obtiene el tipo de documento de AttachedFile con base en el GUID
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public AttachedFile SelectDocTypeAttachedFileByGUID(string param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<AttachedFile>("SelectAttachedFileByFileGUID", param);
        }

        /// <summary>
        /// REGRESA EL ID DE LAS FACTURAS
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<int> SelectRelInvAF(string param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<int>("SelectRelInvAF", param);
        }


        /// <summary>
        /// REGRESA LAS FECHAS DE LAS FACTURAS
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<int> SelectRelInvAFFecha(AttachedFileInvoice param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<int>("SelectRelInvAFFecha", param);
        }
        /// <summary>
        /// Elimina el permiso de COVE de una factura de carga
        /// </summary>
        /// <param name="objAttachedFile"></param>
        public void DeleteCOVEXMLFromInvoice(AttachedFile objAttachedFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteCOVEXMLFromInvoice", objAttachedFile);
        }

        /// <summary>
        /// Elimina el acuse de COVE de una factura de carga
        /// </summary>
        /// <param name="objAttachedFile"></param>
        public void DeleteAcuseCOVEAttached(AttachedFile objAttachedFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteAcuseCOVEAttached", objAttachedFile);
        }

        /// <summary>
        /// Selecciona el IdAttachedFile del acuse de COVE de una factura de carga
        /// </summary>
        /// <param name="objAttachedFile"></param>
        public AttachedFile SelectAttachFileAcuseCOVE(AttachedFile objAttachedFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<AttachedFile>("SelectAttachFileAcuseCOVE", objAttachedFile);
        }
        /// <summary>
        /// Elimina información de COVE de una factura de carga
        /// </summary>
        /// <param name="objAttachedFile"></param>
        public void DeleteCOVEInfoAttached(AttachedFile objAttachedFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteCOVEInfoAttached", objAttachedFile);
        }
        /// <summary>
        /// Selecciona el IdAttachedFile del Archivo de información de COVE de una factura de carga
        /// </summary>
        public AttachedFile SelectAttachFileCOVEInfo(AttachedFile objAttachedFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<AttachedFile>("SelectAttachFileCOVEInfo", objAttachedFile);
        }
       
    
        // Querys de gestión documental.
        public IList<string> GetFileGUIDByIdPedimento(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<string>("GetFileGUIDByIdPedimento", IdPrepedimento);

        }

        public AttachedFile SelectAttachedFileByIdPedimentoCodeEnumeratedKey(AttachedFile objAttachedFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<AttachedFile>("SelectAttachedFileByIdPedimentoCodeEnumeratedKey", objAttachedFile);
        
        }

        public AttachedFile SelectAttachedFileByFileGUID(System.Guid guidAttachedFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<AttachedFile>("SelectAttachedFileByFileGUID", guidAttachedFile);

        }
        
        public AttachedFile SelectAttachedFileByIdFacturaCodeEnumeratedKey(AttachedFile objAttachedFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<AttachedFile>("SelectAttachedFileByIdFacturaCodeEnumeratedKeyForGenerateRKDocuments", objAttachedFile);

        }
        //Desarrollo Generacion Rk
         public AttachedFile SelectAttachedFileByIdFacturaCodeEnumeratedKeyForGenerateRKDocuments(AttachedFile objAttachedFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<AttachedFile>("SelectAttachedFileByIdFacturaCodeEnumeratedKeyForGenerateRKDocuments", objAttachedFile);

        }
        //fin Desarrollo Generacion Rk
        /// <summary>
        /// Selecciona los AttachedFile de los documentos de Datex de tráfico
        /// </summary>
        public IList<AttachedFile> SelecteDocumentDatexTrafico(AttachedFileFinder objAttachedFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<AttachedFile>("SelecteDocumentDatexTrafico", objAttachedFile);
        }
    }
}
