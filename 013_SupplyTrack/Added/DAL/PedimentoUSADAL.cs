// Written for the build: data access of PedimentoUSA (its statements in the PedimentoUSA SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class PedimentoUSADAL : GenericDAL<PedimentoUSA, int, PedimentoUSA>
    {
        public PedimentoUSADAL()
        {
            selectString = "SelectPedimentoUSA";
            selectObjectString = "SelectObjectPedimentoUSA";
            insertString = "InsertObjectPedimentoUSA";
            updateString = "UpdateObjectPedimentoUSA";
            physicalDeleteString = "PhysicalDeletePedimentoUSA";
        }

        public IList<PedimentoUSA> SelectPedimentosbyDODAId(int idDODA)
        {
            return Map.QueryForList<PedimentoUSA>("SelectPedimentosbyDODAId", new System.Collections.Hashtable
                { { "IdDODA", idDODA }, { "Culture", System.Threading.Thread.CurrentThread.CurrentUICulture.Name } });
        }
    }
}
