/*
 * Data-access class for RelQuotationServiceTax, keyed by int and searched with RelFinder. Its
 * constructor stores, in inherited fields, mapped-statement ids for select, select-one, insert,
 * update, and both single-object and bulk physical delete.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class RelQuotationServiceTaxDAL : GenericDAL<RelQuotationServiceTax, int, RelFinder>
    {
        public RelQuotationServiceTaxDAL()
        {
            this.selectString = "SelectRelQuotationServiceTax";
            this.selectObjectString = "SelectObjectRelQuotationServiceTax";
            this.insertString = "InsertObjectRelQuotationServiceTax";
            this.updateString = "UpdateObjectRelQuotationServiceTax";
            this.physicalDeleteObjectString = "PhysicalDeleteObjectRelQuotationServiceTax";
            this.physicalDeleteString = "PhysicalDeleteRelQuotationServiceTax";
        }
    }
}
