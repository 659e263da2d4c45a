// Written for the build: data access of ExternalAPIHeader (its statements in the ExternalAPIHeader SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ExternalAPIHeaderDAL : GenericDAL<ExternalAPIHeader, int, ExternalAPIHeader>
    {
        public ExternalAPIHeaderDAL()
        {
            selectString = "SelectExternalAPIHeader";
            selectObjectString = "SelectObjectExternalAPIHeader";
            insertString = "InsertObjectExternalAPIHeader";
            updateString = "UpdateObjectExternalAPIHeader";
            physicalDeleteString = "PhysicalDeleteExternalAPIHeader";
        }
    }
}
