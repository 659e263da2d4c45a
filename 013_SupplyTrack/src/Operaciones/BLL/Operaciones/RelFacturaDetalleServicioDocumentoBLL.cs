using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// This class it's the bussiness logic of RelFacturaDetalleServicioDocumento object.
    /// </summary>
    public class RelFacturaDetalleServicioDocumentoBLL : GenericBLL<RelFacturaDetalleServicioDocumento, RelFacturaDetalleServicioDocumentoDAL, int, RelFacturaDetalleServicioDocumentoFinder>
    {
        public RelFacturaDetalleServicioDocumentoBLL(LoginInfo info)
            : base(info)
        {
        }


        /// <summary>
        /// Insert new RelFacturaDetalleServicioDocumento
        /// </summary>
        /// <param name="param">The Orderinside type value</param>
        /// <returns>key inserted number</returns>
        public int InsertRelFacturaDetalleServicioDocumento(RelFacturaDetalleServicioDocumento param)
        {
            var client = new RelFacturaDetalleServicioDocumentoDAL() { Map = mapper };
            return client.InsertRelFacturaDetalleServicioDocumento(param);
        }

        /// <summary>
        /// Selecciona RelationFacturaDetalleServicioDocumento con Infform
        /// </summary>
        /// <param name="param">Parámetros a Buscar</param>
        /// <returns>Lista de RelFacturaDetalleServicioDocumento</returns>
        public IList<RelFacturaDetalleServicioDocumento> SelectRelationFacturaDetalleServicioDocumento(
            RelFacturaDetalleServicioDocumentoFinder param)
        {
            var client = new RelFacturaDetalleServicioDocumentoDAL() { Map = mapper };
            return client.SelectRelationFacturaDetalleServicioDocumento(param);
        }

        /// <summary>
        /// Método que llama a consultar la relación existente enntre un documento y el detalle de un servicio.
        /// </summary>
        /// <param name="param">Objeto encargado de llevar los filtros de búsqueda</param>
        /// <returns>Objeto encargado de implementar los datos capturados.</returns>
        public RelFacturaDetalleServicioDocumento SelectRelationInvoiceDetailServiceDocument(RelFacturaDetalleServicioDocumento param)
        {
            var client = new RelFacturaDetalleServicioDocumentoDAL();
            return client.SelectRelationInvoiceDetailServiceDocument(param);
        }

        /// <summary>
        /// Delete a RelFacturaDetalleServicioDocumento
        /// </summary>
        /// <param name="param">The Orderinside type value</param>
        /// <returns>key inserted number</returns>
        public int DeleteRelFacturaDetalleServicioDocumento(RelFacturaDetalleServicioDocumento param)
        {
            var client = new RelFacturaDetalleServicioDocumentoDAL() { Map = mapper };
            return client.InsertRelFacturaDetalleServicioDocumento(param);
        }
    }
}
