using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class RelacionDocumentosBLL : GenericBLL<RelacionDocumentos, RelacionDocumentosDAL, int, RelacionDocumentos>
    {
        #region Constructores

        public RelacionDocumentosBLL(LoginInfo info)
            : base(info)
        {
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Obtiene el reporte de relacion de documentos segun el filtro indicado.
        /// </summary>
        /// <param name="objFinderRelacionDocumentos">Filtro de busqueda</param>
        public IList<RelacionDocumentos> SelectReportDocument(FinderRelacionDocumentos objFinderRelacionDocumentos)
        {
            RelacionDocumentosDAL objDAL = new RelacionDocumentosDAL();
            return objDAL.SelectReportDocument(objFinderRelacionDocumentos);
        }

        /// <summary>
        /// Obtiene los contenedores relacionados al pedimento.
        /// </summary>
        /// <param name="idPrepedimento">Identificador del pedimento</param>
        public IList<RelacionDocumentos> SelectIdContainersByIdPerepedimento(int idPrepedimento)
        {
            RelacionDocumentosDAL objDAL = new RelacionDocumentosDAL();
            return objDAL.SelectIdContainersByIdPerepedimento(idPrepedimento);
        }

        /// <summary>
        /// Obtiene el CAAT del transportista.
        /// </summary>
        /// <param name="idCarrier">Identificador del transportista</param>
        public string GetCAATByCarrier(int idCarrier)
        {
            RelacionDocumentosDAL objDAL = new RelacionDocumentosDAL();
            return objDAL.GetCAATByCarrier(idCarrier);
        }

        #endregion
    }
}
