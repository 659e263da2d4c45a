/*
 * Implements the business rules for a tree of warehouse locations on top of the generic business
 * layer, using the DAL classes through the inherited mapper. Each location has an optional parent,
 * IdWMSLocationP, and a path, STCode, built as the parent's STCode plus " / " plus its own Code,
 * so a change of Code has to be pushed down to every descendant. The public methods validate input
 * and compute the path, then run DAL calls inside a mapper transaction that is rolled back on
 * failure; the private helpers run inside whatever transaction their caller opened. Copy and
 * delete walk the subtree recursively, carrying the part and model relations of each node with it.
 * DAL failures are rewrapped with a "Tier:DAL" message, and outer methods turn any non-SupplyTrack
 * exception into a SupplyTrackUnhandledException carrying the connection, login and current
 * request URL.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using Generic = SupplyTrack.Objects.Generic;
using System.Web;
// using SupplyTrack.DataMapper; // namespace declared nowhere

using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// WMSLocationBLL Generic Class.
    /// </summary>
    public class WMSLocationBLL : GenericBLL<SupplyTrack.Objects.WMSLocation,
                                            SupplyTrack.DAL.WMSLocationDAL,
                                            int,
                                            SupplyTrack.Objects.WMSLocationFinder>
    {
        //********************************************************** 
        // Constructors and destructors
        //********************************************************** 
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="info">LoginInfo</param>
        public WMSLocationBLL(SupplyTrack.Objects.LoginInfo info)
            : base(info)
        {
        }
        //**********************************************************
        // Methods
        //**********************************************************
        //******************************************************
        //*****
        //*****    OBJECTS VALIDATIONS
        //*****
        //******************************************************

        private void ValidateWMSLocation(WMSLocation wmsLocation)
        {
            // IdLocation must refer to a stored record, so zero and negative values are rejected
            // before any database access.
            if( wmsLocation.IdLocation < 1 )
            {
                throw new SupplyTrackValidationException("1BLL139");
            }
            // Only an empty string is compared here; a Code of "A" passes, and that Code becomes
            // the last segment of STCode.
            if( wmsLocation.Code == string.Empty )
            {
                throw new SupplyTrackValidationException("1BLL140");
            }            
            if( wmsLocation.Description == string.Empty )
            {
                throw new SupplyTrackValidationException("1BLL141");
            }
            // Receiving locations must have a status of zero or above, while the next check makes
            // non-receiving ones use zero or below; a status of 0 passes both checks.
            if( wmsLocation.CanRecive && wmsLocation.IdStatusWMS < 0 )
            {
                throw new SupplyTrackValidationException("1BLL145");
            }
            if( !wmsLocation.CanRecive && wmsLocation.IdStatusWMS > 0 )
            {
                throw new SupplyTrackValidationException("1BLL146");
            }
        }        
        /// <summary>
        /// Validates a part relation before it is inserted or deleted: both ids must be positive,
        /// and the target location must be able to receive.
        /// </summary>
        private void ValidateRelPartWMSLocation(RelPartWMSLocation relPartWMSLocation)
        {
            if( relPartWMSLocation.IdWMSLocation < 1 )
            {
                throw new SupplyTrackValidationException("1BLL148");
            }
            if( relPartWMSLocation.IdPart < 1 )
            {
                throw new SupplyTrackValidationException("1BLL149");
            }
            // Reads the bare location without parts or models; SelectWMSLocation opens and commits
            // its own transaction, so the validators are called before any outer transaction
            // begins.
            WMSLocation wmsLocation = SelectWMSLocation( relPartWMSLocation.IdWMSLocation , false );
            if( ! wmsLocation.CanRecive )
            {
                throw new SupplyTrackValidationException("1BLL146");
            }
        }
        /// <summary>
        /// Validates a model relation the same way as a part relation, with its own message code
        /// for a missing model id.
        /// </summary>
        private void ValidateRelModelWMSLocation( RelModelWMSLocation relModelWMSLocation )
        {
            if( relModelWMSLocation.IdWMSLocation < 1 )
            {
                throw new SupplyTrackValidationException("1BLL148");
            }
            if( relModelWMSLocation.IdModel < 1 )
            {
                throw new SupplyTrackValidationException("1BLL51");
            }
            WMSLocation wmsLocation = SelectWMSLocation( relModelWMSLocation.IdWMSLocation , false );
            if( !wmsLocation.CanRecive )
            {
                throw new SupplyTrackValidationException("1BLL146");
            }
        }
        //*****
        //*****    INSERT
        //*****
        /// <summary>
        /// Inserts a new registry in the database.
        /// Manages the possible exceptions.
        /// </summary>
        /// <param name="wmsLocation">Object that will be inserted</param>
        public override int Insert(WMSLocation wmsLocation)
        {
            // Validation and the parent lookup run before the transaction, so a rejected location
            // writes nothing.
            ValidateWMSLocation(wmsLocation);
            string STCodeParent = string.Empty;
            WMSLocation wmsLocationParent = new WMSLocation();
            // A parent id of zero or less means a root location, whose STCode is just its Code.
            if (wmsLocation.IdWMSLocationP > 0)
            {
                wmsLocationParent = SelectWMSLocation(wmsLocation.IdWMSLocationP, false);
                if (wmsLocationParent == null)
                { throw new SupplyTrackValidationException("1BLL180"); }
                // With a parent STCode of "WH" and a Code of "A", the stored path becomes "WH /
                // A".
                STCodeParent = wmsLocationParent.STCode + " / ";
            }

            // Optional parent

            wmsLocation.STCode = STCodeParent + wmsLocation.Code;
            WMSLocationDAL dal = new WMSLocationDAL();
            dal.Map = mapper;
            int idWMSLocation = -1;
            try
            {
                // The duplicate check and the insert in InsertWMSLocation share this one
                // transaction.
                mapper.BeginTransaction();
                idWMSLocation = InsertWMSLocation(wmsLocation);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            {
                // Any failure, including the duplicate-path validation error, is rolled back and
                // rethrown unchanged.
                mapper.RollBackTransaction();
                throw e;
            }
            return idWMSLocation;



        }
        /// <summary>
        /// Inserts a new list of registries in the database
        /// or a single registry if don't receive the tag.
        /// Manages the possible exceptions.
        /// </summary>
        public int Insert(WMSLocation wmsLocation, int initialSuffix, int endSuffix)
        {            
            // Inserts one location, or a numbered run of them when a positive initialSuffix is
            // given, and returns the id of the last row inserted.
            ValidateWMSLocation( wmsLocation );

            // A start below 1 turns off numbering, and both bounds are set to -1 so the later
            // branch takes the single-insert path.
            if (initialSuffix < 1)
            {
                initialSuffix = -1;
                endSuffix = -1;
            }
            else
            {
                // The range is inclusive, so a start equal to the end inserts exactly one numbered
                // location; a reversed range is rejected.
                if (endSuffix < initialSuffix)
                {
                    throw new SupplyTrackValidationException("1BLL142");
                }
            }

            string STCodeParent = string.Empty;
            WMSLocation wmsLocationParent = new WMSLocation();
            // The parent must exist; a null result from the lookup becomes validation error
            // 1BLL180 instead of a null access.
            if (wmsLocation.IdWMSLocationP > 0)
            {
                wmsLocationParent = SelectWMSLocation(wmsLocation.IdWMSLocationP, false);
                if(wmsLocationParent == null)
                {
                    throw new SupplyTrackValidationException("1BLL180");
                }
                STCodeParent = wmsLocationParent.STCode + " / ";
            }

            int idWMSLocation = -1;
            WMSLocationDAL dal = new WMSLocationDAL();
            dal.Map = mapper;
            try
            {
                // Every location of the run is inserted in this single transaction, so a duplicate
                // part way through undoes the ones before it.
                mapper.BeginTransaction();

                if( initialSuffix < 1 )
                {
                    wmsLocation.STCode = STCodeParent + wmsLocation.Code;
                    idWMSLocation = InsertWMSLocation( wmsLocation );
                }
                else
                {
                    // The base Code is saved because wmsLocation.Code is overwritten on each pass
                    // and is left holding the last suffixed value when the method returns.
                    string code = wmsLocation.Code;
                    for (int i = initialSuffix; i <= endSuffix; i++)
                    {
                        // With Code "R" and suffixes 2 to 4 under parent "WH", this inserts "R2",
                        // "R3" and "R4" with paths "WH / R2", "WH / R3" and "WH / R4".
                        wmsLocation.Code = code + i.ToString();
                        wmsLocation.STCode = STCodeParent + wmsLocation.Code;
                        // The same object is passed on every pass, so each insert sees only the
                        // fields set for that suffix; the returned id is overwritten and only the
                        // last one is kept.
                        idWMSLocation = InsertWMSLocation(wmsLocation);
                    }
                }

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException supplyE)
            {
                // Rollback only runs when the mapper reports an open session, so a failure before
                // BeginTransaction takes effect does not roll back twice.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw supplyE;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Errors outside the SupplyTrackException family are wrapped with the connection,
                // login and request URL, which needs HttpContext.Current to be set.
                throw new SupplyTrackUnhandledException(e, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return idWMSLocation;
        }

        /// <summary>
        /// Inserts a new registry in the database.
        /// Manages the possible exceptions.
        /// </summary>
        private int InsertWMSLocation(WMSLocation wmsLocation)
        {
            // Runs inside the caller's transaction and does not open one of its own.
            WMSLocationDAL wmsLocationDAL = new WMSLocationDAL();
            wmsLocationDAL.Map = mapper;
            // A path is treated as taken when a location with the same IdLocation and STCode is
            // already stored; the same Code under two different parents gives two different paths
            // and is allowed.
            WMSLocationFinder wmsLocationFinder = new WMSLocationFinder();
            wmsLocationFinder.IdLocation = wmsLocation.IdLocation;
            wmsLocationFinder.STCode = wmsLocation.STCode;
            IList<WMSLocation> wmsLocationExists = SelectWMSLocation( wmsLocationFinder );
            if( wmsLocationExists.Count > 0 )
            {
                throw new SupplyTrackValidationException("1BLL147");
            }
            int idInserted = -1;
            try
            {
                idInserted = wmsLocationDAL.Insert(wmsLocation);
            }
            catch (Exception e)
            {
                // Only the DAL message is kept, prefixed with the tier and method, and the outer
                // catch of the caller then wraps it again.
                throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:WMSLocationDAL; Method:Insert;\n" + e.Message);
            }
            return idInserted;
        }

        /// <summary>
        /// Inserts a new registry in the database,
        /// all childlocations too.
        /// </summary>
        public void CreateCopy( int idWMSLocation )
        {
            // Copies a location and its whole subtree as siblings of the original, giving the top
            // copy a new "_n" suffixed Code and copying part and model relations at every level.
            WMSLocation wmsLocationOriginal = SelectWMSLocation(idWMSLocation , false);
            string STCodeParent = string.Empty;
            WMSLocation wmsLocationParent = new WMSLocation();
            if (wmsLocationOriginal.IdWMSLocationP > 0)
            {
                wmsLocationParent = SelectWMSLocation(wmsLocationOriginal.IdWMSLocationP, false);
                if (wmsLocationParent == null)
                { throw new SupplyTrackValidationException("1BLL180"); }
                STCodeParent = wmsLocationParent.STCode + " / ";
            }
            WMSLocationFinder wmsLocationFinder = new WMSLocationFinder();
            // The counter is incremented before the first probe, so suffixes start at _2.
            int i = 1;
            bool exists = true;
            while (exists)
            {
                i++;
                wmsLocationFinder.STCode = STCodeParent + wmsLocationOriginal.Code + "_" + i.ToString();
                // With Code "A" under parent "WH", "WH / A_2" is probed first, then "WH / A_3",
                // and so on until a path with no match is found; the probe filters on STCode only.
                exists = Select(wmsLocationFinder).Count > 0;
            }
            // The loaded original object is reused as the new record; its id is replaced after the
            // insert.
            wmsLocationOriginal.Code = wmsLocationOriginal.Code + "_" + i.ToString();
            wmsLocationOriginal.STCode = STCodeParent + wmsLocationOriginal.Code;
            WMSLocationDAL dal = new WMSLocationDAL();
            dal.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                wmsLocationOriginal.IdWMSLocation = InsertWMSLocation(wmsLocationOriginal);
                // Relations are read with the original id that the method received, because
                // wmsLocationOriginal now carries the new id.
                CopyRelations(idWMSLocation, wmsLocationOriginal.IdWMSLocation);
                // Children are looked up by the original id; the copy sits under the same parent
                // as the original, so it is not among them.
                wmsLocationFinder = new WMSLocationFinder();
                wmsLocationFinder.IdWMSLocationP = idWMSLocation;
                IList<WMSLocation> list = SelectWMSLocation(wmsLocationFinder);
                foreach (WMSLocation wmsLocation in list)
                {
                    // Each child is copied under the new top copy, and that call recurses through
                    // the rest of the subtree.
                    this.CreateCopy(wmsLocationOriginal, wmsLocation);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException supplyE)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw supplyE;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Copies one node under an already inserted copy of its parent, keeping its Code and
        /// rebuilding STCode from the new parent's path.
        /// </summary>
        private void CreateCopy( WMSLocation wmsLocationP , WMSLocation wmsLocation)
        {
            // The original id is kept because InsertWMSLocation's result overwrites IdWMSLocation
            // below.
            int idOriginal = wmsLocation.IdWMSLocation;
            wmsLocation.IdWMSLocationP = wmsLocationP.IdWMSLocation;
            wmsLocation.STCode = wmsLocationP.STCode + " / " + wmsLocation.Code;
           
            WMSLocationFinder wmsLocationFinder = new WMSLocationFinder();

            wmsLocationFinder.IdWMSLocationP = wmsLocation.IdWMSLocation;
            // Grandchildren are read before the insert, while IdWMSLocation still holds the
            // original id; after the insert it would point at the new row, which has no children.
            IList<WMSLocation> list = SelectWMSLocation(wmsLocationFinder);

            wmsLocation.IdWMSLocation = InsertWMSLocation(wmsLocation);
            // Relations are copied from the original id onto the new one before descending, so
            // each copied node gets its relations as it is created.
            CopyRelations(idOriginal, wmsLocation.IdWMSLocation);
            foreach (WMSLocation wmsLocationChild in list)
            {
                this.CreateCopy(wmsLocation, wmsLocationChild);
            }
        }

        /// <summary>
        /// Duplicates every part relation and then every model relation of one location onto
        /// another, within the caller's transaction.
        /// </summary>
        private void CopyRelations( int idWMSLocationOriginal , int idWMSLocationCopy)
        {
            // Parts
            RelFinder relFinder = new RelFinder();
            // Only MainId is set, so the finder returns all relations of the original location
            // whatever part or model they point to.
            relFinder.MainId = idWMSLocationOriginal;
            RelPartWMSLocationDAL relPartWMSLocationDAL = new RelPartWMSLocationDAL();
            relPartWMSLocationDAL.Map = mapper;
            IList<RelPartWMSLocation> relPartWMSLocations = null;
            try
            {
                relPartWMSLocations = relPartWMSLocationDAL.Select(relFinder);
            }
            catch (Exception e)
            { throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:RelPartWMSLocationDAL; Method:Select;\n" + e.Message); }
            foreach( RelPartWMSLocation relPartWMSLocation in relPartWMSLocations )
            {
                try
                {
                    // Each fetched relation object is pointed at the copy and inserted as a new
                    // row; the original rows are left in place.
                    relPartWMSLocation.IdWMSLocation = idWMSLocationCopy;
                    relPartWMSLocationDAL.Insert(relPartWMSLocation);
                }
                catch (Exception e)
                { throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:RelPartWMSLocationDAL; Method:Insert;\n" + e.Message); }
            }

            // Models
            RelModelWMSLocationDAL relModelWMSLocationDAL = new RelModelWMSLocationDAL();
            relModelWMSLocationDAL.Map = mapper;
            IList<RelModelWMSLocation> relModelWMSLocations = null;
            try
            {
                relModelWMSLocations = relModelWMSLocationDAL.Select(relFinder);
            }
            catch (Exception e)
            { throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:RelModelWMSLocationDAL; Method:Select;\n" + e.Message); }
            // Models go through the same finder and steps as parts.
            foreach (RelModelWMSLocation relModelWMSLocation in relModelWMSLocations)
            {
                try
                {
                    relModelWMSLocation.IdWMSLocation = idWMSLocationCopy;
                    relModelWMSLocationDAL.Insert(relModelWMSLocation);
                }
                catch (Exception e)
                { throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:RelModelWMSLocationDAL; Method:Insert;\n" + e.Message); }
            }
            
        }

        /// <summary>
        /// Inserts a new rel.
        /// Manages the possible exceptions.
        /// </summary>
        /// <param name="relPartWMSLocation">Object that will be inserted</param>
        public void InsertRelPartWMSLocation(RelPartWMSLocation relPartWMSLocation)
        {
            // Validation runs first, so a relation to a location that cannot receive is never
            // checked or stored.
            ValidateRelPartWMSLocation(relPartWMSLocation);
            RelPartWMSLocationDAL dal = new RelPartWMSLocationDAL();
            dal.Map = mapper;
            // MainId and SecondaryId together identify the pair, so the lookup returns any
            // existing link between this location and this part.
            RelFinder relFinder = new RelFinder();
            relFinder.MainId        = relPartWMSLocation.IdWMSLocation;
            relFinder.SecondaryId   = relPartWMSLocation.IdPart;
            IList<RelPartWMSLocation> relPartWMSLocationExists;
            // The existence check and the insert use two separate transactions, committed one
            // after the other.
            try
            {
                mapper.BeginTransaction();
                relPartWMSLocationExists = dal.Select(relFinder);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            { mapper.RollBackTransaction(); throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:RelPartWMSLocationDAL; Method:Select;\n" + e.Message); }
            // A location and part pair that is already linked is rejected with 1BLL150.
            if (relPartWMSLocationExists.Count > 0)
            {
                throw new SupplyTrackValidationException("1BLL150");
            }
            try
            {
                mapper.BeginTransaction();
                dal.Insert(relPartWMSLocation);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            { mapper.RollBackTransaction(); throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:RelPartWMSLocationDAL; Method:Insert;\n" + e.Message); }
        }
        /// <summary>
        /// Inserts a new rel.
        /// Manages the possible exceptions.
        /// </summary>
        /// <param name="relModelWMSLocation">Object that will be inserted</param>
        public void InsertRelModelWMSLocation( RelModelWMSLocation relModelWMSLocation )
        {
            // Same steps as InsertRelPartWMSLocation, for models, with 1BLL152 reported for an
            // existing pair.
            ValidateRelModelWMSLocation(relModelWMSLocation);
            RelModelWMSLocationDAL dal = new RelModelWMSLocationDAL();
            dal.Map = mapper;
            RelFinder relFinder = new RelFinder();
            relFinder.MainId        = relModelWMSLocation.IdWMSLocation;
            relFinder.SecondaryId   = relModelWMSLocation.IdModel;
            IList<RelModelWMSLocation> relModelWMSLocationExists;
            try
            {
                mapper.BeginTransaction();
                relModelWMSLocationExists = dal.Select(relFinder);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            { mapper.RollBackTransaction(); throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:RelModelWMSLocationDAL; Method:Select;\n" + e.Message); }
            if (relModelWMSLocationExists.Count > 0)
            {
                throw new SupplyTrackValidationException("1BLL152");
            }
            try
            {
                mapper.BeginTransaction();
                dal.Insert(relModelWMSLocation);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            { mapper.RollBackTransaction(); throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:RelModelWMSLocationDAL; Method:Insert;\n" + e.Message); }
        }
        
        //*****
        //*****    UPDATE
        //*****
        /// <summary>
        /// Updates a registry in the database.
        /// Manages the possible exceptions.
        /// </summary>
        /// <param name="wmsLocation">Object that will be updated</param>
        public override void Update(WMSLocation wmsLocation)
        {
            // The base checks apply to updates too, and a positive IdWMSLocation is then required
            // to find the stored row.
            ValidateWMSLocation(wmsLocation);
            if (wmsLocation.IdWMSLocation < 1)
            {
                throw new SupplyTrackValidationException("1BLL148");
            }
            // The stored row is read before the update so its Code can be compared with the new
            // one.
            WMSLocation wmsLocationExists = SelectWMSLocation(wmsLocation.IdWMSLocation, false);
            WMSLocation wmsLocationParent = new WMSLocation();
            // STCode is recomputed from the current parent on every update, so assigning a new
            // parent also moves this node's path.
            if (wmsLocation.IdWMSLocationP > 0)
            {
                wmsLocationParent = SelectWMSLocation(wmsLocation.IdWMSLocationP, false);
                if (wmsLocationParent == null)
                { throw new SupplyTrackValidationException("1BLL180"); }
                wmsLocation.STCode = wmsLocationParent.STCode + " / " + wmsLocation.Code;
            }
            else
            {
                // A location without a parent uses its Code as the whole path.
                wmsLocation.STCode = wmsLocation.Code;
            }

            WMSLocationDAL dal = new WMSLocationDAL();
            dal.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                UpdateWMSLocation(wmsLocation);
                // Descendant paths are rewritten only when Code differs from the stored value;
                // within the same transaction, so a duplicate path anywhere in the subtree undoes
                // the whole update.
                if (wmsLocation.Code != wmsLocationExists.Code)
                {
                    UpdateChildCodes(wmsLocation);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException supplyE)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw supplyE;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            
        }

        /// <summary>
        /// Rewrites STCode for every descendant, depth first, under a parent whose STCode has
        /// already been set.
        /// </summary>
        private void UpdateChildCodes( WMSLocation wmsLocationP )
        {
            WMSLocationFinder wmsLocationFinder = new WMSLocationFinder();
            wmsLocationFinder.IdWMSLocationP = wmsLocationP.IdWMSLocation;
            IList<WMSLocation> list = SelectWMSLocation( wmsLocationFinder );
            foreach (WMSLocation wmsLocation in list)
            {
                // With a parent path of "WH / B" and a child Code of "S1", the child becomes "WH /
                // B / S1"; its own children then build on that value.
                wmsLocation.STCode = wmsLocationP.STCode + " / " + wmsLocation.Code;                
                UpdateWMSLocation( wmsLocation );
                UpdateChildCodes( wmsLocation );
            }
        }

        /// <summary>
        /// Saves a location after checking that no other location with the same IdLocation holds
        /// the new STCode.
        /// </summary>
        private void UpdateWMSLocation(WMSLocation wmsLocation)
        {
            WMSLocationFinder wmsLocationFinder = new WMSLocationFinder();
            wmsLocationFinder.IdLocation = wmsLocation.IdLocation;
            wmsLocationFinder.STCode = wmsLocation.STCode;
            IList<WMSLocation> wmsLocationExists = SelectWMSLocation(wmsLocationFinder);
            // A match with the same id is the row being updated and is allowed; only the first
            // returned row is compared.
            if (wmsLocationExists.Count > 0 && wmsLocationExists[0].IdWMSLocation != wmsLocation.IdWMSLocation)
            {
                throw new SupplyTrackValidationException("1BLL147");
            }
            WMSLocationDAL dal = new WMSLocationDAL();
            dal.Map = mapper;
            try
            {
                dal.Update(wmsLocation);
            }
            catch (Exception e)
            { throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:WMSLocationDAL; Method:Update;\n" + e.Message); }
        }
        //*****
        //*****    DELETE
        //*****
        /// <summary>
        /// Delete a registry in the database.
        /// Manages the possible exceptions.
        /// </summary>
        /// <param name="idWMSLocation">Key of the Object.</param>
        public void Delete(int idWMSLocation)
        {            
            // Deletes a location with all its descendants and their part and model relations,
            // physically and in one transaction.
            if( idWMSLocation < 1)
            {
                throw new SupplyTrackValidationException("1BLL143");
            }
            // The list is in depth-first order: each node comes right before its own descendants,
            // so with root R, children A and B, and A1 under A, the list becomes R, A, A1, B once
            // R is added in front.
            List<WMSLocation> idChilds = SelectChildLocations(idWMSLocation);
            // The location itself is put at the front so that the reverse loop handles it last.
            idChilds.Insert(0, SelectWMSLocation(idWMSLocation, false) );
            WMSLocationDAL dal = new WMSLocationDAL();
            dal.Map = mapper;
            RelPartWMSLocationDAL relPartWMSLocationDAL = new RelPartWMSLocationDAL();
            relPartWMSLocationDAL.Map = mapper;
            RelModelWMSLocationDAL relModelWMSLocationDAL = new RelModelWMSLocationDAL();
            relModelWMSLocationDAL.Map = mapper;
            RelPartWMSLocation relPartWMSLocation = new RelPartWMSLocation();
            RelModelWMSLocation relModelWMSLocation = new RelModelWMSLocation();
            try
            {
                mapper.BeginTransaction();
                // Walking the list backwards deletes every node after all of its descendants, here
                // B, A1, A and then R.
                for (int i = idChilds.Count - 1; i >= 0; i--)
                {
                    // RelatedData.
                    try
                    {
                        // The reused relation objects carry only the location id, so each call
                        // removes all part links, and below all model links, of that node.
                        relPartWMSLocation.IdWMSLocation = idChilds[i].IdWMSLocation;
                        relPartWMSLocationDAL.PhysicalDelete(relPartWMSLocation);
                    }
                    catch (Exception e)
                    { throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:RelPartWMSLocationDAL; Method:PhysicalDelete;\n" + e.Message); }
                    try
                    {
                        relModelWMSLocation.IdWMSLocation = idChilds[i].IdWMSLocation;
                        relModelWMSLocationDAL.PhysicalDelete(relModelWMSLocation);
                    }
                    catch (Exception e)
                    { throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:RelModelWMSLocationDAL; Method:PhysicalDelete;\n" + e.Message); }
                    try
                    {
                        // The location row is deleted after its relation rows.
                        dal.PhysicalDelete(idChilds[i].IdWMSLocation);
                    }
                    catch (Exception e)
                    { throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:WMSLocationDAL; Method:PhysicalDelete;\n" + e.Message); }                
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException supplyE)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw supplyE;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            
        }
        /// <summary>
        /// Removes one part link after the same validation as insertion, in its own transaction.
        /// </summary>
        public void DeleteRelPartWMSLocation(RelPartWMSLocation relPartWMSLocation)
        {
            ValidateRelPartWMSLocation(relPartWMSLocation);
            RelPartWMSLocationDAL dal = new RelPartWMSLocationDAL();
            dal.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                dal.PhysicalDelete(relPartWMSLocation);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            { mapper.RollBackTransaction(); throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:RelPartWMSLocationDAL; Method:PhysicalDelete;\n" + e.Message); }
        }
        /// <summary>
        /// Removes one model link after the same validation as insertion, in its own transaction.
        /// </summary>
        public void DeleteRelModelWMSLocation(RelModelWMSLocation relModelWMSLocation)
        {
            ValidateRelModelWMSLocation(relModelWMSLocation);
            RelModelWMSLocationDAL dal = new RelModelWMSLocationDAL();
            dal.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                dal.PhysicalDelete(relModelWMSLocation);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            { mapper.RollBackTransaction(); throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:RelModelWMSLocationDAL; Method:PhysicalDelete;\n" + e.Message); }
        }
        
        //*****
        //*****    SELECT
        //*****
        /// <summary>
        /// Returns a registry from the database.
        /// Manages the possible exceptions.
        /// </summary>
        /// <param name="idWMSLocation">Key of the Object.</param>
        /// <returns>Object selected</returns>
        public override WMSLocation Select(int idWMSLocation)
        {
            // The public single-record read always returns the full form, with parts and models.
            return SelectWMSLocation(idWMSLocation, true);
        }
        /// <summary>
        /// Reads one location by id in its own transaction; with full set it also fills Parts and
        /// Models, and it returns null when the DAL finds no row.
        /// </summary>
        private WMSLocation SelectWMSLocation(int idWMSLocation, bool full)
        {
            WMSLocationDAL dal = new WMSLocationDAL();
            dal.Map = mapper;
            WMSLocation wmsLocation = new WMSLocation();
            try
            {
                mapper.BeginTransaction();
                try
                {
                    wmsLocation = dal.Select(idWMSLocation);
                }
                catch (Exception e)
                { throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:WMSLocationDAL; Method:Select;\n" + e.Message); }
                // The extra reads only run for a found row; the lighter form with full false is
                // what the validators and parent lookups use.
                if (wmsLocation != null && full)
                {
                    // Get locations available
                    WMSLocationFinder wmsLocationFinder = new WMSLocationFinder();
                    wmsLocationFinder.IdWMSLocation = idWMSLocation;
                    // The row is read again through the finder, and the first result replaces the
                    // one from the id lookup.
                    wmsLocation = SelectWMSLocation( wmsLocationFinder )[0];
                    // Get parts available
                    ParteModeloFinder parteModeloFinder = new ParteModeloFinder();
                    parteModeloFinder.IdWMSLocation = idWMSLocation;
                    // Parts and models share one finder, filtered by this location and by the
                    // culture value.
                    parteModeloFinder.Culture = culture;
                    ParteDAL parteDAL = new ParteDAL();
                    parteDAL.Map = mapper;
                    try
                    {
                        wmsLocation.Parts = parteDAL.Select(parteModeloFinder);
                    }
                    catch (Exception e)
                    { throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:ParteDAL; Method:Select;\n" + e.Message); }
                    // Get models available
                    ModeloDAL modeloDAL = new ModeloDAL();
                    modeloDAL.Map = mapper;
                    try
                    {
                        wmsLocation.Models = modeloDAL.Select(parteModeloFinder);
                    }
                    catch (Exception e)
                    { throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:ModeloDAL; Method:Select;\n" + e.Message); }
                }

                // All reads are committed together; any failure among them rolls back and goes
                // through the same two catches as the write methods.
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException supplyE)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw supplyE;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            // When the DAL returns no row, null is returned, which is what the parent-lookup
            // checks rely on.
            return wmsLocation;
        }
        /// <summary>
        /// Runs a finder query without opening a transaction, so it can be used inside a caller's
        /// transaction.
        /// </summary>
        private IList<WMSLocation> SelectWMSLocation(WMSLocationFinder wmsLocationFinder)
        {
            WMSLocationDAL wmsLocationDAL = new WMSLocationDAL();
            wmsLocationDAL.Map = mapper;
            IList<WMSLocation> wmsLocations;
            try
            {
                wmsLocations = wmsLocationDAL.Select(wmsLocationFinder);
            }
            catch (Exception e)
            { throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:WMSLocationDAL; Method:Select;\n" + e.Message); }
            return wmsLocations;
        }


        /// <summary>
        /// Collects all descendants of a location in depth-first order, without the location
        /// itself; a leaf gives an empty list.
        /// </summary>
        private List<WMSLocation> SelectChildLocations( int idWMSLocation )
        {   
            List<WMSLocation> list = new List<WMSLocation>();
            WMSLocationFinder wmsFinder = new WMSLocationFinder();
            wmsFinder.IdWMSLocationP = idWMSLocation;
            IList<WMSLocation> childs = Select( wmsFinder );
            foreach( WMSLocation wmsLocation in childs )
            {                
                list.Add( wmsLocation ); 
                // The grandchildren list is appended right after its own parent, which gives the
                // order that Delete relies on when walking backwards.
                foreach( WMSLocation wmsLocationP in SelectChildLocations( wmsLocation.IdWMSLocation ) )
                {
                    list.Add( wmsLocationP );
                }
            }
            return list;
        }

        /// <summary>
        /// Gets wms rejected location 
        /// </summary>
        public WMSLocation SelectWMSReject(int idWMSLocation)
        {
            // Reads the reject location for the given location straight through the DAL, without
            // opening a transaction.
            WMSLocationDAL daoWMSLocation = new WMSLocationDAL();
            daoWMSLocation.Map = mapper;
            WMSLocation wmsLocation = new WMSLocation();
            try
            {
                wmsLocation = daoWMSLocation.SelectWMSReject( idWMSLocation );
            }
            catch (Exception e)
            { throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:WMSLocationDAL; Method:SelectWMSReject;\n" + e.Message); }            
            return wmsLocation;
        }

        /// <summary>
        /// Returns the list of reject locations from the DAL, without opening a transaction.
        /// </summary>
        public IList<WMSLocation> SelectWMSRejected()
        {
            WMSLocationDAL daoWMSLocation = new WMSLocationDAL();
            daoWMSLocation.Map = mapper;
            IList<WMSLocation> wmsLocations = new List<WMSLocation>();
            try
            {
                wmsLocations = daoWMSLocation.SelectWMSRejected();
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:WMSLocationBLL.cs; Class:WMSLocationDAL; Method:SelectWMSReject;\n" + e.Message);
            }
            return wmsLocations;
        }

        public IList<WMSLocation> SelectWMSLocationXNumber(WMSLocationFinder param)
        {
            WMSLocationDAL dal = new WMSLocationDAL();
            dal.Map = mapper;
            IList<WMSLocation> wmsLocations = null;
            try
            {
                // The DAL call runs in its own transaction and uses the same two-level error
                // handling as the write methods.
                mapper.BeginTransaction();
               wmsLocations = dal.SelectWMSLocationXNumber(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException supplyE)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw supplyE;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return wmsLocations;
        }
    }
}
