/*
 * Data access for service invoice detail lines. The constructor names the generic CRUD statements,
 * and the extra methods run named statements through an IBatisNet mapper that is created on first
 * use if none was assigned. They return details by item, by order detail or for a whole invoice,
 * and one insert links an invoice service to a service order.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using IBatisNet.DataMapper;
using System.Collections.Generic;
using SupplyTrack.Objects;


namespace SupplyTrack.DAL
{
    public class FacturaDetalleServicioDAL :GenericDAL<FacturaDetalleServicio,int, FacturaDetalleFinder>
    {
        public FacturaDetalleServicioDAL()
        {
            selectString = "SelectFacturaDetalleServicio";
            selectObjectString = "SelectObjectFacturaDetalleServicio";
            insertString = "InsertObjectFacturaDetalleServicio";
            updateString = "UpdateObjectFacturaDetalleServicio";
            physicalDeleteString = "PhysicalDeleteObjectFacturaDetalleServicio";
        }

        public IList<FacturaDetalleServicio> SelectItem(FacturaDetalleServicio param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Passes the detail object itself as the filter. Which of its fields the SelectItem
            // statement matches on is set in the statement map, not here.
            return mapper.QueryForList<FacturaDetalleServicio>("SelectItem", param);
        }

        public void InsertFacturaServicioXOrdenServicio(FacturaDetalleServicio param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            try
            {
                mapper.Insert("InsertFacturaServicioXOrdenServicio", param);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public FacturaDetalleServicio SelectObjectDetalleServicioxOrdenDetalle(FacturaDetalleServicio obj)
        {
            // Mapper creation sits inside the try here, unlike in the other methods. Any failure
            // therefore reaches the caller as a plain Exception whose message is the original one
            // prefixed with "Error ".
            try
            {
                if (mapper == null)
                    mapper = Mapper.Instance();

                return mapper.QueryForObject<FacturaDetalleServicio>("SelectObjectDetalleServicioxOrdenDetalle", obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }

        public IList<FacturaDetalleServicio> SelectAllFacturasDetalle(int idFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The invoice id is passed as a bare int, so the mapped statement must take a scalar
            // parameter.
            return mapper.QueryForList<FacturaDetalleServicio>("SelectAllFacturasDetalle",idFactura);
        }


    }
}   
