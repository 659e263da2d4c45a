// Written for the build: data access of ExternalAPIURLParameter (its statements in the ExternalAPIURLParameter SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ExternalAPIURLParameterDAL : GenericDAL<ExternalAPIURLParameter, int, ExternalAPIURLParameter>
    {
        public ExternalAPIURLParameterDAL()
        {
            selectString = "SelectExternalAPIURLParameter";
            selectObjectString = "SelectObjectExternalAPIURLParameter";
            insertString = "InsertObjectExternalAPIURLParameter";
            updateString = "UpdateObjectExternalAPIURLParameter";
            physicalDeleteString = "PhysicalDeleteExternalAPIURLParameter";
        }
    }
}
