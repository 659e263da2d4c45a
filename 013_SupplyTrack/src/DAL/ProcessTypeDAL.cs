/*
 * Data access for process types: the constructor sets GenericDAL's statement names, and two extra
 * queries run through the inherited Map mapper.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;
using System.Collections.Generic;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class ProcessTypeDAL:GenericDAL<ProcessType,int, ProcessType>
    {
                
        public ProcessTypeDAL()
        {
            this.insertString = "InsertProcessType";
            this.selectString = "SelectProcessType";
            this.selectObjectString = "SelectProcessTypeById";
            this.updateString = "UpdateProcessType";
            this.physicalDeleteString = "physicalDeleteStringProcessType";


        }

        public IList<ProcessParent> SelectProcessTypeLng(ProcessParent obj)
        {
            // Returns ProcessParent rows, with the passed ProcessParent as the statement
            // parameter.
            return this.Map.QueryForList<ProcessParent>("SelectProcessTypeLng", obj);
        }

        public int SelectProcessTypeByDescription(ProcessType obj)
        {
            // Only a scalar comes back: the statement's single result read as an int, not a
            // ProcessType.
            return this.Map.QueryForObject<int>("SelectProcessTypeByDescription", obj);
        }
    }

}
