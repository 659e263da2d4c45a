/*
 * Data access for comments through the generic iBATIS-based DAL; the constructor sets the mapped
 * statement names for selecting, inserting and physically deleting comments.
 */
using System;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Acceso a datos de Comentarios
    /// </summary>	
    public class CommentDAL: 
        GenericDAL<Comment, Int32, CommentFinder>
    {
        #region Constructors
        public CommentDAL()
        {
            this.selectString = "SelectComment";
            this.insertString = "InsertObjectComment";
            this.physicalDeleteString = "DeleteObjectComment";
            
        }
        #endregion
    }
}
