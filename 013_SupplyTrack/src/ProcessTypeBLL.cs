/*
 * Business-layer access to process types: each method hands its argument to a ProcessTypeDAL kept
 * in a field and returns the DAL's result as is, while the login info goes to the generic base
 * class.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Objects;


namespace SupplyTrack.BLL
{
    public class ProcessTypeBLL : GenericBLL<ProcessType, ProcessTypeDAL, int, ProcessType>
    {
        /// <summary>
        /// Created once per ProcessTypeBLL instance and shared by all three lookups below, so they
        /// all go through the same DAL object.
        /// </summary>
        private ProcessTypeDAL processTypeDAL = new ProcessTypeDAL();
        public ProcessTypeBLL(LoginInfo li) : base(li) { }

        public ProcessType SelectProcessTypeById(int IdProcessType)
        {
            ProcessType obj = new ProcessType();
            obj = processTypeDAL.Select(IdProcessType);
            return obj;
        }

        public IList<ProcessParent> SelectProcessTypeLng(ProcessParent obj)
        {
            return processTypeDAL.SelectProcessTypeLng(obj);
        }

        public int SelectProcessTypeByDescription(ProcessType obj)
        {
            return processTypeDAL.SelectProcessTypeByDescription(obj);
        }
    }
}
