/*
 * Data access for AcuseCOVE records. The constructor names the mapped statements that GenericDAL
 * uses for select, update, insert and physical delete. One extra query looks up a single record by
 * invoice id.
 */
using SupplyTrack.Objects;
using IBatisNet.Common;

namespace SupplyTrack.DAL
{
    public class AcuseCOVEDAL : GenericDAL<AcuseCOVE, int, AcuseCOVE>
    {
        #region Constructor
        public AcuseCOVEDAL()
        {
            selectObjectString = "SelectAcuseCOVEObject";
            updateString = "UpdateAcuseCOVE";
            insertString = "InsertAcuseCOVE";
            physicalDeleteString = "DeleteAcuseCOVEByIdAcuseCOVE";
        }
        #endregion
        public AcuseCOVE SearchAcuseCOVEbyIdInvoice(int IdInvoice)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<AcuseCOVE>("SearchAcuseCOVEbyIdInvoice", IdInvoice);
        }
       
    }
}
