/*
 * Manages the locations of a max/min configuration, which are chained in order through
 * IdPreviousLocation: each row stores the IdLocation of the row before it. Static helpers derive
 * average consumption, safety, maximum and minimum stock and their time equivalents from
 * consumption and lead time. The public operations open a transaction on the shared mapper, run
 * their DAL calls in it, relink the chain as rows are added, removed or swapped, and roll back on
 * failure. Contacts and transport suppliers are saved, reconciled or deleted together with their
 * location. Every DAL call goes through a private wrapper that attaches that same mapper, so the
 * call joins the open transaction.
 */
namespace SupplyTrack.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using SupplyTrack.DAL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using System.Linq;

    /// <summary>
    /// Binds the GenericBLL base to this entity, its DAL, an Int32 key and
    /// RelMaxMinConfigLocationFinder as the search type.
    /// </summary>
    public class RelMaxMinConfigLocationBLL : GenericBLL<RelMaxMinConfigLocation, RelMaxMinConfigLocationDAL, Int32, RelMaxMinConfigLocationFinder>
    {
        public RelMaxMinConfigLocationBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Returns the mean of the minimum and maximum consumption, e.g. (4 + 8) / 2 = 6. The value
        /// is not stored on the location, so callers must assign AverageConsumptionQty before using
        /// the stock calculations below, which all divide by it.
        /// </summary>
        public static Decimal CalculateAverageConsumption(RelMaxMinConfigLocation location)
        {
            return (location.MinimumConsumptionQty + location.MaximumConsumptionQty) / 2;
        }

        /// <summary>
        /// Sets SafetyQty to minimum consumption times total lead time, and SafetyTime to SafetyQty
        /// divided by the average; it changes and returns the same instance. Run it before
        /// CalculateMaximumStock and CalculateMinimumStock, which both add SafetyQty. Example:
        /// minimum 4, lead time 3 and average 6 give SafetyQty 12 and SafetyTime 2.
        /// </summary>
        public static RelMaxMinConfigLocation CalculateSafetyStock(RelMaxMinConfigLocation location)
        {
            location.SafetyQty = location.MinimumConsumptionQty * location.TotalLeadTime;
            // A zero average has no defined quotient, so the time is set to 0 rather than
            // dividing.
            if (location.AverageConsumptionQty == 0)
                location.SafetyTime = 0;
            else
                location.SafetyTime = location.SafetyQty / location.AverageConsumptionQty;
            return location;
        }

        /// <summary>
        /// Maximum stock is maximum consumption over the lead time plus the safety quantity, so
        /// SafetyQty must already be set. Continuing the example (maximum 8, lead time 3, SafetyQty
        /// 12, average 6): MaximumQty = 8 * 3 + 12 = 36 and MaximumTime = 36 / 6 = 6.
        /// </summary>
        public static RelMaxMinConfigLocation CalculateMaximumStock(RelMaxMinConfigLocation location)
        {
            location.MaximumQty = location.MaximumConsumptionQty * location.TotalLeadTime + location.SafetyQty;
            if (location.AverageConsumptionQty == 0)
                location.MaximumTime = 0;
            else
                location.MaximumTime = location.MaximumQty / location.AverageConsumptionQty;
            return location;
        }

        /// <summary>
        /// Minimum stock uses the average instead of the minimum consumption over the lead time,
        /// plus SafetyQty. With average 6, lead time 3 and SafetyQty 12: MinimumQty = 6 * 3 + 12 =
        /// 30 and MinimumTime = 30 / 6 = 5.
        /// </summary>
        public static RelMaxMinConfigLocation CalculateMinimumStock(RelMaxMinConfigLocation location)
        {
            location.MinimumQty = location.AverageConsumptionQty * location.TotalLeadTime + location.SafetyQty;
            if (location.AverageConsumptionQty == 0)
                location.MinimumTime = 0;
            else
                location.MinimumTime = location.MinimumQty / location.AverageConsumptionQty;
            return location;
        }

        /// <summary>
        /// Inserts a relation between a MaxMinConfigLocation and a child MaxMinConfigLocation.
        /// </summary>
        public override Int32 Insert(RelMaxMinConfigLocation location)
        {
            // Validation runs before the transaction opens, so its exceptions leave nothing to
            // roll back. It may also set IdPreviousLocation to -1 when the configuration has no
            // rows yet.
            Validate(location, false);
            
            try
            {
                // The location row, its contacts, its transport suppliers and the relinking of the
                // following row share one transaction, so a failure in any step rolls back the
                // whole insert.
                mapper.BeginTransaction();
                // The DAL returns the new id, and it is written back on the object before the
                // children are saved because each child is stamped with it.
                location.IdRelMaxMinConfigLocation = InsertRelMaxMinConfigLocation(location);
                
                foreach (RelMaxMinConfigContact contact in location.LstContact)
                {
                    contact.IdRelMaxMinConfigLocation = location.IdRelMaxMinConfigLocation;
                    InsertRelMaxMinConfigContact(contact);
                }
                
                foreach (RelMaxMinConfigLocationTransportSupplier transportSupplier in location.LstTransportSupplier)
                {
                    transportSupplier.IdRelMaxMinConfigLocation = location.IdRelMaxMinConfigLocation;
                    InsertRelMaxMinConfigLocationTransportSupplier(transportSupplier);
                }
                
                // Gets the parent RelMaxMinConfigLocation
                RelMaxMinConfigLocationFinder futureParent = new RelMaxMinConfigLocationFinder();
                futureParent.IdMaxMinConfig = location.IdMaxMinConfig;
                // Looks for the row that currently follows the same predecessor as the new
                // location. A non-positive previous id, such as the -1 Validate sets for an empty
                // configuration, is searched as 0.
                futureParent.IdPreviousLocation = location.IdPreviousLocation > 0 ? location.IdPreviousLocation : 0;
                IList<RelMaxMinConfigLocation> parents = SelectRelMaxMinConfigLocation(futureParent);
                // Only the first match is examined, and when it is the row just inserted no other
                // row is relinked. Otherwise that row is pointed at the new location, splicing it
                // in: with A then C, inserting B after A leaves B.previous = A and C.previous = B.
                if (parents.Count > 0 && parents[0].IdRelMaxMinConfigLocation != location.IdRelMaxMinConfigLocation)
                {
                    RelMaxMinConfigLocation parent = (RelMaxMinConfigLocation) parents[0];
                    parent.IdPreviousLocation = location.IdLocation;
                    UpdateRelMaxMinConfigLocation(parent);
                }

                mapper.CommitTransaction();

                return location.IdRelMaxMinConfigLocation;
            }
            catch (SupplyTrackException ex)
            {
                // Rollback is attempted only while a session is open. Domain exceptions are
                // rethrown as they are; anything else is wrapped. Because the DAL wrappers below
                // rethrow their failures as plain Exception, DAL errors take the second catch.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Needs a current HTTP request: the wrapped exception records the request's
                // absolute URL along with the connection and the login.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Updates a relation between a MaxMinConfigLocation and a child MaxMinConfigLocation.
        /// </summary>
        public override void Update(RelMaxMinConfigLocation location)
        {
            // With update set to true, validation also requires an existing relation id (BLL302)
            // and still rejects another row for the same configuration and location.
            Validate(location, true);

            try
            {
                mapper.BeginTransaction();
                // The row is saved first; contacts and transport suppliers are then reconciled
                // against what is stored, all in the same transaction.
                UpdateRelMaxMinConfigLocation(location);
                UpdateContacts(location);
                UpdateTransportSuppliers(location);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // Same rollback and rethrow pattern as Insert.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Selects a RelMaxMinLocationBoard to be edited.
        /// </summary>
        public override RelMaxMinConfigLocation Select(Int32 id)
        {
            // Ids below 1 are rejected before any database access, with the same code Validate
            // uses for a missing relation id.
            if (id < 1)
            {
                throw new SupplyTrackValidationException("BLL302");
            }
            try {
                // The reads run inside a transaction so the row and both child lists come from one
                // session.
                mapper.BeginTransaction();
                
                RelMaxMinConfigLocation location = new RelMaxMinConfigLocation();
                location = SelectRelMaxMinConfigLocation(id);
                
                RelMaxMinConfigContactFinder contactFinder = new RelMaxMinConfigContactFinder();
                // Contacts are filtered by configuration, location and relation id together, while
                // transport suppliers below are filtered by relation id alone.
                contactFinder.IdMaxMinConfig = location.IdMaxMinConfig;
                contactFinder.IdLocation = location.IdLocation;
                contactFinder.IdRelMaxMinConfigLocation = location.IdRelMaxMinConfigLocation;
                location.LstContact = SelectRelMaxMinConfigContact(contactFinder);
                
                RelMaxMinConfigLocationTransportSupplierFinder transportSupplierFinder = new RelMaxMinConfigLocationTransportSupplierFinder();
                transportSupplierFinder.IdRelMaxMinConfigLocation = location.IdRelMaxMinConfigLocation;
                location.LstTransportSupplier = SelectRelMaxMinConfigLocationTransportSupplier(transportSupplierFinder);

                // Time values are recomputed from the stored quantities on each read, e.g.
                // SafetyQty 12 with average 6 gives SafetyTime 2. When the average is 0, the times
                // keep the values they were loaded with.
                if (location.AverageConsumptionQty != 0) {
                    location.SafetyTime = location.SafetyQty/location.AverageConsumptionQty;
                    location.MaximumTime = location.MaximumQty/location.AverageConsumptionQty;
                    location.MinimumTime = location.MinimumQty/location.AverageConsumptionQty;
                }
                
                mapper.CommitTransaction();
                return location;
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Deletes a RelMaxMinLocationBoard.
        /// </summary>
        public override void PhysicalDelete(Int32 id)
        {
            // Unlike Select, no id check is made. When no row is found, nothing is changed and the
            // transaction is committed.
            try
            {
                mapper.BeginTransaction();
                RelMaxMinConfigLocation obj = SelectRelMaxMinConfigLocation(id);
                if (obj != null)
                {
                    MaxMinEventFinder maxMinEventFinder = new MaxMinEventFinder();
                    maxMinEventFinder.IdRelMaxMinConfigLocation = obj.IdRelMaxMinConfigLocation;
                    IList<MaxMinEvent> lstMaxMinEvent = SelectMaxMinEvent(maxMinEventFinder);
                    // Any MaxMinEvent that references this relation blocks the delete: the method
                    // returns with the row and all its children untouched and raises no error.
                    if (lstMaxMinEvent.Count > 0)
                        return;
                    
                    // Updates the parent RelMaxMinConfigLocation
                    RelMaxMinConfigLocationFinder parentFinder = new RelMaxMinConfigLocationFinder();
                    // Closes the gap in the chain: the row whose previous location is this one
                    // takes over this row's predecessor, so for A, B, C, deleting B leaves
                    // C.previous = A. Only the first match is relinked.
                    parentFinder.IdPreviousLocation = obj.IdLocation;
                    parentFinder.IdMaxMinConfig = obj.IdMaxMinConfig;
                    IList<RelMaxMinConfigLocation> parents = SelectRelMaxMinConfigLocation(parentFinder);
                    if (parents != null && parents.Count > 0)
                    {
                        RelMaxMinConfigLocation parent = (RelMaxMinConfigLocation)parents[0];
                        parent.IdPreviousLocation = obj.IdPreviousLocation;
                        UpdateRelMaxMinConfigLocation(parent);
                    }
                    
                    // Contacts, transport suppliers, history and shipping schedules that reference
                    // the relation id are all deleted before the row itself, which goes last.
                    RelMaxMinConfigContactFinder contactFinder = new RelMaxMinConfigContactFinder();
                    contactFinder.IdRelMaxMinConfigLocation = obj.IdRelMaxMinConfigLocation;
                    IList<RelMaxMinConfigContact> contacts = SelectRelMaxMinConfigContact(contactFinder);
                    if (contacts != null)
                    {
                        foreach (RelMaxMinConfigContact contact in contacts)
                        {
                            PhysicalDeleteRelMaxMinConfigContact(contact);
                        }
                    }

                    RelMaxMinConfigLocationTransportSupplierFinder transportSupplierFinder = new RelMaxMinConfigLocationTransportSupplierFinder();
                    transportSupplierFinder.IdRelMaxMinConfigLocation = obj.IdRelMaxMinConfigLocation;
                    IList<RelMaxMinConfigLocationTransportSupplier> transportSuppliers = SelectRelMaxMinConfigLocationTransportSupplier(transportSupplierFinder);
                    if (transportSuppliers != null)
                    {
                        foreach (RelMaxMinConfigLocationTransportSupplier ts in transportSuppliers)
                        {
                            PhysicalDeleteRelMaxMinConfigLocationTransportSupplier(ts);
                        }
                    }

                    RelMaxMinConfigLocationHistoryFinder rmmclh = new RelMaxMinConfigLocationHistoryFinder();
                    rmmclh.IdRelMaxMinConfigLocation = obj.IdRelMaxMinConfigLocation;
                    IList<RelMaxMinConfigLocationHistory> rmmclhs = SelectRelMaxMinConfigLocationHistory(rmmclh);
                    if (rmmclhs != null)
                    {
                        foreach (RelMaxMinConfigLocationHistory rmmch in rmmclhs)
                        {
                            PhysicalDeleteRelMaxMinConfigLocationHistory(rmmch);
                        }
                    }

                    ShippingScheduleFinder ssf = new ShippingScheduleFinder();
                    ssf.IdRelMaxMinConfigLocation = obj.IdRelMaxMinConfigLocation;
                    IList<ShippingSchedule> shs = SelectShippingSchedule(ssf);
                    if (shs != null)
                    {
                        foreach (ShippingSchedule sh in shs)
                        {
                            PhysicalDeleteShippingSchedule(sh);
                        }
                    }

                    PhysicalDeleteRelMaxMinConfigLocation(obj);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Switches two BoardLocations.
        /// </summary>
        public void SwitchLocations(Int32 idParentLocation, Int32 idChildLocation)
        {
            // Both arguments are relation ids, not location ids. Nothing changes when either is
            // not positive (then no transaction is opened), when either row is missing, or when
            // the two belong to different configurations; in the last two cases an empty
            // transaction is committed.
            try
            {
                if (idParentLocation > 0 && idChildLocation > 0)
                {
                    mapper.BeginTransaction();
                    RelMaxMinConfigLocation parent = SelectRelMaxMinConfigLocation(idParentLocation);
                    RelMaxMinConfigLocation child = SelectRelMaxMinConfigLocation(idChildLocation);

                    if (parent != null && child != null)
                    {
                        if (parent.IdMaxMinConfig == child.IdMaxMinConfig)
                        {
                            // Swaps the pair in the chain. Callers must pass a child that directly
                            // follows the parent (child.IdPreviousLocation equals
                            // parent.IdLocation). For X, P, C, G: C takes P's predecessor X, P now
                            // follows C, and G below is moved to follow P, giving X, C, P, G.
                            child.IdPreviousLocation = parent.IdPreviousLocation;
                            parent.IdPreviousLocation = child.IdLocation;

                            RelMaxMinConfigLocation grandChild = null;

                            // This lookup must run before any update is saved: once parent is
                            // written with previous = child.IdLocation, the query would match
                            // parent as well as the grandchild.
                            RelMaxMinConfigLocationFinder relBoardLocationFinderGrandChild = new RelMaxMinConfigLocationFinder();
                            relBoardLocationFinderGrandChild.IdPreviousLocation = child.IdLocation;
                            relBoardLocationFinderGrandChild.IdMaxMinConfig = child.IdMaxMinConfig;
                            IList<RelMaxMinConfigLocation> grandchildren = SelectRelMaxMinConfigLocation(relBoardLocationFinderGrandChild);
                            if (grandchildren != null && grandchildren.Count > 0)
                            {
                                grandChild = (RelMaxMinConfigLocation)grandchildren[0];
                                grandChild.IdPreviousLocation = parent.IdLocation;
                            }

                            UpdateRelMaxMinConfigLocation(parent);
                            UpdateRelMaxMinConfigLocation(child);

                            // When the child was last in the chain there is no grandchild, and
                            // only the two swapped rows are written.
                            if (grandChild != null)
                                UpdateRelMaxMinConfigLocation(grandChild);
                        }
                    }
                    mapper.CommitTransaction();
                }
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Throws a SupplyTrackValidationException carrying the code of the first rule broken, in
        /// the order checked. The update flag decides whether an existing relation id is required.
        /// </summary>
        private void Validate(RelMaxMinConfigLocation location, Boolean update)
        {
            if (update && location.IdRelMaxMinConfigLocation < 1)
            {
                throw new SupplyTrackValidationException("BLL302");
            }

            if (location.IdMaxMinConfig < 1)
            {
                throw new SupplyTrackValidationException("BLL293");
            }

            if (location.IdLocation < 1)
            {
                throw new SupplyTrackValidationException("BLL294");
            }

            // Any Position other than 'O' needs a positive quantity, a CUM or package id, and
            // positive minimum and maximum quantities. With 'O' these checks are skipped.
            if (location.Position != 'O')
            {
                if (location.Quantity <= 0)
                {
                    throw new SupplyTrackValidationException("BLL295");
                }
                if (location.IdCUM < 1 && location.IdPackage < 1)
                {
                    throw new SupplyTrackValidationException("BLL296");
                }
                if (location.MinimumQty <= 0)
                {
                    throw new SupplyTrackValidationException("BLL297");
                }
                if (location.MaximumQty <= 0)
                {
                    throw new SupplyTrackValidationException("BLL298");
                }
            }

            // Needs at least one contact or non-blank AlsoNotify text. AlsoNotify must not be
            // null, because Trim is called on it.
            if (location.LstContact.Count < 1 && location.AlsoNotify.Trim() == string.Empty)
            {
                throw new SupplyTrackValidationException("BLL299");
            }

            // Any Position other than 'D' needs at least one transport supplier.
            if (location.Position != 'D' && location.LstTransportSupplier.Count < 1)
            {
                throw new SupplyTrackValidationException("BLL242");
            }

            // Verifies if the location already exists in this board

            RelMaxMinConfigLocationFinder finder = new RelMaxMinConfigLocationFinder();
            finder.IdMaxMinConfig = location.IdMaxMinConfig;
            // When the configuration has no rows yet, the location is marked first in the chain
            // with IdPreviousLocation = -1, overriding whatever the caller set.
            IList<RelMaxMinConfigLocation> lst = SelectRelMaxMinConfigLocation(finder);
            if (lst.Count == 0)
            {
                location.IdPreviousLocation = -1;
            }
            // The same finder is narrowed to this configuration and location. A match carrying a
            // different relation id is a duplicate, so on update the row's own record passes,
            // while on insert any existing row for the location fails with BLL300 unless it has
            // the same id.
            finder.IdLocation = location.IdLocation;
            lst = SelectRelMaxMinConfigLocation(finder);
            if ( lst.Count > 0 &&
                 location.IdRelMaxMinConfigLocation != lst[0].IdRelMaxMinConfigLocation )
            {
                throw new SupplyTrackValidationException("BLL300");
            }
        }

        /// <summary>
        /// Reconciles stored contacts with location.LstContact by Login. Logins not yet stored are
        /// inserted; stored contacts with a matching login are kept without updating their other
        /// fields; stored ones absent from the list are deleted. A login repeated in the list is
        /// inserted again for each repeat after the first, because its stored match has already
        /// been removed from the working list.
        /// </summary>
        private void UpdateContacts(RelMaxMinConfigLocation location)
        {
            RelMaxMinConfigContactFinder finder = new RelMaxMinConfigContactFinder();
            finder.IdRelMaxMinConfigLocation = location.IdRelMaxMinConfigLocation;
            List<RelMaxMinConfigContact> lstCurrentChildren = new List<RelMaxMinConfigContact>();
            // Copied into a List so that matches can be removed with Find and Remove; whatever
            // remains afterwards is the set to delete.
            lstCurrentChildren.AddRange(SelectRelMaxMinConfigContact(finder));

            foreach (RelMaxMinConfigContact contact in location.LstContact)
            {
                RelMaxMinConfigContact current = lstCurrentChildren.Find(c => c.Login == contact.Login);
                if (current == null)
                {
                    // Child doesn't exist, insert new
                    contact.IdRelMaxMinConfigLocation = location.IdRelMaxMinConfigLocation;
                    InsertRelMaxMinConfigContact(contact);
                }
                else
                {
                    // Child exists, delete from lstCurrentChildren
                    lstCurrentChildren.Remove(current);
                }
            }

            // Delete old unused relations
            foreach (RelMaxMinConfigContact contact in lstCurrentChildren)
            {
                PhysicalDeleteRelMaxMinConfigContact(contact);
            }
        }

        /// <summary>
        /// Same reconciliation as UpdateContacts, keyed by IdTransportSupplier instead of Login,
        /// with the same handling of matches and repeats.
        /// </summary>
        private void UpdateTransportSuppliers(RelMaxMinConfigLocation location)
        {
            RelMaxMinConfigLocationTransportSupplierFinder finder = new RelMaxMinConfigLocationTransportSupplierFinder();
            finder.IdRelMaxMinConfigLocation = location.IdRelMaxMinConfigLocation;
            List<RelMaxMinConfigLocationTransportSupplier> lstCurrentChildren = new List<RelMaxMinConfigLocationTransportSupplier>();
            lstCurrentChildren.AddRange(SelectRelMaxMinConfigLocationTransportSupplier(finder));

            foreach (RelMaxMinConfigLocationTransportSupplier transportSupplier in location.LstTransportSupplier)
            {
                RelMaxMinConfigLocationTransportSupplier current = lstCurrentChildren.Find(ts => ts.IdTransportSupplier == transportSupplier.IdTransportSupplier);
                if (current == null)
                {
                    // TransportSupplier doesn't exist, insert new
                    transportSupplier.IdRelMaxMinConfigLocation = location.IdRelMaxMinConfigLocation;
                    InsertRelMaxMinConfigLocationTransportSupplier(transportSupplier);
                }
                else
                {
                    // TransportSupplier exists, delete from lstCurrentChildren
                    lstCurrentChildren.Remove(current);
                }
            }

            // Delete old unused relations
            foreach (RelMaxMinConfigLocationTransportSupplier transportSupplier in lstCurrentChildren)
            {
                PhysicalDeleteRelMaxMinConfigLocationTransportSupplier(transportSupplier);
            }
        }

        #region DAL Methods

        /// <summary>
        /// Id of the location we want to Select.
        /// </summary>
        private RelMaxMinConfigLocation SelectRelMaxMinConfigLocation(Int32 id)
        {
            // Each wrapper creates a new DAL object and hands it this BLL's mapper, so the call
            // runs in whatever session that mapper holds, including the transactions opened above.
            // A failure is rethrown as a plain Exception whose message names the tier, class and
            // method, followed by the original message. The original exception is not attached as
            // the inner exception.
            try
            {
                RelMaxMinConfigLocationDAL dalBase = new RelMaxMinConfigLocationDAL();
                dalBase.Map = this.mapper;
                return dalBase.Select(id);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelMaxMinConfigLocationBLL.cs; Class:RelMaxMinConfigLocationDAL; Method:Select;\n" +
                                    ex.Message);
            }
        }

        private IList<RelMaxMinConfigLocation> SelectRelMaxMinConfigLocation(RelMaxMinConfigLocationFinder finder)
        {
            try
            {
                RelMaxMinConfigLocationDAL dalBase = new RelMaxMinConfigLocationDAL();
                dalBase.Map = this.mapper;
                // Validate calls this before any transaction is opened, so there it runs on the
                // mapper without one.
                return dalBase.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelMaxMinConfigLocationBLL.cs; Class:RelMaxMinConfigLocationDAL; Method:Select;\n" +
                                   ex.Message);
            }
        }

        private IList<RelMaxMinConfigContact> SelectRelMaxMinConfigContact(RelMaxMinConfigContactFinder finder)
        {
            try
            {
                RelMaxMinConfigContactDAL dalBase = new RelMaxMinConfigContactDAL();
                dalBase.Map = this.mapper;
                return dalBase.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelMaxMinConfigLocationBLL.cs; Class:RelMaxMinConfigContactDAL; Method:Select;\n" +
                                   ex.Message);
            }
        }

        private IList<RelMaxMinConfigLocationTransportSupplier> SelectRelMaxMinConfigLocationTransportSupplier(RelMaxMinConfigLocationTransportSupplierFinder finder)
        {
            try
            {
                RelMaxMinConfigLocationTransportSupplierDAL dalBase = new RelMaxMinConfigLocationTransportSupplierDAL();
                dalBase.Map = this.mapper;
                return dalBase.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelMaxMinConfigLocationBLL.cs; Class:RelMaxMinConfigLocationTransportSupplierDAL; Method:Select;\n" +
                                   ex.Message);
            }
        }

        private IList<RelMaxMinConfigLocationHistory> SelectRelMaxMinConfigLocationHistory(RelMaxMinConfigLocationHistoryFinder finder)
        {
            try
            {
                RelMaxMinConfigLocationHistoryDAL dalBase = new RelMaxMinConfigLocationHistoryDAL();
                dalBase.Map = this.mapper;
                return dalBase.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelMaxMinConfigLocationBLL.cs; Class:RelMaxMinConfigLocationHistoryDAL; Method:Select;\n" +
                                   ex.Message);
            }
        }

        private IList<ShippingSchedule> SelectShippingSchedule(ShippingScheduleFinder finder)
        {
            try
            {
                ShippingScheduleDAL dalBase = new ShippingScheduleDAL();
                dalBase.Map = this.mapper;
                return dalBase.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelMaxMinConfigLocationBLL.cs; Class:ShippingScheduleDAL; Method:Select;\n" +
                                   ex.Message);
            }
        }

        private IList<MaxMinEvent> SelectMaxMinEvent(MaxMinEventFinder finder)
        {
            try
            {
                MaxMinEventDAL dalBase = new MaxMinEventDAL();
                dalBase.Map = this.mapper;
                // PhysicalDelete uses this to see whether any event still references a relation
                // before deleting it.
                return dalBase.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelMaxMinConfigLocationBLL.cs; Class:MaxMinEventDAL; Method:Select;\n" +
                                   ex.Message);
            }
        }

        /// <summary>
        /// Object with the relation we want to Insert.
        /// </summary>
        private Int32 InsertRelMaxMinConfigLocation(RelMaxMinConfigLocation obj)
        {
            try
            {
                RelMaxMinConfigLocationDAL dalBase = new RelMaxMinConfigLocationDAL();
                dalBase.Map = this.mapper;
                // Returns the id from the DAL insert, which Insert assigns back to the new
                // location before saving its children.
                return dalBase.Insert(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelMaxMinConfigLocationBLL.cs; Class:RelMaxMinConfigLocationDAL; Method:Insert;\n" +
                                    ex.Message);
            }
        }
        
        private Int32 InsertRelMaxMinConfigContact(RelMaxMinConfigContact obj)
        {
            try
            {
                RelMaxMinConfigContactDAL dalBase = new RelMaxMinConfigContactDAL();
                dalBase.Map = this.mapper;
                return dalBase.Insert(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelMaxMinConfigLocationBLL.cs; Class:RelMaxMinConfigContactDAL; Method:Insert;\n" +
                                    ex.Message);
            }
        }

        private Int32 InsertRelMaxMinConfigLocationTransportSupplier(RelMaxMinConfigLocationTransportSupplier obj)
        {
            try
            {
                RelMaxMinConfigLocationTransportSupplierDAL dalBase = new RelMaxMinConfigLocationTransportSupplierDAL();
                dalBase.Map = this.mapper;
                return dalBase.Insert(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelMaxMinConfigLocationBLL.cs; Class:RelMaxMinConfigLocationTransportSupplierDALDAL; Method:Insert;\n" +
                                    ex.Message);
            }
        }

        /// <summary>
        ///Object with the relation we want to Update.
        /// </summary>
        private void UpdateRelMaxMinConfigLocation(RelMaxMinConfigLocation obj)
        {
            try
            {
                RelMaxMinConfigLocationDAL dalBase = new RelMaxMinConfigLocationDAL();
                dalBase.Map = this.mapper;
                // Every relink of the chain, in Insert, PhysicalDelete and SwitchLocations, goes
                // through this wrapper.
                dalBase.Update(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelMaxMinConfigLocationBLL.cs; Class:RelMaxMinConfigLocationDAL; Method:Update;\n" +
                                   ex.Message);
            }
        }

        /// <summary>
        /// Object with the Location we want to Delete.
        /// </summary>
        private void PhysicalDeleteRelMaxMinConfigLocation(RelMaxMinConfigLocation location)
        {
            try
            {
                RelMaxMinConfigLocationDAL dalBase = new RelMaxMinConfigLocationDAL();
                dalBase.Map = this.mapper;
                dalBase.PhysicalDelete(location);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelMaxMinConfigLocationBLL.cs; Class:RelMaxMinConfigLocationDAL; Method:PhysicalDelete;\n" +
                                   ex.Message);
            }
        }

        private void PhysicalDeleteRelMaxMinConfigContact(RelMaxMinConfigContact obj)
        {
            try
            {
                RelMaxMinConfigContactDAL dalBase = new RelMaxMinConfigContactDAL();
                dalBase.Map = this.mapper;
                dalBase.PhysicalDelete(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelMaxMinConfigLocationBLL.cs; Class:RelMaxMinConfigContactDAL; Method:PhysicalDelete;\n" +
                                   ex.Message);
            }
        }

        private void PhysicalDeleteRelMaxMinConfigLocationTransportSupplier(RelMaxMinConfigLocationTransportSupplier obj)
        {
            try
            {
                RelMaxMinConfigLocationTransportSupplierDAL dalBase = new RelMaxMinConfigLocationTransportSupplierDAL();
                dalBase.Map = this.mapper;
                dalBase.PhysicalDelete(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelMaxMinConfigLocationBLL.cs; Class:RelMaxMinConfigLocationTransportSupplierDAL; Method:PhysicalDelete;\n" +
                                   ex.Message);
            }
        }

        private void PhysicalDeleteRelMaxMinConfigLocationHistory(RelMaxMinConfigLocationHistory obj)
        {
            try
            {
                RelMaxMinConfigLocationHistoryDAL dalBase = new RelMaxMinConfigLocationHistoryDAL();
                dalBase.Map = this.mapper;
                dalBase.PhysicalDelete(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelMaxMinConfigLocationBLL.cs; Class:RelMaxMinConfigLocationHistoryDAL; Method:PhysicalDelete;\n" +
                                   ex.Message);
            }
        }
        
        private void PhysicalDeleteShippingSchedule(ShippingSchedule obj)
        {
            // Unlike the other wrappers, this one has no try/catch, so a DAL failure reaches
            // PhysicalDelete unchanged; if it is a SupplyTrackException, it takes that method's
            // first catch.
            ShippingScheduleDAL dalBase = new ShippingScheduleDAL();
            dalBase.Map = this.mapper;
            dalBase.PhysicalDelete(obj);
	    }

	    #endregion
    }
}
