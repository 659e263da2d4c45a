/*
 * Data access for InsuranceXBillLading rows that names list select, single select, insert and
 * physical delete statements; no update or logical delete statement name is assigned here.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for InsuranceXBillLadingDAL.
    /// </summary>
    public class InsuranceXBillLadingDAL : GenericDAL<InsuranceXBillLading, int, InsuranceXBillLadingFinder>
    {

        public InsuranceXBillLadingDAL()
        {
            selectString = "SelectInsuranceXBillLading";
            selectObjectString = "SelectObjectInsuranceXBillLading";
            insertString = "InsertObjectInsuranceXBillLading";
            physicalDeleteString = "PhysicalDeleteObjectInsuranceXBillLading";
        }
    }
}
