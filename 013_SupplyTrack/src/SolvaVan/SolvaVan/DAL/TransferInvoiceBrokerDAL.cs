/*
 * Groups the database lookups behind transfer invoice brokers: companies, child entities by RFC,
 * company locations by address or by default, part models, order detail items, releases and
 * release details, and broker records by date. The constructor names the four inherited
 * statements. Every other method obtains the shared IBatisNet mapper on first use, runs one named
 * statement with a finder object as its parameter, and returns the rows as a list.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class TransferInvoiceBrokerDAL : GenericDAL<TransferInvoiceBroker, int, TransferInvoiceBrokerFinder>
    {
        public TransferInvoiceBrokerDAL()
        {
            insertString = "InsertInvoiceBroker";
            selectString = "SelectInvoiceBroker";
            selectObjectString = "SelectObjectInvoiceBroker";
            updateString = "UpdateObjectInvoiceBroker";
        }

        public IList<Compania> SelectCompanyNumber(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // This lookup is not virtual, unlike all the lookups below it, so a subclass can
            // override any single query except this one.
            string SelectOperation = "SelectObjectCompaniaNumeroInvoiceBroker";
            return mapper.QueryForList<Compania>(SelectOperation, param);
        }

        public virtual IList<Entidad> SelectChildEntityRFC(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Entidad>("SelectChildEntityRFCInvoiceBroker", param);
        }

        public virtual IList<Ubicacion> SelectLocationOfCompanyByAddress(UbicacionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Takes the same UbicacionFinder type as SelectDefaultLocationOfCompany but runs a
            // different statement.
            return mapper.QueryForList<Ubicacion>("SelectLocationOfCompanyByAddress", param);            
        }

        public virtual IList<Ubicacion> SelectDefaultLocationOfCompany(UbicacionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Ubicacion>("SelectDefaultLocationOfCompany", param);
        }

        public virtual IList<ParteModelo> SelectParteModeloByNumber(ParteModeloFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ParteModelo>("SelectParteModeloByNumberInvoiceBroker", param);
        }

        public virtual IList<OrdenDetalle> SelectByItem(OrdenDetalleFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<OrdenDetalle>("SelectOrderDetailByItemInvoiceBroker", param);
        }

        public virtual IList<Release> SelectRelease(ReleaseFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Release>("SelecReleaseInvoiceBroker", param);
        }

        public virtual IList<ReleaseDetail> SelectReleaseDetail(ReleaseDetailFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ReleaseDetail>("SelecReleaseDetailInvoiceBroker", param);
        }

        public virtual IList<TransferInvoiceBroker> SelectTransferInvoceBrokerByDate(TransferInvoiceBrokerFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The only lookup here that returns TransferInvoiceBroker rows, filtered by the same
            // finder type the generic base is declared with.
            return mapper.QueryForList<TransferInvoiceBroker>("SelectTransferInvoiceBrokerByDate", param);
        }
    }
}
