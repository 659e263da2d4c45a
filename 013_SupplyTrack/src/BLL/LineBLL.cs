/*
 * Passes line selects, updates and inserts straight to a new LineDAL on each call, without
 * assigning the BLL's shared mapper or opening a transaction, unlike most other BLLs here.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class LineBLL : GenericBLL<Line, LineDAL, Int32, LineFinder>
    {

        #region Constructor

        public LineBLL(LoginInfo loginInfo)
            :base(loginInfo)
        {
        }

        #endregion

        #region Métodos Genericos

        public IList<Line> SelectLine(LineFinder lineFinder)
        {
            LineDAL dao = new LineDAL();
            return dao.SelectLine(lineFinder);
        }

        public void UpdateLine(Line line)
        {
            LineDAL dao = new LineDAL();
            dao.UpdateLine(line);
        }

        /// <summary>
        /// Returns the Int32 that the DAL's InsertLine gives back, unchanged.
        /// </summary>
        public Int32 insertLine(Line line)
        {
            LineDAL dao = new LineDAL();
            return dao.InsertLine(line);
        }

        public IList<Line> SelectLines(LineFinder lineFinder)
        {
            LineDAL dao = new LineDAL();
            return dao.SelectLines(lineFinder);
        }

        #endregion
    }
}
