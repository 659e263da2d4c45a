/*
 * Data access for custom broker invoices with two extra mapped calls. One is a finder-based list
 * query returned as a non-generic IList. The other runs the transfer confirmation update with the
 * finder as its parameters.
 */
using System.Collections;
using System.Collections.Generic;

using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class CustomBrokerInvoice_SAINETDAL : GenericDAL<CustomBrokerInvoice_OBRILIO, int,CustomBrokerInvoice_OBRILIOFinder>
    {
        public CustomBrokerInvoice_SAINETDAL() : base() 
        {
        }        

        public IList SelectForOBRILIO(CustomBrokerInvoice_OBRILIOFinder finder)
        {
            return mapper.QueryForList("SelectCustomBrokerInvoice_OBRILIO", finder);
        }
        public void ConfirmTransference(CustomBrokerInvoice_OBRILIOFinder parameters)
        {
            mapper.Update("ConfirmCustomBrokerInvoiceTransference", parameters);
        }
    }
}
