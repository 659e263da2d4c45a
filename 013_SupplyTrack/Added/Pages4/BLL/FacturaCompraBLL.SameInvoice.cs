// Written for the build: FacturaCompraBLL.InsertSameInvoice, that src/WEB/Forms/Pag_AddSameInvoice.aspx.cs calls to save a
// purchase invoice made again from the last one ("same invoice"). It does for the purchase invoice what
// FacturaVentaBLL.InsertSameInvoice (src/SupplyTrack/BLL/FacturaVentaBLL.cs) does for the sale: it inserts the header,
// each part line from the purchase-order lines the page links to it (by the line's temporary IdDetalleFactura) with the
// unit price and quantity the user typed and the taxes of the supplier/customer locations, each service line the user
// chose from the last invoice (read again, with the quantity, price and comments typed), computes the totals, and sends
// the invoice's notification (SendNotification, purchase invoice). module is the kind of invoice the page saves
// ("EC" extra charges, "I" invoice), that InsertServicesDetail keeps on the service lines' document relations.
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL
    {
        public int InsertSameInvoice(FacturaCompra invoice, IList<FacturaDetalleOrdenDetalle> lstRelationsInvoiceDetailPurchaseOrderDetail,
            string strPlantilla, string[] arrArchivos, string[] strReporte, string module)
        {
            int idInvoice = InsertInvoice(invoice);
            invoice.IdFactura = idInvoice;

            if (invoice.Detalles != null && invoice.Detalles.Count > 0)
            {
                foreach (FacturaDetalleCompra fd in invoice.Detalles)
                {
                    IList<FacturaDetalleOrdenDetalle> lstDFOD = new List<FacturaDetalleOrdenDetalle>();
                    foreach (FacturaDetalleOrdenDetalle fdod in lstRelationsInvoiceDetailPurchaseOrderDetail)
                    {
                        if (fd.IdDetalleFactura == fdod.IdDetalleFactura)
                        {
                            fdod.IdDetalleFactura = -1;
                            lstDFOD.Add(fdod);
                        }
                    }
                    if (lstDFOD.Count == 0)
                        throw new SupplyTrackValidationException("1BLL0048");

                    FacturaDetalleCompra partDetail = new FacturaDetalleCompra();
                    FillPartsDetailFields(partDetail, lstDFOD[0], idInvoice, string.Empty);
                    partDetail.Item = -1;
                    partDetail.IdFactura = idInvoice;
                    partDetail.IdDetalleFactura = -1;
                    partDetail.PrecioUnitario = fd.PrecioUnitario;
                    partDetail.CantidadUMC = lstDFOD[0].Cantidad;
                    partDetail.Impuestos = SelectLocationTaxs(invoice.IdUbicacionProveedor, invoice.IdUbicacionCliente, invoice);
                    ValidateQuantitys(partDetail, lstDFOD);
                    InsertPartsDetails(partDetail, lstDFOD);
                }
            }

            if (invoice.DetallesServicios != null && invoice.DetallesServicios.Count > 0)
            {
                FacturaDetalleServicioDAL serviceDAL = new FacturaDetalleServicioDAL();
                serviceDAL.Map = mapper;
                foreach (FacturaDetalleServicio fds in invoice.DetallesServicios)
                {
                    FacturaDetalleServicio serviceDetail;
                    try
                    {
                        serviceDetail = serviceDAL.Select(fds.IdDetalleFacturaServicio);
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaDetalleServicioDAL; Method:Select;\n" + e.Message);
                    }
                    serviceDetail.IdFactura = idInvoice;
                    serviceDetail.IdDetalleFacturaServicio = -1;
                    serviceDetail.PrecioUnitario = fds.PrecioUnitario;
                    serviceDetail.Cantidad = fds.Cantidad;
                    serviceDetail.Observaciones = fds.Observaciones;
                    InsertServicesDetail(serviceDetail, -1, module);
                }
            }

            CalculateInvoice(invoice);
            SendNotification(idInvoice, strPlantilla, arrArchivos, strReporte, false);
            return idInvoice;
        }
    }
}
