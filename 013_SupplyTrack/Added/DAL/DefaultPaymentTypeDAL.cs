// Written for the build: data access of DefaultPaymentType (its statements in the DefaultPaymentType SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class DefaultPaymentTypeDAL : GenericDAL<DefaultPaymentType, int, DefaultPaymentType>
    {
        public DefaultPaymentTypeDAL()
        {
            selectString = "SelectDefaultPaymentType";
            selectObjectString = "SelectObjectDefaultPaymentType";
            insertString = "InsertObjectDefaultPaymentType";
            updateString = "UpdateObjectDefaultPaymentType";
            physicalDeleteString = "PhysicalDeleteDefaultPaymentType";
        }

        public DefaultPaymentType SelectDefaultPaymentTypeByIdPedimento(int idPedimento)
        {
            return Map.QueryForObject<DefaultPaymentType>("SelectDefaultPaymentTypeByIdPedimento", idPedimento);
        }
    }
}
