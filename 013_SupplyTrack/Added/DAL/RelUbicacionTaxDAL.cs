// Written for the build: data access of RelUbicacionTax (its statements in the RelUbicacionTax SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RelUbicacionTaxDAL : GenericDAL<RelUbicacionTax, int, RelUbicacionTax>
    {
        public RelUbicacionTaxDAL()
        {
            selectString = "SelectRelUbicacionTax";
            selectObjectString = "SelectObjectRelUbicacionTax";
            insertString = "InsertObjectRelUbicacionTax";
            updateString = "UpdateObjectRelUbicacionTax";
            physicalDeleteString = "PhysicalDeleteRelUbicacionTax";
            physicalDeleteObjectString = "PhysicalDeleteRelUbicacionTax";
        }
    }
}
