/*
 * Runs invoice-related list queries through iBATIS.NET. Every method has one shape: take the
 * default mapper from Mapper.Instance() into a local, run one named QueryForList statement with
 * its argument as the parameter object, and return the list. Nothing is kept in fields, so calls
 * are independent of each other. Customer and supplier lookups share the Entidad type and differ
 * only in statement name.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class IssiuesInvoiceDAL
    {
        public IList<Factura> InvoiceIssiuesSelectDAL(Factura Invoice)
        {
            ISqlMapper dataMapper = null;
            // The local was just set to null, so this branch runs on every call and the mapper is
            // fetched each time; the same holds in every method below.
            if (dataMapper == null)
            {
                dataMapper = Mapper.Instance();
            }

            return dataMapper.QueryForList<Factura>("SelectInvoice", Invoice);
        }

        public IList<IssuesInvoiceOBJ> InvoiceHeaderDAL(IssuesInvoiceOBJ Invoice)
        {
            ISqlMapper dataMapper = null;
            if (dataMapper == null)
            {
                dataMapper = Mapper.Instance();
            }

            return dataMapper.QueryForList<IssuesInvoiceOBJ>("SelectInvoiceHeader", Invoice);


        }
        public IList<Entidad> InvoiceCostumerDAL(Entidad Invoice)
        {
            ISqlMapper dataMapper = null;
            if (dataMapper == null)
            {
                dataMapper = Mapper.Instance();
            }

            return dataMapper.QueryForList<Entidad>("SelectCustomer", Invoice);


        }
        public IList<Entidad> InvoiceSupplierDAL(Entidad Invoice)
        {
            ISqlMapper dataMapper = null;
            if (dataMapper == null)
            {
                dataMapper = Mapper.Instance();
            }

            return dataMapper.QueryForList<Entidad>("SelectSupplier", Invoice);
            
        }




        public IList<FacturaDetalle> InvoiceDetailDAL(FacturaDetalle Invoice)
        {
            ISqlMapper dataMapper = null;
            if (dataMapper == null)
            {
                dataMapper = Mapper.Instance();
            }

            return dataMapper.QueryForList<FacturaDetalle>("SelectDetails", Invoice); 
        }


        public IList<Factura> InvoiceIdDAL(Factura Invoice)
        {
            ISqlMapper dataMapper = null;
            if (dataMapper == null)
            {
                dataMapper = Mapper.Instance();
            }

            return dataMapper.QueryForList<Factura>("SelectId",Invoice);
        }
        /// <summary>
        /// InvoiceIdDAL and InvoiceIdFacDAL take and return the same type and differ only in the
        /// statement run, SelectId versus SelectIdFac.
        /// </summary>
        public IList<Factura> InvoiceIdFacDAL(Factura Invoice)
        {
            ISqlMapper dataMapper = null;
            if (dataMapper == null)
            {
                dataMapper = Mapper.Instance();
            }

            return dataMapper.QueryForList<Factura>("SelectIdFac", Invoice);
        }
        /// <summary>
        /// Takes an IssuesInvoiceOBJ as the filter yet maps rows to Factura, unlike
        /// InvoiceHeaderDAL, which returns IssuesInvoiceOBJ rows.
        /// </summary>
        public IList<Factura> SelectInvoiceByTransportista(IssuesInvoiceOBJ Invoice)
        {
            ISqlMapper dataMapper = null;
            if (dataMapper == null)
            {
                dataMapper = Mapper.Instance();
            }

            return dataMapper.QueryForList<Factura>("SelectInvoiceByTransportista", Invoice);
        }
    }
}
