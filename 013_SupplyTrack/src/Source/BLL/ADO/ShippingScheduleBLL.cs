/*
 * Adds three shipping-schedule operations on top of the generic business layer. The private
 * helpers at the bottom each create a new DAL object and give it this object's mapper, so they run
 * inside whatever transaction the calling public method has opened. SelectHeaderShippingShedule
 * and UpdateShippingShedule wrap their work in BeginTransaction/CommitTransaction. On failure they
 * roll back if a session is open, rethrow SupplyTrackException and wrap anything else in
 * SupplyTrackUnhandledException with the connection, login and request URL.
 * SelectShippingShedulePerDay opens no transaction of its own. The helpers turn DAL errors into
 * plain Exception, so those reach the generic catch and get wrapped.
 */
using System;
using System.Collections.Generic;

using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using System.Web;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// Part of the Business Logic Layer that contains the insert, delete, 
    /// update and select methods to the database
    /// </summary>
    public class ShippingScheduleBLL : GenericBLL<SupplyTrack.Objects.ShippingSchedule, SupplyTrack.DAL.ShippingScheduleDAL,
        int, SupplyTrack.Objects.ShippingScheduleFinder>
    {
        public ShippingScheduleBLL(SupplyTrack.Objects.LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Merges the seven day flags of every schedule that matches IdShippingSchedule into one
        /// new object by OR: a day is set when at least one row has it. For example, rows {Mon,
        /// Wed} and {Wed, Fri} give Mon, Wed and Fri true and the other days false. An empty result
        /// gives all false. Only the day flags are filled; every other field keeps the default of a
        /// new object.
        /// </summary>
        public SupplyTrack.Objects.ShippingSchedule SelectShippingShedulePerDay(int IdShippingSchedule)
        {
            SupplyTrack.Objects.ShippingScheduleFinder shippingSheduleFinder = new SupplyTrack.Objects.ShippingScheduleFinder();
            shippingSheduleFinder.IdShippingSchedule = IdShippingSchedule;
            IList<SupplyTrack.Objects.ShippingSchedule> lstShippingShedules =
                this.SelectShippingShedule(shippingSheduleFinder);
            SupplyTrack.Objects.ShippingSchedule shippingShedule = new SupplyTrack.Objects.ShippingSchedule();
            // The counters are only ever compared with zero, so they act as "seen on some row"
            // flags.
            int mon = 0;
            int tue = 0;
            int wed= 0;
            int thu = 0;
            int fri = 0;
            int sat = 0 ;
            int sun = 0;
            foreach( SupplyTrack.Objects.ShippingSchedule shippingSchedule in lstShippingShedules )
            {
                if (shippingSchedule.Mon )
                    mon = mon + 1;
                if (shippingSchedule.Tue)
                    tue = tue + 1;
                if (shippingSchedule.Wed)
                    wed = wed + 1;
                if (shippingSchedule.Thu)
                    thu = thu + 1;
                if (shippingSchedule.Fri)
                    fri = fri + 1;
                if (shippingSchedule.Sat)
                    sat = sat + 1;
                if (shippingSchedule.Sun)
                    sun = sun + 1;
            }
            shippingShedule.Fri = fri > 0 ? true : false;
            shippingShedule.Mon = mon > 0 ? true : false;
            shippingShedule.Sat = sat > 0 ? true : false;
            shippingShedule.Sun = sun > 0 ? true : false;
            shippingShedule.Thu = thu > 0 ? true : false;
            shippingShedule.Tue = tue > 0 ? true : false;
            shippingShedule.Wed = wed > 0 ? true : false;
            return shippingShedule;
        }

        /// <summary>
        /// Builds a header object holding only the origin and destination location descriptions,
        /// the supplier/customer description and the part description for one
        /// RelMaxMinConfigLocation row. It runs as reads inside a transaction.
        /// </summary>
        public SupplyTrack.Objects.ShippingSchedule SelectHeaderShippingShedule(int IdRelMaxMinConfigLocation)
        {
            
            try
            {
                mapper.BeginTransaction();
                

                SupplyTrack.Objects.ShippingSchedule shippingShedule = new Objects.ShippingSchedule();
                SupplyTrack.Objects.RelMaxMinConfigLocationFinder shippingSheduleFinder = new SupplyTrack.Objects.RelMaxMinConfigLocationFinder();
                shippingSheduleFinder.IdRelMaxMinConfigLocation = IdRelMaxMinConfigLocation;
                // Takes the first row without checking for an empty result, so the id is expected
                // to match a row.
                SupplyTrack.Objects.RelMaxMinConfigLocation originLocation = this.SelectRelMaxMinConfigLocation(shippingSheduleFinder)[0];
                // Reuses the finder for a second query. It clears the row id to -1 and instead
                // filters on rows whose previous location is the origin's location under the same
                // IdMaxMinConfig.
                shippingSheduleFinder.IdRelMaxMinConfigLocation = -1;
                shippingSheduleFinder.IdPreviousLocation = originLocation.IdLocation;
                shippingSheduleFinder.IdMaxMinConfig = originLocation.IdMaxMinConfig;
                IList<SupplyTrack.Objects.RelMaxMinConfigLocation> destinationLocations = this.SelectRelMaxMinConfigLocation(shippingSheduleFinder);
                
                SupplyTrack.Objects.RelMaxMinConfigLocation destinationLocation = null;

                // The destination is optional. With no match it becomes an empty string, and with
                // several matches only the first is used.
                if (destinationLocations != null && destinationLocations.Count > 0)
                    destinationLocation = destinationLocations[0];

                SupplyTrack.Objects.MaxMinConfigFinder maxMinConfigFinder = new SupplyTrack.Objects.MaxMinConfigFinder();

                shippingShedule.DestinationLocation = destinationLocation != null ? destinationLocation.LocationDescription : string.Empty;
                shippingShedule.OriginLocation = originLocation.LocationDescription;
                maxMinConfigFinder.IdMaxMinConfig = originLocation.IdMaxMinConfig;
                // As with the origin, the first config row is taken without an empty check.
                SupplyTrack.Objects.MaxMinConfig maxMinConfig = this.SelectMaxMinConfig(maxMinConfigFinder)[0];
                shippingShedule.SupplierCustomer = maxMinConfig.SupplierCustomerDescription;
                shippingShedule.PartModel = maxMinConfig.DescParte;
                // Commits before returning; the transaction here covers only reads.
                mapper.CommitTransaction();
                return shippingShedule;
            }
            catch( SupplyTrack.Exceptions.SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            
            catch(Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrack.Exceptions.SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Makes the stored schedules of IdRelMaxMinConfigLocation match the given list. It deletes
        /// stored rows whose ids are absent from the list, inserts rows with id -1 and updates the
        /// rest, all in one transaction.
        /// </summary>
        public void UpdateShippingShedule(List<SupplyTrack.Objects.ShippingSchedule> lstShippingShedule, int IdRelMaxMinConfigLocation)
        {
            string strIds = string.Empty;
            
            try
            {
                mapper.BeginTransaction();
                // A leading entry with id int.MaxValue is dropped from the caller's own list
                // before anything else. An empty list makes the index throw, which lands in the
                // generic catch and is rolled back and wrapped.
                if (lstShippingShedule[0].IdShippingSchedule == int.MaxValue)
                    lstShippingShedule.RemoveAt(0);

                foreach (SupplyTrack.Objects.ShippingSchedule shippingShedule in lstShippingShedule)
                {
                    if (shippingShedule.IdShippingSchedule != -1)
                    {
                        // Builds a comma list of existing ids. For ids 5, -1 and 8 this gives
                        // "5,8," and the trailing comma is then removed to leave "5,8".
                        strIds = strIds + shippingShedule.IdShippingSchedule + ",";
                    }
                }
                // When every row is new, strIds stays empty and is passed as is; how the query
                // treats an empty list is decided by its mapped statement.
                if (strIds != string.Empty)
                    strIds = strIds.Remove(strIds.Length - 1, 1);
                SupplyTrack.Objects.ShippingScheduleFinder shippingSheduleFinder = new SupplyTrack.Objects.ShippingScheduleFinder();
                shippingSheduleFinder.LstIdShippingShedule = strIds;
                // NotIncludeIds makes the query return this location's rows whose ids are not in
                // LstIdShippingShedule, that is, the rows the caller no longer sends.
                shippingSheduleFinder.NotIncludeIds = true;
                shippingSheduleFinder.IdRelMaxMinConfigLocation = IdRelMaxMinConfigLocation;
                IList<SupplyTrack.Objects.ShippingSchedule> shippingSheduleWithDiferentIds = this.SelectShippingShedule(shippingSheduleFinder);
                // Deletes run before inserts and updates, and they are physical deletes.
                foreach (SupplyTrack.Objects.ShippingSchedule shippingShedule in shippingSheduleWithDiferentIds)
                {
                    this.DeleteShippingSchedule(shippingShedule.IdShippingSchedule);
                }
                foreach (SupplyTrack.Objects.ShippingSchedule shippingShedule in lstShippingShedule)
                {
                    // Id -1 marks a row not yet stored.
                    if (shippingShedule.IdShippingSchedule == -1)
                    {
                        this.InsertShippingShedule(shippingShedule);
                    }
                    else
                    {                        
                        // This resolves to the private single-object overload by argument type,
                        // not to this method.
                        this.UpdateShippingShedule(shippingShedule);
                    }
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            
            catch(Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrack.Exceptions.SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        private IList<SupplyTrack.Objects.RelMaxMinConfigLocation>  SelectRelMaxMinConfigLocation(SupplyTrack.Objects.RelMaxMinConfigLocationFinder relMaxMinConfigLocFinder)
        {
            try
            {
                RelMaxMinConfigLocationDAL relMaxMinConfigLocDAL = new RelMaxMinConfigLocationDAL();
                // Hands over this object's mapper, the one whose transaction the public methods
                // open.
                relMaxMinConfigLocDAL.Map = this.mapper;
                return relMaxMinConfigLocDAL.Select(relMaxMinConfigLocFinder);
            }
            catch (Exception ex)
            {
                // Only the original message text is carried into the new exception.
                throw new Exception("Error - Tier:DAL; Location:ShippingScheduleBLL.cs; Class:RelMaxMinConfigLocationDAL; Method:Select;\n" + ex.Message);
            }
        }

        private IList<SupplyTrack.Objects.MaxMinConfig> SelectMaxMinConfig(SupplyTrack.Objects.MaxMinConfigFinder maxMinConfigFinder)
        {
            try
            {
                MaxMinConfigDAL maxMinConfigDAL = new MaxMinConfigDAL();
                maxMinConfigDAL.Map = this.mapper;
                return maxMinConfigDAL.Select(maxMinConfigFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ShippingScheduleBLL.cs; Class:RelMaxMinConfigLocationDAL; Method:Select;\n" + ex.Message);
            }

        }

        /// <summary>
        /// Returns what the DAL Insert returns; UpdateShippingShedule ignores it.
        /// </summary>
        private int InsertShippingShedule(SupplyTrack.Objects.ShippingSchedule shippingShedule)
        {
            try
            {
                ShippingScheduleDAL shippingSheduleDAL = new ShippingScheduleDAL();
                shippingSheduleDAL.Map = this.mapper;
                return shippingSheduleDAL.Insert(shippingShedule);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ShippingScheduleBLL.cs; Class:ShippingSheduleDAL; Method:Select;\n" + ex.Message);
            }
        }

        private void UpdateShippingShedule(SupplyTrack.Objects.ShippingSchedule shippingShedule)
        {
            try
            {
                ShippingScheduleDAL shippingSheduleDAL = new ShippingScheduleDAL();
                shippingSheduleDAL.Map = this.mapper;
                shippingSheduleDAL.Update(shippingShedule);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ShippingScheduleBLL.cs; Class:ShippingSheduleDAL; Method:Update;\n" + ex.Message);
            }
        }

        private void DeleteShippingSchedule(int idShippingShedule)
        {
            try
            {
                ShippingScheduleDAL shippingSheduleDAL = new ShippingScheduleDAL();
                shippingSheduleDAL.Map = this.mapper;
                // Removes the row physically through the DAL's PhysicalDelete.
                shippingSheduleDAL.PhysicalDelete(idShippingShedule);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ShippingScheduleBLL.cs; Class:ShippingSheduleDAL; Method:Delete;\n" + ex.Message);
            }

        }

        /// <summary>
        /// Shared by SelectShippingShedulePerDay and UpdateShippingShedule; the finder's fields
        /// decide the filter.
        /// </summary>
        private IList<SupplyTrack.Objects.ShippingSchedule> SelectShippingShedule(SupplyTrack.Objects.ShippingScheduleFinder shippingSheduleFinder)
        {
            try
            {
                ShippingScheduleDAL shippingSheduleDAL = new ShippingScheduleDAL();
                shippingSheduleDAL.Map = this.mapper;
                return shippingSheduleDAL.Select(shippingSheduleFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ShippingScheduleBLL.cs; Class:ShippingSheduleDAL; Method:Select;\n" + ex.Message);
            }
        }
    }
}
