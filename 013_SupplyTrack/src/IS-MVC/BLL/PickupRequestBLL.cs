/*
 * Business logic for pickup requests. Most methods follow one pattern: create a PickupRequestDAL,
 * hand it this object's mapper, and run the DAL call inside a transaction on that mapper. On
 * failure they roll back if a session is open, rethrow SupplyTrackException as is, and wrap
 * anything else in SupplyTrackUnhandledException along with the connection, the user's login and
 * the current request URL. GroupEvents clusters events into groups, InsertGroupPickupRequest
 * stores one header per group plus one detail row per event, and InserGrouptListPickUpRequest runs
 * the two in that order for release events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
	/// <summary>
	/// Business class over the generic base for PickupRequest, keyed by int and searched with
	/// PickupRequestFinder; the base supplies mapper, li and Connection.
	/// </summary>
	public class PickupRequestBLL : GenericBLL<PickupRequest, PickupRequestDAL, int, PickupRequestFinder>
	{
		/// <summary>
		/// The login info goes to the base; li.Login and li.IdCompany are read from it later.
		/// </summary>
		public PickupRequestBLL(LoginInfo info) : base(info){}

        /// <summary>
        /// Busca los PickupRequest segun los parámetros recibidos
        /// </summary>
        /// <param name="param">Valores de búsqueda</param>
        /// <returns>Lista con los PickupRequest</returns>
        public IList<PickupRequest> SearchPickupRequest(PickupRequestFinder param)
        {
            PickupRequestDAL locDAObj = new PickupRequestDAL();
            // The DAL must use this same mapper so its query runs inside the transaction begun
            // below.
            locDAObj.Map = mapper;

            IList<PickupRequest> locEntity = null;

            try
            {
                mapper.BeginTransaction();
                locEntity = locDAObj.SearchPickupRequest(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // The same SupplyTrackException object is rethrown so callers see the domain error
                // unwrapped.
                throw e;
            }
            catch (Exception ex)
            {
                //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Any other error is wrapped with the connection, the user login and the URL of
                // the current HTTP request, so it needs an active request context.
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return locEntity;

        }

        /// <summary>
        /// Same transaction and error pattern as SearchPickupRequest, but calls the DAL's
        /// SelectCtrlPickupRequest.
        /// </summary>
        public IList<PickupRequest> SelectCtrlPickupRequest(PickupRequestFinder param)
        {
            PickupRequestDAL locDAObj = new PickupRequestDAL();
            locDAObj.Map = mapper;

            IList<PickupRequest> locEntity = null;

            try
            {
                mapper.BeginTransaction();
                locEntity = locDAObj.SelectCtrlPickupRequest(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception ex)
            {
                //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return locEntity;
        }

        /// <summary>
        /// Turns a list of events into groups. Each result carries a group number in IdGroup and
        /// that group's event ids in LstGroupEvents. It opens no transaction and catches no errors,
        /// so DAL exceptions reach the caller unwrapped.
        /// </summary>
        public IList<PickupRequest> GroupEvents(IList<PickupRequest> lstEvents, char TypeEvents)
        {
            PickupRequestDAL locDAObj = new PickupRequestDAL();
            locDAObj.Map = mapper;

            IList<PickupRequest> lstGroupEvents = new List<PickupRequest>(); ;
            IList<PickupRequest> lstMatrix = new List<PickupRequest>();
            IList<PickupRequest> locGroup = new List<PickupRequest>();

            foreach (PickupRequest item in lstEvents)
            {
                PickupRequest locItem = item;
                // The event type is set on each item before the lookup, because the DAL query
                // receives the whole item.
                locItem.TypeEvent = TypeEvents;
                // One stored pickup-request row is looked up per input event, and lstMatrix keeps
                // them in input order.
                PickupRequest locSearch = locDAObj.SelectPickupRequestbyEvent(locItem);
                lstMatrix.Add(locSearch);
            }
          
            // index holds the highest group number assigned so far, so group ids run 1, 2, 3 and
            // so on with no gaps.
            int index = 0;
            foreach (PickupRequest item in lstMatrix)
            {
                PickupRequest locItem = item;
                // The first looked-up row always opens group 1.
                if(index == 0)
                {
                    index++;
                    locItem.IdGroup = index;
                    lstGroupEvents.Add(locItem);
                }
                else
                {
                    bool Match = false;
                    
                    // Scans rows already grouped and joins the first one with the same supplier,
                    // carrier and location and an equal Date under the "g" format, which shows no
                    // seconds. For example, rows at 10:15:20 and 10:15:50 with supplier 5, carrier
                    // 2 and location 9 both get group 1, while a row with carrier 3 opens group 2.
                    foreach (PickupRequest locIt in lstGroupEvents)
                    {
                        if (locItem.IdSupplier == locIt.IdSupplier && locItem.IdCarrier == locIt.IdCarrier && locItem.IdLocation == locIt.IdLocation && locItem.Date.ToString("g") == locIt.Date.ToString("g"))
                        {
                            locItem.IdGroup = locIt.IdGroup;
                            lstGroupEvents.Add(locItem);
                            Match = true;
                            break;
                        }
                        else
                        {
                            // Match is reset on every non-matching row; only the break path leaves
                            // it true.
                            Match = false;
                        }
                    }
                    // No existing row matched, so the next consecutive group number is assigned.
                    if (Match == false)
                    {
                        index++;
                        locItem.IdGroup = index;
                        lstGroupEvents.Add(locItem);   
                    }
                }

            }

            // Sorting by IdGroup puts the highest group number last, which the loop bound below
            // reads.
            var tempEvents = from lstG in lstGroupEvents orderby lstG.IdGroup select lstG;
            IList<PickupRequest> locListMaxIdGroup = tempEvents.ToList();
            // m runs from 1 to the highest group number. The Count check keeps an empty input from
            // indexing an empty list, so an empty input gives an empty result.
            for (int m = 1; locListMaxIdGroup.Count > 0 && m <= locListMaxIdGroup[locListMaxIdGroup.Count - 1].IdGroup; m++)
            {
                // A new object is built per group. Here only IdGroup and LstGroupEvents are
                // filled, and other fields of the grouped rows are not copied.
                PickupRequest locGroupPickup = new PickupRequest();
                locGroupPickup.IdGroup = m;
                bool Match = false;
                foreach (PickupRequest locItem in locListMaxIdGroup)
                {
                    if (locItem.IdGroup == locGroupPickup.IdGroup)
                    {
                        // Collects the IdEvent of every row in group m. With the example above,
                        // group 1 holds both 10:15 event ids and group 2 holds the carrier-3 event
                        // id.
                        locGroupPickup.LstGroupEvents.Add(locItem.IdEvent);
                        Match = true;
                    }
                }

                if(Match)
                    locGroup.Add(locGroupPickup);
            }
            return locGroup;
        }

        /// <summary>
        /// Stores one pickup-request header per element of lstEvents, then one detail row per id in
        /// its LstGroupEvents. TypeEvent "R" writes each id to IdReleaseDetail and "C" writes it to
        /// IdCargoReleaseDetail. Any other value inserts nothing and returns an empty list. Each
        /// header and each detail commits in its own transaction, so rows written before a failure
        /// stay committed and only the open transaction is rolled back.
        /// </summary>
        public IList<PickupRequest> InsertGroupPickupRequest(IList<PickupRequest> lstEvents, string TypeEvent, string login)
        {
            PickupRequestDAL locDAObj = new PickupRequestDAL();
            locDAObj.Map = mapper;

            IList<PickupRequest> locResult = new List<PickupRequest>();
            try
            {
               

                if (TypeEvent == "R")
                {
                    foreach (PickupRequest item in lstEvents)
                    {
                        PickupRequest locPickupRequest = item;
                        // Each header is stamped with the current server time and the given login,
                        // with empty special instructions and Sent set to false.
                        locPickupRequest.Date = DateTime.Now;
                        locPickupRequest.Login = login;
                        locPickupRequest.SpecialInstructions = string.Empty;
                        locPickupRequest.Sent = false;

                        mapper.BeginTransaction();
                        PickupRequest locNew = new PickupRequest();
                        // The returned record replaces the object created on the previous line,
                        // and its IdPickupRequest becomes the foreign key for the detail rows.
                        locNew = locDAObj.InsertPickupRequest(locPickupRequest);
                        mapper.CommitTransaction();
                        // The insert result is added even when it is null, so the returned list
                        // can hold null entries.
                        locResult.Add(locNew);

                        // Details are written only when the header insert returned a record.
                        if (locNew != null)
                        {
                            foreach (int value in locPickupRequest.LstGroupEvents)
                            {
                                PickupRequest locNewPickupRequestDetail = new PickupRequest();
                                locNewPickupRequestDetail.IdPickupRequest = locNew.IdPickupRequest;
                                locNewPickupRequestDetail.IdReleaseDetail = value;
                                // The unused reference column is set to 0; the "C" branch below
                                // does the reverse.
                                locNewPickupRequestDetail.IdCargoReleaseDetail = 0;

                                mapper.BeginTransaction();
                                locDAObj.InsertPickupRequestDetail(locNewPickupRequestDetail);
                                mapper.CommitTransaction();
                            }
                        }
                    }
                }
                else if (TypeEvent == "C")
                {
                    // Same steps as the "R" branch, except event ids go to IdCargoReleaseDetail.
                    foreach (PickupRequest item in lstEvents)
                    {
                        PickupRequest locPickupRequest = item;
                        locPickupRequest.Date = DateTime.Now;
                        locPickupRequest.Login = login;
                        locPickupRequest.SpecialInstructions = string.Empty;
                        locPickupRequest.Sent = false;

                        mapper.BeginTransaction();
                        PickupRequest locNew = new PickupRequest();
                        locNew = locDAObj.InsertPickupRequest(locPickupRequest);
                        mapper.CommitTransaction();
                        locResult.Add(locNew);

                        if (locNew != null)
                        {
                            foreach (int value in locPickupRequest.LstGroupEvents)
                            {
                                PickupRequest locNewPickupRequestDetail = new PickupRequest();
                                locNewPickupRequestDetail.IdPickupRequest = locNew.IdPickupRequest;
                                locNewPickupRequestDetail.IdCargoReleaseDetail = value;
                                locNewPickupRequestDetail.IdReleaseDetail = 0;

                                mapper.BeginTransaction();
                                locDAObj.InsertPickupRequestDetail(locNewPickupRequestDetail);
                                mapper.CommitTransaction();
                            }
                        }
                        
                    }

                }


            }
            catch (SupplyTrackException e)
            {
                //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception ex)
            {
                //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            // Holds the inserted headers in input order.
            return locResult;
        }

        public IList<PickupRequest> SelectPickupRequest(PickupRequest param)
        {
            PickupRequestDAL locDAObj = new PickupRequestDAL();
            locDAObj.Map = mapper;

            // The empty list is replaced by the DAL result once the query succeeds.
            IList<PickupRequest> locEntity = new List<PickupRequest>();

            try
            {
                mapper.BeginTransaction();
                locEntity = locDAObj.SelectPickupRequest(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception ex)
            {
                //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return locEntity;
        }

        /// <summary>
        /// Calls the DAL without opening a transaction. Every exception here, SupplyTrackException
        /// included, is wrapped as unhandled.
        /// </summary>
        public IList<ObjectWS> SelectPickupRequestWS()
        {
            PickupRequestDAL locDAObj = new PickupRequestDAL();
            locDAObj.Map = mapper;

            try
            {
                return locDAObj.SelectPickupRequestWS();
            }
            catch (Exception ex)
            {
                //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }

        public IList<PickupRequest> SelectPickupRequestByArgs(PickupRequestFinder Finder)
        {
            PickupRequestDAL locDAObj = new PickupRequestDAL();
            locDAObj.Map = mapper;

            try
            {
                // The finder's IdCompany is overwritten with the logged-in user's company before
                // querying, so results stay within that company whatever the caller set.
                Finder.IdCompany = li.IdCompany;
                return locDAObj.SelectPickupRequestByArgs(Finder);
            }
            catch (Exception ex)
            {
                //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }

        /// <summary>
        /// Returns one PickupRequest from the DAL inside a transaction. If the query fails, the
        /// error is rethrown and nothing is returned.
        /// </summary>
        public PickupRequest SelectPickupRequestResultEvents(PickupRequest param)
        {
            PickupRequestDAL locDAObj = new PickupRequestDAL();
            locDAObj.Map = mapper;

            PickupRequest _PickupRequest = new PickupRequest();
            try
            {
                mapper.BeginTransaction();
                _PickupRequest = locDAObj.SelectPickupRequestResultEvents(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception ex)
            {
                //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return _PickupRequest;
        }

        /// <summary>
        /// Runs the DAL's UpdateObjectPickupRequestSent for the finder inside a single transaction.
        /// </summary>
        public void UpdateObjectPickupRequestSent(PickupRequestFinder param)
        {
            PickupRequestDAL locDAObj = new PickupRequestDAL();
            locDAObj.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                locDAObj.UpdateObjectPickupRequestSent(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception ex)
            {
                //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }

        /// <summary>
        /// Búsqueda para determinar si el detalle de la órden de enbarque ya fué asignado en otro Pickup Request
        /// Si no hay nada asignado devolvera el mismo listado
        /// Si hay algo asignado devolverá el listado eliminando los que ya han sido asignados
        /// </summary>
        /// <returns>Listado de los que no estan asignados</returns>
        public IList<PickupRequest> VerifyReleaseDetailAssignedPickup(IList<PickupRequest> lsitPickUpRequestValid)
        {
            // A single probe object is reused for every lookup, and only its IdReleaseDetail is
            // overwritten on each pass.
            PickupRequest locPickUpRequest = new PickupRequest();
            PickupRequestDAL locDAObj = new PickupRequestDAL();

            IList<PickupRequest> _lstNoStored = new List<PickupRequest>();
            IList<PickupRequest> locResult = new List<PickupRequest>();

            foreach (PickupRequest item in lsitPickUpRequestValid)
            {
                locPickUpRequest.IdReleaseDetail = item.IdReleaseDetail;

                // A non-empty result means this release detail is already in some pickup request.
                // For example, with inputs for details 10 and 11 where only 11 is stored, just the
                // item for 10 is returned.
                locResult = locDAObj.SelectPickupRequestRepeated(locPickUpRequest);

                if (locResult.Count == 0)
                {
                    _lstNoStored.Add(item);
                }
            }
            return _lstNoStored;
        }

        /// <summary>
        /// Groups the items as release events ('R') and then inserts one header per group. If no
        /// groups result, the database is not touched and the empty list comes back. Otherwise the
        /// inserted headers are returned, not the groups.
        /// </summary>
        public IList<PickupRequest> InserGrouptListPickUpRequest(IList<PickupRequest> listToInsert)
        {
            IList<PickupRequest> locGroup = GroupEvents(listToInsert, 'R');

            if (locGroup.Count > 0)
            {
                locGroup = InsertGroupPickupRequest(locGroup, "R", li.Login);
            }

            return locGroup;
        }

        public PickupRequest SelectPickupRequestLastInserted(PickupRequest param)
        {
            PickupRequestDAL locDAObj = new PickupRequestDAL();

            // Calls the DAL directly, with no transaction and no exception wrapping.
            return locDAObj.SelectPickupRequestLastInserted(param);
        }



    }
}
