/*
 * DAL for UserFlag that only configures statement names for the generic select, insert, update and
 * physical deletes, and disables the latest-select and logical-delete paths.
 */
using System.Collections.Generic;
using Brimelor.Shared;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    using UserFlag = SupplyTrack.Objects.UserFlag;
    public class UserFlagDAL : GenericDAL<UserFlag, int, UserFlagFinder>
    {
        public UserFlagDAL()
            : base()
        {
            this.selectString = "SelectUserFlag";
            this.selectObjectString = "SelectUserFlagByID";
            this.updateString = "UpdateUserFlag";
            this.insertString = "InsertUserFlag";
            this.physicalDeleteString = "DeleteUserFlagByID";
            this.physicalDeleteObjectString = "DeleteUserFlagByObject";
            // Null leaves these generic operations without a statement.
            this.selectLatest = null;
            this.logicalDeleteString = null;
            this.logicalDeleteObjectString = null;
        }

        public override IList<UserFlag> SelectLatest(UserFlagFinder param)
        {
            // Callers asking for the latest records get NotImplementedException and must use
            // Select.
            throw new System.NotImplementedException("Not implemented, use simple Select.");
        }

    }
}
