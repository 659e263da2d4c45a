/*
 * Business rules for shipment packages (BLPackage rows) on packing lists. It reads packages with
 * their contents and identifiers, builds nested packages from packing list lines and existing
 * packages, adds lines to a package, deletes packages, and builds package lists for YMS reception,
 * WMS placement, relocation and unpacking. Work goes through DAL objects, most of them bound to
 * the mapper inherited from the generic base; the write methods begin a transaction on it, commit
 * at the end and roll back on unexpected errors. Creating packages lowers QtyWhitoutPackage on
 * packing list details and BulkQuantity on enclosed packages, and deleting gives quantity back.
 * Identifiers nest through IdIdentifierP, and FullNumber chains their numbers with " / ".
 */
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Security.Cryptography;
using System.Data;
using System.Collections;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business Logic Layer for the Table "SliPackage"
    /// </summary>
    public class BLPackageBLL : GenericBLL<BLPackage, BLPackageDAL, int, BLPackageFinder>
    {
        /// <summary>
        /// The login info goes to the generic base; li, mapper, culture and Connection, used by
        /// every method below, are inherited from it and are not declared in this class.
        /// </summary>
        public BLPackageBLL(LoginInfo info) : base(info)
        {
        }

        /// <summary>
        /// Asks the company settings, through a new SettingsBLL, whether the logged-in company uses
        /// a default storehouse. The value is read again on every access. SelectPackageForWMS uses
        /// it to set IsDefault on its storehouse filter.
        /// </summary>
        protected bool DefaultStorehouse
        {
            get
            {
                Settings setting = new Settings(this.li.IdCompany);
                SettingsBLL bll = new SettingsBLL(this.li);
                return bll.SelectDefaultStorehouse(this.li.IdCompany);                
            }
        }

        #region Select

        /// <summary>
        /// Selects the packages with the given ids, with their contents and identifiers
        /// </summary>
        /// <returns>
        /// IList<BLPackage></returns>
        public IList<BLPackage> Select(IList<int> lstIdBLPackage, bool disaggregateIdentifiers)
        {
            // The starting empty list is replaced by the DAL result, so callers get whatever the
            // package query returns, with contents and identifiers attached to each row.
            IList<BLPackage> lisBLPackage = new List<BLPackage>();
            BLPackageDAL blPackageDAL = new BLPackageDAL();
            // The ids go to the finder as one comma-separated string: [4, 9, 12] becomes "4,9,12",
            // and an empty id list gives an empty string.
            String blPackages = String.Empty;

            for (int i = 0; i < lstIdBLPackage.Count; i++)
            {
               blPackages += lstIdBLPackage[i].ToString();
               // The comma is left out after the last id, so the string has no trailing separator.
               if (!i.Equals(lstIdBLPackage.Count - 1)) blPackages += ",";
            }

            // Only this DAL gets the shared mapper here; the content and identifier DALs created
            // further down are used without setting Map.
            blPackageDAL.Map = this.mapper;

            BLPackageFinder blPackageFinder = new BLPackageFinder();
            blPackageFinder.LstIdBLPackage = blPackages;
            blPackageFinder.Culture = this.culture;
            // With disaggregation on, each returned row carries an IdPackageIdentifier, which the
            // loop below uses to narrow that row to a single identifier.
            blPackageFinder.DisagregateIdentifiers = disaggregateIdentifiers;

            try
            {
                lisBLPackage = blPackageDAL.Select(blPackageFinder);
            }
            catch (Exception ex)
            {
                // Rolls back whatever transaction the shared mapper holds, then wraps the error
                // with its tier, class and method text and the original message.
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BLPackageDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            // The DALs and both finders are created once and reused for every package; each pass
            // overwrites IdBLPackage before it queries.
            PackageIdentifierDAL packageIdentifierDAL              = new PackageIdentifierDAL();
            PackageContentDAL packageContentDAL                    = new PackageContentDAL();
            PackageContentFinder packageContentFinder              = new PackageContentFinder();
            PackageIdentifierFinder packageIdentifierFinder        = new PackageIdentifierFinder();
            
            try
            {
                for (int i = 0; i < lisBLPackage.Count; i++)
                {
                    packageContentFinder.IdBLPackage = lisBLPackage[i].IdBLPackage;
                    lisBLPackage[i].LstPackageContent = packageContentDAL.Select(packageContentFinder);

                    packageIdentifierFinder.IdBLPackage = lisBLPackage[i].IdBLPackage;

                    // In disaggregated mode each row stands for one identifier. The identifier
                    // query is narrowed to that row's id, and its loose count is forced to 1 so
                    // totals count one unit per row.
                    if (disaggregateIdentifiers.Equals(true))
                    {
                        packageIdentifierFinder.IdPackageIdentifier = lisBLPackage[i].IdPackageIdentifier;
                        lisBLPackage[i].BulkQuantity = 1;
                    } 
                    
                    lisBLPackage[i].LstPackageIdentifier = packageIdentifierDAL.Select(packageIdentifierFinder);
                }
            }
            catch (SupplyTrackException ex)
            {
                // Application exceptions pass through without a rollback; any other failure rolls
                // back and is wrapped with location text below.
                throw ex;
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BLPackageDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch            

            return lisBLPackage;
        }

        #endregion

        #region Inserts

        /// <summary>
        /// Create a new packages
        /// </summary>
        /// <param name="packageSettings"></param>
        /// <param name="lstIdPackingListDetail"></param>
        /// <param name="lstIdBLPackage"></param>
        /// <returns>The id of the new package</returns>
        public int CreatePackages(PackageSettings packageSettings, IList<String> lstIdPackingListDetail, IList<String> lstIdBLPackage, int idPackingList)
        {
            // Two string lists drive this method. A detail entry reads "detailId,a,b": a of "0"
            // drops it, a / b is one candidate for the number of new packages, and b is also the
            // per-package quantity recorded on relations and taken off the detail. A package entry
            // reads "blPackageId,identifier,qty,qtyPerPackage": qty of "0" drops it, identifier
            // "0" means the package's top-level identifiers, and qty / qtyPerPackage is another
            // candidate count. The new BLPackage id is returned.
            PackingListDetail packingListDetail = new PackingListDetail();
            PackageIdentifier packageIdentifier = new PackageIdentifier();
            PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
            IList<PackageIdentifier> lisPackageIdentifier;
            String[] splitPackLisDetail;

            // Validation runs before the transaction starts. Dropped entries are removed from the
            // caller's own list, and i steps back so the entry that moves into slot i is not
            // skipped.
            for (int i = 0; i < lstIdPackingListDetail.Count; i++)
            {
                String packLisDetail = lstIdPackingListDetail[i];
                splitPackLisDetail = packLisDetail.Split(',');
                if (splitPackLisDetail[1] == "0")
                {
                    lstIdPackingListDetail.RemoveAt(i);
                    i--;
                }
                else
                {
                    packingListDetail = SelectPackingListDetail(int.Parse(splitPackLisDetail[0]));
                    // A detail already at a YMS location or marked received rejects the whole call
                    // with a validation exception before anything is written.
                    if (packingListDetail.IdYMSLocation > 0)
                    {
                        throw new SupplyTrackValidationException("1BLL197");
                    }
                    if (packingListDetail.Recibida)
                    {
                        throw new SupplyTrackValidationException("1BLL198");
                    }
                }
            }

            // The same pass for package entries: those with quantity "0" are removed in place, and
            // the rest are checked for location and reception.
            for (int i = 0; i < lstIdBLPackage.Count; i++)
            {
                String blPackage = lstIdBLPackage[i];
                splitPackLisDetail = blPackage.Split(',');
                if (splitPackLisDetail[2] == "0")
                {
                    lstIdBLPackage.RemoveAt(i);
                    i--;
                }
                else
                {
                    // Identifier "0" checks every identifier of the package with IdIdentifierP 0.
                    // Any other value is looked up as an identifier id and checked on its own.
                    if (splitPackLisDetail[1] == "0")
                    {
                        packageIdentifierFinder.IdIdentifierP = 0;
                        packageIdentifierFinder.IdBLPackage = int.Parse(splitPackLisDetail[0]);
                        lisPackageIdentifier = SelectPackageIdentifier(packageIdentifierFinder);
                        foreach (PackageIdentifier pa in lisPackageIdentifier)
                        {
                            if (pa.IdYMSLocation > 0)
                            {
                                throw new SupplyTrackValidationException("1BLL197");
                            }
                            if (pa.Recived)
                            {
                                throw new SupplyTrackValidationException("1BLL198");
                            }
                        }
                    }
                    else
                    {
                        packageIdentifier = SelectPackageIdentifier(int.Parse(splitPackLisDetail[1]));
                        if (packageIdentifier.IdYMSLocation > 0)
                        {
                            throw new SupplyTrackValidationException("1BLL197");
                        }
                        if (packageIdentifier.Recived)
                        {
                            throw new SupplyTrackValidationException("1BLL198");
                        }
                    }
                }
            }

            try
            {
                // From here on, every write shares one transaction on the mapper. It is committed
                // only after the last invoice/order link is inserted.
                this.mapper.BeginTransaction();

                String strIdBLPackage = string.Empty;
                String strIdPackageIdentifier = string.Empty;
                String strIdPackingListDetail = string.Empty;
                // These are parallel arrays. Index i of the package arrays matches entry i of
                // lstIdBLPackage, and index i of the detail arrays matches entry i of
                // lstIdPackingListDetail, both counted after the zero entries were removed.
                int[] lstIdBLP = new int[lstIdPackingListDetail.Count];
                int[] selectedBlPackages = new int[lstIdBLPackage.Count];
                string[] selectedPackageIdentifiers = new string[lstIdBLPackage.Count];
                decimal[] quantitySelectedPackages = new decimal[lstIdBLPackage.Count];
                decimal[] quantityUnitSelectedPackages = new decimal[lstIdBLPackage.Count];
                decimal[] unitWeightDetailPackingList = new decimal[lstIdPackingListDetail.Count];
                decimal[] qtyCUMDetailPackingList = new decimal[lstIdPackingListDetail.Count];
                int maxLevel = 1;

                for (int i = 0; i < lstIdBLPackage.Count; i++)
                {
                    String packLisDetail = lstIdBLPackage[i];
                    splitPackLisDetail = packLisDetail.Split(',');
                    // strIdBLPackage collects the package ids as "7,8" for the level query below;
                    // the numeric fields are parsed into the arrays at the same index.
                    strIdBLPackage = strIdBLPackage + splitPackLisDetail[0].ToString();
                    strIdPackageIdentifier = strIdPackageIdentifier + splitPackLisDetail[1].ToString();
                    selectedBlPackages[i] = int.Parse(splitPackLisDetail[0].ToString());
                    selectedPackageIdentifiers[i] = splitPackLisDetail[1].ToString();
                    quantitySelectedPackages[i] = decimal.Parse(splitPackLisDetail[2].ToString());
                    quantityUnitSelectedPackages[i] = decimal.Parse(splitPackLisDetail[3].ToString());

                    if (!i.Equals(lstIdBLPackage.Count - 1))
                    {
                        strIdBLPackage = strIdBLPackage + ",";
                        strIdPackageIdentifier = strIdPackageIdentifier + ",";
                    }
                }

                for (int i = 0; i < lstIdPackingListDetail.Count; i++)
                {
                    String packLisDetail = lstIdPackingListDetail[i];
                    splitPackLisDetail = packLisDetail.Split(',');
                    // The detail ids are kept both as a joined string and as integers in lstIdBLP,
                    // which the weight, relation and quantity steps index by position.
                    strIdPackingListDetail = strIdPackingListDetail + splitPackLisDetail[0];
                    lstIdBLP[i] = int.Parse(splitPackLisDetail[0]);
                    if (!i.Equals(lstIdPackingListDetail.Count - 1)) strIdPackingListDetail = strIdPackingListDetail + ",";

                    unitWeightDetailPackingList[i] = decimal.Parse(splitPackLisDetail[1].ToString());
                    qtyCUMDetailPackingList[i] = decimal.Parse(splitPackLisDetail[2].ToString());
                } // Fin del for i

                BLPackageDAL blPackageDAL = new BLPackageDAL();
                BLPackageFinder blPackageFinder = new BLPackageFinder();
                IList<BLPackage> lisPackageContainer = new List<BLPackage>();
                // With MaxLevel set, the first returned row's Level is taken as the deepest level
                // among the selected packages.
                blPackageFinder.MaxLevel = true;
                blPackageFinder.Culture = this.culture;
                blPackageFinder.LstIdBLPackage = strIdBLPackage;
                // With no package entries the query is skipped, lisPackageContainer stays empty,
                // and the new package is level 1.
                if (strIdBLPackage.Length > 0)
                {
                    try
                    {
                        lisPackageContainer = blPackageDAL.Select(blPackageFinder);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BLPackageDAL; Method:CreatePackages;\n" + ex.Message);
                    } // Fin del catch 
                } // Fin del if
                else maxLevel = 1;

                if (lisPackageContainer.Count > 0)
                {
                    // The new package sits one level above its deepest content: contents at level
                    // 2 make a level 3 package. A result above 5 is rejected with a validation
                    // exception, which the outer catch rethrows as it is.
                    maxLevel = lisPackageContainer[0].Level + 1;
                    if (maxLevel > 5)
                    {
                        throw new SupplyTrackValidationException("1BLL171");
                    }
                }

                // The count starts at int.MaxValue so the first ratio always replaces it; the
                // smallest ratio across all entries becomes the number of new packages.
                decimal minPackageQuantity = new decimal(int.MaxValue);

                for (int i = 0; i < quantitySelectedPackages.Length; i++)
                {
                    // Example: package entry "7,0,6,2" gives 6 / 2 = 3 and detail entry "5,20,4"
                    // gives 20 / 4 = 5, so 3 packages are built. The value is truncated when it is
                    // cast to int later, so 3.5 becomes 3.
                    if (quantitySelectedPackages[i] / quantityUnitSelectedPackages[i] < minPackageQuantity)
                    {
                        minPackageQuantity = quantitySelectedPackages[i] / quantityUnitSelectedPackages[i];
                    }
                } // Fin del for i

                for (int i = 0; i < qtyCUMDetailPackingList.Length; i++)
                {
                    if (unitWeightDetailPackingList[i] / qtyCUMDetailPackingList[i] < minPackageQuantity)
                    {
                        minPackageQuantity = unitWeightDetailPackingList[i] / qtyCUMDetailPackingList[i];
                    }
                } // Fin del for i

                // INSERCION DEL NUEVO PACKAGESETTING

                PackageSettingsDAL packageSettingsDAL = new PackageSettingsDAL();
                int newPackageSettingId = -1;
                // SettingNumber 0 marks this settings row as one made for this package.
                // DeletePackages deletes settings with SettingNumber 0 together with their
                // package.
                packageSettings.SettingNumber = 0;
                packageSettings.Level = maxLevel;
                try
                {
                    // The new settings id becomes the new package's IdPackageSetting below.
                    newPackageSettingId = packageSettingsDAL.Insert(packageSettings);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackageSettingsDAL; Method:CreatePackages;\n" + ex.Message);
                } // Fin del catch

                // INSERCION DEL NUEVO BLPACKAGE

                decimal packingWeightDPL = new decimal(0.0);
                decimal containerWeightNB = new decimal(0.0);
                decimal containerWeightGB = new decimal(0.0);

                PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
                packingListDetail = new PackingListDetail();
                PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();

                BLPackageDAL auxBlPackageDAL = new BLPackageDAL();
                BLPackage auxBlPackage = new BLPackage();

                try
                {
                    // Net weight adds, for each detail, its per-package quantity times the unit
                    // weight from the database, and for each enclosed package, qtyPerPackage times
                    // its net weight. Gross uses the enclosed gross weights plus the settings'
                    // PackageWeight. Example: detail 4 × 2.5 = 10, one package 2 × net 8 / gross
                    // 9, PackageWeight 1.5: net 26, gross 29.5.
                    for (int i = 0; i < lstIdPackingListDetail.Count; i++)
                    {
                        packingListDetailFinder.IdPackingListDetail = lstIdBLP[i];
                        packingListDetail = packingListDetailDAL.Select(packingListDetailFinder)[0];
                        packingWeightDPL = packingWeightDPL + (qtyCUMDetailPackingList[i] * packingListDetail.UnitWeight);
                    } // Fin del for i

                    for (int i = 0; i < selectedBlPackages.Length; i++)
                    {
                        // After this loop auxBlPackage holds the last selected package read here.
                        auxBlPackage = blPackageDAL.Select(selectedBlPackages[i]);
                        containerWeightNB = containerWeightNB + (quantityUnitSelectedPackages[i] * auxBlPackage.NetWeight);
                        containerWeightGB = containerWeightGB + (quantityUnitSelectedPackages[i] * auxBlPackage.GrossWeight);
                    } // Fin del for i
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BLPackageDAL; Method:CreatePackages;\n" + ex.Message);
                } // Fin del catch

                // The new package is built on that same object, so fields not set below keep the
                // last selected package's values. With no package selected it is the fresh
                // BLPackage created above.
                BLPackage blPackage = auxBlPackage;
                blPackage.IdPackingList = idPackingList;
                // Quantity and BulkQuantity both start at the truncated package count, since none
                // of the new packages is inside another package yet.
                blPackage.Quantity = (int)minPackageQuantity;
                blPackage.IdPackageSetting = newPackageSettingId;
                blPackage.BulkQuantity = (int)minPackageQuantity;
                blPackage.NetWeight = packingWeightDPL + containerWeightNB;
                blPackage.GrossWeight = packingWeightDPL + containerWeightGB + packageSettings.PackageWeight;

                int newBlPackageId = -1;
                try
                {
                    // The returned id links the identifiers, content rows and relation rows
                    // created in the steps that follow.
                    newBlPackageId = blPackageDAL.Insert(blPackage);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BLPackageDAL; Method:CreatePackages;\n" + ex.Message);
                } // Fin del catch

                // INSERCION DE LOS PACKAGE IDENTIFIERS

                PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
                packageIdentifier = new PackageIdentifier();
                int[] newPackageIdentifierIds = new int[(int)minPackageQuantity];
                // Identifiers are numbered from StartsIn: prefix "P", StartsIn 10 and 3 packages
                // give P10, P11, P12. One PackageIdentifier object is reused for every insert, and
                // fullNumber keeps each number for the parent links below.
                int iid = packageSettings.StartsIn;
                string[] fullNumber = new string[(int)minPackageQuantity];

                try
                {
                    for (int i = 0; i < (int)minPackageQuantity; i++, iid = iid + 1)
                    {
                        packageIdentifier.Number = packageSettings.Prefix + iid;
                        packageIdentifier.FullNumber = packageSettings.Prefix + iid;
                        fullNumber[i] = packageSettings.Prefix + iid;
                        packageIdentifier.IdBLPackage = newBlPackageId;
                        packageIdentifier.InEquipment = true;
                        // Each Insert returns a new id; newPackageIdentifierIds[i] is the parent
                        // id used for the adoption pass and the detail relations.
                        newPackageIdentifierIds[i] = packageIdentifierDAL.Insert(packageIdentifier);                        
                    } // Fin del for i
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackageIdentifierDAL; Method:CreatePackages;\n" + ex.Message);
                } // Fin del catch

                // ACTUALIZACION DE LOS PACKAGE IDENTIFIERS

                try
                {
                    packageIdentifierFinder = new PackageIdentifierFinder();

                    // Each new identifier i adopts qtyPerPackage identifiers from every selected
                    // package. Their IdIdentifierP becomes i's id, they are set inactive, and
                    // their FullNumber gains i's number: "B3" under P10 becomes "P10 / B3".
                    for (int i = 0; i < newPackageIdentifierIds.Length; i++)
                    {
                        for (int j = 0; j < selectedBlPackages.Length; j++)
                        {
                            // For a whole package the query asks for identifiers with
                            // IdIdentifierP 0. Those adopted in an earlier pass now carry a parent
                            // id, so each pass takes the next free ones: with 6 free identifiers
                            // and 2 per package, P10, P11 and P12 get 2 each.
                            if (selectedPackageIdentifiers[j] == "0")
                            {
                                packageIdentifierFinder.IdIdentifierP = 0;
                                packageIdentifierFinder.IdBLPackage = selectedBlPackages[j];
                                lisPackageIdentifier = packageIdentifierDAL.Select(packageIdentifierFinder);

                                for (int k = 0; k < quantityUnitSelectedPackages[j]; k++)
                                {
                                    packageIdentifier = lisPackageIdentifier[k];
                                    packageIdentifier.IdIdentifierP = newPackageIdentifierIds[i];
                                    packageIdentifier.Active = false;
                                    // The parent's number is put in front of the child's existing
                                    // FullNumber, so deeper nesting builds chains such as "C1 /
                                    // P10 / B3".
                                    packageIdentifier.FullNumber = fullNumber[i] + " / " + packageIdentifier.FullNumber;
                                    packageIdentifierDAL.Update(packageIdentifier);
                                } // Fin del for k
                            } // Fin del if
                            else
                            {
                                // A specific identifier is found by its package and Number, and
                                // the first match is re-parented.
                                packageIdentifierFinder.IdBLPackage = selectedBlPackages[j];
                                packageIdentifierFinder.Number = selectedPackageIdentifiers[j];
                                packageIdentifier = packageIdentifierDAL.Select(packageIdentifierFinder)[0];
                                packageIdentifier.IdIdentifierP = newPackageIdentifierIds[i];
                                packageIdentifier.Active = false;
                                packageIdentifier.FullNumber = fullNumber[i] + " / " + packageIdentifier.FullNumber;
                                packageIdentifierDAL.Update(packageIdentifier);
                            } // Fin del else
                        } // Fin del for j
                    } // Fin del for i
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackageIdentifierDAL; Method:CreatePackages;\n" + ex.Message);
                } // Fin del catch

                // ACTUALIZACION DE LOS BULKQUANTITY DE LOS BLPACKAGES

                try
                {
                    BLPackage tempBLPackage = new BLPackage();

                    for (int i = 0; i < selectedBlPackages.Length; i++)
                    {
                        try
                        {
                            // Each selected package is read again, so the decrement is applied to
                            // its stored loose count.
                            tempBLPackage = blPackageDAL.Select(selectedBlPackages[i]);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BLPackageDAL; Method:Select;\n" + ex.Message);
                        } // Fin del catch

                        // Each selected package loses new-package Quantity × qtyPerPackage from
                        // its loose count: 3 new packages taking 2 each lower BulkQuantity by 6.
                        tempBLPackage.BulkQuantity = tempBLPackage.BulkQuantity - (blPackage.Quantity * (int)quantityUnitSelectedPackages[i]);

                        try
                        {
                            blPackageDAL.Update(tempBLPackage);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BLPackageDAL; Method:Update;\n" + ex.Message);
                        } // Fin del catch
                    } // Fin del for i
                }
                catch (Exception ex)
                {
                    // Errors from this block are wrapped as SupplyTrackUnhandledException with the
                    // connection, login and current request URL.
                    throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
                } // Fin del catch

                // INSERCION DEL RELPACKAGEIDENTIFIERPACKINGLISTDETAIL

                RelPackageIdentifierPackingListDetailDAL RelPackageIdentifierPackingListDetailDAL = new RelPackageIdentifierPackingListDetailDAL();
                RelPackageIdentifierPackingListDetail relPackageIdentifierPackingListDetail = new RelPackageIdentifierPackingListDetail();

                try
                {
                    // One relation row is written per new identifier and detail line, each with
                    // that line's per-package quantity: 3 identifiers and 2 lines give 6 rows.
                    for (int i = 0; i < newPackageIdentifierIds.Length; i++)
                    {
                        for (int j = 0; j < lstIdBLP.Length; j++)
                        {
                            relPackageIdentifierPackingListDetail.IdPackageIdentifier = newPackageIdentifierIds[i];
                            relPackageIdentifierPackingListDetail.IdPackingListDetail = lstIdBLP[j];
                            relPackageIdentifierPackingListDetail.QtyCUM = qtyCUMDetailPackingList[j];
                            RelPackageIdentifierPackingListDetailDAL.Insert(relPackageIdentifierPackingListDetail);
                        } // Fin del for j
                    } // Fin del for i
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:RelPackageIdentitifierPackingListDetailDAL; Method:CreatePackages;\n" + ex.Message);
                } // Fin del catch

                // INSERCION DEL PACKAGECONTENT Y SU RELACION CON FACTURA Y ORDEN

                PackageContentDAL packageContentDAL                   = new PackageContentDAL();
                PackageContentFinder packageContentFinder             = new PackageContentFinder();
                IList<PackageContent> lisPackageContent                 = new List<PackageContent>();
                BLPackage containerBLPackage                          = new BLPackage();
                RelFinder relFinder                                   = new RelFinder();
                IList<RelPackageContentInvoiceOrder> lisRelPCIO;

                try
                {
                    // Content rows of each selected package are copied into the new package. The
                    // level fields matching maxLevel - 1 record how many of the enclosed package's
                    // type make up one new package.
                    for (int i = 0; i < selectedBlPackages.Length; i++)
                    {
                        packageContentFinder.IdBLPackage = selectedBlPackages[i];
                        lisPackageContent = packageContentDAL.Select(packageContentFinder);

                        foreach (PackageContent packCont in lisPackageContent)
                        {
                            // maxLevel 2 fills the level 1 fields, and so on up to maxLevel 5,
                            // which fills level 4. Other values leave the level fields as they
                            // were read.
                            switch (maxLevel)
                            {
                                case 2:
                                    packCont.Level1Quantity = (int)quantityUnitSelectedPackages[i];
                                    blPackageFinder.IdBLPackage = selectedBlPackages[i];
                                    // The enclosed package is read again through the reused finder
                                    // to get its IdPackageType.
                                    containerBLPackage = blPackageDAL.Select(blPackageFinder)[0];
                                    packCont.IdLevel1Package = containerBLPackage.IdPackageType;
                                    break;

                                case 3:
                                    packCont.Level2Quantity = (int)quantityUnitSelectedPackages[i];
                                    blPackageFinder.IdBLPackage = selectedBlPackages[i];
                                    containerBLPackage = blPackageDAL.Select(blPackageFinder)[0];
                                    packCont.IdLevel2Package = containerBLPackage.IdPackageType;
                                    break;

                                case 4:
                                    packCont.Level3Quantity = (int)quantityUnitSelectedPackages[i];
                                    blPackageFinder.IdBLPackage = selectedBlPackages[i];
                                    containerBLPackage = blPackageDAL.Select(blPackageFinder)[0];
                                    packCont.IdLevel3Package = containerBLPackage.IdPackageType;
                                    break;

                                case 5:
                                    packCont.Level4Quantity = (int)quantityUnitSelectedPackages[i];
                                    blPackageFinder.IdBLPackage = selectedBlPackages[i];
                                    containerBLPackage = blPackageDAL.Select(blPackageFinder)[0];
                                    packCont.IdLevel4Package = containerBLPackage.IdPackageType;
                                    break;
                            } // Fin del switch

                            // The invoice/order links are read with the old content id before
                            // Insert overwrites IdPackageContent with the copy's id. In the other
                            // order the lookup would search the copy, which has no links yet.
                            relFinder.MainId = packCont.IdPackageContent;
                            lisRelPCIO = SelectRelPackageContentInvoiceOrder(relFinder);
                            packCont.IdBLPackage = newBlPackageId;
                            packCont.IdPackageContent = packageContentDAL.Insert(packCont);
                            foreach (RelPackageContentInvoiceOrder relCII in lisRelPCIO)
                            {
                                relCII.IdPackageContent = packCont.IdPackageContent;
                                // Each copied link keeps its invoice, order and release and now
                                // points at the copied content row.
                                InsertRelPackageContentInvoiceOrder(relCII);
                            } // Fin del foreach
                        } // Fin del foreach
                    }
                    packingListDetailFinder = new PackingListDetailFinder();
                    FacturaDetalle facturaDetalle = new FacturaDetalle();
                    OrdenDetalle ordenDetalle = new OrdenDetalle();
                    PackageContent packCont2 = new PackageContent();
                    RelPackageContentInvoiceOrder relCII2 = new RelPackageContentInvoiceOrder();

                    // Each detail line loses per-package quantity × package count from its
                    // unpackaged quantity (4 × 3 = 12). It also gets a content row in the new
                    // package, linked to its invoice, order and release.
                    for (int i = 0; i < lstIdBLP.Length; i++)
                    {
                        packingListDetailFinder.IdPackingListDetail = lstIdBLP[i];
                        packingListDetail = packingListDetailDAL.Select(packingListDetailFinder)[0];
                        packingListDetail.QtyWhitoutPackage = packingListDetail.QtyWhitoutPackage - (qtyCUMDetailPackingList[i] * (int)minPackageQuantity);
                        packingListDetailDAL.Update(packingListDetail);

                        // packCont2 and relCII2 are reused across lines; the fields they use are
                        // set again on each pass before they are inserted.
                        packCont2.IdBLPackage = newBlPackageId;
                        packCont2.IdPart = packingListDetail.IdPart;
                        packCont2.IdModel = packingListDetail.IdModel;
                        packCont2.IdSupplier = packingListDetail.IdSupplier;
                        packCont2.IdCustomer = packingListDetail.IdCustomer;
                        packCont2.Description = packingListDetail.PartModelDescription;
                        packCont2.QtyCUM = qtyCUMDetailPackingList[i];
                        packCont2.IdCUM = packingListDetail.IdCUM;
                        packCont2.IdPackageContent = packageContentDAL.Insert(packCont2);

                        // The invoice and order header ids come from the detail's invoice and
                        // order lines, read through the helpers below.
                        facturaDetalle = SelectFacturaDetalle(packingListDetail.IdInvoiceDetail);
                        ordenDetalle = SelectOrdenDetalle(packingListDetail.IdOrderDetail);

                        relCII2.IdPackageContent = packCont2.IdPackageContent;
                        relCII2.IdInvoice = facturaDetalle.IdFactura;
                        relCII2.IdOrder = ordenDetalle.IdOrden;
                        relCII2.IdRelease = packingListDetail.IdRelease;
                        InsertRelPackageContentInvoiceOrder(relCII2);
                    } // Fin del for
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackingListDetailDAL; Method:CreatePackages;\n" + ex.Message);
                } // Fin del catch

                // The commit happens only after every step succeeded; the caller gets the new
                // package id.
                this.mapper.CommitTransaction();

                return newBlPackageId;
            }
            catch (SupplyTrackException ex)
            {
                // Application exceptions are rethrown as they are; other failures roll back the
                // transaction and are wrapped with login and request details.
                throw ex;
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            } // Fin del catch
        }

        /// <summary>
        /// Packs one packing list detail into a chain of nested levels, one BLPackage per settings
        /// entry in list order: the first holds the goods, and each later one holds whole packages
        /// of the previous level. Returns the new BLPackage ids in level order. It stops early when
        /// a level cannot be filled even once, and on any exception inside the transaction it rolls
        /// back and returns the ids gathered so far instead of throwing.
        /// </summary>
        public List<int> CreatePackages(int idPackingListDetail, decimal packageQuantity, IList<PackageSettings> lstPackageSettings)
        {
            //Objetos
            PackageSettingsDAL packageSettingsDAL = new PackageSettingsDAL();
            // Every DAL here is bound to the shared mapper, so all the writes join the transaction
            // begun below.
            packageSettingsDAL.Map = this.mapper;

            BLPackageDAL blPackageDAL = new BLPackageDAL();
            blPackageDAL.Map = this.mapper;

            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = this.mapper;

            RelPackageIdentifierPackingListDetailDAL relPackageIdentifierPackingListDetailDAL = new RelPackageIdentifierPackingListDetailDAL();
            relPackageIdentifierPackingListDetailDAL.Map = this.mapper;

            PackageContentDAL packageContentDAL = new PackageContentDAL();
            packageContentDAL.Map = this.mapper;

            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = this.mapper;

            PartModelSerialNumberDAL partModelSerialNumberDAL = new PartModelSerialNumberDAL();
            partModelSerialNumberDAL.Map = this.mapper;

            RelPackageIdentifierSerialNumberDAL relPackageIdentifierSerialNumberDAL = new RelPackageIdentifierSerialNumberDAL();
            relPackageIdentifierSerialNumberDAL.Map = this.mapper;

            ParteDAL parteDAL = new ParteDAL();
            parteDAL.Map = this.mapper;

            ModeloDAL modeloDAL = new ModeloDAL();
            modeloDAL.Map = this.mapper;

            PackageContent packageContent = new PackageContent();
            PackageIdentifier packageIdentifier;
            RelPackageIdentifierPackingListDetail relPackageIdentifierPackingListDetail = new RelPackageIdentifierPackingListDetail();
            BLPackage blPackage = new BLPackage();
            PackingListDetail packingListDetail = new PackingListDetail();
            PartModelSerialNumberFinder partModelSerialNumberFinder = new PartModelSerialNumberFinder();
            RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber = new RelPackageIdentifierSerialNumber();
            Parte parte = new Parte();
            Modelo modelo = new Modelo();
            PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
            IList<PartModelSerialNumber> lisPartModelSerialNumber = new List<PartModelSerialNumber>();
            List<String> lisFullNumbers = new List<String>();
            List<int> lisIdBlPackageIdentifiers = new List<int>();
            List<int> lisIdblPackageByLevel = new List<int>();
            List<int> lisIdLastPackageIdentifiers = new List<int>();
            int newBlPackageId = 0;
            int newPackageIdentifierId = 0;
            bool firstLevel = false;
            bool dontContinue = false;
            int indexSerialNumber = 0;
            int numberPISN = 0;
            int quantityToEmpty = 0;
            decimal blPackageGrossWeights = new decimal(0);
            decimal blPackageNetWeights = new decimal(0);

            packingListDetailFinder.IdPackingListDetail = idPackingListDetail;
            // The detail, its invoice line and its order line are read before the transaction. The
            // invoice, order and release ids go into one relation object that is reused for every
            // content row created.
            packingListDetail = packingListDetailDAL.Select(packingListDetailFinder)[0];

            FacturaDetalle fd = this.SelectFacturaDetalle(packingListDetail.IdInvoiceDetail);
            OrdenDetalle od = this.SelectOrdenDetalle(packingListDetail.IdOrderDetail);
            RelPackageContentInvoiceOrder relPCIO = new RelPackageContentInvoiceOrder();
            relPCIO.IdInvoice = fd.IdFactura;
            relPCIO.IdOrder = od != null ? od.IdOrden : -1; // a line with no purchase order has no order line
            relPCIO.IdRelease = packingListDetail.IdRelease;

            // These validation failures throw before the transaction begins, so they reach the
            // caller as exceptions, unlike failures inside it.
            if (packingListDetail.IdYMSLocation > 0)
            {
                throw new SupplyTrackValidationException("1BLL197");
            }
            if (packingListDetail.Recibida)
            {
                throw new SupplyTrackValidationException("1BLL198");
            }

            try
            {
                // Everything from here on is in one transaction, committed on early exit or at the
                // end and rolled back by the catch.
                this.mapper.BeginTransaction();

                //Actualizar los identificadores como asociados a este detallepackinglist

                /*
                 * En cada iteracion se actualizan los PackageIdentifiers de los hijos y crea los padres,
                 * y tiene un id que la variable que siguiente nivel hace referencia.
                 */

                String prefix = "";
                int start = 1;
                // Each settings entry is reloaded from the database by id, but the caller's Prefix
                // and StartsIn replace the stored ones. The caller's list elements are replaced in
                // place.
                for (int i = 0; i < lstPackageSettings.Count; i++)
                {
                    prefix = lstPackageSettings[i].Prefix;
                    start = lstPackageSettings[i].StartsIn;
                    lstPackageSettings[i] = packageSettingsDAL.Select(lstPackageSettings[i].IdPackageSetting);
                    lstPackageSettings[i].Prefix = prefix;
                    lstPackageSettings[i].StartsIn = start;
                }

                for (int i = 0; i < lstPackageSettings.Count; i++)
                {
                    // numberPISN is 0 only before the first level, so the first pass loads the
                    // invoice line's serial numbers not yet sent. Later passes pack the previous
                    // level's package count instead of the goods.
                    if (numberPISN == 0)
                    {
                        firstLevel = true;
                        partModelSerialNumberFinder.IdInvoiceDetail = packingListDetail.IdInvoiceDetail;
                        partModelSerialNumberFinder.Sent = new Nullable<bool>(false);
                        lisPartModelSerialNumber = partModelSerialNumberDAL.Select(partModelSerialNumberFinder);
                    }
                    else
                    {
                        firstLevel = false;
                        packageQuantity = numberPISN;
                    }

                    // Only whole packages are counted: 100 units with capacity 12 give 8 boxes,
                    // and 8 boxes with capacity 4 give 2 pallets. A count of 0 commits what was
                    // built so far and returns it.
                    numberPISN = (int)(packageQuantity / lstPackageSettings[i].Capacity);

                    if (numberPISN == 0)
                    {
                        this.mapper.CommitTransaction();
                        return lisIdblPackageByLevel;
                    }

                    if (firstLevel)
                    {
                        // Only the packed units leave the detail's unpackaged quantity: 8 × 12 =
                        // 96 of 100, leaving 4.
                        packingListDetail.QtyWhitoutPackage = packingListDetail.QtyWhitoutPackage - ((decimal)numberPISN * lstPackageSettings[i].Capacity);

                        packingListDetailDAL.Update(packingListDetail);

                        // packageContent is one object reused at every level. Its part fields are
                        // set here once and the level fields below add up, so each level's content
                        // row also carries the lower levels' entries.
                        packageContent.IdPart = lstPackageSettings[i].IdPart;
                        packageContent.IdModel = lstPackageSettings[i].IdModel;
                        packageContent.IdSupplier = lstPackageSettings[i].IdSupplier;
                        packageContent.IdCustomer = lstPackageSettings[i].IdCustomer;
                        packageContent.Description = packingListDetail.PartModelDescription;
                        packageContent.QtyCUM = lstPackageSettings[i].Capacity;
                        packageContent.IdCUM = packingListDetail.IdCUM;
                    }

                    // A new BLPackage is created for every level, all on the same packing list as
                    // the detail.
                    blPackage = new BLPackage();
                    blPackage.IdPackingList = packingListDetail.IdPackingList;
                    blPackage.Quantity = numberPISN;
                    blPackage.IdPackageSetting = lstPackageSettings[i].IdPackageSetting;

                    // BulkQuantity counts the packages left loose after the next level packs whole
                    // groups: 10 boxes under capacity 4 leave 10 % 4 = 2. The last level keeps all
                    // of its packages loose.
                    if ((i + 1) < lstPackageSettings.Count)
                    {
                        blPackage.BulkQuantity = (int)((decimal)numberPISN % lstPackageSettings[i + 1].Capacity);
                    } else blPackage.BulkQuantity = numberPISN;

                    // Weights are for a single package of this level. Example: unit weight 0.5,
                    // capacity 12 and package weight 1 give net 6 and gross 7; a next level with
                    // capacity 4 and package weight 20 gives net 24 and gross 7 × 4 + 20 = 48.
                    if (firstLevel)
                    {
                        blPackage.NetWeight = packingListDetail.UnitWeight * lstPackageSettings[i].Capacity;
                        blPackageNetWeights = blPackage.NetWeight;
                        blPackage.GrossWeight = blPackage.NetWeight + lstPackageSettings[i].PackageWeight;
                        blPackageGrossWeights = blPackage.GrossWeight;
                    } else
                    {

                        blPackage.NetWeight = blPackageNetWeights * lstPackageSettings[i].Capacity;
                        blPackageNetWeights = blPackage.NetWeight;
                        blPackage.GrossWeight = (blPackageGrossWeights * lstPackageSettings[i].Capacity) + lstPackageSettings[i].PackageWeight;
                        blPackageGrossWeights = blPackage.GrossWeight;
                    }

                    // The new id is set on the content row and on every identifier of this level,
                    // and is added to the returned list at the end of the pass.
                    newBlPackageId = blPackageDAL.Insert(blPackage);

                    packageContent.IdBLPackage = newBlPackageId;

                    // The settings' Level picks which level fields record the capacity and package
                    // unit: Level 2 writes the level 1 fields, up to Level 5 writing level 4.
                    // Other levels write none.
                    switch (lstPackageSettings[i].Level)
                    {
                        case 2:
                            packageContent.Level1Quantity = (int)lstPackageSettings[i].Capacity;
                            packageContent.IdLevel1Package = lstPackageSettings[i].IdUMPackage;
                            break;

                        case 3:
                            packageContent.Level2Quantity = (int)lstPackageSettings[i].Capacity;
                            packageContent.IdLevel2Package = lstPackageSettings[i].IdUMPackage;
                            break;

                        case 4:
                            packageContent.Level3Quantity = (int)lstPackageSettings[i].Capacity;
                            packageContent.IdLevel3Package = lstPackageSettings[i].IdUMPackage;
                            break;

                        case 5:
                            packageContent.Level4Quantity = (int)lstPackageSettings[i].Capacity;
                            packageContent.IdLevel4Package = lstPackageSettings[i].IdUMPackage;
                            break;
                    }

                    // Each level gets its own content row, linked to the detail's invoice, order
                    // and release through the shared relation object.
                    packageContent.IdPackageContent = packageContentDAL.Insert(packageContent);
                    relPCIO.IdPackageContent = packageContent.IdPackageContent;
                    this.InsertRelPackageContentInvoiceOrder(relPCIO);

                    // Before the new identifiers are made, the previous level's identifier ids are
                    // copied as the pool of children to hand out.
                    if (!firstLevel)
                    {
                        lisIdLastPackageIdentifiers = new List<int>();
                        lisIdLastPackageIdentifiers.InsertRange(0, lisIdBlPackageIdentifiers);
                    }

                    lisIdBlPackageIdentifiers = new List<int>();

                    // FullNumber strings come from CreateFullNumbers, so they include the numbers
                    // of the higher-level packages; Number itself is only Prefix + (StartsIn + j).
                    lisFullNumbers = this.CreateFullNumbers(lstPackageSettings, i, numberPISN);
                    for (int j = 0; j < numberPISN; j++)
                    {
                        packageIdentifier = new PackageIdentifier();

                        packageIdentifier.IdBLPackage = newBlPackageId;
                        packageIdentifier.Number = lstPackageSettings[i].Prefix + (lstPackageSettings[i].StartsIn + j);
                        packageIdentifier.FullNumber = lisFullNumbers[j];
                        packageIdentifier.IdIdentifierP = 0;
                        packageIdentifier.InEquipment = true;
                        newPackageIdentifierId = packageIdentifierDAL.Insert(packageIdentifier);
                        lisIdBlPackageIdentifiers.Add(newPackageIdentifierId);

                        // Each higher-level identifier takes the next Capacity children from the
                        // front of the pool, parents them and sets them inactive. With 8 boxes and
                        // capacity 4, pallet 1 takes boxes 1–4 and pallet 2 takes boxes 5–8. Here
                        // indexSerialNumber only holds the child's id.
                        if (!firstLevel)
                        {
                            for (int k = 0; k < lstPackageSettings[i].Capacity; k++)
                            {
                                indexSerialNumber = lisIdLastPackageIdentifiers[0];
                                lisIdLastPackageIdentifiers.RemoveAt(0);
                                packageIdentifier = packageIdentifierDAL.Select(indexSerialNumber);
                                packageIdentifier.IdIdentifierP = newPackageIdentifierId;
                                packageIdentifier.Active = false;
                                packageIdentifierDAL.Update(packageIdentifier);
                            }
                        } else
                        {
                            //Insertar los RelPackageIdentifierPackingListDetail

                            relPackageIdentifierPackingListDetail.IdPackingListDetail = idPackingListDetail;
                            // First-level identifiers are tied to the detail, each with one
                            // package's capacity as its quantity.
                            relPackageIdentifierPackingListDetail.IdPackageIdentifier = newPackageIdentifierId;
                            relPackageIdentifierPackingListDetail.QtyCUM = lstPackageSettings[i].Capacity;
                            relPackageIdentifierPackingListDetailDAL.Insert(relPackageIdentifierPackingListDetail);

                            //Insertar los RelPackageIdentifierSerialNumber
                            bool continueWith = false;
                            int packageIdentifierNumber = 0;
                            // Serial numbers are given out in list order, up to numberPISN per
                            // identifier, starting where the previous identifier stopped, until
                            // the list runs out. With 8 boxes and 20 serials, boxes 1 and 2 get 8
                            // each, box 3 gets 4, and the rest get none.
                            while (!continueWith)
                            {
                                if (indexSerialNumber >= lisPartModelSerialNumber.Count || packageIdentifierNumber >= numberPISN)
                                {
                                    continueWith = true;
                                } else
                                {
                                    relPackageIdentifierSerialNumber.IdPackageIdentifier = newPackageIdentifierId;
                                    relPackageIdentifierSerialNumber.IdSerialNumber = lisPartModelSerialNumber[indexSerialNumber].IdSerialNumber;
                                    relPackageIdentifierSerialNumber.IdInvoiceDetail = lisPartModelSerialNumber[indexSerialNumber].IdInvoiceDetail;
                                    relPackageIdentifierSerialNumberDAL.Insert(relPackageIdentifierSerialNumber);
                                    indexSerialNumber++;
                                    packageIdentifierNumber++;
                                }
                            }
                        }
                    }

                    // The returned list gets this level's BLPackage id only after all its
                    // identifiers were written.
                    lisIdblPackageByLevel.Add(newBlPackageId);
                }
                this.mapper.CommitTransaction();
                return lisIdblPackageByLevel;
            }
            catch
            {
                // Failures inside the transaction are not rethrown: the transaction is rolled back
                // and the caller receives the list as it was filled up to that point.
                this.mapper.RollBackTransaction();
                return lisIdblPackageByLevel;
            }
        }

        /// <summary>
        /// Builds the FullNumber of each identifier at the given level, with the numbers of the
        /// packages that hold it at every higher level in front, joined with " / ". elements is the
        /// count at the starting level. Each higher level divides it by its capacity, and
        /// identifiers beyond the last full group get no prefix from that level.
        /// </summary>
        public List<String> CreateFullNumbers(IList<PackageSettings> lstPackageSettings, int level, int elements)
        {
            List<String> lisFullNumbers = new List<String>();
            int newElements = 0;
            int multiplyOr = 1;
            bool firstLevel = true;
            for (int i = level; i < lstPackageSettings.Count; i++)
            {
                // newElements is how many full packages the next level makes: 10 boxes with
                // capacity 4 give 2.
                if (!firstLevel) newElements = (int)((decimal)elements / lstPackageSettings[i].Capacity);

                // Trace with boxes "B" and pallets "P", both starting at 1, capacity 4 and 8
                // boxes: the first pass adds B1..B8. The second walks all 8 entries, with k
                // counting to 3 inside each group before h moves on, giving P1 / B1..P1 / B4 and
                // P2 / B5..P2 / B8.
                for (int j = 0, k = 0, h = 0; j < elements * multiplyOr; j++, k++)
                {
                    if (firstLevel)
                    {
                        lisFullNumbers.Add(lstPackageSettings[i].Prefix + (lstPackageSettings[i].StartsIn + k));
                    } else
                    {
                        // With 10 boxes, entries 9 and 10 reach h = 2, which is not below
                        // newElements 2, so they stay B9 and B10. This matches the 2 loose boxes
                        // kept in BulkQuantity.
                        if (h < newElements) lisFullNumbers[j] = lstPackageSettings[i].Prefix + (lstPackageSettings[i].StartsIn + h) + " / " + lisFullNumbers[j];
                    }
                    if ((decimal)k == (lstPackageSettings[i].Capacity * (decimal)multiplyOr) - 1 && !firstLevel)
                    {
                        h++;
                        k = -1;
                    }
                }
                // multiplyOr becomes the number of base entries per package at this level. A third
                // level of capacity 2 then groups 8 entries at a time: C1 / P1 / B1 through C1 /
                // P2 / B8.
                if (!firstLevel) { multiplyOr = multiplyOr * (int)lstPackageSettings[i].Capacity; elements = newElements; }
                firstLevel = false;
            }

            return lisFullNumbers;
        }

        /// <summary>
        /// Adds quantity units of one packing list detail to an existing package in one
        /// transaction. It links the package's first top-level identifier to the detail, adds a
        /// content row, raises both weights and lowers the detail's unpackaged quantity.
        /// </summary>
        public void AddToPackage(int idBLPackage, int idPackingListDetail, decimal quantity)
        {
            try
            {
                this.mapper.BeginTransaction();

                PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
                packingListDetailFinder.IdPackingListDetail = idPackingListDetail;
                PackingListDetail packingListDetail = this.SelectPackingListDetail(packingListDetailFinder)[0];

                // Both the detail and the target identifier must be neither at a YMS location nor
                // received. These validation exceptions are rethrown by the first catch, without
                // the rollback that the second catch performs.
                if (packingListDetail.IdYMSLocation > 0)
                {
                    throw new SupplyTrackValidationException("1BLL197");
                }
                if (packingListDetail.Recibida)
                {
                    throw new SupplyTrackValidationException("1BLL198");
                }

                PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
                packageIdentifierFinder.Culture = this.culture;
                packageIdentifierFinder.IdBLPackage = idBLPackage;
                packageIdentifierFinder.IdIdentifierP = 0;
                // Only the first identifier without a parent is linked to the detail, whatever the
                // package's quantity.
                PackageIdentifier packageIdentifier = this.SelectPackageIdentifier(packageIdentifierFinder)[0];

                if (packageIdentifier.IdYMSLocation > 0)
                {
                    throw new SupplyTrackValidationException("1BLL197");
                }
                if (packageIdentifier.Recived)
                {
                    throw new SupplyTrackValidationException("1BLL198");
                }

                RelPackageIdentifierPackingListDetail relationship = new RelPackageIdentifierPackingListDetail();
                relationship.IdPackageIdentifier = packageIdentifier.IdPackageIdentifier;
                relationship.IdPackingListDetail = idPackingListDetail;
                relationship.QtyCUM = quantity;
                this.InsertRelPackageIdentifierPackingListDetail(relationship);

                PackageContent packageContent = new PackageContent();
                packageContent.IdBLPackage = idBLPackage;
                packageContent.IdPart = packingListDetail.IdPart;
                packageContent.IdModel = packingListDetail.IdModel;
                packageContent.IdSupplier = packingListDetail.IdSupplier;
                packageContent.IdCustomer = packingListDetail.IdCustomer;
                packageContent.Description = packingListDetail.PartModelDescription;
                packageContent.QtyCUM = quantity;
                packageContent.IdCUM = packingListDetail.IdCUM;
                this.InsertPackageContent(packageContent);

                BLPackage blPackage = this.SelectBLPackage(idBLPackage);
                // Both weights grow by unit weight × quantity, for example 2.5 × 4 = 10; no
                // packaging weight is added here.
                blPackage.GrossWeight = blPackage.GrossWeight + (packingListDetail.UnitWeight * quantity);
                blPackage.NetWeight = blPackage.NetWeight + (packingListDetail.UnitWeight * quantity);
                this.UpdateBLPackage(blPackage);

                // The detail's unpackaged quantity drops by exactly the quantity added, so the
                // units are counted in the package instead of on the loose line.
                packingListDetail.QtyWhitoutPackage = packingListDetail.QtyWhitoutPackage - quantity;
                this.UpdatePackingListDetail(packingListDetail);

                this.mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            } // Fin del catch
        }

        #endregion

        #region SelectList

        /// <summary>
        /// Selecciona los paquetes por factura
        /// </summary>
        /// <param name="idPackingList"></param>
        /// <returns></returns>
        public IList<BLPackage> SelectPackages(int idPackingList)
        {
            // Lists the loose packages of one packing list. Each gets its top-level identifiers, a
            // linked detail id, a final location and its content rows with totals scaled to the
            // package count.
            IList<BLPackage> lisPackage = new List<BLPackage>();
            try
            {
                BLPackageDAL blPackageDAL = new BLPackageDAL();
                BLPackageFinder blPackageFinder = new BLPackageFinder();

                blPackageFinder.Culture = this.culture;
                blPackageFinder.IdPackingList = idPackingList;
                blPackageFinder.BulkPackage = true;

                try
                {
                    lisPackage = blPackageDAL.Select(blPackageFinder);
                }
                catch (Exception ex)
                {
                    this.mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BlPackageDAL; Method:SelectPackages;\n" + ex.Message);
                } // Fin del catch

                PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
                PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
                PackageIdentifier packageIdentifier = new PackageIdentifier();
                BLPackage finalLocation = new BLPackage();
                BLPackage blPackageAux;

                try
                {
                    foreach (BLPackage packa in lisPackage)
                    {
                        blPackageAux = packa;
                        // The finder is reused for each package; IdIdentifierP 0 limits the
                        // identifiers to those without a parent.
                        packageIdentifierFinder.IdBLPackage = blPackageAux.IdBLPackage;
                        packageIdentifierFinder.IdIdentifierP = 0;
                        blPackageAux.LstPackageIdentifier = packageIdentifierDAL.Select(packageIdentifierFinder);
                        // The detail id comes from the identifier that the DAL returns for the
                        // package's detail link; when none is found, the package keeps its current
                        // value.
                        packageIdentifier = packageIdentifierDAL.SelectPackageIdentifierPackingListDetail(packageIdentifierFinder);
                        if (packageIdentifier != null)
                        {
                            blPackageAux.IdPackingListDetail = packageIdentifier.IdPackingListDetail;
                        }
                        // The final location is copied only when the DAL finds one for the
                        // package.
                        finalLocation = blPackageDAL.SelectBLPackageFinalLocation(blPackageAux);
                        if (finalLocation != null)
                        {
                            blPackageAux.IdFinalLocation = finalLocation.IdFinalLocation;
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:packageIdentifierDAL; Method:SelectPackages;\n" + ex.Message);
                } // Fin del catch

                PackageContentDAL packageContentDAL = new PackageContentDAL();
                PackageContentFinder packageContentFinder = new PackageContentFinder();

                try
                {
                    foreach (BLPackage packa in lisPackage)
                    {
                        blPackageAux = packa;
                        packageContentFinder.IdBLPackage = blPackageAux.IdBLPackage;
                        packageContentFinder.Culture = this.culture;
                        blPackageAux.LstPackageContent = packageContentDAL.Select(packageContentFinder);

                        foreach (PackageContent packCont in blPackageAux.LstPackageContent)
                        {
                            // Content totals are scaled by the loose count when there is one, else
                            // by the full quantity: Total 12 with BulkQuantity 3 becomes 36.
                            packCont.Total = packCont.Total * (blPackageAux.BulkQuantity > 0 ? blPackageAux.BulkQuantity : blPackageAux.Quantity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackageContentDAL; Method:SelectPackages;\n" + ex.Message);
                } // Fin del catch
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }// Fin del catch

            return lisPackage;
        }

        /// <summary>
        /// Selecciona los packinqLists
        /// </summary>
        /// <param name="packingListFinder"></param>
        /// <returns></returns>
        private IList<PackingList> SelectPackingList(PackingListFinder packingListFinder)
        {
            // Like the other private helpers, this binds its DAL to the shared mapper and wraps
            // DAL errors with tier, class and method text plus the original message.
            PackingListDAL packingListDAL = new PackingListDAL();
            packingListDAL.Map = this.mapper;

            IList<PackingList> lisPackingList;

            try
            {
                lisPackingList = packingListDAL.Select(packingListFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:PackingListDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return lisPackingList;
        }

        /// <summary>
        /// Lists packages for YMS reception, either across every packing list of a BL master and
        /// equipment number or, when idBLMaster is 0 or less, for the single packing list given.
        /// Each package gets its content rows.
        /// </summary>
        public IList<BLPackage> SelectYMSPackage(int idBLMaster, string equipmentNumber, int idPackingList)
        {
            IList<BLPackage> lisPackage = new List<BLPackage>();
            try
            {
                PackingListFinder packingListFinder = new PackingListFinder();
                packingListFinder.IdBLMaster = idBLMaster;
                packingListFinder.EquipmentNumber = equipmentNumber;
                string plIds = string.Empty;
                if (idBLMaster > 0)
                {
                    IList<PackingList> lstPackingList = this.SelectPackingList(packingListFinder);
                    foreach (PackingList pl in lstPackingList)
                    {
                        // The ids are joined as "3,7," and the last character is then removed,
                        // giving "3,7".
                        plIds = plIds + pl.IdPackingList + ",";
                    }
                    plIds = plIds.Remove(plIds.Length - 1);
                }

                BLPackageDAL blPackageDAL = new BLPackageDAL();
                BLPackageFinder blPackageFinder = new BLPackageFinder();

                blPackageFinder.Culture = this.culture;
                if (idBLMaster > 0) blPackageFinder.LstIdPackingList = plIds;
                else blPackageFinder.IdPackingList = idPackingList;
                // The finder asks for disaggregated rows, loose packages and the YMS reception
                // view all at once.
                blPackageFinder.DisagregateIdentifiers = true;
                blPackageFinder.BulkPackage = true;
                blPackageFinder.YMSReception = true;

                try
                {
                    lisPackage = blPackageDAL.Select(blPackageFinder);
                }
                catch (Exception ex)
                {
                    this.mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BlPackageDAL; Method:SelectPackages;\n" + ex.Message);
                } // Fin del catch

                PackageContentDAL packageContentDAL = new PackageContentDAL();
                PackageContentFinder packageContentFinder = new PackageContentFinder();
                BLPackage blPackageAux = new BLPackage();

                try
                {
                    foreach (BLPackage packa in lisPackage)
                    {
                        blPackageAux = packa;
                        packageContentFinder.IdBLPackage = blPackageAux.IdBLPackage;
                        blPackageAux.LstPackageContent = packageContentDAL.Select(packageContentFinder);
                    }
                }
                catch (Exception ex)
                {
                    this.mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackageContentDAL; Method:Select;\n" + ex.Message);
                } // Fin del catch
            }
            catch (SupplyTrackException ex)
            {
                // The rollback runs only when the mapper has a session started, since this read
                // does not begin one itself.
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }// Fin del catch

            return lisPackage;
        }

        #endregion

        #region Update

        #endregion

        #region Delete

        /// <summary>
        /// Borra un package de los SliPackage.
        /// </summary>
        /// <param name="id">Identificador del SliPackage o del PackageIdentifier</param>
        public void Delete(int id, Boolean BLPackage_F_PackageId_T)
        {
            // The flag decides what id means. False deletes every top-level identifier of the
            // BLPackage with that id; true deletes one identifier and takes its package from it.
            // All the work runs in one transaction.
            try
            {
                int idBLPackage = 0;
                this.mapper.BeginTransaction();

                //Recuperar packageidentifiers asociados a los relPackageIdentifierPackingListDetail y 
                //recuperar el packingListDetail
                //modificar los packing list details (sumar la cantidad)

                //Hacer el delete de los packageCont y los packIden de inferiores niveles.

                PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
                if (!BLPackage_F_PackageId_T)
                {
                    packageIdentifierFinder.IdBLPackage = id;
                    packageIdentifierFinder.IdIdentifierP = 0;
                }
                else
                {
                    packageIdentifierFinder.IdPackageIdentifier = id;
                }
                IList<PackageIdentifier> lisPackageIdentifier = this.SelectPackageIdentifier(packageIdentifierFinder);

                if (!BLPackage_F_PackageId_T)
                {
                    idBLPackage = id;
                }
                else
                {
                    // The package id comes from the identifier itself. If no identifier is found,
                    // indexing fails and the general catch rolls back and wraps the error.
                    idBLPackage = lisPackageIdentifier[0].IdBLPackage;
                }

                this.DeletePackages(idBLPackage, lisPackageIdentifier);

                this.mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            } // Fin del catch
        }

        /// <summary>
        /// Deletes the given identifiers of one package and undoes what packing did. Links to
        /// detail lines and serial numbers are removed, the detail's unpackaged quantity is given
        /// back once, child identifiers are freed, and then the package is either deleted whole or
        /// shrunk. It relies on the caller's transaction, and a located or received identifier
        /// aborts before any write.
        /// </summary>
        private void DeletePackages(int idBLPackage, IList<PackageIdentifier> lisPackageIdentifier)
        {
            foreach (PackageIdentifier pa in lisPackageIdentifier)
            {
                if (pa.IdYMSLocation > 0)
                {
                    throw new SupplyTrackValidationException("1BLL197");
                }
                if (pa.Recived)
                {
                    throw new SupplyTrackValidationException("1BLL198");
                }
            }

            RelFinder relFinder = new RelFinder();
            PackingListDetail packingListDetail = new PackingListDetail();
            PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
            IList<PackageIdentifier> lisPackageIdentifier2 = null;
            BLPackage blPackage = new BLPackage();

            int valida = 0;
            // The links are read before they are deleted, because the quantity restore below needs
            // the detail lines they point to.
            foreach (PackageIdentifier packageIdentifier in lisPackageIdentifier)
            {
                relFinder.MainId = packageIdentifier.IdPackageIdentifier;
                IList<RelPackageIdentifierPackingListDetail> lisRelPackageIdentifierPackingListDetail = SelectRelPackageIdentifierPackingListDetail(relFinder);

                RelPackageIdentifierPackingListDetail relPackageIdentifierPackingListDetail = new RelPackageIdentifierPackingListDetail();
                relPackageIdentifierPackingListDetail.IdPackageIdentifier = packageIdentifier.IdPackageIdentifier;
                this.DeleteRelPackageIdentifierPackingListDetail(relPackageIdentifierPackingListDetail);

                RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber = new RelPackageIdentifierSerialNumber();
                relPackageIdentifierSerialNumber.IdPackageIdentifier = packageIdentifier.IdPackageIdentifier;
                this.DeleteRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumber);

                //Recuperar los packingListDetail y actualizar sus cantidades.
                packageIdentifierFinder = new PackageIdentifierFinder();
                // The children are found by IdIdentifierP equal to this identifier's id, while it
                // still exists.
                packageIdentifierFinder.IdIdentifierP = packageIdentifier.IdPackageIdentifier;
                lisPackageIdentifier2 = SelectPackageIdentifier(packageIdentifierFinder);

                PackageContentFinder packageContentFinder = new PackageContentFinder();
                PackageContentDAL packageContentDAL = new PackageContentDAL();
                packageContentDAL.Map = this.mapper;
                PackageContent packageContent = new PackageContent();

                foreach (RelPackageIdentifierPackingListDetail packingListDetailR in lisRelPackageIdentifierPackingListDetail)
                {
                    packingListDetail = SelectPackingListDetail(packingListDetailR.IdPackingListDetail);
                    packageContentFinder.IdPart = packingListDetail.IdPart;
                    packageContentFinder.IdModel = packingListDetail.IdModel;
                    packageContentFinder.IdBLPackage = idBLPackage;

                    // Takes the first content row of this package that matches the detail's part
                    // and model.
                    packageContent = packageContentDAL.Select(packageContentFinder)[0];

                    // valida is shared by all identifiers, so the unpackaged quantity is given
                    // back once per call, to the first detail reached, using the package's whole
                    // Quantity. Quantity 3 with Capacity 12 and Total 0 gives back 36; Total is
                    // used instead of Capacity when it is positive.
                    if (valida == 0)
                    {
                        BLPackageDAL blPackageDAL = new BLPackageDAL();
                        BLPackage blPackageTemp = new BLPackage();
                        blPackageTemp = blPackageDAL.Select(idBLPackage);

                        if (blPackageTemp != null && blPackageTemp.IdPackageSetting > 0)
                        {
                            PackageSettingsDAL packageSettingsDAL = new PackageSettingsDAL();
                            PackageSettings packageSetting = new PackageSettings();
                            packageSetting = packageSettingsDAL.Select(blPackageTemp.IdPackageSetting);
                            if (packageSetting.Total > new Decimal(0)) packingListDetail.QtyWhitoutPackage = packingListDetail.QtyWhitoutPackage + (blPackageTemp.Quantity * packageSetting.Total);
                            else packingListDetail.QtyWhitoutPackage = packingListDetail.QtyWhitoutPackage + (blPackageTemp.Quantity * packageSetting.Capacity);
                            UpdatePackingListDetail(packingListDetail);
                            valida++;
                        }
                    }
                }

                foreach (PackageIdentifier packageIdentifier2 in lisPackageIdentifier2)
                {
                    // Freed children get IdIdentifierP -1, become active again and lose the
                    // parent's number prefix, so "P10 / B3" becomes "B3". Each one raises its own
                    // package's BulkQuantity by 1, which reverses the decrement made when it was
                    // packed.
                    packageIdentifier2.IdIdentifierP = -1;
                    packageIdentifier2.Active = true;
                    if (packageIdentifier2.FullNumber != null) packageIdentifier2.FullNumber = packageIdentifier2.FullNumber.Replace(packageIdentifier.FullNumber + " / ", String.Empty);
                    UpdatePackageIdentifier(packageIdentifier2);

                    blPackage = SelectBLPackage(packageIdentifier2.IdBLPackage);
                    blPackage.BulkQuantity = blPackage.BulkQuantity + 1;
                    UpdateBLPackage(blPackage);
                }
            }

            PackageIdentifier packageIdentifier3 = new PackageIdentifier();

            if (lisPackageIdentifier.Count == 1)
            {
                packageIdentifier3.IdPackageIdentifier = lisPackageIdentifier[0].IdPackageIdentifier;
            } else
            {
                packageIdentifier3.IdBLPackage = idBLPackage;
                packageIdentifier3.IdIdentifierP = 0;
                packageIdentifier3.Number = "0";
            }

            foreach (PackageIdentifier packageIdentifier in lisPackageIdentifier)
            {
                // The identifiers are deleted physically, and only after their links were removed
                // and their children freed.
                this.DeletePackageIdentifier(packageIdentifier.IdPackageIdentifier);                
            }

            blPackage = SelectBLPackage(idBLPackage);

            // The package is removed whole when more than one identifier was deleted and
            // BulkQuantity equals Quantity, or when a single freed identifier of a one-unit
            // package was deleted. Otherwise only its counts shrink.
            if ((lisPackageIdentifier.Count > 1 && blPackage.BulkQuantity == blPackage.Quantity) || (lisPackageIdentifier.Count == 1 && lisPackageIdentifier[0].IdIdentifierP == -1 && blPackage.BulkQuantity == blPackage.Quantity && blPackage.Quantity == 1))
            {
                PackageContentFinder pcFinder = new PackageContentFinder();
                pcFinder.IdBLPackage = idBLPackage;
                IList<PackageContent> lisPackageContent = this.SelectPackageContent(pcFinder);

                RelPackageContentInvoiceOrder relPackageContentInvoiceOrderDelete = new RelPackageContentInvoiceOrder();
                foreach (PackageContent packageContent in lisPackageContent)
                {
                    relPackageContentInvoiceOrderDelete.IdPackageContent = packageContent.IdPackageContent;
                    // Invoice/order links are deleted before the content rows they reference, and
                    // content rows before the package.
                    this.PhysicalDeleteRelPackageContentInvoiceOrder(relPackageContentInvoiceOrderDelete);
                }

                PackageContent packageContentDelete = new PackageContent();
                packageContentDelete.IdBLPackage = idBLPackage;
                this.DeletePackageContent(packageContentDelete);

                // The package is read again before it is deleted, so its IdPackageSetting is still
                // known afterward.
                blPackage = SelectBLPackage(idBLPackage);
                this.DeleteBLPackage(idBLPackage);

                PackageSettings ps = SelectPackageSettings(blPackage.IdPackageSetting);

                // CreatePackages gives SettingNumber 0 to the settings it inserts for a new
                // package, so such settings are deleted together with the package.
                if (ps.SettingNumber == 0)
                {
                    this.DeletePackageSetting(ps.IdPackageSetting);
                }
            }
            else
            {
                blPackage = SelectBLPackage(idBLPackage);
                // Example: Quantity 5 and BulkQuantity 5 with one identifier deleted become 4 and
                // 4.
                blPackage.BulkQuantity = blPackage.BulkQuantity - lisPackageIdentifier.Count;
                blPackage.Quantity = blPackage.Quantity - lisPackageIdentifier.Count;
                UpdateBLPackage(blPackage);
            }
        }

        /// <summary>
        /// Each delete helper below binds a new DAL to the shared mapper, so it joins the open
        /// transaction, and wraps DAL errors with tier, class and method text.
        /// </summary>
        private void DeleteBLPackage(int idBLPackage)
        {
            BLPackageDAL blPackageDAL = new BLPackageDAL();
            blPackageDAL.Map = this.mapper;

            try
            {
                blPackageDAL.PhysicalDelete(idBLPackage);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BLPackageDAL; Method:PhysicalDelete;\n" + ex.Message);
            } // Fin del catch
        }

        private void DeleteRelPackageIdentifierPackingListDetail(RelPackageIdentifierPackingListDetail relPackageIdentifierPackingListDetail)
        {
            RelPackageIdentifierPackingListDetailDAL relPackageIdentifierPackingListDetailDAL = new RelPackageIdentifierPackingListDetailDAL();
            relPackageIdentifierPackingListDetailDAL.Map = this.mapper;

            try
            {
                // DeletePackages passes an object with only IdPackageIdentifier set.
                relPackageIdentifierPackingListDetailDAL.PhysicalDelete(relPackageIdentifierPackingListDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:RelPackageIdentifierPackingListDetailDAL; Method:PhysicalDelete;\n" + ex.Message);
            } // Fin del catch
        }

        private void DeleteRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber)
        {
            RelPackageIdentifierSerialNumberDAL relPackageIdentifierSerialNumberDAL = new RelPackageIdentifierSerialNumberDAL();
            relPackageIdentifierSerialNumberDAL.Map = this.mapper;

            try
            {
                relPackageIdentifierSerialNumberDAL.PhysicalDelete(relPackageIdentifierSerialNumber);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:PhysicalDelete;\n" + ex.Message);
            } // Fin del catch
        }

        private void DeletePackageIdentifier(int idPackageIdentifier)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = this.mapper;

            try
            {
                packageIdentifierDAL.PhysicalDelete(idPackageIdentifier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackageIdentifierDAL; Method:PhysicalDelete;\n" + ex.Message);
            } // Fin del catch
        }

        /// <summary>
        /// This overload passes the whole identifier object to the DAL; DeletePackages uses the id
        /// overload.
        /// </summary>
        private void DeletePackageIdentifier(PackageIdentifier packageIdentifier)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = this.mapper;

            try
            {
                packageIdentifierDAL.PhysicalDelete(packageIdentifier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackageIdentifierDAL; Method:PhysicalDelete;\n" + ex.Message);
            } // Fin del catch
        }

        private void DeletePackageContent(PackageContent packageContent)
        {
            PackageContentDAL packageContentDAL = new PackageContentDAL();
            packageContentDAL.Map = this.mapper;

            try
            {
                // DeletePackages passes an object carrying only IdBLPackage.
                packageContentDAL.PhysicalDelete(packageContent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackageContentDAL; Method:PhysicalDelete;\n" + ex.Message);
            } // Fin del catch
        }

        /// <summary>
        /// In this class it is called only for settings whose SettingNumber is 0.
        /// </summary>
        private void DeletePackageSetting(int idPackageSetting)
        {
            PackageSettingsDAL packageSettingsDAL = new PackageSettingsDAL();
            packageSettingsDAL.Map = this.mapper;

            try
            {
                packageSettingsDAL.PhysicalDelete(idPackageSetting);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackageSettingsDAL; Method:PhysicalDelete;\n" + ex.Message);
            } // Fin del catch
        }

        /// <summary>
        /// Takes an object carrying only IdPackageContent, as DeletePackages builds it.
        /// </summary>
        private void PhysicalDeleteRelPackageContentInvoiceOrder(RelPackageContentInvoiceOrder relPackageContentInvoiceOrder)
        {
            RelPackageContentInvoiceOrderDAL packageContentInvoiceOrderDAL = new RelPackageContentInvoiceOrderDAL();
            packageContentInvoiceOrderDAL.Map = this.mapper;

            try
            {
                packageContentInvoiceOrderDAL.PhysicalDelete(relPackageContentInvoiceOrder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:RelPackageContentInvoiceOrderDAL; Method:PhysicalDelete;\n" + ex.Message);
            } // Fin del catch
        }


        #endregion

        #region Cancellers

        #endregion

        #region Validations

        #endregion

        #region Warehouse Reports

        /// <summary>
        /// Get a list of BLPackages in stock
        /// </summary>
        /// <param name="finder">Allow filtering and sorting the result.</param>
        /// <returns>A list of BLPackage in stock.</returns>
        public IList<BLPackage> SelectBLPackagesInStock(BLPackageFinder finder)
        {
            // finder.InStock must have a value. It is read with .Value before the try, so a null
            // throws InvalidOperationException straight to the caller.
            IList<BLPackage> blPackages = null;
            PackageContentFinder contentFinder = new PackageContentFinder();
            PackageIdentifierFinder identifierFinder = new PackageIdentifierFinder();
            contentFinder.InStock = new Nullable<bool>(finder.InStock.Value);
            contentFinder.Culture = this.Culture;
            identifierFinder.Culture = this.Culture;

            // When listing stock, the identifier query is filtered with IdWWithdrawal and
            // IdCargoRelease set to 0.
            if(finder.InStock.Value)
            {
                identifierFinder.IdWWithdrawal = 0;
                identifierFinder.IdCargoRelease = 0;
            }

            // Only top-level identifiers are read, each with its serial numbers requested.
            identifierFinder.IdIdentifierP = 0;
            identifierFinder.WithSerialNumber = true;

            try
            {
                blPackages = this.SelectBLPackage(finder);
                // Both finders are reused; only IdBLPackage changes from one package to the next.
                foreach (BLPackage blPackage in blPackages)
                {
                    contentFinder.IdBLPackage = blPackage.IdBLPackage;
                    blPackage.LstPackageContent = this.SelectPackageContent(contentFinder);

                    identifierFinder.IdBLPackage = blPackage.IdBLPackage;
                    blPackage.LstPackageIdentifier = this.SelectPackageIdentifier(identifierFinder);
                }

                return blPackages;
            }
            catch (SupplyTrackException e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Get a list of BLPackages which have been invoiced
        /// </summary>
        /// <param name="finder">Allow filtering and sorting the result.</param>
        /// <returns>A list of BLPackages which have been invoiced.</returns>
        public IList<BLPackage> SelectInvoicedBLPackages(BLPackageFinder finder)
        {
            IList<BLPackage> blPackages = null;
            PackageContentFinder contentFinder = new PackageContentFinder();
            PackageIdentifierFinder identifierFinder = new PackageIdentifierFinder();
            contentFinder.Culture = this.Culture;
            // Content rows are filtered by the finder's service invoice detail and reception.
            // Identifiers use the same fixed filters as the in-stock list.
            contentFinder.IdServiceInvoiceDetail = finder.IdServiceInvoiceDetail;
            contentFinder.IdReception = finder.IdReception;
            identifierFinder.Culture = this.Culture;
            identifierFinder.IdWWithdrawal = 0;
            identifierFinder.IdCargoRelease = 0;
            identifierFinder.IdIdentifierP = 0;
            identifierFinder.WithSerialNumber = true;

            try
            {
                blPackages = this.SelectBLPackage(finder);

                foreach (BLPackage blPackage in blPackages)
                {
                    contentFinder.IdBLPackage = blPackage.IdBLPackage;
                    blPackage.LstPackageContent = this.SelectPackageContent(contentFinder);

                    identifierFinder.IdBLPackage = blPackage.IdBLPackage;
                    blPackage.LstPackageIdentifier = this.SelectPackageIdentifier(identifierFinder);
                }

                return blPackages;
            }
            catch (SupplyTrackException e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        #endregion

        #region Warehouse

        /// <summary>
        /// Lists packages waiting to be put away at a WMS destination and proposes a WMS status for
        /// each content row. The destination must be set, and the storehouses and status list of
        /// that location are attached to every content row.
        /// </summary>
        public IList<BLPackage> SelectPackageForWMS(BLPackageFinder blPackageFinder)
        {
            if (blPackageFinder.IdDestinationLocation < 1)
            {
                throw new SupplyTrackValidationException("1BLL139");
            }

            IList<BLPackage> lisBLPackage = null;

            try
            {
                Storehouse storehouse = new Storehouse();
                StorehouseBLL storehouseBLL = new StorehouseBLL(li);
                IList<Storehouse> lisStorehouseByBLPackage = new List<Storehouse>();

                // When the company uses a default storehouse, the lookup for the destination's
                // storehouses is made with IsDefault set.
                if (this.DefaultStorehouse)
                {
                    storehouse.IsDefault = true;
                }
                storehouse.IdLocation = blPackageFinder.IdDestinationLocation;                                
                lisStorehouseByBLPackage = storehouseBLL.Select(storehouse);

                Ubicacion ubicacion = this.SelectUbicacion(blPackageFinder.IdDestinationLocation);

                // The destination's YMS flag is passed on along with the pending and bulk flags;
                // IdIdentifierP 0 keeps the query to top-level rows.
                blPackageFinder.YMSPendingForWMS = ubicacion.YMS;
                blPackageFinder.PendingForWMS = true;
                blPackageFinder.BulkPackage = true;
                blPackageFinder.IdIdentifierP = 0;

                // Int32.MinValue marks a status type that the location does not offer; the checks
                // below test for it.
                Int32 statusProxim = Int32.MinValue;
                Int32 statusExport = Int32.MinValue;
                Int32 statusWHouse = Int32.MinValue;

                if (ubicacion.WMS)
                {
                    StatusWMSFinder statusWMSFinder = new StatusWMSFinder();
                    statusWMSFinder.IdLocation = ubicacion.IdUbicacion;
                    statusWMSFinder.Culture = this.culture;

                    ubicacion.LstStatusWMS = this.SelectStatusWMS(statusWMSFinder);

                    // Statuses are sorted by Type: "I" fills statusProxim, "E" the export status
                    // and "W" the warehouse status. Any other type is removed from the list, with
                    // i stepped back so the next entry is not skipped. If a type repeats, the last
                    // one wins.
                    for (int i = 0; i < ubicacion.LstStatusWMS.Count; i++)
                    {
                        switch (ubicacion.LstStatusWMS[i].Type)
                        {
                            case "I":
                                statusProxim = ubicacion.LstStatusWMS[i].IdStatusWMS;
                                break;

                            case "E":
                                statusExport = ubicacion.LstStatusWMS[i].IdStatusWMS;
                                break;

                            case "W":
                                statusWHouse = ubicacion.LstStatusWMS[i].IdStatusWMS;
                                break;
                            default:
                                ubicacion.LstStatusWMS.RemoveAt(i);
                                i--;
                                break;
                        }
                    }
                } else
                {
                    // A location without WMS gets a two-entry list from the catalog: the first "W"
                    // entry, then the first "E" entry. statusProxim stays unset, so the frequency
                    // check below is skipped.
                    CatalogFinder statusFilder = new CatalogFinder();
                    statusFilder.Culture = this.Culture;
                    statusFilder.Type = "W";

                    IList<CatStatusWMS> statusWMSList = this.SelectCatStatusWMS(statusFilder);

                    StatusWMS statusWM = new StatusWMS();
                    statusWM.IdStatusWMS = (int)statusWMSList[0].IdCatalog;
                    statusWM.StatusWMSDescription = statusWMSList[0].Name;
                    ubicacion.LstStatusWMS = new List<StatusWMS>();
                    ubicacion.LstStatusWMS.Add(statusWM);

                    statusWHouse = (int)statusWMSList[0].IdCatalog;

                    statusFilder.Type = "E";

                    statusWMSList = this.SelectCatStatusWMS(statusFilder);

                    statusWM = new StatusWMS();
                    statusWM.IdStatusWMS = (int)statusWMSList[0].IdCatalog;
                    statusWM.StatusWMSDescription = statusWMSList[0].Name;
                    ubicacion.LstStatusWMS.Add(statusWM);
                    
                    statusExport = (int)statusWMSList[0].IdCatalog;
                }

                lisBLPackage = this.SelectBLPackage(blPackageFinder);

                PackageContentFinder pcFinder = new PackageContentFinder();
                PackageIdentifierFinder pidFinder = new PackageIdentifierFinder();
                RelPartModelLocationFinder relFinder = new RelPartModelLocationFinder();
                relFinder.IdLocation = blPackageFinder.IdDestinationLocation;

                FacturaFinder facturaFilder = new FacturaFinder();
                OrdenFinder ordenFilder = new OrdenFinder();
                ReleaseFinder releaseFilder = new ReleaseFinder();

                foreach (BLPackage blPackage in lisBLPackage)
                {
                    pidFinder.IdBLPackage = blPackage.IdBLPackage;
                    pidFinder.IdYMSLocation = blPackage.IdYMSLocation;
                    // The identifier query matches the package's own YMS location and in-equipment
                    // flag, top-level only.
                    pidFinder.InEquipment = new Nullable<bool>(blPackage.InEquipment);
                    pidFinder.IdIdentifierP = 0;
                    blPackage.LstPackageIdentifier = this.SelectPackageIdentifier(pidFinder);

                    // Quantity is replaced by the DAL's PackageQuantity, and content totals are
                    // scaled by it.
                    blPackage.Quantity = blPackage.PackageQuantity;
                    pcFinder.IdBLPackage = blPackage.IdBLPackage;
                    blPackage.LstPackageContent = this.SelectPackageContent(pcFinder);

                    foreach (PackageContent packageContent in blPackage.LstPackageContent)
                    {
                        facturaFilder.IdPackageContent = packageContent.IdPackageContent;
                        packageContent.LstInvoices = this.SelectFactura(facturaFilder);

                        releaseFilder.IdPackageContent = packageContent.IdPackageContent;
                        packageContent.LstRelease = this.SelectRelease(releaseFilder);

                        ordenFilder.IdPackageContent = packageContent.IdPackageContent;
                        packageContent.LstOrder = this.SelectOrden(ordenFilder);

                        // The same status list and storehouse list objects are shared by every
                        // content row.
                        packageContent.Total = packageContent.Total * blPackage.Quantity;
                        packageContent.LstStatusWMS = ubicacion.LstStatusWMS;
                        packageContent.LstStorehouses = lisStorehouseByBLPackage;

                        // Frequency check: the part-supplier link for this location, or the
                        // model-customer link when there is no part, counts receptions. When this
                        // reception would reach the frequency, the content gets statusProxim.
                        // Example: Frequency 5 and ReceptionCounter 4 give 5 >= 5.
                        if (statusProxim != Int32.MinValue)
                        {
                            relFinder.IdPart = packageContent.IdPart;
                            relFinder.IdSupplier = packageContent.IdSupplier;
                            relFinder.IdModel = packageContent.IdModel;
                            relFinder.IdCustomer = packageContent.IdCustomer;

                            if (packageContent.IdPart > 0)
                            {
                                IList<RelPartLocationSupplier> lisPartsInSupplier = this.SelectRelPartLocationSupplier(relFinder);

                                if (lisPartsInSupplier.Count > 0 && (lisPartsInSupplier[0].ReceptionCounter + 1) >= lisPartsInSupplier[0].Frequency)
                                {
                                    packageContent.IdStatusWMS = statusProxim;
                                }
                            } else
                            {
                                IList<RelModelLocationCustomer> lisPartsInSupplier = this.SelectRelModelLocationCustomer(relFinder);

                                if (lisPartsInSupplier.Count > 0 && (lisPartsInSupplier[0].ReceptionCounter + 1) >= lisPartsInSupplier[0].Frequency)
                                {
                                    packageContent.IdStatusWMS = statusProxim;
                                }
                            }
                        }

                        // Content rows not already given a status get the export status when the
                        // package is still in equipment and the location has one, and the
                        // warehouse status otherwise.
                        if (packageContent.IdStatusWMS < 1)
                        {
                            if (blPackage.InEquipment && statusExport != Int32.MinValue)
                            {
                                packageContent.IdStatusWMS = statusExport;
                            } else
                            {
                                packageContent.IdStatusWMS = statusWHouse;
                            }
                        }
                    }
                }
            }
            catch (SupplyTrackException e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return lisBLPackage;
        }

        /// <summary>
        /// These readers are used by the WMS listings to attach releases, orders and invoices to
        /// each content row.
        /// </summary>
        private IList<Release> SelectRelease(ReleaseFinder releaseFinder)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            releaseDAL.Map = this.mapper;

            IList<Release> lisCargoRelease;

            try
            {
                lisCargoRelease = releaseDAL.Select(releaseFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ReleaseDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return lisCargoRelease;
        }

        private IList<Orden> SelectOrden(OrdenFinder ordenFinder)
        {
            OrdenDAL ordenDAL = new OrdenDAL();
            ordenDAL.Map = this.mapper;

            IList<Orden> lisOrden;

            try
            {
                lisOrden = ordenDAL.Select(ordenFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:OrdenDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return lisOrden;
        }

        private IList<Factura> SelectFactura(FacturaFinder facturaFinder)
        {
            FacturaDAL facturaDAL = new FacturaDAL();
            facturaDAL.Map = this.mapper;

            IList<Factura> lisCargoRelease;

            try
            {
                lisCargoRelease = facturaDAL.Select(facturaFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:FacturaDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return lisCargoRelease;
        }

        /// <summary>
        /// Lists packages at a location for relocation, with active identifiers and content rows
        /// carrying received quantities. IdLocation must be at least 1.
        /// </summary>
        public IList<BLPackage> SelectWMSRelocation(BLPackageFinder blPackageFinder)
        {
            if (blPackageFinder.IdLocation < 1)
            {
                throw new SupplyTrackValidationException("1BLL139");
            }

            try
            {
                blPackageFinder.Culture = this.culture;

                // Assigned.Value is read whenever All is missing or false, so Assigned must then
                // have a value. Unassigned listings filter on IdWMSLocation -1.
                if (blPackageFinder.All.HasValue)
                {
                    if (!blPackageFinder.All.Value)
                    {
                        if (!blPackageFinder.Assigned.Value)
                        {
                            blPackageFinder.IdWMSLocation = new Nullable<int>(-1);
                        }
                    }
                }
                else
                {
                    if (!blPackageFinder.Assigned.Value)
                    {
                        blPackageFinder.IdWMSLocation = new Nullable<int>(-1);
                    }
                }

                IList<BLPackage> lstBLPackage = this.SelectBLPackage(blPackageFinder);

                PackageIdentifierFinder pidFinder = new PackageIdentifierFinder();
                PackageContentFinder pcFinder = new PackageContentFinder();

                String identifiers = String.Empty;
                String fullNumber = String.Empty;

                CatalogFinder catalogFinder = new CatalogFinder();
                catalogFinder.Culture = this.culture;

                foreach (BLPackage blPackage in lstBLPackage)
                {
                    pidFinder.IdBLPackage = blPackage.IdBLPackage;
                    pidFinder.IdPackageIdentifier = blPackage.IdPackageIdentifier;
                    pidFinder.Active = new Nullable<bool>(true);
                    // Only active identifiers are read, with WithActiveParent set to false.
                    pidFinder.WithActiveParent = new Nullable<bool>(false);

                    // Packages not yet at a WMS location are matched by their YMS location with
                    // IdStorageWMS 0; packages already placed are matched by their WMS location.
                    if (blPackage.IdWMSLocation < 1)
                    {
                        pidFinder.IdYMSLocation = blPackage.IdYMSLocation;
                        pidFinder.IdStorageWMS = 0;
                    } else
                    {
                        pidFinder.IdWMSLocation = blPackage.IdWMSLocation;
                    }

                    blPackage.LstPackageIdentifier = this.SelectPackageIdentifier(pidFinder);
                    // Disaggregated rows count as one unit; otherwise quantity is the number of
                    // identifiers found.
                    blPackage.Quantity = blPackageFinder.DisagregateIdentifiers ? 1 : blPackage.LstPackageIdentifier.Count;

                    // Assigned.Equals(false) is false when Assigned has no value, so in that case
                    // the content rows are handled as for assigned packages.
                    if (blPackageFinder.Assigned.Equals(false)) pcFinder.IdReception = blPackage.IdReception;
                    pcFinder.IdBLPackage = blPackage.IdBLPackage;
                    pcFinder.IdYMSLocation = blPackage.IdYMSLocation;
                    blPackage.LstPackageContent = this.SelectPackageContent(pcFinder);

                    // LORMETOComplete starts true and is cleared by any content row whose
                    // Diference is nonzero and differs from JustifiedQuantity.
                    blPackage.LORMETOComplete = true;

                    foreach (PackageContent packageContent in blPackage.LstPackageContent)
                    {
                        if (blPackageFinder.Assigned.Equals(false))
                        {
                            // For unassigned packages, a zero Diference sets the received quantity
                            // to Total × Quantity (6 × 3 = 18). A difference equal to
                            // JustifiedQuantity is summed from identifier links. Any other
                            // difference leaves ReceivedQuantity as read and clears
                            // LORMETOComplete.
                            if (packageContent.Diference != new decimal(0))
                            {
                                if (packageContent.Diference == packageContent.JustifiedQuantity)
                                {
                                    packageContent.ReceivedQuantity = this.CalculateReceivedQuantity(packageContent, blPackage.LstPackageIdentifier);
                                } else
                                {
                                    blPackage.LORMETOComplete = false;
                                }
                            } else {
                                packageContent.ReceivedQuantity = packageContent.Total * blPackage.Quantity;
                            }
                        } else {
                            packageContent.ReceivedQuantity = this.CalculateReceivedQuantity(packageContent, blPackage.LstPackageIdentifier);
                        }
                        
                        // Total is scaled after ReceivedQuantity was computed, so the calculation
                        // above uses the per-package Total.
                        packageContent.Total = packageContent.Total * blPackage.Quantity;
                    }
                }

                return lstBLPackage;
            }
            catch (SupplyTrackException e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// This is the same listing as the relocation query, except that identifiers are always
        /// matched on the package's YMS location, with no WMS or storage filter.
        /// </summary>
        public IList<BLPackage> SelectForUnpacking(BLPackageFinder blPackageFinder)
        {
            if (blPackageFinder.IdLocation < 1)
            {
                throw new SupplyTrackValidationException("1BLL139");
            }

            try
            {
                blPackageFinder.Culture = this.culture;

                // The same All and Assigned rules as the relocation listing apply: Assigned must
                // have a value unless All is true.
                if (blPackageFinder.All.HasValue)
                {
                    if (!blPackageFinder.All.Value)
                    {
                        if (!blPackageFinder.Assigned.Value)
                        {
                            blPackageFinder.IdWMSLocation = new Nullable<int>(-1);
                        }
                    }
                }
                else
                {
                    if (!blPackageFinder.Assigned.Value)
                    {
                        blPackageFinder.IdWMSLocation = new Nullable<int>(-1);
                    }
                }

                IList<BLPackage> lstBLPackage = this.SelectBLPackage(blPackageFinder);

                PackageIdentifierFinder pidFinder = new PackageIdentifierFinder();
                PackageContentFinder pcFinder = new PackageContentFinder();

                String identifiers = String.Empty;
                String fullNumber = String.Empty;

                CatalogFinder catalogFinder = new CatalogFinder();
                catalogFinder.Culture = this.culture;

                foreach (BLPackage blPackage in lstBLPackage)
                {
                    pidFinder.IdBLPackage = blPackage.IdBLPackage;
                    pidFinder.IdPackageIdentifier = blPackage.IdPackageIdentifier;
                    pidFinder.Active = new Nullable<bool>(true);
                    pidFinder.WithActiveParent = new Nullable<bool>(false);

                    pidFinder.IdYMSLocation = blPackage.IdYMSLocation;

                    blPackage.LstPackageIdentifier = this.SelectPackageIdentifier(pidFinder);
                    blPackage.Quantity = blPackageFinder.DisagregateIdentifiers ? 1 : blPackage.LstPackageIdentifier.Count;

                    if (blPackageFinder.Assigned.Equals(false)) pcFinder.IdReception = blPackage.IdReception;
                    pcFinder.IdBLPackage = blPackage.IdBLPackage;
                    pcFinder.IdYMSLocation = blPackage.IdYMSLocation;
                    blPackage.LstPackageContent = this.SelectPackageContent(pcFinder);

                    blPackage.LORMETOComplete = true;

                    foreach (PackageContent packageContent in blPackage.LstPackageContent)
                    {
                        // Received quantities follow the same rules as in the relocation listing,
                        // and LORMETOComplete is cleared the same way.
                        if (blPackageFinder.Assigned.Equals(false))
                        {
                            if (packageContent.Diference != new decimal(0))
                            {
                                if (packageContent.Diference == packageContent.JustifiedQuantity)
                                {
                                    packageContent.ReceivedQuantity = this.CalculateReceivedQuantity(packageContent, blPackage.LstPackageIdentifier);
                                }
                                else
                                {
                                    blPackage.LORMETOComplete = false;
                                }
                            }
                            else
                            {
                                packageContent.ReceivedQuantity = packageContent.Total * blPackage.Quantity;
                            }
                        }
                        else
                        {
                            packageContent.ReceivedQuantity = this.CalculateReceivedQuantity(packageContent, blPackage.LstPackageIdentifier);
                        }

                        packageContent.Total = packageContent.Total * blPackage.Quantity;
                    }
                }

                return lstBLPackage;
            }
            catch (SupplyTrackException e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Returns the packages stored at one WMS location, loaded in full with content rows and
        /// identifiers through the full mode of SelectBLPackage.
        /// </summary>
        public IList<BLPackage> SelectWMSRelocation(int idWMSLocation)
        {            
            BLPackageFinder bLPackageFinder = new BLPackageFinder();
            bLPackageFinder.IdWMSLocation = new Nullable<int>(idWMSLocation);
            bLPackageFinder.StorageWMS = true;
            bLPackageFinder.Culture = this.culture;
            
            IList<BLPackage> lstBLPackage;

            try
            {
                lstBLPackage = this.SelectBLPackage(bLPackageFinder, true);
            }
            catch (SupplyTrackException e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            
            return lstBLPackage;
        }

        /// <summary>
        /// A lighter form of SelectPackageForWMS without storehouses or statuses. Quantity is the
        /// number of top-level identifiers found, and content rows are read with CheckReceived set
        /// and Received false.
        /// </summary>
        public IList<BLPackage> SelectPackageForWMSMobile(BLPackageFinder blPackageFinder)
        {
            if (blPackageFinder.IdDestinationLocation < 1)
            {
                throw new SupplyTrackValidationException("1BLL139");
            }

            IList<BLPackage> lisBLPackage = null;

            try
            {
                Ubicacion ubicacion = this.SelectUbicacion(blPackageFinder.IdDestinationLocation);

                blPackageFinder.YMSPendingForWMS = ubicacion.YMS;
                blPackageFinder.PendingForWMS = true;
                blPackageFinder.BulkPackage = true;
                blPackageFinder.IdIdentifierP = 0;

                lisBLPackage = this.SelectBLPackage(blPackageFinder);

                PackageContentFinder pcFinder = new PackageContentFinder();
                PackageIdentifierFinder pidFinder = new PackageIdentifierFinder();
                RelPartModelLocationFinder relFinder = new RelPartModelLocationFinder();
                relFinder.IdLocation = blPackageFinder.IdDestinationLocation;

                FacturaFinder facturaFilder = new FacturaFinder();
                OrdenFinder ordenFilder = new OrdenFinder();
                ReleaseFinder releaseFilder = new ReleaseFinder();

                foreach (BLPackage blPackage in lisBLPackage)
                {
                    pidFinder.IdBLPackage = blPackage.IdBLPackage;
                    pidFinder.IdYMSLocation = blPackage.IdYMSLocation;
                    pidFinder.InEquipment = new Nullable<bool>(blPackage.InEquipment);
                    pidFinder.IdIdentifierP = 0;
                    blPackage.LstPackageIdentifier = this.SelectPackageIdentifier(pidFinder);

                    blPackage.Quantity = blPackage.LstPackageIdentifier.Count;
                    pcFinder.IdBLPackage = blPackage.IdBLPackage;
                    pcFinder.CheckReceived = true;
                    pcFinder.Received = false;
                    blPackage.LstPackageContent = this.SelectPackageContent(pcFinder);

                    foreach (PackageContent packageContent in blPackage.LstPackageContent)
                    {
                        facturaFilder.IdPackageContent = packageContent.IdPackageContent;
                        packageContent.LstInvoices = this.SelectFactura(facturaFilder);

                        releaseFilder.IdPackageContent = packageContent.IdPackageContent;
                        packageContent.LstRelease = this.SelectRelease(releaseFilder);

                        ordenFilder.IdPackageContent = packageContent.IdPackageContent;
                        packageContent.LstOrder = this.SelectOrden(ordenFilder);

                        packageContent.Total = packageContent.Total * blPackage.Quantity;
                    }
                }
            }
            catch (SupplyTrackException e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return lisBLPackage;
        }

        /// <summary>
        /// These wrappers read details: the id version returns one detail, and the finder version
        /// returns a list that callers index at [0].
        /// </summary>
        private PackingListDetail SelectPackingListDetail(int IdPackingListDetail)
        {
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = this.mapper;

            PackingListDetail packingListDetail = new PackingListDetail();

            try
            {
                packingListDetail = packingListDetailDAL.Select(IdPackingListDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return packingListDetail;
        }

        private IList<PackingListDetail> SelectPackingListDetail(PackingListDetailFinder packingListDetailFinder)
        {
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = this.mapper;

            IList<PackingListDetail> lisPackingListDetail;

            try
            {
                lisPackingListDetail = packingListDetailDAL.Select(packingListDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return lisPackingListDetail;
        }

        /// <summary>
        /// Returns the identifiers that match the finder; callers set IdBLPackage, IdIdentifierP,
        /// Number or the location fields to narrow it.
        /// </summary>
        private IList<PackageIdentifier> SelectPackageIdentifier(PackageIdentifierFinder packageIdentifierFinder)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = this.mapper;

            IList<PackageIdentifier> lisPackageIdentifier;

            try
            {
                lisPackageIdentifier = packageIdentifierDAL.Select(packageIdentifierFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return lisPackageIdentifier;
        }

        private PackageIdentifier SelectPackageIdentifier(int idPackageIdentifier)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = this.mapper;

            PackageIdentifier packageIdentifier = new PackageIdentifier();

            try
            {
                packageIdentifier = packageIdentifierDAL.Select(idPackageIdentifier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return packageIdentifier;
        }

        private IList<RelPackageIdentifierPackingListDetail> SelectRelPackageIdentifierPackingListDetail(RelFinder relFinder)
        {
            RelPackageIdentifierPackingListDetailDAL relPackageIdentifierPackingListDetailDAL = new RelPackageIdentifierPackingListDetailDAL();
            relPackageIdentifierPackingListDetailDAL.Map = this.mapper;

            IList<RelPackageIdentifierPackingListDetail> lisRelPackageIdentifierPackingListDetail;

            try
            {
                lisRelPackageIdentifierPackingListDetail = relPackageIdentifierPackingListDetailDAL.Select(relFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:RelPackageIdentifierPackingListDetailDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return lisRelPackageIdentifierPackingListDetail;
        }

        /// <summary>
        /// With full set, each package also gets its content rows and identifiers: by the row's own
        /// IdPackageIdentifier when it has one, else by package and WMS location. The two finders
        /// are reused across packages.
        /// </summary>
        private IList<BLPackage> SelectBLPackage(BLPackageFinder blPackageFinder, Boolean full)
        {
            BLPackageDAL blPackageDAL = new BLPackageDAL();
            blPackageDAL.Map = this.mapper;

            IList<BLPackage> lisBLPackage;

            try
            {
                lisBLPackage = blPackageDAL.Select(blPackageFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BLPackageDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            if (full)
            {
                PackageContentFinder packageContentFinder = new PackageContentFinder();
                packageContentFinder.Culture = this.culture;
                PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();

                foreach (BLPackage blPackage in lisBLPackage)
                {
                    packageContentFinder.IdBLPackage = blPackage.IdBLPackage;
                    blPackage.LstPackageContent = this.SelectPackageContent(packageContentFinder);

                    if (blPackage.IdPackageIdentifier > 0)
                    {
                        packageIdentifierFinder.IdPackageIdentifier = blPackage.IdPackageIdentifier;
                    }
                    else
                    {
                        packageIdentifierFinder.IdBLPackage = blPackage.IdBLPackage;
                        packageIdentifierFinder.IdWMSLocation = blPackage.IdWMSLocation;
                    }

                    blPackage.LstPackageIdentifier = this.SelectPackageIdentifier(packageIdentifierFinder);

                }
            }

            return lisBLPackage;
        }

        private IList<BLPackage> SelectBLPackage(BLPackageFinder blPackageFinder)
        {
            BLPackageDAL blPackageDAL = new BLPackageDAL();
            blPackageDAL.Map = this.mapper;

            IList<BLPackage> lisBLPackage;

            try
            {
                lisBLPackage = blPackageDAL.Select(blPackageFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BLPackageDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return lisBLPackage;
        }

        private BLPackage SelectBLPackage(int idBLPackage)
        {
            BLPackageDAL blPackageDAL = new BLPackageDAL();
            blPackageDAL.Map = this.mapper;

            BLPackage blPackage;

            try
            {
                blPackage = blPackageDAL.Select(idBLPackage);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BLPackageDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return blPackage;
        }

        private IList<PackageContent> SelectPackageContent(PackageContentFinder packageContentFinder)
        {
            PackageContentDAL packageContentDAL = new PackageContentDAL();
            packageContentDAL.Map = this.mapper;

            IList<PackageContent> lisPackageContent;
            try
            {
                lisPackageContent = packageContentDAL.Select(packageContentFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackageContentDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return lisPackageContent;
        }

        private IList<WMSLocation> SelectWMSLocation(WMSLocationFinder wmsLocationFinder)
        {
            WMSLocationDAL wmsLocationDAL = new WMSLocationDAL();
            wmsLocationDAL.Map = this.mapper;

            IList<WMSLocation> lisWMSLocation;

            try
            {
                lisWMSLocation = wmsLocationDAL.Select(wmsLocationFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:WMSLocationDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return lisWMSLocation;
        }       

        private PackageSettings SelectPackageSettings(int idPackageSetting)
        {
            PackageSettingsDAL packagingSettings = new PackageSettingsDAL();
            packagingSettings.Map = this.mapper;

            PackageSettings packageSettings = new PackageSettings();

            try
            {
                packageSettings = packagingSettings.Select(idPackageSetting);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackageSettingsDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return packageSettings;
        }

        private Ubicacion SelectUbicacion(int idUbicacion)
        {
            UbicacionDAL color = new UbicacionDAL();
            color.Map = this.mapper;
            Ubicacion ubicacion = new Ubicacion();

            try
            {
                ubicacion = color.Select(idUbicacion);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:UbicacionDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return ubicacion;
        }

        private IList<StatusWMS> SelectStatusWMS(StatusWMSFinder statusWMSFinder)
        {
            StatusWMSDAL statusWMSDAL = new StatusWMSDAL();
            statusWMSDAL.Map = this.mapper;

            IList<StatusWMS> lisStatusWMS;

            try
            {
                lisStatusWMS = statusWMSDAL.Select(statusWMSFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:StatusWMSDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return lisStatusWMS;
        }

        private IList<RelPartLocationSupplier> SelectRelPartLocationSupplier(RelPartModelLocationFinder relPartModelLocationFinder)
        {
            RelPartLocationSupplierDAL relPartLocationSupplierDAL = new RelPartLocationSupplierDAL();
            relPartLocationSupplierDAL.Map = this.mapper;

            IList<RelPartLocationSupplier> lisrelPartLocationSupplier;

            try
            {
                lisrelPartLocationSupplier = relPartLocationSupplierDAL.Select(relPartModelLocationFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs; Class:RelPartLocationSupplierDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return lisrelPartLocationSupplier;
        }

        private IList<RelModelLocationCustomer> SelectRelModelLocationCustomer(RelPartModelLocationFinder relPartModelLocationFinder)
        {
            RelModelLocationCustomerDAL relModelLocationCustomerDAL = new RelModelLocationCustomerDAL();
            relModelLocationCustomerDAL.Map = this.mapper;

            IList<RelModelLocationCustomer> lisrelModelLocationCustomer;

            try
            {
                lisrelModelLocationCustomer = relModelLocationCustomerDAL.Select(relPartModelLocationFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs; Class:RelModelLocationCustomerDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return lisrelModelLocationCustomer;
        }

        private IList<CatStatusWMS> SelectCatStatusWMS(CatalogFinder catalogFinder)
        {
            CatStatusWMSDAL catStatusWMSDAL = new CatStatusWMSDAL();
            catStatusWMSDAL.Map = this.mapper;

            IList<CatStatusWMS> lisCatStatusWMS;

            try
            {
                lisCatStatusWMS = catStatusWMSDAL.Select(catalogFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:CatStatusWMSDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return lisCatStatusWMS;
        }

        private FacturaDetalle SelectFacturaDetalle(int idDetalleFactura)
        {
            FacturaDetalleDAL facturaDetalleDAL = new FacturaDetalleDAL();
            facturaDetalleDAL.Map = this.mapper;
            FacturaDetalle facturaDetalle = new FacturaDetalle();

            try
            {
                facturaDetalle = facturaDetalleDAL.Select(idDetalleFactura);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:FacturaDetalleDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return facturaDetalle;
        }

        private OrdenDetalle SelectOrdenDetalle(int idDetalleOrden)
        {
            OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
            ordenDetalleDAL.Map = this.mapper;
            OrdenDetalle ordenDetalle = new OrdenDetalle();

            try
            {
                ordenDetalle = ordenDetalleDAL.Select(idDetalleOrden);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:OrdenDetalleDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return ordenDetalle;
        }

        private IList<RelPackageContentInvoiceOrder> SelectRelPackageContentInvoiceOrder(RelFinder relFinder)
        {
            RelPackageContentInvoiceOrderDAL relPackageContentInvoiceOrderDAL = new RelPackageContentInvoiceOrderDAL();
            relPackageContentInvoiceOrderDAL.Map = this.mapper;

            IList<RelPackageContentInvoiceOrder> lisRelPackageContentInvoiceOrder;

            try
            {
                lisRelPackageContentInvoiceOrder = relPackageContentInvoiceOrderDAL.Select(relFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:RelPackageContentInvoiceOrderDAL; Method:Select;\n" + ex.Message);
            } // Fin del catch

            return lisRelPackageContentInvoiceOrder;
        }

        /// <summary>
        /// Collects every descendant of an identifier depth-first, with one query per identifier
        /// visited. A pallet P1 holding boxes B1 and B2 returns B1, B1's children, B2, B2's
        /// children. The recursion ends at identifiers with no children.
        /// </summary>
        private List<PackageIdentifier> SelectPackageIdentifierChild(int idPackageIdentifier)
        {
            List<PackageIdentifier> lisPackageIdentifier = new List<PackageIdentifier>();
            PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();

            packageIdentifierFinder.IdIdentifierP = idPackageIdentifier;
            IList<PackageIdentifier> levelList = this.SelectPackageIdentifier(packageIdentifierFinder);

            foreach (PackageIdentifier packageIdentifier in levelList)
            {
                lisPackageIdentifier.Add(packageIdentifier);
                foreach (PackageIdentifier pid in SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier))
                {
                    lisPackageIdentifier.Add(pid);
                }
            }

            return lisPackageIdentifier;
        }

        #endregion

        #region Update

        /// <summary>
        /// Actualiza un sliPackingListDetail
        /// </summary>
        /// <param name="packingListDetail">El SliPackingLisDetail a actualizar.</param>
        private void UpdatePackingListDetail(PackingListDetail packingListDetail)
        {
            // Binds the DAL to the shared mapper so the update joins the caller's transaction; the
            // identifier and package update helpers below work the same way.
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = this.mapper;

            try
            {
                packingListDetailDAL.Update(packingListDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackingListDetailDAL; Method:Update;\n" + ex.Message);
            } // Fin del catch
        }

        /// <summary>
        /// Actualiza un PackageIdentifier
        /// </summary>
        /// <param name="packageIdentifier">El PackageIdentifier a actualizar.</param>
        private void UpdatePackageIdentifier(PackageIdentifier packageIdentifier)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = this.mapper;

            try
            {
                packageIdentifierDAL.Update(packageIdentifier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackageIdentifierDAL; Method:Update;\n" + ex.Message);
            } // Fin del catch
        }

        /// <summary>
        /// Actualiza un BLPackage
        /// </summary>
        /// <param name="blPackage">El BLPackage a actualizar.</param>
        private void UpdateBLPackage(BLPackage blPackage)
        {
            BLPackageDAL blPackegeDAL = new BLPackageDAL();
            blPackegeDAL.Map = this.mapper;

            try
            {
                blPackegeDAL.Update(blPackage);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BLPackageDAL; Method:Update;\n" + ex.Message);
            } // Fin del catch
        }

       /// <summary>
       /// Sums the received quantity of one content row over the given identifiers and all their
       /// descendants, calling the single-identifier version for each.
       /// </summary>
       private  Decimal CalculateReceivedQuantity(PackageContent packageContent, IList<PackageIdentifier> lisPackageIdentifier)
       {
           Decimal rQuantity = new Decimal(0);

           foreach (PackageIdentifier packageIdentifier in lisPackageIdentifier)
           {
               rQuantity = rQuantity + CalculateReceivedQuantity(packageContent, packageIdentifier);
               
               //Buscar los packageidentifiers child de este packageIdentifier
               IList<PackageIdentifier> lisPackageIdentifierChild = this.SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier);
               foreach (PackageIdentifier childs in lisPackageIdentifierChild)
               {
                   rQuantity = rQuantity + CalculateReceivedQuantity(packageContent, childs);
               }
           }

           return rQuantity;
       }

        /// <summary>
        /// For one identifier, adds QtyCUM + JustifiedQuantity of every detail link whose line
        /// matches the content's part, supplier, model and customer. QtyCUM 12 and
        /// JustifiedQuantity 1 give 13, and lines of other items add nothing. Each link costs one
        /// extra detail query.
        /// </summary>
        private Decimal CalculateReceivedQuantity(PackageContent packageContent, PackageIdentifier packageIdentifier)
        {
            Decimal rQuantity = new Decimal(0);
            RelFinder relFinder = new RelFinder();
            relFinder.MainId = packageIdentifier.IdPackageIdentifier;
            IList<RelPackageIdentifierPackingListDetail> lisRelPIPLD = this.SelectRelPackageIdentifierPackingListDetail(relFinder);
            PackingListDetailFinder plDetailFinder = new PackingListDetailFinder();

            IList<PackingListDetail> lisPackingListDetail;
            foreach (RelPackageIdentifierPackingListDetail relPIPLD in lisRelPIPLD)
            {
                plDetailFinder.IdPackingListDetail = relPIPLD.IdPackingListDetail;
                lisPackingListDetail = SelectPackingListDetail(plDetailFinder);

                if (lisPackingListDetail[0].IdPart == packageContent.IdPart && 
                    lisPackingListDetail[0].IdSupplier == packageContent.IdSupplier && 
                    lisPackingListDetail[0].IdModel == packageContent.IdModel &&
                    lisPackingListDetail[0].IdCustomer == packageContent.IdCustomer)
                {
                    rQuantity = rQuantity + relPIPLD.QtyCUM + relPIPLD.JustifiedQuantity;
                }
            }

            return rQuantity;
        }
        #endregion

        #region Inserters

        /// <summary>
        /// These insert helpers bind their DAL to the shared mapper, so inserts join any open
        /// transaction, and wrap errors with tier and method text.
        /// </summary>
        private void InsertRelPackageIdentifierPackingListDetail(RelPackageIdentifierPackingListDetail relPackageIdentifierPackingListDetail)
        {
            RelPackageIdentifierPackingListDetailDAL relPackageIdentifierPackingListDetailDAL = new RelPackageIdentifierPackingListDetailDAL();
            relPackageIdentifierPackingListDetailDAL.Map = this.mapper;

            try
            {
                relPackageIdentifierPackingListDetailDAL.Insert(relPackageIdentifierPackingListDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:RelPackageIdentifierPackingListDetailDAL; Method:Insert;\n" + ex.Message);
            } // Fin del catch
        }

        private void InsertPackageContent(PackageContent packageContent)
        {
            PackageContentDAL packageContentDAL = new PackageContentDAL();
            packageContentDAL.Map = this.mapper;

            try
            {
                packageContentDAL.Insert(packageContent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:PackageContentDAL; Method:Insert;\n" + ex.Message);
            } // Fin del catch
        }

        private void InsertRelPackageContentInvoiceOrder(RelPackageContentInvoiceOrder relPackageContentInvoiceOrder)
        {
            RelPackageContentInvoiceOrderDAL relPackageContentInvoiceOrderDAL = new RelPackageContentInvoiceOrderDAL();
            relPackageContentInvoiceOrderDAL.Map = this.mapper;

            try
            {
                relPackageContentInvoiceOrderDAL.Insert(relPackageContentInvoiceOrder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:RelPackageContentInvoiceOrderDAL; Method:Insert;\n" + ex.Message);
            } // Fin del catch
        }

        #endregion

        #region "Asociacion Invoice PrePackingList"

        /// <summary>
        /// Turns the pre-packing configuration stored for an invoice, order and release detail into
        /// packages of a packing list detail. For each configuration with a package setting, it
        /// inserts a BLPackage, one content row with its invoice, order and release link, and one
        /// identifier per package with its detail link. Finally it sets the detail's unpackaged
        /// quantity.
        /// </summary>
        public void AssociatePrePackingList(int idPackingList, int idPackingListDetail,int idInvoiceDetail ,int idParte, int idOrderDetail, int idReleaseDetail)
        {
            PackagesConfigurationBLL PackagesConfigurationBLL = new PackagesConfigurationBLL(li);
            PackagesConfigurationDAL PackagesConfigurationDAL = new PackagesConfigurationDAL();
            PackagesConfiguration PackagesConfiguration = new PackagesConfiguration();
            IList<PackagesConfiguration> LstPackagesConfiguration = new List<PackagesConfiguration>();

            PackagesConfiguration.IdInvoiceDetail = idInvoiceDetail;
            PackagesConfiguration.IdOrderDetail = idOrderDetail;
            PackagesConfiguration.IdReleaseDetail = idReleaseDetail;

            LstPackagesConfiguration = PackagesConfigurationBLL.SelectPrePackingDetail(PackagesConfiguration);

            if (LstPackagesConfiguration.Count > 0)
            {
                int newBlPackageId = -1;
                int newPackageContId = -1;
                BLPackageDAL blPackageDAL;
                BLPackage blPackage;
                PackagesConfiguration selectedPackageConfiguration;
                PackingListDetailFinder packingListDetailFinder;
                PackingListDetail packingListDetail;
                PackingListDetailDAL packingListDetailDAL;
                PackageContent packCont;
                PackageContentDAL packageContentDAL;
                RelPackageContentInvoiceOrder relCII2;
                FacturaDetalle facturaDetalle;
                OrdenDetalle ordenDetalle;

                PackageIdentifierDAL packageIdentifierDAL;
                PackageIdentifier packageIdentifier;
                PackageSettingsBLL packageSettingsBLL;
                PackageSettings selectPackageSetting;
                string Prefix;
                int newPackageIdentifierId;
                RelPackageIdentifierPackingListDetail relationship;

                PackingListDetailBLL packingListDetailBLL;
                PackingListDetail updatedPackingListDetail;

                foreach (PackagesConfiguration pc in LstPackagesConfiguration)
                {

                    if (pc.IdPackage > 0)
                    {
                        newBlPackageId = -1;
                        newPackageContId = -1;
                        blPackageDAL = new BLPackageDAL();
                        blPackage = new BLPackage();

                        blPackage.IdPackingList = idPackingList;
                        // Quantity, loose count and weights come straight from the configuration;
                        // nothing is enclosed yet, so BulkQuantity equals Quantity.
                        blPackage.Quantity = pc.PackageQty;
                        blPackage.IdPackageSetting = pc.IdPackage;
                        blPackage.BulkQuantity = pc.PackageQty;
                        blPackage.NetWeight = pc.NetWeight;
                        blPackage.GrossWeight = pc.GrossWeight;

                        try
                        {
                            newBlPackageId = blPackageDAL.Insert(blPackage);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BLPackageDAL; Method:CreatePackages;\n" + ex.Message);
                        } // Fin del catch

                        selectedPackageConfiguration = new PackagesConfiguration();
                        // The setting's capacity is the per-package quantity for the content row
                        // and for every identifier link.
                        selectedPackageConfiguration = PackagesConfigurationDAL.SelectPackageCapacity(pc.IdPackage);

                        packingListDetailFinder = new PackingListDetailFinder();
                        packingListDetail = new PackingListDetail();
                        packingListDetailDAL = new PackingListDetailDAL();
                        packingListDetailFinder.IdPackingListDetail = idPackingListDetail;
                        packingListDetail = packingListDetailDAL.Select(packingListDetailFinder)[0];

                        packCont = new PackageContent();
                        packageContentDAL = new PackageContentDAL();

                        packCont.IdBLPackage = newBlPackageId;
                        // The part comes from the idParte argument; model, supplier, customer,
                        // description and unit come from the detail.
                        packCont.IdPart = idParte;
                        packCont.IdModel = packingListDetail.IdModel;
                        packCont.IdSupplier = packingListDetail.IdSupplier;
                        packCont.IdCustomer = packingListDetail.IdCustomer;
                        packCont.Description = packingListDetail.PartModelDescription;
                        packCont.QtyCUM = selectedPackageConfiguration.Capacity;
                        packCont.IdCUM = packingListDetail.IdCUM;

                        newPackageContId = packageContentDAL.Insert(packCont);

                        relCII2 = new RelPackageContentInvoiceOrder();
                        facturaDetalle = new FacturaDetalle();
                        ordenDetalle = new OrdenDetalle();

                        facturaDetalle = SelectFacturaDetalle(packingListDetail.IdInvoiceDetail);
                        ordenDetalle = SelectOrdenDetalle(packingListDetail.IdOrderDetail);

                        relCII2.IdPackageContent = newPackageContId;
                        relCII2.IdInvoice = facturaDetalle.IdFactura;
                        relCII2.IdOrder = ordenDetalle.IdOrden;
                        relCII2.IdRelease = packingListDetail.IdRelease;
                        InsertRelPackageContentInvoiceOrder(relCII2);

                        packageIdentifierDAL = new PackageIdentifierDAL();
                        packageIdentifier = new PackageIdentifier();
                        packageSettingsBLL = new PackageSettingsBLL(li);
                        selectPackageSetting = new PackageSettings();
                        selectPackageSetting = packageSettingsBLL.Select(pc.IdPackage);
                        Prefix = selectPackageSetting.Prefix;

                        // Identifiers are numbered from 1 with the setting's prefix: prefix "C"
                        // and PackageQty 3 give C1, C2, C3. One PackageIdentifier object is reused
                        // for every insert.
                        for (int j = 1; j <= pc.PackageQty; j++)
                        {
                            newPackageIdentifierId = -1;
                            packageIdentifier.Number = Prefix + j.ToString();
                            packageIdentifier.FullNumber = Prefix + j.ToString();
                            packageIdentifier.IdBLPackage = newBlPackageId;
                            packageIdentifier.InEquipment = true;
                            newPackageIdentifierId = packageIdentifierDAL.Insert(packageIdentifier);

                            relationship = new RelPackageIdentifierPackingListDetail();
                            relationship.IdPackageIdentifier = newPackageIdentifierId;
                            relationship.IdPackingListDetail = idPackingListDetail;
                            relationship.QtyCUM = selectedPackageConfiguration.Capacity;
                            this.InsertRelPackageIdentifierPackingListDetail(relationship);
                        }

                       packingListDetailBLL = new PackingListDetailBLL(li);
                       updatedPackingListDetail = new PackingListDetail();
                       // The detail's unpackaged quantity is set to the configuration's
                       // CantidadsinEmpaque through PackingListDetailBLL; only that field and the
                       // id are filled.
                       updatedPackingListDetail.QtyWhitoutPackage = pc.CantidadsinEmpaque;
                       updatedPackingListDetail.IdPackingListDetail = idPackingListDetail;
                        
                        packingListDetailBLL.UpdatePackingListDetailbyPrePackingDetail(updatedPackingListDetail);
                    } //Fin del if pc.idPackage >0
                }//Fin del foreach
            }//Fin del if LstPackageConfiguration
        }

        /// <summary>
        /// Insert paqckages for BLPackages previusly created without identifiers
        /// </summary>
        /// <param name="idPackingList"></param>
        public void InsertsPackageIdentifiersOfBLPackages(Int32 idPackingList)
        {
            BLPackageDAL bLPackageDAL = new BLPackageDAL();
            IList<BLPackage> lstBLPackage = new List<BLPackage>();
            BLPackageFinder blPackageFinder = new BLPackageFinder();
            DetallePackingListDAL detallePackingListDAL = new DetallePackingListDAL();
            DetallePackingList detallePackingList = new DetallePackingList();
            DetallePackingListFinder detallePackingListFinder = new DetallePackingListFinder();
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            PackageIdentifier packageIdentifier = new PackageIdentifier();
            PackagesConfigurationDAL packagesConfigurationDAL = new PackagesConfigurationDAL();
            

           

            try
            {
                blPackageFinder.IdPackingList = idPackingList;
                // The DAL picks the packing list's packages that are to receive identifiers.
                lstBLPackage =  bLPackageDAL.SelectBLPackageForIdentifiers(blPackageFinder);

               
                
                if (lstBLPackage.Count > 0)
                {
                    Int32 idDetalleP;
                    PackagesConfiguration packagesConfiguration;
                    Int32 quantity;
                    Int32 newIdPackageIdentifier;
                    RelPackageIdentifierPackingListDetail relationship;
                    foreach (BLPackage blPackage in lstBLPackage)
                    {
                        detallePackingListFinder.IdBLPackage = blPackage.IdBLPackage;
                        // The detail linked to each package is optional. Without one, idDetalleP
                        // stays -1 and identifiers are created without a detail link.
                        detallePackingList = detallePackingListDAL.SelectPackingListDetailByBLPackage(detallePackingListFinder);

                        idDetalleP = -1;
                        if (detallePackingList != null)
                        {
                            idDetalleP = detallePackingList.IdDetallePackingList;
                        }
                        packagesConfiguration = new PackagesConfiguration();
                        // The package setting's capacity becomes the quantity on each identifier's
                        // detail link.
                        packagesConfiguration = packagesConfigurationDAL.SelectPackageCapacity(blPackage.IdPackageSetting);

                        // One identifier is made per loose package, or per package when
                        // BulkQuantity is 0: Quantity 4 gives identifiers "1" to "4", with no
                        // prefix.
                        quantity = blPackage.BulkQuantity > 0 ? blPackage.BulkQuantity : blPackage.Quantity;



                        for (int j = 1; j <= quantity; j++)
                        {
                            
                            packageIdentifier.Number = j.ToString();
                            packageIdentifier.FullNumber = j.ToString();
                            packageIdentifier.IdBLPackage = blPackage.IdBLPackage;
                            packageIdentifier.InEquipment = true;
                            // A single PackageIdentifier object is reused for every insert, and
                            // each insert returns a new id.
                            newIdPackageIdentifier = packageIdentifierDAL.Insert(packageIdentifier);

                            if (idDetalleP > 0)
                            {
                                relationship = new RelPackageIdentifierPackingListDetail();
                                relationship.IdPackageIdentifier = newIdPackageIdentifier;
                                relationship.IdPackingListDetail = idDetalleP;
                                relationship.QtyCUM = packagesConfiguration.Capacity;
                                this.InsertRelPackageIdentifierPackingListDetail(relationship);
                            }                            
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure is wrapped with the connection, login and request URL; no
                // transaction is begun or rolled back in this method.
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }




        #endregion
    }
}
