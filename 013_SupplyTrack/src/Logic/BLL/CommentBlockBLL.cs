/*
 * Thin business layer for comment blocks: each method creates a new CommentBlockDAL and passes its
 * argument straight through, returning the DAL's result with no transaction or error handling of
 * its own.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class CommentBlockBLL : GenericBLL<CommentBlock, CommentBlockDAL, int, CommentBlock>
    {
        public CommentBlockBLL(LoginInfo loginInfo) : base(loginInfo) { }

        public int InsertCommentBlock(CommentBlock param)
        {
            CommentBlockDAL dal = new CommentBlockDAL();
            return dal.InsertCommentBlock(param);
        }

        public string SelectCommentBlock(CommentBlock param)
        {
            CommentBlockDAL dal = new CommentBlockDAL();
            return dal.SelectCommentBlock(param);
        }

        public void DeleteCommentBlock(int id)
        {
            CommentBlockDAL dal = new CommentBlockDAL();
            dal.DeteleCommentBlock(id);
        }


    }
}
