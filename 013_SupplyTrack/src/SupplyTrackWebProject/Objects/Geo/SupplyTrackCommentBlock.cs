/*
 * Serializable row mapped to the ST_CommentBlock table, holding one piece of comment text with
 * links to neighbouring blocks.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for CommentBlock.
    /// </summary>
    [Serializable()]
    [SupplyTrackTableAttribute("ST_CommentBlock")]
    public class CommentBlock
    {
        #region Attributes
        /// <summary>
        /// IdCommentBlock and IdNextCommentBlock start null, while IdPrevCommentBlock is a plain
        /// int starting at -1. A missing link is therefore tested with null in the first two and
        /// with -1 in the last.
        /// </summary>
        protected Nullable<int>  idCommentBlock = null;
        protected  string commentText = String.Empty;
        protected  Nullable<int>  idNextCommentBlock = null;
        protected int idPrevCommentBlock = -1;
        #endregion

        #region Galaxy
        public  Nullable<int> IdCommentBlock
        {
            get{ return idCommentBlock; }
            set{ idCommentBlock = value;}
        }
        
        public  string CommentText
        {
            get{ return commentText; }
            set{ commentText = value;}
        }
        
        public  Nullable<int>  IdNextCommentBlock
        {
            get{ return idNextCommentBlock; }
            set{ idNextCommentBlock = value;}
        }
        
        public  int IdPrevCommentBlock
        {
            get{ return idPrevCommentBlock; }
            set{ idPrevCommentBlock = value;}
        }
        #endregion
    }
}
