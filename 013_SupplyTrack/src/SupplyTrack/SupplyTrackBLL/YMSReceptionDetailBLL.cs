/*
 * Manages YMS reception detail records tied to a packing list and keeps that packing list's
 * packages and lines in step with them. Update and Delete(int) run inside one mapper transaction.
 * Each first refuses to act if any package identifier or package-less line of the packing list is
 * marked received. It then moves packages and lines, maintains YMSReceptionGood rows and replaces
 * or removes detail rows. InsertYMSReceptionDetailFromWebService creates a detail, flags the
 * packing list as received in YMS and places all its lines and packages at the detail's location;
 * Delete(int) clears that flag again. Most private helpers build a DAL, give it the shared mapper
 * and rethrow DAL failures as a plain Exception tagged with tier, class and method.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Data;
using System.Linq.Expressions;
using System.Data.SqlClient;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using System.Web;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// The mapper, login, li, culture and Connection members used throughout are not declared in
    /// this class and are used as inherited members.
    /// </summary>
    public class YMSReceptionDetailBLL : GenericBLL<YMSReceptionDetail, YMSReceptionDetailDAL, int, YMSReceptionDetailFinder>
    {
        public YMSReceptionDetailBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Searches details by BL master and equipment number and hands each match to Delete(int).
        /// Each match is therefore removed in its own transaction, and a failure on a later match
        /// leaves the earlier, already committed deletions in place. An empty search result does
        /// nothing.
        /// </summary>
        public void Delete(int idBLMaster, int idYMSReceptionDetail, string equipmentNumber)
        {
            try
            {
                YMSReceptionDetailFinder objYMSReceptionDetailFinder = new YMSReceptionDetailFinder();
                objYMSReceptionDetailFinder.IdBLMaster = idBLMaster;
                objYMSReceptionDetailFinder.EquipmentNumber = equipmentNumber;
                IList<YMSReceptionDetail> lisYMSReceptionDetail = SelectYMSReceptionDetail(objYMSReceptionDetailFinder);
                foreach (YMSReceptionDetail objYMSReceptionDetail in lisYMSReceptionDetail)
                {
                    Delete(objYMSReceptionDetail.IdYMSReceptionDetail);
                }
            }
            catch (Exceptions.SupplyTrackException ex)
            {
                // Domain exceptions, validation codes included, reach the caller unchanged once
                // any open mapper session has been rolled back.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                // Other errors are wrapped together with the connection, the user's login and the
                // current request URL, which is read from HttpContext.Current and so relies on a
                // live web request.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                //il login e l'URL corrente servono per poter salvare il log degli errori dell'utente
                throw new Exceptions.SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Runs a finder search and returns the matching details. A DAL failure becomes a plain
        /// Exception that keeps only the original message text, not the inner exception.
        /// </summary>
        private IList<YMSReceptionDetail> SelectYMSReceptionDetail(YMSReceptionDetailFinder ymsReceptionDetailFinder)
        {
            YMSReceptionDetailDAL objYMSReceptionDetailDAL = new YMSReceptionDetailDAL();
            IList<YMSReceptionDetail> lisYMSReceptionDetail = new List<YMSReceptionDetail>();
            try
            {
                lisYMSReceptionDetail = objYMSReceptionDetailDAL.Select(ymsReceptionDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; Class:PackingListDAL; Method:UpdatePackingListReceptionYMS;\n" + ex.Message);
            }
            return lisYMSReceptionDetail;
        }

        /// <summary>
        /// Checks a detail and its goods against message codes and stops at the first broken rule.
        /// The detail needs an id of at least 1 and a set Date. It also needs a location of at
        /// least 1 unless emptyEquipment is true.
        /// </summary>
        private void ValidateData(YMSReceptionDetail ymsReceptionDetail, IList<YMSReceptionGood> lisYMSReceptionGood, bool emptyEquipment)
        {
            if (ymsReceptionDetail.IdYMSReceptionDetail < 1)
            {
                throw new Exceptions.SupplyTrackValidationException("1BLL173");
            }

            if (ymsReceptionDetail.Date == DateTime.MinValue)
            {
                throw new Exceptions.SupplyTrackValidationException("1BLL172");
            }

            if (!emptyEquipment && ymsReceptionDetail.IdYMSLocation < 1)
            {
                throw new Exceptions.SupplyTrackValidationException("1BLL143");
            }

            // Each good must have a set Date and a package identifier, and goods outside equipment
            // need the detail to have a location.
            foreach (YMSReceptionGood item in lisYMSReceptionGood)
            {
                if (item.Date == DateTime.MinValue)
                {
                    throw new Exceptions.SupplyTrackValidationException("1BLL172");
                }

                // A good without a package identifier always fails, and only the code differs. For
                // example, IdPackageIdentifier 0 with IdPackingListDetail 7 raises 1BLL178, while
                // IdPackageIdentifier 0 with IdPackingListDetail 0 raises 1BLL177.
                if (item.IdPackageIdentifier < 1)
                {
                    if (item.IdPackingListDetail < 1)
                    {
                        throw new Exceptions.SupplyTrackValidationException("1BLL177");
                    }
                    else
                    {
                        throw new Exceptions.SupplyTrackValidationException("1BLL178");
                    }
                }

                // The location checked here is the detail's IdYMSLocation, not the good's own.
                if (!item.InEquipment && ymsReceptionDetail.IdYMSLocation < 1)
                {
                    throw new Exceptions.SupplyTrackValidationException("1BLL143");
                }
            }
        }

        /// <summary>
        /// Saves edits to a detail and its goods in one transaction and returns the id of the
        /// detail row that is current afterwards. That is the input id, or a newly inserted id if
        /// the location changed. The goods list drives both the detail's Empty flag and the
        /// per-good relocation below.
        /// </summary>
        public int Update(YMSReceptionDetail ymsReceptionDetail, IList<YMSReceptionGood> lisYMSReceptionGood)
        {
            // Empty means no good is inside equipment. An empty goods list therefore also leaves
            // emptyEquipment true.
            bool emptyEquipment = true;

            foreach (YMSReceptionGood item in lisYMSReceptionGood)
            {
                if (item.InEquipment)
                {
                    emptyEquipment = false;
                    break;
                }
            }

            try
            {
                // The transaction begins before any read, so the received checks and all later
                // writes share it and are rolled back together on any exception.
                mapper.BeginTransaction();

                // The stored copy, not the caller's object, supplies the packing list and
                // reception ids and is the baseline for detecting a location or Empty change.
                YMSReceptionDetail objYMSReceptionDetailPersisted = SelectYMSReceptionDetail(ymsReceptionDetail.IdYMSReceptionDetail);

                PackageIdentifierFinder objPackageIdentifierFinder = new PackageIdentifierFinder();
                objPackageIdentifierFinder.IdPackingList = objYMSReceptionDetailPersisted.IdPackingList;
                IList<PackageIdentifier> lisPackageIdentifier = SelectPackageIdentifier(objPackageIdentifierFinder);
                // A single package identifier of the packing list marked Recived blocks the whole
                // edit with 1BLL201 before anything is written.
                foreach (PackageIdentifier packageIdentifier in lisPackageIdentifier)
                {
                    if (packageIdentifier.Recived)
                    {
                        throw new Exceptions.SupplyTrackValidationException("1BLL201"); //Ya no se puede modificar porque ha sido recibido por un modulo exterior
                    }
                }

                PackingListDetailFinder objPackingListDetailFinder = new PackingListDetailFinder();
                objPackingListDetailFinder.IdPackingList = objYMSReceptionDetailPersisted.IdPackingList;
                // The same received check runs over the packing list lines fetched with
                // WithoutPackage set, using their Recibida flag.
                objPackingListDetailFinder.WithoutPackage = true;
                IList<PackingListDetail> lisPackingListDetail = SelectPackintListDetail(objPackingListDetailFinder);
                foreach (PackingListDetail packingListDetail in lisPackingListDetail)
                {
                    if (packingListDetail.Recibida)
                    {
                        throw new Exceptions.SupplyTrackValidationException("1BLL201"); //Ya no se puede modificar porque ha sido recibido por un modulo exterior
                    }
                }

                // A location change is stored as a logical delete of the old row plus a new row.
                // For example, stored location 4 and incoming 9 give the old row logically deleted
                // and a new row at 9. The reception, packing list, brand and serial number are
                // copied from the stored row, and the new id is returned.
                if (objYMSReceptionDetailPersisted.IdYMSLocation != ymsReceptionDetail.IdYMSLocation)
                {
                    LogicalDeleteYMSReceptionDetail(objYMSReceptionDetailPersisted.IdYMSReceptionDetail);

                    ymsReceptionDetail.IdYMSReception = objYMSReceptionDetailPersisted.IdYMSReception;
                    ymsReceptionDetail.IdPackingList = objYMSReceptionDetailPersisted.IdPackingList;
                    ymsReceptionDetail.Login = login;
                    ymsReceptionDetail.Active = true;
                    ymsReceptionDetail.Empty = emptyEquipment;
                    ymsReceptionDetail.Brand = objYMSReceptionDetailPersisted.Brand;
                    ymsReceptionDetail.SerialNumber = objYMSReceptionDetailPersisted.SerialNumber;

                    // InsertYMSReceptionDetail writes the generated id back onto
                    // ymsReceptionDetail, so the return statement below reports the replacement
                    // row.
                    ymsReceptionDetail.IdYMSReceptionDetail = InsertYMSReceptionDetail(ymsReceptionDetail);
                }
                // Syncs Empty on the stored row whenever it differs from what the goods imply. The
                // replacement row inserted above already carries emptyEquipment.
                if (objYMSReceptionDetailPersisted.Empty != emptyEquipment)
                {
                    objYMSReceptionDetailPersisted.Empty = emptyEquipment;
                    UpdateYMSReceptionDetail(objYMSReceptionDetailPersisted);
                }

                // These start as empty objects and are overwritten inside the loop before use.
                YMSReceptionGood ymsReceptionGoodPersisted = new YMSReceptionGood();
                PackingListDetail packingListDetailPersisted = new PackingListDetail();

                // Each good is handled in two steps: its YMSReceptionGood row, then the location
                // of its package tree or packing list line.
                foreach (YMSReceptionGood item in lisYMSReceptionGood)
                {
                    //Si es contenido dentro del equipo expecífico se lo elimina
                    if (item.InEquipment)
                    {
                        // Only goods that already have a row (id above 0) have something to
                        // remove. A new good marked in equipment writes no YMSReceptionGood row.
                        if (item.IdYMSReceptionGood > 0)
                        {
                            LogicalDeleteYMSReceptionGood(item.IdYMSReceptionGood);
                        }
                    }
                    //Si es fuera del equipo especifico se lo guarda en YMSReceptionGood y se actualiza la localizacion
                    else
                    {
                        // Goods outside equipment take the reception and packing list from the
                        // stored detail, not from the caller, plus the current login.
                        item.IdYMSReception = objYMSReceptionDetailPersisted.IdYMSReception;
                        item.IdPackingList = objYMSReceptionDetailPersisted.IdPackingList;
                        item.Login = login;

                        // An id below 1 marks a good not yet stored, so it is inserted and
                        // receives its generated id.
                        if (item.IdYMSReceptionGood < 1)
                        {
                            InsertYMSReceptionGood(item);
                        }
                        else
                        {
                            // An existing good is reread and rewritten only if its location moved,
                            // as a logical delete plus a fresh insert. With an unchanged location
                            // nothing is written for its row.
                            ymsReceptionGoodPersisted = SelectYMSReceptionGood(item.IdYMSReceptionGood);
                            if (ymsReceptionGoodPersisted.IdYMSLocation != item.IdYMSLocation)
                            {
                                LogicalDeleteYMSReceptionGood(item.IdYMSReceptionGood);
                                InsertYMSReceptionGood(item);
                            }
                        }
                    }

                    // A good with a package identifier moves that package and all its descendants.
                    // Otherwise its packing list line is reloaded and given the new location and
                    // InEquipment flag.
                    if (item.IdPackageIdentifier > 0)
                    {
                        UpdatePackageIdentifier(item.IdPackageIdentifier, item.IdYMSLocation, item.InEquipment);
                    }
                    else
                    {
                        packingListDetailPersisted = SelectPackingListDetail(item.IdPackingListDetail);
                        packingListDetailPersisted.IdYMSLocation = item.IdYMSLocation;
                        packingListDetailPersisted.InEquipment = item.InEquipment;
                        UpdatePackingListDetail(packingListDetailPersisted);
                    }
                }
                // Commit happens only after every good has been processed. An exception on any
                // good undoes the detail changes made above as well.
                mapper.CommitTransaction();

                return ymsReceptionDetail.IdYMSReceptionDetail;
            }
            catch (Exceptions.SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                //il login e l'URL corrente servono per poter salvare il log degli errori dell'utente
                throw new Exceptions.SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Like the other private helpers, it hands the DAL this object's mapper, the one whose
        /// transaction Update and Delete begin and commit.
        /// </summary>
        private void UpdateYMSReceptionDetail(YMSReceptionDetail ymsReceptionDetail)
        {
            YMSReceptionDetailDAL objYMSReceptionDetailDAL = new YMSReceptionDetailDAL();
            objYMSReceptionDetailDAL.Map = mapper;
            try
            {
                objYMSReceptionDetailDAL.Update(ymsReceptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:YMSReceptionDetailDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Writes one package identifier as given. The overload below uses it for a package and
        /// each of its descendants.
        /// </summary>
        private void UpdatePackageIdentifier(PackageIdentifier packageIdentifier)
        {
            PackageIdentifierDAL objPackageIdentifierDAL = new PackageIdentifierDAL();
            objPackageIdentifierDAL.Map = mapper;
            try
            {
                objPackageIdentifierDAL.Update(packageIdentifier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:PackageIdentifierDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Moves a package and its whole subtree to the given location and InEquipment value, one
        /// update per package. For example, with A parenting B and C, and B parenting D, it updates
        /// A, then B, D and C.
        /// </summary>
        private void UpdatePackageIdentifier(int idPackageIdentifier, int idYMSLocation, bool inEquipment)
        {
            //Buscar la primera posicion del paquete
            PackageIdentifier packageIdentifier = SelectPackageIdentifier(idPackageIdentifier);

            packageIdentifier.IdYMSLocation = idYMSLocation;
            packageIdentifier.InEquipment = inEquipment;
            UpdatePackageIdentifier(packageIdentifier);

            // Descendants are collected before any of them is written, depth first with each
            // parent ahead of its own children.
            List<PackageIdentifier> lisPackageIdentifier = SelectPackageIdentifierChild(idPackageIdentifier);

            foreach (PackageIdentifier currentPackageIdentifier in lisPackageIdentifier)
            {
                currentPackageIdentifier.IdYMSLocation = idYMSLocation;
                currentPackageIdentifier.InEquipment = inEquipment;
                UpdatePackageIdentifier(currentPackageIdentifier);
            }
        }

        /// <summary>
        /// Writes a packing list line as given, including the location and InEquipment values set
        /// by the callers.
        /// </summary>
        private void UpdatePackingListDetail(PackingListDetail packingListDetail)
        {
            PackingListDetailDAL objPackingListDetailDAL = new PackingListDetailDAL();
            objPackingListDetailDAL.Map = mapper;
            try
            {
                objPackingListDetailDAL.Update(packingListDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:PackingListDetailDAL; Method:Update;\n" + ex.Message);
            }
        }
        
        /// <summary>
        /// Returns the id generated by the DAL insert, and also stores it on the passed object so
        /// callers can keep using that object.
        /// </summary>
        private int InsertYMSReceptionDetail(YMSReceptionDetail ymsReceptionDetail)
        {
            YMSReceptionDetailDAL objYMSReceptionDetailDAL = new YMSReceptionDetailDAL();
            objYMSReceptionDetailDAL.Map = mapper;
            try
            {
                ymsReceptionDetail.IdYMSReceptionDetail = objYMSReceptionDetailDAL.Insert(ymsReceptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:YMSReceptionDetailDAL; Method:Insert;\n" + ex.Message);
            }
            return ymsReceptionDetail.IdYMSReceptionDetail;
        }

        /// <summary>
        /// Same pattern as the detail insert: the new id is written onto the good and returned.
        /// </summary>
        private int InsertYMSReceptionGood(YMSReceptionGood ymsReceptionGood)
        {
            YMSReceptionGoodDAL objYMSReceptionGoodDAL = new YMSReceptionGoodDAL();
            objYMSReceptionGoodDAL.Map = mapper;
            try
            {
                ymsReceptionGood.IdYMSReceptionGood = objYMSReceptionGoodDAL.Insert(ymsReceptionGood);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:YMSReceptionGoodDAL; Method:Insert;\n" + ex.Message);
            }
            return ymsReceptionGood.IdYMSReceptionGood;
        }

        /// <summary>
        /// Removes a detail's reception data for its packing list in one transaction. It checks
        /// received flags, resets the packing list's package identifiers and package-less lines,
        /// and physically deletes goods and details. It then clears the packing list's ReceptionYMS
        /// flag.
        /// </summary>
        public void Delete(int idYMSReceptionDetail)
        {
            try
            {
                mapper.BeginTransaction();

                // The stored detail is needed only for its IdPackingList, which keys every step
                // below.
                YMSReceptionDetail ymsReceptionDetail = SelectYMSReceptionDetail(idYMSReceptionDetail);

                PackageIdentifierFinder objPackageIdentifierFinder = new PackageIdentifierFinder();
                objPackageIdentifierFinder.IdPackingList = ymsReceptionDetail.IdPackingList;
                IList<PackageIdentifier> lisPackageIdentifier = SelectPackageIdentifier(objPackageIdentifierFinder);

                // Any package marked Recived blocks deletion with 1BLL193 before anything is
                // changed.
                foreach (PackageIdentifier packageIdentifier in lisPackageIdentifier)
                {
                    if (packageIdentifier.Recived)
                    {
                        throw new Exceptions.SupplyTrackValidationException("1BLL193"); //Ya no se puede eliminar porque ha sido recibido por un modulo exterior
                    }
                }

                PackingListDetailFinder objPackingListDetailFinder = new PackingListDetailFinder();
                objPackingListDetailFinder.IdPackingList = ymsReceptionDetail.IdPackingList;
                objPackingListDetailFinder.WithoutPackage = true;
                IList<PackingListDetail> lisPackingListDetail = SelectPackintListDetail(objPackingListDetailFinder);
                foreach (PackingListDetail packingListDetail in lisPackingListDetail)
                {
                    if (packingListDetail.Recibida)
                    {
                        throw new Exceptions.SupplyTrackValidationException("1BLL193"); //Ya no se puede eliminar porque ha sido recibido por un modulo exterior
                    }
                }
                
                // Both loops set the location to -1 and InEquipment to true on every package
                // identifier and package-less line found, reusing the lists already loaded for the
                // checks.
                foreach (PackageIdentifier packageIdentifier in lisPackageIdentifier)
                {
                    packageIdentifier.IdYMSLocation = -1;
                    packageIdentifier.InEquipment = true;
                    UpdatePackageIdentifier(packageIdentifier);
                }

                foreach (PackingListDetail packingListDetail in lisPackingListDetail)
                {
                    packingListDetail.IdYMSLocation = -1;
                    packingListDetail.InEquipment = true;
                    UpdatePackingListDetail(packingListDetail);
                }

                // The goods delete is sent an object carrying only IdPackingList, so it is keyed
                // by packing list rather than by any single good.
                YMSReceptionGood objYMSReceptionGood = new YMSReceptionGood();
                objYMSReceptionGood.IdPackingList = ymsReceptionDetail.IdPackingList;
                PhysicalDeleteYMSReceptionGood(objYMSReceptionGood);

                // The detail delete likewise receives a fresh object with only IdPackingList set;
                // the detail's own id is not on it.
                int IdPackingList = ymsReceptionDetail.IdPackingList;
                ymsReceptionDetail = new YMSReceptionDetail();
                ymsReceptionDetail.IdPackingList = IdPackingList;
                PhysicalDeleteYMSReceptionDetail(ymsReceptionDetail);
                // Clearing ReceptionYMS lets InsertYMSReceptionDetailFromWebService accept this
                // packing list again, since that method throws 1BLL225 while the flag is true.
                UpdatePackingListReceptionYMS(ymsReceptionDetail);

                mapper.CommitTransaction();
            }
            catch (Exceptions.SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                //il login e l'URL corrente servono per poter salvare il log degli errori dell'utente
                throw new Exceptions.SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// A logical delete is used by Update when a detail is relocated. Delete(int) uses the
        /// physical delete instead.
        /// </summary>
        private void LogicalDeleteYMSReceptionDetail(int idYMSReceptionDetail)
        {
            YMSReceptionDetailDAL objYMSReceptionDetailDAL = new YMSReceptionDetailDAL();
            objYMSReceptionDetailDAL.Map = mapper;
            try
            {
                objYMSReceptionDetailDAL.LogicalDelete(idYMSReceptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:YMSReceptionDetailDAL; Method:LogicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Used by Update for goods now in equipment and for goods whose location changed before
        /// reinsertion.
        /// </summary>
        private void LogicalDeleteYMSReceptionGood(int idYMSReceptionGood)
        {
            YMSReceptionGoodDAL objYMSReceptionGoodDAL = new YMSReceptionGoodDAL();
            objYMSReceptionGoodDAL.Map = mapper;
            try
            {
                objYMSReceptionGoodDAL.LogicalDelete(idYMSReceptionGood);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:YMSReceptionGoodDAL; Method:LogicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Deletes goods by whatever fields the passed object carries; Delete(int) sets only
        /// IdPackingList.
        /// </summary>
        private void PhysicalDeleteYMSReceptionGood(YMSReceptionGood ymsReceptionGood)
        {
            YMSReceptionGoodDAL objYMSReceptionGoodDAL = new YMSReceptionGoodDAL();
            objYMSReceptionGoodDAL.Map = mapper;
            try
            {
                objYMSReceptionGoodDAL.PhysicalDelete(ymsReceptionGood);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:YMSReceptionGoodDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Deletes details by the fields on the passed object; Delete(int) sets only IdPackingList.
        /// </summary>
        private void PhysicalDeleteYMSReceptionDetail(YMSReceptionDetail ymsReceptionDetail)
        {
            YMSReceptionDetailDAL objYMSReceptionDetailDAL = new YMSReceptionDetailDAL();
            objYMSReceptionDetailDAL.Map = mapper;
            try
            {
                objYMSReceptionDetailDAL.PhysicalDelete(ymsReceptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:YMSReceptionDetailDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Looks a detail up through a finder restricted to Active rows and the current culture. It
        /// returns the first match, or null when none matches.
        /// </summary>
        public override YMSReceptionDetail Select(int idYMSReceptionDetail)
        {
            YMSReceptionDetailDAL objYMSReceptionDetailDAL = new YMSReceptionDetailDAL();
            objYMSReceptionDetailDAL.Map = mapper;

            YMSReceptionDetailFinder objYMSReceptionDetailFinder = new YMSReceptionDetailFinder();
            objYMSReceptionDetailFinder.IdYMSReceptionDetail = idYMSReceptionDetail;
            objYMSReceptionDetailFinder.Culture = culture;
            objYMSReceptionDetailFinder.Active = true;

            YMSReceptionDetail objYMSReceptionDetail = new YMSReceptionDetail();
            IList<YMSReceptionDetail> lisYMSReceptionDetail = new List<YMSReceptionDetail>();
            try
            {
                // The read runs inside its own begin and commit, so failures are routed through
                // the same rollback and wrapping as the write methods.
                mapper.BeginTransaction();
                lisYMSReceptionDetail = objYMSReceptionDetailDAL.Select(objYMSReceptionDetailFinder);
                if (lisYMSReceptionDetail.Count > 0)
                {
                    objYMSReceptionDetail = lisYMSReceptionDetail[0];
                }
                else
                {
                    objYMSReceptionDetail = null;
                }
                mapper.CommitTransaction();
            }
            catch (Exceptions.SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                //il login e l'URL corrente servono per poter salvare il log degli errori dell'utente
                throw new Exceptions.SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return objYMSReceptionDetail;
        }

        /// <summary>
        /// Reads one detail straight from the DAL by id, not through the Active finder used by
        /// Select.
        /// </summary>
        private YMSReceptionDetail SelectYMSReceptionDetail(int idYMSReceptionDetail)
        {
            YMSReceptionDetailDAL objYMSReceptionDetailDAL = new YMSReceptionDetailDAL();
            objYMSReceptionDetailDAL.Map = mapper;
            YMSReceptionDetail ymsReceptionDetail;
            try
            {
                ymsReceptionDetail = objYMSReceptionDetailDAL.Select(idYMSReceptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:YMSReceptionDetailDAL; Method:Select;\n" + ex.Message);
            }
            return ymsReceptionDetail;
        }

        /// <summary>
        /// Update uses this to compare a stored good's location with the incoming one.
        /// </summary>
        private YMSReceptionGood SelectYMSReceptionGood(int idYMSReceptionGood)
        {
            YMSReceptionGoodDAL objYMSReceptionGoodDAL = new YMSReceptionGoodDAL();
            objYMSReceptionGoodDAL.Map = mapper;
            YMSReceptionGood ymsReceptionGood;
            try
            {
                ymsReceptionGood = objYMSReceptionGoodDAL.Select(idYMSReceptionGood);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:YMSReceptionGoodDAL; Method:Select;\n" + ex.Message);
            }
            return ymsReceptionGood;
        }

        /// <summary>
        /// Returns the package identifiers matching the finder. The callers search by
        /// IdPackingList, or by IdIdentifierP for children.
        /// </summary>
        private IList<PackageIdentifier> SelectPackageIdentifier(PackageIdentifierFinder packageIdentifierFinder)
        {
            PackageIdentifierDAL objPackageIdentifierDAL = new PackageIdentifierDAL();
            objPackageIdentifierDAL.Map = mapper;
            IList<PackageIdentifier> lisPackageIdentifier = null;
            try
            {
                lisPackageIdentifier = objPackageIdentifierDAL.Select(packageIdentifierFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + ex.Message);
            }
            return lisPackageIdentifier;
        }

        /// <summary>
        /// Update uses this to load the root package before moving its subtree.
        /// </summary>
        private PackageIdentifier SelectPackageIdentifier(int idPackageIdentifier)
        {
            PackageIdentifierDAL objPackageIdentifierDAL = new PackageIdentifierDAL();
            objPackageIdentifierDAL.Map = mapper;
            PackageIdentifier packageIdentifier = null;
            try
            {
                packageIdentifier = objPackageIdentifierDAL.Select(idPackageIdentifier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + ex.Message);
            }
            return packageIdentifier;
        }

        /// <summary>
        /// Builds a flat list of all descendants by recursing on each child found under
        /// IdIdentifierP. The parent links must form a tree, since a package reachable from itself
        /// would recurse without end. A package with no children yields an empty list.
        /// </summary>
        private List<PackageIdentifier> SelectPackageIdentifierChild(int idPackageIdentifier)
        {
            List<PackageIdentifier> lisPackageIdentifierChild = new List<PackageIdentifier>();
            PackageIdentifierFinder objPackageIdentifierFinder = new PackageIdentifierFinder();
            objPackageIdentifierFinder.IdIdentifierP = idPackageIdentifier;
            IList<PackageIdentifier> lisPackageIdentifier = SelectPackageIdentifier(objPackageIdentifierFinder);
            foreach (PackageIdentifier packageIdentifier in lisPackageIdentifier)
            {
                lisPackageIdentifierChild.Add(packageIdentifier);
                // Each child's own descendants are appended right after it, which gives the
                // depth-first order used by the updater.
                foreach (PackageIdentifier child in SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier))
                {
                    lisPackageIdentifierChild.Add(child);
                }
            }
            return lisPackageIdentifierChild;
        }

        /// <summary>
        /// Used by Update and Delete(int) with WithoutPackage set to fetch the lines checked for
        /// Recibida and reset on delete.
        /// </summary>
        private IList<PackingListDetail> SelectPackintListDetail(PackingListDetailFinder packingListDetailFinder)
        {
            PackingListDetailDAL objPackingListDetailDAL = new PackingListDetailDAL();
            objPackingListDetailDAL.Map = mapper;
            IList<PackingListDetail> lisPackingListDetail = null;
            try
            {
                lisPackingListDetail = objPackingListDetailDAL.Select(packingListDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + ex.Message);
            }
            return lisPackingListDetail;
        }

        /// <summary>
        /// Loads a single packing list line by id so Update can change only its location and
        /// InEquipment fields.
        /// </summary>
        private PackingListDetail SelectPackingListDetail(int idPackingListDetail)
        {
            PackingListDetailDAL objPackingListDetailDAL = new PackingListDetailDAL();
            objPackingListDetailDAL.Map = mapper;
            PackingListDetail packingListDetail = null;
            try
            {
                packingListDetail = objPackingListDetailDAL.Select(idPackingListDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + ex.Message);
            }
            return packingListDetail;
        }

        /// <summary>
        /// Loads the packing list by a finder on IdPackingList and sets ReceptionYMS to false. Only
        /// the first match is used.
        /// </summary>
        private void UpdatePackingListReceptionYMS(YMSReceptionDetail ymsReceptionDetail)
        {
            PackingListDAL objPackingListDAL = new PackingListDAL();
            PackingListFinder objPackingListFinder = new PackingListFinder();
            PackingList packingList = new PackingList();
            objPackingListFinder.IdPackingList = ymsReceptionDetail.IdPackingList;
            try
            {
                // An empty result makes the index throw, and that error is rethrown here as a
                // plain Exception.
                packingList = objPackingListDAL.Select(objPackingListFinder)[0];
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; Class:PackingListDAL; Method:UpdatePackingListReceptionYMS;\n" + ex.Message);
            }

            packingList.ReceptionYMS = false;

            try
            {
                objPackingListDAL.Update(packingList);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; Class:PackingListDAL; Method:UpdatePackingListReceptionYMS;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Creates a detail for a packing list that has not yet been received in YMS, flags the
        /// packing list as received and moves all its lines and packages to the detail's location
        /// in equipment. It returns the new detail id. This method begins no transaction and
        /// catches nothing itself, so any partial writes are not undone here.
        /// </summary>
        public int InsertYMSReceptionDetailFromWebService(YMSReceptionDetail detail)
        {

            int idYMSReceptionDetail = -1;

            PackingList packingList = null;

            PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
            packingListDetailFinder.WithoutPackage = true;
            IList<PackingListDetail> lisPackingListDetail = null;

            PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
            IList<PackageIdentifier> packageIdentifierList = null;

            packingList = SelectPackingList(detail.IdPackingList);
            // Guards against receiving the same packing list twice. Delete(int) is what sets
            // ReceptionYMS back to false.
            if (packingList.ReceptionYMS)
                throw new Exceptions.SupplyTrackValidationException("1BLL225"); // El packing list ya ha sido recibido en un yms, no se puede ingresar otro.

            // The detail is inserted before the flag is set, so a failure while updating the
            // packing list leaves the detail already written.
            idYMSReceptionDetail = InsertYMSReceptionDetail(detail);

            packingList.ReceptionYMS = true;
            UpdatePackingList(packingList);

            packingListDetailFinder.IdPackingList = detail.IdPackingList;
            // Every line returned with WithoutPackage set gets the detail's location and
            // InEquipment true.
            lisPackingListDetail = SelectPackingListDetail(packingListDetailFinder);
            foreach (PackingListDetail packingListDetail in lisPackingListDetail)
            {
                packingListDetail.IdYMSLocation = detail.IdYMSLocation;
                packingListDetail.InEquipment = true;
                UpdatePackingListDetail(packingListDetail);
            }


            packageIdentifierFinder.IdPackingList = detail.IdPackingList;
            // Every package identifier of the packing list, nested ones included since the search
            // is by packing list, gets the same location and InEquipment true.
            packageIdentifierList = SelectPackageIdentifier(packageIdentifierFinder);
            foreach (PackageIdentifier packageIdentifier in packageIdentifierList)
            {
                packageIdentifier.IdYMSLocation = detail.IdYMSLocation;
                packageIdentifier.InEquipment = true;
                UpdatePackageIdentifier(packageIdentifier);
            }

            return idYMSReceptionDetail;
        }

        /// <summary>
        /// Reads the packing list by id for the ReceptionYMS check.
        /// </summary>
        private PackingList SelectPackingList(int idPackingList)
        {
            PackingListDAL objPackingListDAL = new PackingListDAL();
            objPackingListDAL.Map = mapper;
            PackingList packingList = new PackingList();
            try
            {
                packingList = objPackingListDAL.Select(idPackingList);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:PackingListDAL; Method:Select;\n" + ex.Message);
            }
            return packingList;
        }

        /// <summary>
        /// Saves the packing list after ReceptionYMS has been set to true.
        /// </summary>
        private void UpdatePackingList(PackingList packingList)
        {
            PackingListDAL objPackingListDAL = new PackingListDAL();
            objPackingListDAL.Map = mapper;
            try
            {
                objPackingListDAL.Update(packingList);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:PackingListDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Runs the same finder search as SelectPackintListDetail; the web service insert uses this
        /// copy.
        /// </summary>
        private IList<PackingListDetail> SelectPackingListDetail(PackingListDetailFinder packingListDetailFinder)
        {
            PackingListDetailDAL objPackingListDetailDAL = new PackingListDetailDAL();
            objPackingListDetailDAL.Map = mapper;
            IList<PackingListDetail> lisPackingListDetail = null;
            try
            {
                lisPackingListDetail = objPackingListDetailDAL.Select(packingListDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + ex.Message);
            }
            return lisPackingListDetail;
        }

        /// <summary>
        /// Returns the details the DAL finds for a location. Failures are rethrown as a plain
        /// Exception with only the message kept, and there is no rollback.
        /// </summary>
        public IList<YMSReceptionDetail> SelectYMSReceptionDetailByLocation(int idYmsLocation)
        {
            YMSReceptionDetailDAL ymsReceptionDetailDAL = new YMSReceptionDetailDAL();
            ymsReceptionDetailDAL.Map = mapper;
            try
            {
                return ymsReceptionDetailDAL.SelectYMSReceptionDetailByLocation(idYmsLocation);                
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionDetailBLL.cs; Class:PackingListDetailDAL; Method:SelectYMSReceptionDetailByLocation;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Runs the DAL's exception search with the caller's finder. Any failure is wrapped with
        /// login and request URL without a rollback, since this method begins no transaction.
        /// </summary>
        public IList<YMSReceptionDetail> SelectYMSReceptionDetailException(Objects.YMSReceptionDetailFinder objYMSReceptionDetailFinder)
        {
            try
            {
                YMSReceptionDetailDAL objYMSReceptionDetailDAL = new YMSReceptionDetailDAL();
                
                IList<YMSReceptionDetail> lisYMSReceptionDetail = new List<YMSReceptionDetail>();

                objYMSReceptionDetailDAL.Map = mapper;

                lisYMSReceptionDetail = objYMSReceptionDetailDAL.SelectYMSReceptionDetailException(objYMSReceptionDetailFinder);

                return lisYMSReceptionDetail;
            }
            catch (Exception ex)
            {
                //il login e l'URL corrente servono per poter salvare il log degli errori dell'utente
                throw new Exceptions.SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
    }
}
