/*
 * Business-layer class for DataMassLoading_InvoiceXImportExportForm that takes all its behaviour
 * from the generic BLL; each instance also creates a DAL object in a private field, which no
 * member shown here reads.
 */
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class DataMassLoading_InvoiceXImportExportFormBLL : GenericBLL<DataMassLoading_InvoiceXImportExportForm, DataMassLoading_InvoiceXImportExportFormDAL, int, DataMassLoading_InvoiceXImportExportForm>
    {
        private DataMassLoading_InvoiceXImportExportFormDAL objDataMassLoading_InvoiceXImportExportFormDAL = new DataMassLoading_InvoiceXImportExportFormDAL();


        public DataMassLoading_InvoiceXImportExportFormBLL(LoginInfo li)
            : base(li)
        {
        }
    }
}
