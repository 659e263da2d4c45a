/*
 * Extends GenericBLL for Groups with two lookups. Each lookup builds a new GroupsDAL per call and
 * returns that DAL's list unchanged. The LoginInfo given to the constructor is passed only to the
 * base class; these lookups do not receive it.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// GroupsBLL: business logic layer for table Tbl_Groups
    /// </summary>
    public class GroupsBLL : GenericBLL<Groups, GroupsDAL, int, GroupsFinder>
    {
        public GroupsBLL(LoginInfo info)
            : base(info)
        {
        }

        public IList<Groups> SelectGroupsByCode(GroupsFinder finder)
        {
            GroupsDAL iGroupDAL = new GroupsDAL();
            return iGroupDAL.SelectGroupsByCode(finder);
        }

        /// <summary>
        /// Same pattern as SelectGroupsByCode: the finder is passed straight through, with no
        /// validation at this layer.
        /// </summary>
        public IList<Groups> SelectGroupsByCodeAndId(GroupsFinder finder)
        {
            GroupsDAL iGroupDAL = new GroupsDAL();
            return iGroupDAL.SelectGroupsByCodeAndId(finder);
        }
    }
}
