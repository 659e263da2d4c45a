// Written for the build: data access of RelCatServiceCatDocument (its statements in the RelCatServiceCatDocument SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RelCatServiceCatDocumentDAL : GenericDAL<RelCatServiceCatDocument, int, RelFinder>
    {
        public RelCatServiceCatDocumentDAL()
        {
            selectString = "SelectRelCatServiceCatDocument";
            selectObjectString = "SelectObjectRelCatServiceCatDocument";
            insertString = "InsertObjectRelCatServiceCatDocument";
            updateString = "UpdateObjectRelCatServiceCatDocument";
            physicalDeleteString = "PhysicalDeleteRelCatServiceCatDocument";
            physicalDeleteObjectString = "PhysicalDeleteRelCatServiceCatDocument"; // the services page deletes a service's documents by the object
        }
    }
}
