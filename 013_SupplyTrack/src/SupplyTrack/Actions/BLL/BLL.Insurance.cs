/*
 * Business rules for insurance records and the incoterms linked to them. Each public method opens
 * a transaction on the shared mapper, commits it at the end and rolls it back on any failure.
 * Select and Insert read or write incoterm links only for insurances of type "G", while Update
 * reconciles links for any type. Before writing, validation rejects a "G" insurance whose
 * incoterms already belong to existing insurances of the same coverage. It also rejects an update
 * whose type, dates, invoice type or nationality would no longer fit invoices already tied to the
 * insurance. Private helpers create a DAL per call on the same mapper and turn known SQL errors
 * into validation codes.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;



namespace SupplyTrack.BLL
{
    /// <summary>
    /// Overrides select, insert, update and physical delete so that each also handles the incoterm
    /// links of the insurance.
    /// </summary>
    public class InsuranceBLL : GenericBLL<Insurance, InsuranceDAL, Int32, InsuranceFinder>
    {
        public InsuranceBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Loads the insurance by id and, for type "G" only, fills LstIncoterm from the links whose
        /// MainId is that id; both queries run between BeginTransaction and CommitTransaction on
        /// the same mapper.
        /// </summary>
        public override Insurance Select(int idInsurance)
        {
            Insurance insurance = null;
            try
            {

                mapper.BeginTransaction();
                insurance = SelectInsuranceDAL(idInsurance);
                if (insurance.InsuranceType == "G")
                {
                    RelFinder relFinder = new RelFinder();
                    relFinder.MainId = insurance.IdInsurance;
                    insurance.LstIncoterm = SelectIncotermXInsuranceDAL(relFinder);

                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ste)
            {
                // Rolls back only when the mapper reports an open session, so a failure before a
                // session exists does not attempt a rollback.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Any other exception is wrapped with the connection, the user's login and the
                // current request URL, so these methods expect HttpContext.Current to be set.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return insurance;
        }

        /// <summary>
        /// Method that inserts a new insurance.
        /// </summary>
        /// <param name="insurance">Object containing the information to be inserted.</param>
        public override int Insert(Insurance insurance)
        {
            try
            {
                // The null check sits inside the try, so the ArgumentNullException reaches the
                // general catch and is wrapped as an unhandled exception.
                if (insurance == null)
                    throw new ArgumentNullException("The insurance parameter can't be null.");

                mapper.BeginTransaction();


                // Validation runs after BeginTransaction so its lookups use the same mapper, and a
                // rejection rolls back before anything is written.
                validateInsuranceForInsert(insurance);


                // The generated id is stored on the object before the links are written, because
                // each link needs it as IdInsurance.
                insurance.IdInsurance = InsertInsuranceDAL(insurance);

                // Only type "G" insurances get incoterm links here; for any other type LstIncoterm
                // is ignored.
                if (insurance.InsuranceType == "G")
                {
                    foreach (IncotermXInsurance ixi in insurance.LstIncoterm)
                    {
                        ixi.IdInsurance = insurance.IdInsurance;
                        InsertIncotermXInsuranceDAL(ixi);

                    }
                }


                mapper.CommitTransaction();
            }
            catch (SupplyTrackException dasa)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw dasa;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            // Reached only after the commit succeeds.
            return insurance.IdInsurance;

        }

        /// <summary>
        /// Rejects a type "G" insurance with BLL313 when any of its incoterms is already linked to
        /// an existing insurance matched by the finder on company, type, invoice nationality,
        /// invoice type and validity with FindSameCoverage set. Other types and a null argument
        /// pass without checks.
        /// </summary>
        private void validateInsuranceForInsert(Insurance insurance)
        {
            if (insurance != null)
            {
                if (insurance.InsuranceType == "G")
                {

                    InsuranceFinder insuranceFinder = new InsuranceFinder()
                    {
                        FindSameCoverage = true,
                        IdCompany = insurance.IdCompany,
                        InsuranceType = insurance.InsuranceType,
                        MaterialsInvoiceNationality = insurance.MaterialsInvoiceNationality,
                        MaterialsInvoiceType = insurance.MaterialsInvoiceType,
                        StartValidityDate = insurance.StartValidityDate ?? SqlDateTime.MinValue.Value,
                        EndValidityDate = insurance.EndValidityDate ?? SqlDateTime.MaxValue.Value

                    };
                    List<Insurance> lstInsurance = SelectInsuranceDAL(insuranceFinder);
                    if (lstInsurance != null)
                    {

                        if (lstInsurance.Count > 0)
                        {
                            RelFinder relFinder = new RelFinder();
                            foreach (Insurance item in lstInsurance)
                            {
                                // Builds a comma-separated id list, e.g. insurances 4 and 9 give
                                // "4,9,", which the next step trims to "4,9".
                                relFinder.LstIds += item.IdInsurance + ",";
                            }
                            if (relFinder.LstIds.EndsWith(","))
                                relFinder.LstIds = relFinder.LstIds.Substring(0, relFinder.LstIds.LastIndexOf(','));
                            // One query fetches the links of every matched insurance at once
                            // through LstIds.
                            List<IncotermXInsurance> lstIncotermXInsurance = SelectIncotermXInsuranceDAL(relFinder);
                            if (lstIncotermXInsurance != null)
                            { 
                                if (lstIncotermXInsurance.Count > 0)
                                {

                                    foreach (IncotermXInsurance incotermXInsurance in insurance.LstIncoterm)
                                    {
                                        // Links of all matched insurances are pooled, so a clash
                                        // with any one rejects the insert; e.g. new incoterms
                                        // {2,5} against stored links {5,7} throws on 5.
                                        if (lstIncotermXInsurance.Exists(ixi => ixi.IdIncoterm == incotermXInsurance.IdIncoterm))
                                        {
                                            throw new SupplyTrackValidationException("BLL313");

                                        }
                                    }

                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method that updates an insurance.
        /// </summary>
        /// <param name="insurance">Object containing the information to be updated.</param>
        public override void Update(Insurance insurance)
        {
            try
            {
                if (insurance == null)
                    throw new ArgumentNullException("The insurance parameter can't be null.");

                // Link inserts, link deletes and the row update share this one transaction, so a
                // validation failure midway also rolls back links already inserted.
                mapper.BeginTransaction();
                List<Factura> invoices;
                // Reused for every dropped link, with IdIncoterm overwritten on each pass, to find
                // invoices of this insurance under that incoterm.
                FacturaFinder facturaFinder = new FacturaFinder()
                {
                    IdInsurance = insurance.IdInsurance,
                    SelectInvoiceOnly = true,
                    Culture = Culture


                };

                // Validation compares against the stored record, so it must run before
                // UpdateInsuranceDAL overwrites it.
                validateInsuranceForUpdate(insurance);

                List<IncotermXInsurance> lstIxI = null;
                RelFinder relFinderを = new RelFinder();
                relFinderを.MainId = insurance.IdInsurance;
                // Loads the stored links by MainId; unlike Select and Insert, this happens
                // whatever the insurance type.
                lstIxI = SelectIncotermXInsuranceDAL(relFinderを);

                // Requested incoterms not yet stored are inserted and matched ones are removed
                // from lstIxI, so lstIxI ends up holding only links to delete. Example: stored
                // {1,2,3} with requested {2,4} inserts 4 and leaves {1,3} for deletion.
                if (lstIxI != null && insurance.LstIncoterm != null)
                {
                    foreach (IncotermXInsurance item in insurance.LstIncoterm)
                    {
                        IncotermXInsurance existElement = lstIxI.Find(ixI => ixI.IdIncoterm == item.IdIncoterm);
                        if (existElement == null)
                        {
                            item.IdInsurance = insurance.IdInsurance;
                            InsertIncotermXInsuranceDAL(item);

                        }
                        else
                        {
                            lstIxI.Remove(existElement);
                        }
                    }




                }
                // When LstIncoterm is null the loop above is skipped, so every stored link counts
                // as removed.
                if (lstIxI != null)
                {
                    foreach (IncotermXInsurance ixI in lstIxI)
                    {
                        // Unless nationality is "B", a link cannot be dropped while invoices of
                        // this insurance use its incoterm; BLL315 carries the first such invoice's
                        // incoterm description.
                        if (insurance.MaterialsInvoiceNationality != "B")
                        {
                            facturaFinder.IdIncoterm = ixI.IdIncoterm;
                            invoices = SelectFacturaDAL(facturaFinder);
                            if (invoices != null && invoices.Count > 0)
                                throw new SupplyTrackValidationException("BLL315 -" + invoices[0].DIncoterm);

                        }
                        PhysicalDeleteObjectIncotermXInsuranceDAL(ixI);

                    }
                }
                // The insurance row is written last, after its links are settled.
                UpdateInsuranceDAL(insurance);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException sexc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw sexc;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }
        /// <summary>
        /// Compares the incoming insurance with its stored version and rejects changes that would
        /// strand invoices already tied to it. Nothing is checked when the stored record is not
        /// found or no invoices exist.
        /// </summary>
        private void validateInsuranceForUpdate(Insurance insurance)
        {
            List<Factura> invoices;


            FacturaFinder facturaFinder = new FacturaFinder()
            {
                IdInsurance = insurance.IdInsurance,
                SelectInvoiceOnly = true,
                Culture = Culture
            };

            Insurance fromDBInsurance = SelectInsuranceDAL(insurance.IdInsurance);
            if (fromDBInsurance != null)
            {
                // Changing a stored type "G" to another type is refused with BLL318 if any invoice
                // references the insurance.
                if (fromDBInsurance.InsuranceType == "G"
                    && fromDBInsurance.InsuranceType != insurance.InsuranceType)
                {
                    invoices = SelectFacturaDAL(facturaFinder);

                    if (invoices != null && invoices.Count > 0)
                        throw new SupplyTrackValidationException("BLL318");

                }
                else
                {
                    // Otherwise the checks apply only when the new type is "G", which includes a
                    // change to "G" from another type.
                    if (insurance.InsuranceType == "G")
                    {

                        invoices = SelectFacturaDAL(facturaFinder);

                        if (invoices != null && invoices.Count > 0)
                        {



                            // Only a narrowed validity is checked; a nullable comparison is false
                            // when either date is null, so clearing a date never raises BLL326 or
                            // BLL327.
                            if ((insurance.StartValidityDate > fromDBInsurance.StartValidityDate)
                                || (insurance.EndValidityDate < fromDBInsurance.EndValidityDate))
                            {
                                if (insurance.StartValidityDate > fromDBInsurance.StartValidityDate)
                                {

                                    // A later start is refused with BLL326 if an invoice is dated
                                    // before it, e.g. start moved from the 1st to the 10th with an
                                    // invoice on the 5th.
                                    int index = invoices.FindIndex(invoice => invoice.FechaFactura < insurance.StartValidityDate);
                                    if (index >= 0)
                                        throw new SupplyTrackValidationException("BLL326");

                                }
                                if (insurance.EndValidityDate < fromDBInsurance.EndValidityDate)
                                {
                                    // An earlier end is refused with BLL327 if an invoice is dated
                                    // after it.
                                    int index = invoices.FindIndex(invoice => invoice.FechaFactura > insurance.EndValidityDate);
                                    if (index >= 0)

                                        throw new SupplyTrackValidationException("BLL327");
                                }
                            }

                            // Switching to "P" is refused (BLL324) if any invoice has Compra
                            // false, and switching to "S" (BLL325) if any has Compra true; any
                            // other value matches no invoice and passes.
                            if (insurance.MaterialsInvoiceType != fromDBInsurance.MaterialsInvoiceType)
                            {
                                int index = invoices.FindIndex(invoice => ((invoice.Compra == false && insurance.MaterialsInvoiceType == "P")
                           || (invoice.Compra == true && insurance.MaterialsInvoiceType == "S")));

                                if (index >= 0)
                                {
                                    if (insurance.MaterialsInvoiceType == "P")
                                        throw new SupplyTrackValidationException("BLL324");
                                    else
                                        throw new SupplyTrackValidationException("BLL325");
                                }


                            }

                            // A change to "B" is never checked; "N" is refused (BLL316) by any
                            // invoice with National false, and "I" (BLL317) by any with National
                            // true.
                            if (insurance.MaterialsInvoiceNationality != fromDBInsurance.MaterialsInvoiceNationality
                                && insurance.MaterialsInvoiceNationality != "B")
                            {
                                int index = invoices.FindIndex(invoice => ((invoice.National == false && insurance.MaterialsInvoiceNationality == "N")
                                      || (invoice.National == true && insurance.MaterialsInvoiceNationality == "I")
                                 ));

                                if (index >= 0)
                                {
                                    if (insurance.MaterialsInvoiceNationality == "N")
                                        throw new SupplyTrackValidationException("BLL316");
                                    else
                                        throw new SupplyTrackValidationException("BLL317");
                                }


                            }


                        }

                    }


                }
            }
        }

        /// <summary>
        /// Method that deletes an insurance.
        /// </summary>
        /// <param name="id">Id of the insurance to be deleted.</param>
        public override void PhysicalDelete(int id)
        {

            try
            {
                mapper.BeginTransaction();
                // Links are removed first, through an object carrying only IdInsurance, so the
                // insurance row has none left when it is deleted.
                PhysicalDeleteObjectIncotermXInsuranceDAL(new IncotermXInsurance() { IdInsurance = id });//Borro por si tuviera relaciones
                PhysicalDeleteInsuranceDAL(id);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException sexc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw sexc;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }





        #region IncotermBLL

        private List<CatIncoterm> SelectCatIncotermDAL(CatalogFinder incotermFinder)
        {
            // Each helper creates a fresh DAL and gives it this BLL's mapper, so the call runs on
            // the mapper where the caller began its transaction.
            CatIncotermDAL incotermDAL = new CatIncotermDAL();
            incotermDAL.Map = mapper;
            try
            {
                return (List<CatIncoterm>)incotermDAL.Select(incotermFinder);
            }
            catch (Exception ex)
            {
                // Only ex.Message survives in the plain Exception; the public methods' general
                // catch then wraps it again as an unhandled exception.
                throw new Exception("Error - Tier: DAL; Object: CatIncotermDAL; Method: Select; Error: " + ex.Message);
            }
        }
        #endregion



        #region FacturaBLL

        /// <summary>
        /// Returns invoices for the finder; Update and its validation set SelectInvoiceOnly, the
        /// insurance id and, when needed, an incoterm.
        /// </summary>
        private List<Factura> SelectFacturaDAL(FacturaFinder facturaFinder)
        {
            FacturaDAL facturaDAL = new FacturaDAL(); facturaDAL.Map = mapper;
            try
            {
                return (List<Factura>)facturaDAL.Select(facturaFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier: DAL; Object: FacturaDAL; Method: Select; Error: " + ex.Message);
            }
        }
        #endregion

        #region #IncotermXInsuranceDAL
        /// <summary>
        /// Deletes the links matching the given object; PhysicalDelete passes one with only
        /// IdInsurance set, while Update passes a stored link.
        /// </summary>
        private void PhysicalDeleteObjectIncotermXInsuranceDAL(IncotermXInsurance incotermXInsurance)
        {

            IncotermXInsuranceDAL incotermXInsuranceDAL = new IncotermXInsuranceDAL(); incotermXInsuranceDAL.Map = mapper;
            try
            {
                incotermXInsuranceDAL.PhysicalDelete(incotermXInsurance);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier: DAL; Object: IncotermXInsuranceDAL; Method: PhysicalDelete; Error: " + ex.Message);
            }
        }

        private List<IncotermXInsurance> SelectIncotermXInsuranceDAL(RelFinder incotermXInsuranceFinder)
        {

            IList<IncotermXInsurance> lstIncotermXInsurance;
            IncotermXInsuranceDAL incotermXInsuranceDAL = new IncotermXInsuranceDAL(); incotermXInsuranceDAL.Map = mapper;
            try
            {
                lstIncotermXInsurance = incotermXInsuranceDAL.Select(incotermXInsuranceFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier: DAL; Object: IncotermXInsuranceDAL; Method: Select; Error: " + ex.Message);
            }
            // A direct cast, so a DAL result that is not a List<IncotermXInsurance> throws
            // InvalidCastException, while null passes through as null.
            return (List<IncotermXInsurance>)lstIncotermXInsurance;

        }
        #endregion

        #region InsuranceDAL

        private Insurance SelectInsuranceDAL(int idInsurance)
        {
            InsuranceDAL insuranceDAL = new InsuranceDAL(); insuranceDAL.Map = mapper;
            try
            {
                return insuranceDAL.Select(idInsurance);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier: DAL; Object: InsuranceDAL; Method: Select; Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Unlike the other helpers this one has no try block, so DAL exceptions reach the caller
        /// unwrapped.
        /// </summary>
        private List<Insurance> SelectInsuranceDAL(InsuranceFinder finder)
        {
            InsuranceDAL insuranceDAL = new InsuranceDAL(); insuranceDAL.Map = mapper;
            return (List<Insurance>)insuranceDAL.Select(finder);
        }

        private void PhysicalDeleteInsuranceDAL(int idInsurance)
        {
            InsuranceDAL insuranceDAL = new InsuranceDAL(); insuranceDAL.Map = mapper;
            try
            {
                insuranceDAL.PhysicalDelete(idInsurance);

            }
            catch (Exception ex)
            {

                // SQL Server error 547, a constraint conflict, becomes BLL311, and a database
                // message containing BLL313 keeps that code; any other failure is wrapped.
                if (ex is SqlException && ((ex as SqlException).Number == 547))
                    throw new SupplyTrackValidationException("BLL311");
                else if (ex is SqlException && (ex as SqlException).Message.Contains("BLL313"))
                    throw new SupplyTrackValidationException("BLL313");

                throw new Exception("Error - Tier: DAL; Object: InsuranceDAL; Method: PhysicalDelete; Error: " + ex.Message);
            }
        }

        private int InsertInsuranceDAL(Insurance insurance)
        {
            InsuranceDAL insuranceDAL = new InsuranceDAL(); insuranceDAL.Map = mapper;
            try
            {
                return insuranceDAL.Insert(insurance);

            }
            catch (Exception ex)
            {
                // Error 2601, a duplicate key in a unique index, on IX_ST_Insurance becomes
                // BLL312.
                if (ex is SqlException && ((ex as SqlException).Number == 2601) && ex.Message.Contains("IX_ST_Insurance"))
                    throw new SupplyTrackValidationException("BLL312");
                throw new Exception("Error - Tier: DAL; Object: InsuranceDAL; Method: Insert; Error: " + ex.Message);
            }
        }

        private void UpdateInsuranceDAL(Insurance insurance)
        {
            InsuranceDAL InsuranceDAL = new InsuranceDAL(); InsuranceDAL.Map = mapper;
            try
            {
                InsuranceDAL.Update(insurance);
            }
            catch (Exception ex)
            {
                if (ex is SqlException && ((ex as SqlException).Number == 2601) && ex.Message.Contains("IX_ST_Insurance"))
                    throw new SupplyTrackValidationException("BLL312");
                // On update, a database message containing BLL313 is reported as BLL314 instead.
                if (ex is SqlException && (ex.Message.Contains("BLL313")))
                    throw new SupplyTrackValidationException("BLL314");
                throw new Exception("Error - Tier: DAL; Object: InsuranceDAL; Method: Update; Error: " + ex.Message);
            }

        }

        private void InsertIncotermXInsuranceDAL(IncotermXInsurance incotermXInsurance)
        {
            IncotermXInsuranceDAL incotermXInsuranceDAL = new IncotermXInsuranceDAL(); incotermXInsuranceDAL.Map = mapper;
            try
            {
                incotermXInsuranceDAL.Insert(incotermXInsurance);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier: DAL; Object: IncotermXInsuranceDAL; Method: Insert; Error: " + ex.Message);
            }
        }
        #endregion
    }
}
