/*
 * Data access for DataMassLoading_InvoiceXImportExportForm records; it adds nothing to GenericDAL
 * and sets no statement names.
 */
using SupplyTrack.Objects;
using IBatisNet.Common;


namespace SupplyTrack.DAL
{
    public class DataMassLoading_InvoiceXImportExportFormDAL : GenericDAL<DataMassLoading_InvoiceXImportExportForm, int, DataMassLoading_InvoiceXImportExportForm>
    {
        public DataMassLoading_InvoiceXImportExportFormDAL()               
        {
       }

    }
}
