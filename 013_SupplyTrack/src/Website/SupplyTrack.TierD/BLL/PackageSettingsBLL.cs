/*
 * Business rules for package settings, which form a chain of nested packaging levels identified by
 * part, supplier, model, customer and setting number; Insert caps a chain at five levels. Insert
 * and Update validate the entity, compute its dimensional weights, and derive its net weight,
 * gross weight and cumulative total from the level directly below. Update then recomputes every
 * higher level in order and writes them all in one mapper transaction. Delete removes a level and
 * the levels above it once none of them is referenced by a BL package. Other methods toggle
 * activation across a chain, e-mail notifications built from an XML data document and an XSLT
 * template, and import settings from a web-service XML document by resolving each referenced
 * record before inserting.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using System.Xml;
using MELTEMEX.SupplyTrack.Clases;
using System.Data;
using System.Configuration;
using System.Web;
namespace SupplyTrack.BLL
{
    /// <summary>
    /// mapper, Culture, Connection and li come from GenericBLL and are used by every method; each
    /// PackageSettingsDAL built here is given that same mapper through its Map property before any
    /// call.
    /// </summary>
    public class PackageSettingsBLL : GenericBLL<PackageSettings, PackageSettingsDAL, int, PackageSettingsFinder>
    {
        #region Constructors
        /// <summary>
        /// Load LoginInfo. 
        /// </summary> 
        /// <param name="info">Objeto con la informacion de la conexion y del usuario.</param>
        /// <returns> no return value. </returns>
        public PackageSettingsBLL(LoginInfo info) : base(info) { }
        #endregion
        #region Methods

        /// <summary>
        /// Method to Validate the Entity
        /// </summary>
        /// <param name="packageSettings">Packages Settings Object</param>    
        private void ValidatePackageSettings(PackageSettings packageSettings)
        {
            #region First Level

            // The key is chosen here: when both part and supplier are below 1 the setting is keyed
            // by model and customer, otherwise by part and supplier. For example, IdPart=7 with
            // IdSupplier=0 takes the else branch and fails with 1BLL154.
            if (packageSettings.IdPart < 1 && packageSettings.IdSupplier < 1)
            {
                // validate model
                if (packageSettings.IdModel < 1)
                {
                    throw new SupplyTrackValidationException("1BLL151");//1BLL151: Model is required..\n\r
                }

                // validate customer
                if (packageSettings.IdCustomer < 1)
                {
                    throw new SupplyTrackValidationException("1BLL153");//1BLL153: The customer is required.\n\r
                }

                // validate unit weight.
                if (packageSettings.Level == 1)
                {
                    // Unit weight is only demanded at level 1 because CalculatePackageWeight
                    // overwrites it for higher levels with the gross weight of the level below.
                    if (packageSettings.UnitWeight <= 0)
                    {
                        throw new SupplyTrackValidationException("1BLL163");//1BLL163: The unit weight cannot be equal to zero.\n\r
                    }
                }
            }
            else
            {
                //validate part
                if (packageSettings.IdPart <1)
                {
                    throw new SupplyTrackValidationException("1BLL149");//1BLL149: Part is required.\n\r
                }

                // validate supplier
                if (packageSettings.IdSupplier < 1)
                {
                    throw new SupplyTrackValidationException("1BLL154");//1BLL154: The supplier is required.\n\r
                }

                // validate unit weight.
                if (packageSettings.Level == 1)
                {
                    if (packageSettings.UnitWeight <= 0)
                    {
                        throw new SupplyTrackValidationException("1BLL162");//1BLL162: The unit weight cannot be equal to zero.\n\r
                    }
                }
            }

            #endregion

            #region Validation Common Attributes

            //validate unit measure.
            if (packageSettings.Level == 1)
            {
                // The capacity unit is only required at level 1; higher levels copy IdUMC from the
                // level below in CalculatePackageWeight.
                if (packageSettings.IdUMC < 1)
                {
                    throw new SupplyTrackValidationException("1BLL164");//1BLL164: Unit of measures is required.\n\r
                }
            }

            // validate package type.
            if (packageSettings.IdPackageType < 1)
            {
                throw new SupplyTrackValidationException("1BLL155");//1BLL155: Package Type is required.\n\r
            }

            // validate use type.
            if (packageSettings.IdUseType < 1)
            {
                throw new SupplyTrackValidationException("1BLL157");//1BLL157: Use type is required.\n\r
            }

            // validate capacity.
            if (packageSettings.Capacity <= 0)
            {
                // Capacity, the three dimensions and package weight must all be strictly positive,
                // so zero and negative values both fail; positive dimensions also keep every
                // dimensional weight above zero.
                throw new SupplyTrackValidationException("1BLL158");//1BLL158: The capacity cannot be equal to zero.\n\r
            }

            // validate large
            if (packageSettings.Large <= 0)
            {
                throw new SupplyTrackValidationException("1BLL159");//1BLL159: The large cannot be equal to zero.\n\r
            }

            // validate width
            if (packageSettings.Width <= 0)
            {
                throw new SupplyTrackValidationException("1BLL160");//1BLL160: The width cannot be equal to zero.\n\r
            }

            // validate height
            if (packageSettings.Height <= 0)
            {
                throw new SupplyTrackValidationException("1BLL161");//1BLL161: The height cannot be equal to zero.\n\r
            }

            // validate package weight
            if (packageSettings.PackageWeight <= 0)
            {
                throw new SupplyTrackValidationException("1BLL165");//1BLL165: The package weight cannot be equal to zero.\n\r
            }

            // validate initial date
            if (packageSettings.InitialDate == DateTime.MinValue && packageSettings.EndDate != DateTime.MinValue)
            {
                throw new SupplyTrackValidationException("1BLL166");//1BLL166: The initial date and end date are required.\n\r
            }

            // validate end date
            if ((packageSettings.InitialDate != DateTime.MinValue && packageSettings.EndDate != DateTime.MinValue) 
                && packageSettings.EndDate < packageSettings.InitialDate)
            {
                throw new SupplyTrackValidationException("1BLL167");//1BLL167: The initial date cannot be greater than end date.\n\r
            }


            #endregion
        }

        /// <summary>
        /// Method to Save the Entity
        /// </summary>
        /// <param name="packageSettings">Packages Settings Object</param>
        /// <returns>Inserted Package Settings Id</returns>        
        public override int Insert(PackageSettings packageSettings)
        {
            // Validation runs before Level is reassigned below, so the level-1 checks use whatever
            // Level the caller put on the object.
            ValidatePackageSettings(packageSettings);

            // get the last level saved.
            PackageSettingsFinder packFinder = new PackageSettingsFinder();
            // The finder targets the same chain key as the new entity, so the new row always goes
            // on top of its own chain.
            packFinder.IdPart = packageSettings.IdPart;
            packFinder.IdSupplier = packageSettings.IdSupplier;
            packFinder.IdModel = packageSettings.IdModel;
            packFinder.IdCustomer = packageSettings.IdCustomer;
            packFinder.NumberSetting = packageSettings.SettingNumber;

            // MaxLevel asks for the top existing level of the chain; the code treats the first
            // returned row as that level and as the level the new one sits on.
            packFinder.MaxLevel = true;

            PackageSettings packageSettingsPrevious = null;
            IList<PackageSettings> packageList = Select(packFinder);

            // For a chain holding levels 1 to 3 the new row becomes level 4; an empty chain gives
            // level 1. Either way any Level the caller set is overwritten.
            if (packageList.Count > 0)
            {
                packageSettingsPrevious = packageList[0];
                packageSettings.Level = packageSettingsPrevious.Level + 1;
            }
            else
            {
                packageSettings.Level = 1;
            }

            // if the levels reached 5, then cancel.
            if (packageSettings.Level > 5)
            {
                throw new SupplyTrackValidationException("1BLL168");//1BLL168: Levels cannot be greater than five.
            }

            // Dimensional weights depend only on the entity's own size. Package weight needs the
            // level below, and packageSettingsPrevious is null only when Level is 1, the one case
            // CalculatePackageWeight does not read it.
            CalculateDimensionalWeight(packageSettings);
            CalculatePackageWeight(packageSettings, packageSettingsPrevious);

            PackageSettingsDAL packSettDAL = new PackageSettingsDAL();
            packSettDAL.Map = mapper;

            int idInserted = -1;
            try
            {
                // Only the DAL insert is inside this transaction; the lookup above ran through the
                // public Select, which begins and commits its own transaction.
                mapper.BeginTransaction();
                idInserted = packSettDAL.Insert(packageSettings);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Any failure rolls back and is rethrown as a plain Exception holding only the
                // original message, so callers see the exception type as Exception whatever the
                // DAL threw.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:PackageSettingsBLL.cs; Class:PackageSettingsDAL; Method:Insert;\n" + ex.Message);
            }

            return idInserted;
        }

        
        /// <summary>
        /// Method to Update the Entity
        /// </summary>
        /// <param name="packageSettings">Packages Settings Object</param>
        public override void Update(PackageSettings packageSettings)
        {
            // The identifier is checked before anything else, so an entity that was never
            // inserted, with an id of 0, is refused.
            if (packageSettings.IdPackageSetting < 1)
            {
                throw new SupplyTrackValidationException("1BLL169");//1BLL169: The identifier of Package Settings is incorrect.
            }

            ValidatePackageSettings(packageSettings);

            // Dimensions may have changed, so the four transport weights are recomputed from them
            // before the chain is recalculated.
            CalculateDimensionalWeight(packageSettings);

            PackageSettingsFinder packFinder = new PackageSettingsFinder();
            packFinder.IdPart = packageSettings.IdPart;
            packFinder.IdSupplier = packageSettings.IdSupplier;
            packFinder.IdModel = packageSettings.IdModel;
            packFinder.IdCustomer = packageSettings.IdCustomer;
            packFinder.NumberSetting = packageSettings.SettingNumber;
            // The finder is reused for two queries on the same chain, first for the level below
            // this one and then for the levels above it.
            packFinder.Level = packageSettings.Level;

            PackageSettings packageSettingsPrevious = null;
            // Level 1 has nothing below it and keeps a null previous. For higher levels, LowerThan
            // with descending order makes the first row the level directly beneath this one.
            if (packageSettings.Level > 1)
            {
                packFinder.LowerThan = true;
                packFinder.DesOrder = true;
                packageSettingsPrevious = Select(packFinder)[0];
            }

            // The current row is recalculated first because every higher level derives its unit
            // weight and total from it.
            CalculatePackageWeight(packageSettings, packageSettingsPrevious);

            // The same finder is switched from lower to greater levels in ascending order, so each
            // result can be recomputed from the one just before it.
            packFinder.LowerThan = false;
            packFinder.GreatherThan = true;
            packFinder.AscOrder = true;

            IList<PackageSettings> packageSettingsNext = Select(packFinder);

            // The recalculation ripples upward. Updating level 2 of a chain 1 to 4 recomputes
            // level 3 from the new level 2, then level 4 from the new level 3. These changes stay
            // in memory until the writes below.
            for (int i = 0; i < packageSettingsNext.Count; i++)
            {
                if (i == 0)
                {
                    CalculatePackageWeight(packageSettingsNext[0], packageSettings);
                }
                else
                {
                    CalculatePackageWeight(packageSettingsNext[i], packageSettingsNext[i - 1]);
                }
            }

            PackageSettingsDAL packSettDAL = new PackageSettingsDAL();
            packSettDAL.Map = mapper;

            try
            {
                // The current row and every higher row are written in one transaction, so a
                // failure on any of them rolls back the whole chain update.
                mapper.BeginTransaction();

                packSettDAL.Update(packageSettings);
                foreach (PackageSettings packSettings in packageSettingsNext)
                {
                    packSettDAL.Update(packSettings);
                }

                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:PackageSettingsBLL.cs; Class:PackageSettingsDAL; Method:Update;\n" + ex.Message);
            }
        }


        /// <summary>
        /// Method To Authorize the Package
        /// </summary>
        /// <param name="packageSettings">Packages Settings Object</param>
        public void AuthorizePackage(PackageSettings packageSettings)
        {
            // No transaction is opened here, so the DAL call runs under whatever state the mapper
            // is in. Failures are rethrown as a plain Exception with the location text prefixed to
            // the message.
            try
            {
                PackageSettingsDAL packSettDAL = new PackageSettingsDAL();
                packSettDAL.Map = mapper;
                packSettDAL.AuthorizePackageSettings(packageSettings);

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier: DAL; Location: PackageSettingsBLL; Method: AuthorizePackage" + ex.Message);
            }
        }


        /// <summary>
        /// Method To Deauthorize the Package
        /// </summary>
        /// <param name="packageSettings">Packages Settings Object</param>
        public void DeAuthorizePackage(PackageSettings packageSettings)
        {
            try
            {
                // Like AuthorizePackage, this runs without its own transaction and wraps any
                // failure in a plain Exception.
                PackageSettingsDAL packSettDAL = new PackageSettingsDAL();
                packSettDAL.Map = mapper;
                packSettDAL.DeAuthorizePackageSettings(packageSettings);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier: DAL; Location: PackageSettingsBLL; Method: AuthorizePackage" + ex.Message);
            }
        }


        /// <summary>
        /// Method to Delete the Entity
        /// </summary>
        /// <param name="idPackageSettings">Packages Settings Identify.</param>
        /// <param name="confirmation">Deletion confirmed by the user.</param>
        public void Delete(int idPackageSettings, bool confirmation)
        {
            // The row is loaded through the base Select by id before the transaction starts, and
            // its chain key and level drive everything below.
            PackageSettings packSet = Select(idPackageSettings);
            // This transaction stays open across the reference check, the lookup of higher levels
            // and the deletes. Each failure path rolls back only when mapper.IsSessionStarted
            // reports a running session.
            mapper.BeginTransaction();

            try
            {
                // The target itself must not be used by any BL package. Validation exceptions are
                // rethrown as they are after rollback, while anything else is wrapped with the
                // connection, login and current request URL.
                if (!isPackageSettingUpdatable(packSet.IdPackageSetting))
                    throw new SupplyTrackValidationException("1BLL230");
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

            // The finder collects the levels above the one being deleted in the same chain, in
            // ascending order.
            PackageSettingsFinder packSetFinder = new PackageSettingsFinder();
            packSetFinder.IdPart = packSet.IdPart;
            packSetFinder.IdSupplier = packSet.IdSupplier;
            packSetFinder.IdModel = packSet.IdModel;
            packSetFinder.IdCustomer = packSet.IdCustomer;
            packSetFinder.NumberSetting = packSet.SettingNumber;
            packSetFinder.Level = packSet.Level;
            packSetFinder.GreatherThan = true;

            packSetFinder.AscOrder = true;
            // Culture is set by hand because SelectPackageSettingsDAL, unlike the public Select,
            // does not stamp it on the finder.
            packSetFinder.Culture = Culture;

            // The private DAL select is used so the lookup runs inside the transaction already
            // open, rather than through Select, which would begin and commit its own.
            IList<PackageSettings> packSetNext = SelectPackageSettingsDAL(packSetFinder);

            PackageSettingsDAL packSetDAL = new PackageSettingsDAL();
            packSetDAL.Map = mapper;

            // Nothing is deleted without the confirmation flag; the call then fails with 1BLL170.
            if (confirmation)
            {
                try  
                {
                    try
                    {
                        // The target is deleted first and then each higher level in ascending
                        // order. Deleting level 2 of a chain 1 to 4 removes levels 2, 3 and 4 and
                        // keeps level 1.
                        packSetDAL.PhysicalDelete(idPackageSettings);
                    }
                    catch (Exception ex)
                    {
                        // DAL failures become a plain Exception here, which the outer catch rolls
                        // back and wraps as SupplyTrackUnhandledException.
                        throw new Exception("Error - Tier:DAL; Location: PackageSettingsBLL; Class: PackageSettingsDAL; Method:PhysicalDelete; " + ex.Message);
                    }
                    foreach (PackageSettings packSettTemp in packSetNext)
                    {
                        // Every higher level must also be free of BL package references. One
                        // referenced row aborts the loop, and the rollback below undoes the
                        // deletes already issued.
                        if (!isPackageSettingUpdatable(packSettTemp.IdPackageSetting))
                            throw new SupplyTrackValidationException("1BLL230");

                        try
                        {
                            packSetDAL.PhysicalDelete(packSettTemp.IdPackageSetting);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Error - Tier:DAL; Location: PackageSettingsBLL; Class: PackageSettingsDAL; Method:PhysicalDelete; " + ex.Message);
                        }
                    }

                    // The commit is reached only after the target and every higher level were
                    // deleted without error.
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
            else
            {
                throw new SupplyTrackValidationException("1BLL170");//1BLL170: Web method "HandleConfirmation" not implemented.
            }
        }

        /// <summary>
        /// Verify if the package settings has been used in bl package
        /// to verify if it can be updated or deleted.
        /// </summary>
        /// <param name="idPackageSettings">Package Settings Identifier</param>
        /// <returns>Updatable or not</returns>
        private bool isPackageSettingUpdatable(int idPackageSettings)
        {
            // A setting counts as updatable only when no BL package refers to its id; one or more
            // references returns false.
            bool updatable = true;
            try
            {
                BLPackageFinder packFinder = new BLPackageFinder();
                packFinder.IdPackageSettings = idPackageSettings;
                packFinder.Culture = Culture;
                // The lookup goes through SelectBLPackageDAL, which opens no transaction, so it
                // runs inside whatever transaction the caller has open.
                IList<BLPackage> packageSettingsTemp = SelectBLPackageDAL(packFinder);
                if (packageSettingsTemp.Count == 0)
                    updatable = true;
                else
                    updatable = false;
                return updatable;
            }
            catch (SupplyTrackException ex)
            {
                // This method starts no transaction of its own. On failure it rolls back the one
                // its caller opened on the shared mapper, as Delete relies on.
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
        /// Method to Select the BLPackage.
        /// </summary>
        /// <param name="finder">BL finder Object.</param>
        /// <returns>List of BLPackage</returns>
        private IList<BLPackage> SelectBLPackageDAL(BLPackageFinder finder)
        {
            // There is no transaction here, which makes this usable from inside a caller's
            // transaction. DAL failures are wrapped in a plain Exception with a location prefix.
            try
            {
                BLPackageDAL blPackDal = new BLPackageDAL();
                blPackDal.Map = mapper;
               return blPackDal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: PackageSettingsBLL; Method: SelectBLPackageDAL; Class:BLPackageDAL; Method:Select; " + ex.Message);
            }
        }
 
 
        /// <summary>
        /// Method to Select the Entity
        /// </summary>
        /// <param name="packageSettingsFinder">Packages Settings Finder Object</param>
        /// <returns>Package Settings Object</returns>
        public override IList<PackageSettings> Select(PackageSettingsFinder packageSettingsFinder)
        {
            // Culture is written onto the caller's finder object itself, so the finder keeps it
            // after the call.
            packageSettingsFinder.Culture = Culture;
            IList<PackageSettings> packList = null;

            try
            {
                // Each call begins and commits its own transaction, so Insert's and Update's
                // lookups are committed separately from their later writes.
                mapper.BeginTransaction();
                packList = SelectPackageSettingsDAL(packageSettingsFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:PackageSettingsBLL.cs; Class:PackageSettingsDAL; Method:Select;\n" + ex.Message);
            }
            return packList;

        }


        /// <summary>
        /// Method to Select the Entity in the DAL
        /// </summary>
        /// <param name="packageSettingsFinder">Packages Settings Finder Object</param>
        /// <returns>Package Settings Object</returns>
        private IList<PackageSettings> SelectPackageSettingsDAL(PackageSettingsFinder packageSettingsFinder)
        {
            // This is the transaction-free variant for callers that already hold an open
            // transaction, such as Delete and ToggleSettingActivation.
            PackageSettingsDAL packSettDAL = new PackageSettingsDAL();
            packSettDAL.Map = mapper;
            try
            {
                return packSettDAL.Select(packageSettingsFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackageSettingsBLL.cs; Class:PackageSettingsDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Method to Select the Package Settings Identifier 
        /// </summary>
        /// <param name="packFinder">Packages Settings Finder Object</param>
        /// <returns>Package Settings Object</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public IList<PackageSettings> SelectPackageSettingsOfIdentifier(PackageSettingsFinder packFinder)
        {
            // The DataObjectMethod attribute marks this as a Select method for data-source
            // binding. Unlike Select, it leaves the finder's Culture as the caller set it.
            PackageSettingsDAL packSettDAL = new PackageSettingsDAL();
            packSettDAL.Map = mapper;

            IList<PackageSettings> packSett = null;
            try
            {
                mapper.BeginTransaction();
                packSett = packSettDAL.SelectPackageSettingsOfIdentifier(packFinder);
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

            return packSett;

        }


        /// <summary>
        /// This function will select the previous settings from the one we passed.
        /// </summary>
        /// <param name="idPackageSettings"></param>
        /// <returns> packages settings list</returns>
        public IList<PackageSettings> SelectPreviousSettings(int idPackageSettings)
        {
            // The stored row is read first, and its chain key and level then bound a second query,
            // both inside one transaction.
            PackageSettingsDAL packSettDAL = new PackageSettingsDAL();
            packSettDAL.Map = mapper;
            PackageSettingsFinder packSettFinder = new PackageSettingsFinder();
            packSettFinder.Culture = Culture;
            IList<PackageSettings> packSet = null;
            PackageSettings packSetTemp = new PackageSettings();
            try
            {
                mapper.BeginTransaction();
                // The placeholder PackageSettings created above is replaced by the row the DAL
                // returns.
                packSetTemp = packSettDAL.Select(idPackageSettings);

                packSettFinder.IdPart = packSetTemp.IdPart;
                packSettFinder.IdModel = packSetTemp.IdModel;
                packSettFinder.IdSupplier = packSetTemp.IdSupplier;
                packSettFinder.IdCustomer = packSetTemp.IdCustomer;
                packSettFinder.NumberSetting = packSetTemp.SettingNumber;
                // Level is set one above the row's own level, so a LowerThan bound up to but not
                // including that value also takes in the row itself. For a level-3 row the bound
                // is 4, giving levels 1 to 3 in ascending order.
                packSettFinder.Level = packSetTemp.Level + 1;
                packSettFinder.LowerThan = true;
                packSettFinder.AscOrder = true;

                packSet = packSettDAL.Select(packSettFinder);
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

            return packSet;
        }


        /// <summary>
        /// Method To Calculate the Weight of the Package
        /// </summary>
        /// <param name="packageSettings">packages settings object</param>
        private void CalculateDimensionalWeight(PackageSettings packageSettings)
        {
            // Dimensional weight starts from the volume Large × Width × Height, divided by a fixed
            // factor per transport mode. For 50 × 40 × 30 = 60000 this gives maritime 60,
            // terrestrial 24, railway 15 and air 10.
            decimal dimensionalWeight = packageSettings.Large * packageSettings.Width * packageSettings.Height;

            packageSettings.MaritimeWeight = dimensionalWeight / 1000;
            packageSettings.TerrestrialWeight = dimensionalWeight / 2500;
            packageSettings.RailWayWeight = dimensionalWeight / 4000;
            packageSettings.AirWeight = dimensionalWeight / 6000;
        }


        /// <summary>
        /// Calculate the Weight of the Package
        /// </summary>
        /// <param name="packageSeetings">package settings object</param>
        /// <param name="packageSettingsPrevious">package settings object previous</param>
        private void CalculatePackageWeight(PackageSettings packageSeetings, PackageSettings packageSettingsPrevious)
        {
            // At level 1 the total equals the capacity. Above that, the unit, the package unit
            // (from the lower level's package type) and the unit weight (the lower level's gross
            // weight) are inherited, and the total multiplies the lower total by this capacity.
            if (packageSeetings.Level == 1)
            {
                packageSeetings.Total = packageSeetings.Capacity;
            }
            else
            {
                // packageSettingsPrevious must be non-null whenever Level is above 1; every caller
                // passes the level directly below.
                packageSeetings.IdUMC = packageSettingsPrevious.IdUMC;
                packageSeetings.IdUMPackage = packageSettingsPrevious.IdPackageType; 
                packageSeetings.UnitWeight = packageSettingsPrevious.GrossWeight;
                packageSeetings.Total = packageSettingsPrevious.Total * packageSeetings.Capacity;
            }

            // Worked example: level 1 with capacity 10, unit weight 0.5 and package weight 1 gives
            // net 5, gross 6 and total 10. Level 2 with capacity 4 and package weight 2 then gets
            // unit weight 6, net 24, gross 26 and total 40.
            packageSeetings.NetWeight = packageSeetings.Capacity * packageSeetings.UnitWeight;
            packageSeetings.GrossWeight = packageSeetings.NetWeight + packageSeetings.PackageWeight;

        }


        /// <summary>
        /// Method To Deactivate the Package Settings
        /// </summary>
        /// <param name="packageSettings">package settings object</param>
        public void ToggleSettingActivation(PackageSettings packageSettings)
        {
            // One transaction covers the read of the chain and every update, so either all levels
            // are toggled or none are.
            try
            {
                mapper.BeginTransaction();
                PackageSettingsFinder packFinder = new PackageSettingsFinder();
                packFinder.Culture = Culture;

                packFinder.IdPart = packageSettings.IdPart;
                packFinder.IdModel = packageSettings.IdModel;
                packFinder.IdSupplier = packageSettings.IdSupplier;
                packFinder.IdCustomer = packageSettings.IdCustomer;
                // No Level is set, so every level of the chain is returned and toggled.
                packFinder.NumberSetting = packageSettings.SettingNumber;

                IList<PackageSettings> packSettings = SelectPackageSettingsDAL(packFinder);
                foreach (PackageSettings setting in packSettings)
                {
                    // Each row's own flag is inverted, so a chain whose levels disagree stays
                    // disagreeing, only reversed.
                    setting.Active = !setting.Active;
                    // Activating stamps now as the initial date and clears the end date.
                    // Deactivating stamps now as the end date and keeps the initial date.
                    if (setting.Active)
                    {
                        setting.InitialDate = DateTime.Now;
                        setting.EndDate = null;
                    }
                    else
                    {
                        setting.EndDate = DateTime.Now;
                    }
                    // Rows are written straight through the DAL, with no validation or weight
                    // recalculation, since only the activation fields change.
                    UpdatePackageSettingDAL(setting);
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
        /// Method To Deactivate the Package Settings DAL
        /// </summary>
        /// <param name="setting">package settings object</param>
        private void UpdatePackageSettingDAL(PackageSettings setting)
        {
            // No transaction is opened here; ToggleSettingActivation supplies it. Failures become
            // a plain Exception with a location prefix.
            try
            {
                PackageSettingsDAL packSetDAL = new PackageSettingsDAL();
                packSetDAL.Map = mapper;
                packSetDAL.Update(setting);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier: DAL; Location: PackageSettingsBLL; Method: UpdatePackageSettingDAL; " + ex.Message);
            }
        }

        #region Notificaciones

        /// <summary>
        /// Metodo para enviar la notificacion.
        /// </summary>
        /// <param name="Obj">Objeto de tipo PackageSettings</param>
        /// <param name="action">Accion a aplicar (CRE, DEL, etc..)</param>
        /// <returns>Notificacion aplicada</returns>
        public bool SendNotification(PackageSettings Obj, String action)
        {
            try
            {
                // The module code "PS", together with the action and the company, selects the
                // notification configuration rows.
                String sModulo = "PS";
                DataTable dtNotificacion;

                //Obtiene la configuracion de notificaciones.
                dtNotificacion = clsNotificaciones.ConsultarConfiguracionNotificaciones(Connection, sModulo, action, idCompany).Tables[0];

                string Notificar = "";
                foreach (DataRow dr in dtNotificacion.Rows)
                {
                    // Rows flagged Personalizada append their Actor text as it is. Other rows
                    // append "PER," unless the text already contains ",PER,".
                    if (Boolean.Parse(dr["Personalizada"].ToString()))
                        Notificar = Notificar + dr["Actor"].ToString();
                    else if (!Notificar.Contains(",PER,"))
                        Notificar = Notificar + "PER,";
                }

                // The SCL marker only turns on read confirmation; every "SCL," is then removed so
                // it does not reach the recipient list.
                Boolean readingConfirmation = Notificar.Contains(",SCL,");
                Notificar = Notificar.Replace("SCL,", String.Empty);

                // A recipient string reduced to a lone comma means nothing to send, and the method
                // returns false without mailing.
                if (Notificar == ",") return false;

                // A Login column is added so the rows handed to SendMail as drRecipients carry it
                // into the notification log.
                dtNotificacion.Columns.Add("Login");

                // The rows are copied into an array, and that array is passed unchanged to each
                // SendMail call as the log detail.
                DataRow[] Emails = new DataRow[dtNotificacion.Rows.Count];
                for (int i = 0; i < dtNotificacion.Rows.Count; i++)
                {
                    Emails[i] = dtNotificacion.Rows[i];
                }

                // One mail goes out per configuration row, each in that row's language and with
                // the same recipient string, so three rows send three mails.
                foreach (DataRow dr in dtNotificacion.Rows)
                {
                    SendMail(Obj, Notificar, dr["IdiomaNotificacion"].ToString(), readingConfirmation, action, sModulo, Emails);
                }
                return true;
            }
            catch (SupplyTrackException ex)
            {
                // No transaction is begun in this method; the rollback applies to whatever is open
                // on the shared mapper.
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
        /// Metodo que envia el mensaje.
        /// </summary>
        /// <param name="Obj">Objeto de tipo PackageSettings</param>
        /// <param name="recipients">Lista de correo de destinatarios a la que se va enviar el mensaje</param>
        /// <param name="language">Idioma en el que se enviara la notificacion.</param>
        /// <param name="readingConfirmation">Booleano que indica el envio de confirmacion de lectura.</param>
        /// <param name="action">Accion del objeto (CRE,ACT,etc..)</param>
        /// <param name="module">Tipo de modulo de .NET</param>
        /// <param name="drRecipients">Atributos agregados al detalle de la notificacion.</param>
        private void SendMail(PackageSettings Obj, String recipients, String language, Boolean readingConfirmation, String action, String module, DataRow[] drRecipients)
        {
            // A bare "es" becomes "es-MX" so CreateSpecificCulture receives a specific culture;
            // other codes pass through unchanged.
            if (language.Equals("es"))
                language += "-MX";
            DataSet dsReporteNotificacion = clsNotificaciones.ConsultarDatosNotificacionPackageSettings(
                                                Connection, Obj.IdSupplier, Obj.IdPart);
            // Constraint checking on the data set is turned off before the data set is bound to
            // the XmlDataDocument that is edited below.
            dsReporteNotificacion.EnforceConstraints = false;

            XmlDataDocument xmlDataDoc = new XmlDataDocument(dsReporteNotificacion);

            //obtenemos el elemento y le asignamos la url virtual del sitio
            XmlNode xmlNodeTabla = xmlDataDoc.SelectSingleNode("//Table");
            XmlElement xmlElementURLMail = xmlDataDoc.CreateElement("URLSitio");
            xmlElementURLMail.InnerText = ConfigurationSettings.AppSettings["DirSitio"].ToString().Replace("/", "\\");
            xmlNodeTabla.AppendChild(xmlElementURLMail);
            xmlElementURLMail = xmlDataDoc.CreateElement("URLSitioEstilo");
            xmlElementURLMail.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            xmlNodeTabla.AppendChild(xmlElementURLMail);

            xmlElementURLMail = xmlDataDoc.CreateElement("Action");
            xmlElementURLMail.InnerText = action;
            xmlNodeTabla.AppendChild(xmlElementURLMail);

            XmlNode xmlNode;
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CreateSpecificCulture(language);
            // The date is written as a short date in the current culture, read back with
            // Convert.ToDateTime, and rewritten as a long date ("D") in the notification culture.
            xmlNode = xmlDataDoc.CreateNode(XmlNodeType.Element, "Date", "");
            xmlNode.InnerText = DateTime.Now.ToShortDateString();
            xmlNodeTabla.AppendChild(xmlNode);
            xmlNodeTabla = xmlDataDoc.SelectSingleNode("//Table/Date");
            xmlNodeTabla.InnerText = Convert.ToDateTime(xmlNodeTabla.InnerText).ToString("D", ci);

            // The subject is the localized PackageSettingsNotification text plus the Number column
            // of the first report row.
            string Subject = Resources.SupplyTrack.ResourceManager.GetString("PackageSettingsNotification", ci) + " " + dsReporteNotificacion.Tables[0].Rows[0]["Number"].ToString();
            Settings info = getSettingsObject();
            // When the company has a Settings record, its PreSubjectText and a space are put in
            // front of the subject; otherwise the subject is left as it is.
            Subject = Subject.Insert(0, info != null ? info.PreSubjectText + " " : string.Empty);

            // The mail is sent from the NotificationsEMail address with copies built from the
            // recipient string, rendered through the XSL template. The returned XML is then saved
            // to the notification log with the subject.
            string sXML = EnviarNotificacion(ConfigurationSettings.AppSettings["NotificationsEMail"],
                GetNotificationsCopyByEmail(recipients),
                Subject,
                xmlDataDoc,
                XSL,
                language,
                ConfigurationSettings.AppSettings["SMTPServer"], readingConfirmation, new String[] { }, li.Culture, li.Login, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);

            // Guarda la bitacora de mensajes.
            clsNotificaciones.AplicarBitacoraNotificaciones(Connection, module, Obj.IdPackageSetting, login,
                ConfigurationSettings.AppSettings["NotificationsEMail"], Subject, sXML, drRecipients);
        }

        /// <summary>
        /// Metodo que obtiene el objeto de configuracion de notificaciones.
        /// </summary>
        /// <returns>Objeto de configuracion de notificaciones.</returns>
        private Settings getSettingsObject()
        {
            // Settings are looked up for li.IdCompany through a SettingsBLL built on a new
            // LoginInfo; the first match is returned, or null when none exists.
            SettingsBLL objBLL = new SettingsBLL(new LoginInfo());
            SupplyTrack.Objects.Settings objF = new Settings();
            IList<Settings> objLst = new List<Settings>();

            objF.IdCompany = li.IdCompany;
            objLst = objBLL.Select(objF);

            return objLst.Count > 0 ? objLst[0] : null;
        }

        /// <summary>
        /// The template path is resolved through the current HttpContext, so this property can only
        /// be read during a web request.
        /// </summary>
        protected String XSL { get { return System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/NotificacionPackageSettings.xslt"); } }

        #endregion
        
        #region Web Service Methods
        /// <summary>
        /// Convert the document from the extern world to supply track world
        /// </summary>
        /// <param name="xmlDoc">original Document</param>
        /// <param name="objLoginInfo">Login Information</param>
        /// <param name="idLogWebService">Log Id</param>
        /// <param name="objWSTransferParam">Transfer Logic object</param>
        /// <returns>Error message</returns>
        public XmlDocument LoadXML(XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            // The result is a copy of the input with XmlResolver set to null, so loading it
            // resolves no external resources. Log entries are added to this copy, and it is what
            // the caller gets back.
            XmlDocument xmlResult = new XmlDocument();
            xmlResult.XmlResolver = null;
            xmlResult.LoadXml(xmlDoc.InnerXml);
            // The document is also parsed into typed classes, and only the first PackageSettings
            // element is processed.
            XmlV2Class.Package.Package3 packages = XmlV2Class.Package.Package3.LoadFromString(xmlDoc.InnerXml);
            XmlV2Class.Package.PackageSettingsType packetSettingsType = packages.PackageSettings.First;
            XmlNode xmlCompań;
            XmlNode xmlPackageSettings;
            bool hasErrors = false;
            // xmlCompań walks the raw Company nodes alongside the typed loop and moves with
            // NextSibling at the end of each pass; xmlPackageSettings does the same for packages.
            // Log entries land on the right node only while these sibling walks match the typed
            // order.
            xmlCompań = xmlResult.SelectSingleNode("descendant::Company");
            foreach (XmlV2Class.Package.CompanyType3 company in packetSettingsType.Company)
            {
                Entidad entity = new Entidad();
                entity.NumeroEntidad = company.CompanyNumber.Value;
                EntidadBLL entityBLL = new EntidadBLL(objLoginInfo);
                // A company number that resolves to no entity skips all of its packages. A
                // CompanyNumberNotValid entry is logged only when a log id was supplied.
                Entidad entityDB = entityBLL.SelectEntityByEntidadCompany(entity);
                if (entityDB != null)
                {
                    xmlPackageSettings = xmlCompań.SelectSingleNode("descendant::Packages");
                    foreach (XmlV2Class.Package.Package2 packageSetting in company.Packages)
                    {
                        try
                        {
                            //Adding Part
                            PackageSettings pSetting = new PackageSettings();
                            // The setting number, level and capacity are read from their first XML
                            // occurrence; SKU and EndDate are optional and copied only when
                            // present.
                            pSetting.SettingNumber = (int)packageSetting.SettingNumber.First.Value;
                            pSetting.Level = (int)packageSetting.Level.First.Value;
                            pSetting.Capacity = packageSetting.Capacity.First.Value;
                            if (packageSetting.SKU.Exists)
                            {

                                pSetting.SKU = packageSetting.SKU.First.Value;
                            }
                            //Dimensions
                            pSetting.Large = packageSetting.Dimension2.First.Length.First.Quantity.Value;
                            pSetting.Width = packageSetting.Dimension2.First.Width.First.Quantity.Value;
                            pSetting.Height = packageSetting.Dimension2.First.Height.First.Quantity.Value;

                            pSetting.PackageWeight = packageSetting.Weight.First.Quantity.Value;
                            pSetting.InitialDate = packageSetting.InitialDate.First.Value.Value;
                            if (packageSetting.EndDate.Exists)
                            {
                                pSetting.EndDate = packageSetting.EndDate.First.Value.Value;
                            }
                            pSetting.Active = packageSetting.Active.First.Value;

                            //Obtengo la Parte
                            ParteModeloFinder partFind = new ParteModeloFinder();
                            partFind.IdCompania = entityDB.IdEntidad;
                            // The part is looked up by the company's entity id and its company
                            // part number.
                            partFind.NumeroParteCompania = packageSetting.PartModel2.First.CompanyPartNumber.First.Value;
                            ParteBLL partBLL = new ParteBLL(objLoginInfo);
                            IList<Parte> partList = partBLL.SelectPartXNumber(partFind);
                            if (partList.Count > 0)
                            {
                                pSetting.IdPart = partList[0].IdParte;
                            }
                            else
                            {
                                //If WS has id record.
                                if (idLogWebService > 0)
                                {
                                    xmlPackageSettings = WebServiceClass.AddLogResult(xmlResult, xmlPackageSettings, Resources.LogMessages.InvalidPartModelNumber, idLogWebService, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.PackageSettings, xmlDoc));
                                    // hasErrors is declared once for the whole document, so after
                                    // the first failed lookup no later package in the document is
                                    // inserted.
                                    hasErrors = true;
                                    //Add error flag to discard the whole document.
                                    objWSTransferParam.ErrorFlag = true;
                                }
                            }
                            //Obtengo el proveedor.
                            EntidadFinder proveedorApply = new EntidadFinder();
                            // The supplier is resolved by its company number, and a miss is
                            // handled the same way as a missing part.
                            proveedorApply.NumeroEntidad = packageSetting.SupplierCustomer.First.CompanyNumber.Value;
                            ProveedorBLL suppBLL = new ProveedorBLL(objLoginInfo);
                            IList<Proveedor> proveedorDB = suppBLL.SelectSupplierByNumber(proveedorApply);
                            if (proveedorDB.Count > 0)
                            {
                                pSetting.IdSupplier = proveedorDB[0].IdEntidad;
                            }
                            else
                            {
                                //If WS has id record.
                                if (idLogWebService > 0)
                                {
                                    xmlPackageSettings = WebServiceClass.AddLogResult(xmlResult, xmlPackageSettings, Resources.LogMessages.InvalidSupplierCustomerNumber, idLogWebService, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.PackageSettings, xmlDoc));
                                    hasErrors = true;
                                    //Add error flag to discard the whole document.
                                    objWSTransferParam.ErrorFlag = true;
                                }
                            }
                            //Obtengo unidad de medida
                            Catalogo umF = new Catalogo();
                            // The capacity unit is looked up by name. When a unit type is given,
                            // its StringVar1 from the type catalog is copied into StringVar4
                            // before SelectUMinsertUpdate returns the unit id.
                            umF.IdDominio = (int)Catalogo.Dominios.UnidadesCapacidad;
                            umF.Name = packageSetting.CUM.First.Name.Value;
                            if(packageSetting.CUM.First.Type2.Value!="")
                            {
                                Catalogo fcType = new Catalogo();
                                CatalogoBLL fct = new CatalogoBLL(li);
                                fcType.Name = packageSetting.CUM.First.Type2.Value;
                                fcType.IdDominio = (int)Catalogo.Dominios.TipoUnidadesCapacidad;
                                Catalogo facType = fct.SelectCatalogTypeMeasureUnit(fcType);
                                umF.StringVar4 = facType.StringVar1;
                            }
                            

                            CatalogoBLL umBLL = new CatalogoBLL(objLoginInfo);
                            int umDB = umBLL.SelectUMinsertUpdate(umF);
                            pSetting.IdUMC = umDB;

                            //Obtengo Usetype
                            Catalogo cCatF = new Catalogo();
                            // The use type is resolved by name within the UsoEmpaque domain, and
                            // its IdCatalogo is used directly.
                            cCatF.Name = packageSetting.UseType.First.Value;
                            cCatF.IdDominio = (int)Catalogo.Dominios.UsoEmpaque;

                            Catalogo usetypeDB = umBLL.SelectCatalogoByNameAndDominio(cCatF);
                            pSetting.IdUseType = usetypeDB.IdCatalogo;


                            //Obtengo Package
                            PackageType ptfinder = new PackageType();
                            // The package type is matched on active flag, code, culture and
                            // description, and it is only resolved or created when the package has
                            // no errors.
                            ptfinder.Active = packageSetting.Type2.First.Active.Value;
                            ptfinder.Code = packageSetting.Type2.First.Code.Value;
                            ptfinder.Culture = packageSetting.Type2.First.Name.First.Culture.Value;
                            ptfinder.Description = packageSetting.Type2.First.Name.First.DisplayDescription.Value;
                            // The insert runs on a separate instance built from objLoginInfo,
                            // while UpdateLastTransference below runs on this instance's mapper.
                            PackageSettingsBLL packSettBLL = new PackageSettingsBLL(objLoginInfo);
                            if (!hasErrors)
                            {
                                pSetting.IdPackageType = getIDPackageType(ptfinder, objLoginInfo);
                                // Insert recomputes Level from the existing chain, so the Level
                                // read from the XML only affects the level-1 validation checks.
                                packSettBLL.Insert(pSetting);
                                pSetting.LastTransference = System.DateTime.Now;
                                UpdateLastTransference(pSetting);

                            }

                            // The raw Packages node moves on for every package, whether or not it
                            // was inserted, to stay in step with the typed loop.
                            xmlPackageSettings = xmlPackageSettings.NextSibling;
                        }

                        catch (Exception ex)
                        {
                            // Any exception stops the whole import: it is wrapped with the setting
                            // number, written to the error log and rethrown. Rows inserted earlier
                            // are not undone here, because each Insert committed its own
                            // transaction.
                            SupplyTrackUnhandledException synEx = new SupplyTrackUnhandledException(ex.Message + "\n" + Resources.LogMessages.WS_UnhandledExceptionPackageSettings.Replace("#PACKAGENUMBER#", packageSetting.SettingNumber.First.Value.ToString()), ex);
                            ErrorLogBLL.InsertErrorLog(synEx, li);
                            throw synEx;
                        }
                    }
                }
                else
                {
                    //If WS has id record.
                    if (idLogWebService > 0)
                    {
                        xmlCompań = WebServiceClass.AddLogResult(xmlResult, xmlCompań, Resources.LogMessages.CompanyNumberNotValid, idLogWebService, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.PackageSettings, xmlDoc));
                    }
                }
                xmlCompań = xmlCompań.NextSibling;
            }


            return xmlResult;
        }

        /// <summary>
        /// Get Id of the package setting, create new if doesnt exist
        /// </summary>
        /// <param name="pack">package setting</param>
        /// <param name="objLoginInfo">Login Information</param>
        /// <returns>Package settings idetyfier</returns>
        public int getIDPackageType(PackageType pack, LoginInfo objLoginInfo)
        {
            // -1 is the starting value, and the method returns either the id of an existing match
            // or the id of a newly created type.
            int idPackage = -1;
            PackageTypeBLL packTypeBLL = new PackageTypeBLL(objLoginInfo);
            IList<PackageType> packFound = packTypeBLL.Select(pack);
            // An existing package type matching the finder supplies its IdCatalogo. Otherwise a
            // catalog entry whose name and description both come from the description is created
            // in domain 27, and a PackageType is inserted under the catalog id that comes back.
            if (packFound.Count > 0)
            {
                idPackage = packFound[0].IdCatalogo;
            }
            else
            {
                Catalogo catalogo = new Catalogo();
                catalogo.IdDominio = 27;
                catalogo.Name = pack.Description;
                catalogo.Activo = pack.Active;
                catalogo.Description = pack.Description;
                CatalogoBLL catBLL = new CatalogoBLL(objLoginInfo);
                pack.IdCatalogo = catBLL.selectTypePackage(catalogo);
                packTypeBLL.InsertPackageType(pack);
                idPackage = pack.IdCatalogo;
               
            }
            return idPackage;
        }

        /// <summary>
        /// Update the last date the document was transfered successfully
        /// </summary>
        /// <param name="packageSettingsDocument">Package setting</param>
        private void UpdateLastTransference(PackageSettings packageSettingsDocument)
        {
            // This runs on this instance's mapper and opens no transaction. Failures are wrapped
            // in a plain Exception with a location prefix.
            PackageSettingsDAL packageSettingsDAL = new PackageSettingsDAL();
            packageSettingsDAL.Map = mapper;
            try
            {
                packageSettingsDAL.UpdateLastTransference(packageSettingsDocument);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:DocumentoTransporteDAL; Method:UpdateLastTransference;\n" + ex.Message);
            }
        }
        #endregion 
        #endregion
    }
}
