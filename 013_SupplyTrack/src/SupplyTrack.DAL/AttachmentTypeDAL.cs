using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;
using IBatisNet.Common;
using System.Data.SqlClient;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase para la comunicación con la tabla AttachmentType de la BBDD
    /// </summary>
    public class AttachmentTypeDAL : GenericDAL<AttachmentType, int, AttachmentTypeFinder>
    {
        #region Constructores
        /// <summary>
        /// Constructor base
        /// </summary>
        public AttachmentTypeDAL()
        {
            selectString = "SelectAttachmentType";
            selectObjectString = "SelectObjectAttachmentType";
        }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Método que devuelve una lista de IAttachmentType obtiene los registros que han sido indicado en el filtro del objeto @Finder
        /// </summary>
        /// <param name="Finder">Objeto Finder</param>
        /// <returns>Lista de objeto IAttachmentType</returns>
        public IList<AttachmentType> SelectAttachmentsByDocument(AttachmentTypeFinder Finder)
        {
            if(mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<AttachmentType>("SelectAttachmentsByDocument", Finder);
        }

        /// <summary>
        /// Metodo que devuelve el objeto de tipo AttachmentType que corresponde con el path pasado como parámetro
        /// </summary>
        /// <param name="param">LocalPath</param>
        /// <returns>AttachmentType</returns>
        public AttachmentType SelectAttachmentRegexMaximum(AttachmentType param)
        {
            if(mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<AttachmentType>("SelectAttachmentRegexMaximum", param);
        }

        /// <summary>
        /// Metodo que selecciona un AttachmentType por nombre de la key
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public AttachmentType SelectAttachmentTypeByKey(AttachmentTypeFinder param)
        {
            if(mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<AttachmentType>("SelectAttachmentTypeByKey", param);
        }
        /// <summary>
        /// Buscador de todos los adjuntos desde CFDI etc.
        /// </summary>
        /// <param name="Finder">Buscador</param>
        /// <returns></returns>
        public IList<AttachmentType> FindAttachmentType(AttachmentTypeFinder Finder)
        {
            if(mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<AttachmentType>("Finder_CFDI_etc", Finder);
        }

        /// <summary>
        /// Devuelve una lista de Attachment type con tipos pdf
        /// </summary>
        /// <returns></returns>
        public IList<AttachmentType> FindAttachmentType()
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<AttachmentType>("SelectPDF", null);
        }

        public AttachmentType FindAttachmentTypeByID(int _Attachment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return (AttachmentType)this.mapper.QueryForObject("SelectAttachment", _Attachment);
           
        }

        /// <summary>
        /// Método que devuelve una lista de IAttachmentType obtiene los registros que han sido indicado en el filtro del objeto @Finder
        /// </summary>
        /// <param name="Finder">Objeto Finder</param>
        /// <returns>Lista de objeto IAttachmentType</returns>
        public IList<AttachmentType> SelectAttachmentsFilteredByDocument(AttachmentTypeFinder Finder)
        {
            if(mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<AttachmentType>("SelectAttachmentsFilteredByDocument", Finder);
        }

        /// <summary>
        /// Metodo que selecciona los AttachmentType GALDARIO
        /// </summary>
        /// <param name="Finder"></param>
        /// <returns></returns>
        public IList<AttachmentType> SelectAttachmentTypeGALDARIO(AttachmentTypeFinder Finder)
        {
            if(mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<AttachmentType>("SelectAttachmentTypeGALDARIO", Finder);
        }


        /// <summary>
       /// Metodo que selecciona un IdAttachmentTypeVUCEM a partir del IdAttachmentType
       /// </summary>
       /// <param name="IdAttachmentType">@IdAttachmentType</param>
       /// <returns></returns>
        public int? SelectAttachmentTypeVUCEM(int IdAttachmentType)
        {
            if(mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int?>("SelectAttachmentTypeVUCEM", IdAttachmentType);
        }

        public String SelectAttachmentTypeLngDoc(AttachmentTypeFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<String>("SelectAttachmentTypeLngDoc", Finder);
        }

        /// <summary>
        /// Método que devuelve la cadena de texto que será el principio de la ruta a partir de la key que se le pasa por parámetro
        /// </summary>
        /// <param name="param">AttachmentTypeKey</param>
        /// <returns>Cadena de texto con la ruta</returns>
        public String GetPrefixByKey(String param)
        {
            if(mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<String>("GetPrefixByKey", param);
        }

        /// <summary>
        /// Method that returns a list os images types within a class and folder
        /// </summary>
        /// <param name="Finder">AttachmentTypeFinder</param>
        /// <returns>List of AttachmentType</returns>
        public IList<AttachmentType> SelectImageAttachmentType(AttachmentTypeFinder Finder)
        {
            if(mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<AttachmentType>("SelectImageAttachmentType", Finder);
        }

        /// <summary>
        /// Method that returns a list of Attachment Type by enumerated key
        /// </summary>
        /// <param name="Finder">AttachmentTypeFinder</param>
        /// <returns>List of AttachmentType</returns>
        public IList<AttachmentType> SelectAttachmentTypeByEnumeratedKey(AttachmentTypeFinder Finder)
        {
            if(mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<AttachmentType>("SelectAttachmentTypeByEnumeratedKey", Finder);
        }

        /// <summary>
        /// Method that returns a list of Attachment Type for the documentary audit
        /// </summary>
        /// <param name="Finder">AttachmentTypeFinder</param>
        /// <returns>List of AttachmentType</returns>
        public IList<AttachmentType> SelectAttachmentTypeForDocumentaryAudit(AttachmentTypeFinder Finder)
        {
            if(mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<AttachmentType>("SelectAttachmentTypeForDocumentaryAudit", Finder);
        }

        /// <summary>
        /// Method that returns a list os Attachment Type with k enum for the document code (Order, Crossdocking or Pickup)
        /// </summary>
        /// <param name="Finder">AttachmentTypeFinder</param>
        /// <returns>List of AttachmentType</returns>
        public IList<AttachmentType> SelectAttachmentsByDocumentsCode(AttachmentTypeFinder Finder)
        {
            if(mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<AttachmentType>("SelectAttachmentsByDocumentsCode", Finder);
        }

        /// <summary>
        /// Method that returns a list of Attachment Type for the default POE notification
        /// </summary>
        /// <param name="Finder">AttachmentTypeFinder</param>
        /// <returns>List of AttachmentType</returns>
        public IList<AttachmentType> SelectAttachmentTypeForNotificationDefaultPOE(AttachmentTypeFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<AttachmentType>("SelectAttachmentTypeForNotificationDefaultPOE", Finder);
        }
        #endregion
    }
}
