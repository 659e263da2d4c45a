/*
 * Adds insert, update and list or single selects for GroupHTSCode on top of the generic business
 * layer. Each method creates its own DAL and passes the object unchanged, with no checks or error
 * handling.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class GroupHTSCodeBLL:GenericBLL<GroupHTSCode,GroupHTSCodeDAL,int,GroupHTSCode>
    {
        public GroupHTSCodeBLL(LoginInfo li)
            : base(li)
        {
        }
        public void InsertObjectGroupHTSCode(GroupHTSCode objParam)
        {
            GroupHTSCodeDAL objGroupHTSCodeDAL = new GroupHTSCodeDAL();
            objGroupHTSCodeDAL.InsertObjectGroupHTSCode(objParam);
        }
        public void UpdateObjectGroupHTSCode(GroupHTSCode objParam)
        {
            GroupHTSCodeDAL objGroupHTSCodeDAL = new GroupHTSCodeDAL();
            objGroupHTSCodeDAL.UpdateObjectGroupHTSCode(objParam);
        }
        /// <summary>
        /// The same object type serves as the filter for the list and for the single select below.
        /// </summary>
        public IList<GroupHTSCode> SelectListGroupHTSCode(GroupHTSCode objParam)
        {
            GroupHTSCodeDAL objGroupHTSCodeDAL = new GroupHTSCodeDAL();
            return objGroupHTSCodeDAL.SelectListGroupHTSCode(objParam);
        }

        public GroupHTSCode SelectObjectGroupHTSCode(GroupHTSCode objParam)
        {
            GroupHTSCodeDAL objGroupHTSCodeDAL = new GroupHTSCodeDAL();
            return objGroupHTSCodeDAL.SelectObjectGroupHTSCode(objParam);
        }
    }
}
