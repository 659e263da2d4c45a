/*
 * Business-layer reads of language-specific movement notice texts. Each method creates its own
 * MovementNoticeLngDAL. The list query builds a MovementNoticeLng filter from category, type and
 * culture, while the other lookups pass the caller's object or id straight through. No errors are
 * caught here.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;

namespace SupplyTrack.BLL
{
    public class MovementNoticeLngBLL : GenericBLL<MovementNoticeLng, MovementNoticeLngDAL, Int32, MovementNoticeLng>
    {
        #region Constructor
        public MovementNoticeLngBLL(LoginInfo li) : base(li)
        {
        }
        #endregion

        /// <summary>
        /// Only Culture, Type and Category are set on the filter, so every other property reaches
        /// the DAL with its default value.
        /// </summary>
        public IList<MovementNoticeLng> SelectMovementNoticeLng(string category,string type,string culture)
        {
            MovementNoticeLngDAL MovementNoticeLngDAL = new MovementNoticeLngDAL();
            MovementNoticeLng MovementNoticeLng = new MovementNoticeLng();
            MovementNoticeLng.Culture = culture;
            MovementNoticeLng.Type = type;
            MovementNoticeLng.Category = category;
          return  MovementNoticeLngDAL.SelectMovementNoticeLng(MovementNoticeLng);
        }
        public MovementNoticeLng SelectTranslateMovementNotice(MovementNoticeLng obj)
        {
            MovementNoticeLngDAL MovementNoticeLngDAL = new MovementNoticeLngDAL();
            return MovementNoticeLngDAL.SelectTranslateMovementNotice(obj);
        }
        public MovementNoticeLng SelectMovementNoticeLngBySequence(MovementNoticeLng obj)
        {
            MovementNoticeLngDAL MovementNoticeLngDAL = new MovementNoticeLngDAL();
            return MovementNoticeLngDAL.SelectMovementNoticeLngBySequence(obj);
        }
        /// <summary>
        /// Returns the sequence number reported by the DAL for the given id, with no further
        /// checks.
        /// </summary>
        public int getSequenceMovementNoticeLng(int IdMovementNoticeLng)
        {
            MovementNoticeLngDAL oDAL = new MovementNoticeLngDAL();
            return oDAL.getSequenceMovementNoticeLng(IdMovementNoticeLng);
        }
    }
}
