using System;

using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class CommentBlockDAL : GenericDAL<CommentBlock, int, CommentBlock>
    {

        #region Constructor
        public CommentBlockDAL()
            : base()
        {
            insertString = "InsertCommentBlock";
            selectObjectString = "SelectCommentBlock";
        }
        #endregion

        #region Methods
        /// <summary>
        /// Stores the comment text as a chain of blocks of up to 200 characters
        /// </summary>
        /// <param name="obj">Comment whose text is stored</param>
        /// <returns>Id of the first block of the chain</returns>
        public int InsertCommentBlock(CommentBlock obj)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            try
            {
                int idHead = -1;
                CommentBlock obj2 = new CommentBlock();
                obj2.IdPrevCommentBlock = -1;

                for (int i = 0; i <= obj.CommentText.Length; i = i +200)
                {
                    obj2.CommentText = obj.CommentText.Substring(i, (obj.CommentText.Length - i >= 200) ? 200 : (obj.CommentText.Length - i));
                    obj2.IdPrevCommentBlock = (int) mapper.Insert(insertString, obj2);
                    if (i == 0)
                        idHead = obj2.IdPrevCommentBlock;
                }             

                return idHead;
            }
            catch (SupplyTrackException Ex)
            {
                throw Ex;
            }
        }


        /// <summary>
        /// Reads the chain of blocks starting at the given block and joins their text
        /// </summary>
        /// <param name="obj">Comment block holding the id of the first block</param>
        /// <returns>The whole comment text</returns>
        public string SelectCommentBlock(CommentBlock obj)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            try
            {
                String resultado = String.Empty;
                bool error = false;
                CommentBlock comment = new CommentBlock();
                while (!error)
                {
                    comment = mapper.QueryForObject<CommentBlock>(selectObjectString, obj);
                    resultado = resultado + comment.CommentText;
                    obj.IdCommentBlock = comment.IdNextCommentBlock;
                    error = obj.IdCommentBlock == null;
                }

                return resultado;
            }
            catch (SupplyTrackException Ex)
            {
                throw Ex;
            }
        }


        /// <summary>
        /// Deletes the comment block with the given id
        /// </summary>
        /// <param name="id">Id of the comment block</param>
        public void DeteleCommentBlock(int id)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Delete("DeleteCommentBlock", id);
        }

        #endregion
    }
}
