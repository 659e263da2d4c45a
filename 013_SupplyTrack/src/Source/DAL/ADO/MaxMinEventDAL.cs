/*
 * Data access for MaxMinEvent. The constructor names the statements used by the generic
 * operations. Each extra method runs one named mapped statement with the given parameter and
 * returns a list or a single object. If no mapper was assigned, it first takes the shared
 * Mapper.Instance().
 */
using System.Collections.Generic;
using System.Collections;

using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
	/// <summary>
	/// Part of the Data Access Layer that contains the insert, delete, update and select methods to the database.
	/// </summary>
	public class MaxMinEventDAL : GenericDAL<SupplyTrack.Objects.MaxMinEvent, int, SupplyTrack.Objects.MaxMinEventFinder>
	{

		public MaxMinEventDAL()
		{
            selectString = "SelectMaxMinEvent";
			selectObjectString = "SelectObjectMaxMinEvent";
            insertString = "InsertObjectMaxMinEvent";
            updateString = "UpdateObjectMaxMinEvent";
            physicalDeleteObjectString = "PhysicalDeleteObjectMaxMinEvent";
		}

        /// <summary>
        /// Runs SelectMaxMinEventByOrderDetail with the finder and returns every matching event.
        /// </summary>
        public IList<SupplyTrack.Objects.MaxMinEvent> SelectByOrderDetail(SupplyTrack.Objects.MaxMinEventFinder param)
        {
            
            string lstr_SelectString = "SelectMaxMinEventByOrderDetail";



            // Lazy fallback to the shared mapper when no mapper was handed in through Map.
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return this.mapper.QueryForList<SupplyTrack.Objects.MaxMinEvent>(lstr_SelectString, param);
        }

        public IList<SupplyTrack.Objects.MaxMinEvent> SearchMaxMinEvent(SupplyTrack.Objects.MaxMinEventFinder param)
        {
            string lstr_SelectString = "SearchMaxMinEvent";

            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return this.mapper.QueryForList<SupplyTrack.Objects.MaxMinEvent>(lstr_SelectString, param);
        }


        public IList<SupplyTrack.Objects.MaxMinEvent> SelectCtrlMaxMinEvent(SupplyTrack.Objects.MaxMinEventFinder param)
        {
            string lstr_SelectString = "SelectCtrlMaxMinEvent";

            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return this.mapper.QueryForList<SupplyTrack.Objects.MaxMinEvent>(lstr_SelectString, param);
        }

        public SupplyTrack.Objects.Entidad SelectCompany(SupplyTrack.Objects.MaxMinEvent param)
        {
            // Assigns the field rather than a local. From then on, this instance uses
            // "SelectCompanyMaxMinEvent" wherever selectObjectString is read, in place of
            // "SelectObjectMaxMinEvent".
            selectObjectString = "SelectCompanyMaxMinEvent";
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Returns an Entidad, not a MaxMinEvent, even though the parameter is an event.
            return this.mapper.QueryForObject<SupplyTrack.Objects.Entidad>(this.selectObjectString, param);
        }

        public SupplyTrack.Objects.MaxMinEvent SelectIdOrderDetail(SupplyTrack.Objects.MaxMinEventFinder param)
        {
            // Returns a single event for the finder through a statement named inline.
            string lstr_SelectString = "SelectIdOrderDetailMaxMin";

            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return this.mapper.QueryForObject<SupplyTrack.Objects.MaxMinEvent>(lstr_SelectString, param);
        }

        public SupplyTrack.Objects.MaxMinEvent SelectObjectMaxMinEventWithAvailableQty(SupplyTrack.Objects.MaxMinEventFinder param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // Runs SelectObjectMaxMinEventWithAvailableQty and returns one event; the quantity
            // work happens in that mapped statement.
            return this.mapper.QueryForObject<SupplyTrack.Objects.MaxMinEvent>("SelectObjectMaxMinEventWithAvailableQty", param);
        }

		
	}
}
