// Written for the build: data access of RelFacturaDetalleServicioDocumento (its statements in the RelFacturaDetalleServicioDocumento SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// The third type argument is the finder, the same type
    /// SelectRelationFacturaDetalleServicioDocumento takes as its parameter.
    /// </summary>
    public class RelFacturaDetalleServicioDocumentoDAL : GenericDAL<RelFacturaDetalleServicioDocumento, int, RelFacturaDetalleServicioDocumentoFinder>
    {
        public RelFacturaDetalleServicioDocumentoDAL()
        {
            // Each value is a SqlMap statement id resolved by name when the statement runs, so a
            // rename here or in the SqlMap fails at run time, not at build.
            selectString = "SelectRelFacturaDetalleServicioDocumento";
            selectObjectString = "SelectObjectRelFacturaDetalleServicioDocumento";
            insertString = "InsertObjectRelFacturaDetalleServicioDocumento";
            updateString = "UpdateObjectRelFacturaDetalleServicioDocumento";
            physicalDeleteString = "PhysicalDeleteRelFacturaDetalleServicioDocumento";
            logicalDeleteObjectString = "LogicalDeleteObjectRelFacturaDetalleServicioDocumento";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelFacturaDetalleServicioDocumento";
        }

        public int InsertRelFacturaDetalleServicioDocumento(RelFacturaDetalleServicioDocumento param)
        {
            // Uses its own statement, not insertString; the int cast needs the statement to yield
            // an int key, as a null result makes the unboxing throw.
            return (int)Map.Insert("InsertRelFacturaDetalleServicioDocumento", param);
        }

        public RelFacturaDetalleServicioDocumento SelectRelationInvoiceDetailServiceDocument(RelFacturaDetalleServicioDocumento param)
        {
            // The relation object itself is the parameter; the result is null when no row matches.
            return Map.QueryForObject<RelFacturaDetalleServicioDocumento>("SelectRelationInvoiceDetailServiceDocument", param);
        }

        public IList<RelFacturaDetalleServicioDocumento> SelectRelationFacturaDetalleServicioDocumento(RelFacturaDetalleServicioDocumentoFinder param)
        {
            return Map.QueryForList<RelFacturaDetalleServicioDocumento>("SelectRelationFacturaDetalleServicioDocumento", param);
        }
    }
}
