/*
 * Runs production line statements through the iBATIS mapper. The constructor names the statements
 * that the generic base and SelectLine, InsertLine and UpdateLine use, while SelectLines runs a
 * statement of its own. Every method first creates the mapper from Mapper.Instance if it is still
 * null.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// This class handles Line data access
    /// </summary>
    public class LineDAL : GenericDAL<Line, int,LineFinder>
    {

        /// <summary>
        /// Initializes a new Line DAL object (Selects,Inserts, Updates)
        /// </summary>
        public LineDAL()
        {
            selectString = "SelectLine";
            insertString = "InsertLine";
            updateString = "UpdateLine";
        }

        public IList<Line> SelectLine(LineFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<Line>(selectString, param);
        }

        public IList<Line> SelectLines(LineFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<Line>("SelectLines", param);
        }

        public int InsertLine(Line param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // The insert statement is run as a query, so its single result is read as an int and
            // returned as the new line's id.
            return mapper.QueryForObject<int>(insertString, param);
        }

        public IList<Line> UpdateLine(Line param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<Line>(updateString, param);
        }
    }
}
