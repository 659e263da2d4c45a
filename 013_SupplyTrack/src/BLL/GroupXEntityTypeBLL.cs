/*
 * Business-logic class for GroupXEntityType records with Int32 keys; everything, including the
 * login context, is handled by GenericBLL.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class GroupXEntityTypeBLL : GenericBLL<GroupXEntityType, GroupXEntityTypeDAL, Int32, GroupXEntityTypeFinder>
    {
        public GroupXEntityTypeBLL(LoginInfo loginInfo) : base(loginInfo)
        {
        }
    }
}
