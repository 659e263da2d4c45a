/*
 * Exposes comments only through GenericBLL operations, keyed by Int32 and searched with
 * CommentFinder.
 */
using System;
using Objects = SupplyTrack.Objects;
using DAL = SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CommentBLL : GenericBLL<Objects.Comment, DAL.CommentDAL, Int32, Objects.CommentFinder>
    {
        public CommentBLL(Objects.LoginInfo loginInfo)
            : base(loginInfo)
        { }
    }
}
