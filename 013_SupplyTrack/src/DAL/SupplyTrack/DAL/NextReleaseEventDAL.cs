/*
 * Gives the generic data access for next release events its list-select statement name, and adds a
 * method that sets the shared mapper on first use and runs a separate statement,
 * SelectAllNextReleaseEvents, with the same finder type.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using IBatisNet.Common;
using IBatisNet.Common.Exceptions;
using IBatisNet.DataMapper;
using IBatisNet.Common.Logging;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Collections.Generic;

namespace SupplyTrack.DAL
{
    public class NextReleaseEventDAL : GenericDAL<NextReleaseEvent, Int32, NextReleaseEventFinder>
    {
        public NextReleaseEventDAL()
        {
            selectString = "SelectNextReleaseEvents";
        }

        public IList<NextReleaseEvent> SelectAllNextReleaseEvent(NextReleaseEventFinder param)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForList<NextReleaseEvent>("SelectAllNextReleaseEvents", param);

        }
    }
}
