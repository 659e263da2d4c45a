/*
 * Handles the line items of a purchase invoice. It inserts or updates part details, optionally
 * built from a purchase order line, links taxes and serial numbers to a detail, and then
 * recalculates the detail and invoice totals. Every DAL created here gets the class's shared
 * mapper, so all reads and writes go through one session. Most writes sit in their own
 * Begin/Commit pair, so steps that finish before a later one throws stay stored. Taxes are copied
 * on change: a changed template tax is inserted as a new non-template row and the detail's
 * relation is moved to it, while a non-template tax is updated in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.IO.Compression;
using TorbeLia.FTPSManager.Classes;
using System.Web;
using Brimelor.Shared;
using SupplyTrack.Events;
using SupplyTrack.DTO.Order;
using SupplyTrack.DTO.RouteMap;
using hrdw = SupplyTrack.DTO.HumanResources.DepartmentManager;
using SupplyTrack.DTO.Picking;
using System.Net.Mail;
using SupplyTrack.DTO.Receive.Release;
//using SupplyTrack.DAL.BLL; (declared by no file; a namespace of that name would hide SupplyTrack.BLL from all DAL code)
using IBatisNet.Common;
using SupplyTrack.DTO.Receive;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL : GenericBLL<FacturaCompra, FacturaCompraDAL, int, FacturaFinder>
    {
        /// <summary>
        /// Insert updates the serial numbers combined on an invoice 
        /// </summary>
        /// <param name="lstSerialNumbers">List of serial numbers to insert/update</param>
        /// <param name="idDetail">Id of the Invoice Detail where the serial numbers are assigned on</param>
        public void InsertUpdateSerialNumber(IList<PartModelSerialNumber> lstSerialNumbers, int idDetail)
        {
            // Sharing the class mapper puts this DAL's selects and writes in the same session as
            // the transactions opened below.
            PartModelSerialNumberDAL modelSerialNumberDAL = new PartModelSerialNumberDAL();
            modelSerialNumberDAL.Map = mapper;

            PartModelSerialNumberFinder modelSerialNumberFinder = new PartModelSerialNumberFinder();
            IList<PartModelSerialNumber> lstSerialNumberData = null;

            // Overwritten on every pass of the loop, so this initial instance is never read.
            FacturaDetalle invoiceDetail = new FacturaDetalle();

            // A null or empty list writes nothing and returns without error.
            if (lstSerialNumbers != null && lstSerialNumbers.Count > 0)
            {
                foreach (PartModelSerialNumber serialNumber in lstSerialNumbers)
                {
                    // Each serial is stamped with the detail id passed in, whatever value it
                    // arrived with.
                    serialNumber.IdInvoiceDetail = idDetail;

                    // The detail is reloaded for each serial. Its IdParte becomes the serial's
                    // part, so the caller's IdPart value is replaced.
                    invoiceDetail = SelectFacturaDetalle(idDetail);
                    serialNumber.IdPart = invoiceDetail.IdParte;

                    // An IdSerialNumber below 1 (for example 0) marks a serial that has not been
                    // stored yet. Serials with ids of 1 or more take the update branch below.
                    if (serialNumber.IdSerialNumber < 1)
                    {
                        // The finder is reused across iterations, but all three criteria are
                        // overwritten each time, so no value carries over from the previous
                        // serial.
                        modelSerialNumberFinder.IdInvoiceDetail = serialNumber.IdInvoiceDetail;
                        modelSerialNumberFinder.IdPart = serialNumber.IdPart;
                        modelSerialNumberFinder.SerialNumber = serialNumber.SerialNumber;

                        try
                        {
                            lstSerialNumberData = modelSerialNumberDAL.Select(modelSerialNumberFinder);
                        }
                        catch (Exception e)
                        {
                            mapper.RollBackTransaction();
                            throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:PartModelSerialNumberDAL; Method:Insert;\n" + e.Message);
                        }

                        // An insert happens only when no row matches detail, part and serial text.
                        // A serial already stored for the same detail and part is skipped
                        // silently, with no duplicate and no error.
                        if (lstSerialNumberData == null || lstSerialNumberData.Count < 1)
                        {
                            try
                            {
                                // Each insert commits on its own. If a later serial fails, the
                                // serials written before it stay committed.
                                mapper.BeginTransaction();
                                modelSerialNumberDAL.Insert(serialNumber);
                                mapper.CommitTransaction();
                            }
                            catch (Exception e)
                            {
                                mapper.RollBackTransaction();
                                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:PartModelSerialNumberDAL; Method:Insert;\n" + e.Message);
                            }
                        }
                    }
                    else
                    {
                        // A stored serial is updated directly, without checking that a row with
                        // that id still exists.
                        try
                        {
                            mapper.BeginTransaction();
                            modelSerialNumberDAL.Update(serialNumber);
                            mapper.CommitTransaction();
                        }
                        catch (Exception e)
                        {
                            mapper.RollBackTransaction();
                            throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:PartModelSerialNumberDAL; Method:Update;\n" + e.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Private method used to fill rel_FacturaDetalleTax fields. Used by Tax insert
        /// </summary>
        private void FillRelFacturaDetalleTaxFields(RelFacturaDetalleTax relFacturaDetalleTax, int IdTax, int idPartDetail, bool Type)
        {
            // Fills the object passed in instead of creating one. InsertRelationTaxs reuses a
            // single instance for every tax it links, so each call replaces all three fields.
            relFacturaDetalleTax.IdTax = IdTax;
            relFacturaDetalleTax.IdDetalleFactura = idPartDetail;
            relFacturaDetalleTax.TipoDetalle = Type;
        }

        /// <summary>
        /// The method Comparate the taxs from objetcs, usefull for Update operations
        /// </summary>
        /// <returns>The int that means the type of result. 0: are equal, 1: are not equal and the taxSources is not a template, 2: are not equal and taxSource is a template</returns>
        private int ComparateTaxs(Tax taxNew, Tax taxSource)
        {
            // Result rules, checked in this order. A non-template source always gives 1, even when
            // every value matches. A template source gives 0 when rate, name and TaxOverTax all
            // match, otherwise 2. Example: template with rate 16: a new rate of 16 with the same
            // name and TaxOverTax gives 0, and a new rate of 8 gives 2.
            int result = 0;

            //If the tax is not a template, it can be updated
            if (!taxSource.Template)
                result = 1;
            else
            {
                if (taxNew.Rate == taxSource.Rate
                        && taxNew.Name == taxSource.Name
                        && taxNew.TaxOverTax == taxSource.TaxOverTax)
                {
                    result = 0;
                }
                else
                {
                    result = 2;
                }
            }

            // These assignments run for every result. The incoming tax is always marked active and
            // takes the stored tax's effective dates, so dates sent by the caller are discarded
            // before any update or insert.
            taxNew.Active = true;
            taxNew.FinalEffectiveDate = taxSource.FinalEffectiveDate;
            taxNew.InitialEffectiveDate = taxSource.InitialEffectiveDate;

            return result;
        }

        /// <summary>
        /// Method used to Insert/Update Purchase Invoice Parts taxes 
        /// </summary>
        public void UpdatePartsDetailTax(Tax tax, int idPartDetail)
        {
            IList<RelFacturaDetalleTax> lstRelFacturaDetalleTax = null;
            RelFacturaDetalleTaxDAL relFacturaDetalleTaxDAL = new RelFacturaDetalleTaxDAL();
            relFacturaDetalleTaxDAL.Map = mapper;

            RelFinder relFinder = new RelFinder();

            FacturaDetalleCompra invoicePartDetail = new FacturaDetalleCompra();
            FacturaDetalleCompraDAL invoicePartDetailDAL = new FacturaDetalleCompraDAL();
            invoicePartDetailDAL.Map = mapper;

            int returnTax;
            // The old id is captured first because InsertUpdateTax may write a newly inserted
            // tax's id back into tax.IdTax.
            int idOldTax = tax.IdTax;
            returnTax = InsertUpdateTax(tax, idPartDetail);            

            // The ids differ only when InsertUpdateTax took its insert branch (a changed template
            // tax). Only then must existing relations be moved from the old tax to the copy.
            if (returnTax != idOldTax)
            {
                //Fetch the old relationship
                relFinder.MainId = idPartDetail;
                // Relations are matched by detail (MainId) and tax (SecondaryId). Type is left as
                // the finder was constructed, whereas the services version sets Type to 1.
                relFinder.SecondaryId = idOldTax;

                try
                {
                    lstRelFacturaDetalleTax = relFacturaDetalleTaxDAL.Select(relFinder);
                }
                catch (Exception ex)
                {                    
                    mapper.RollBackTransaction();

                    throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Select;\n" + ex.Message);
                }

                //Create a new relationship               
                foreach(RelFacturaDetalleTax relation in lstRelFacturaDetalleTax)
                {
                    // The relation is physically deleted and then re-inserted with the new tax id,
                    // each step in its own transaction. The delete is already committed when the
                    // insert runs.
                    try
                    {
                        mapper.BeginTransaction();
                        relFacturaDetalleTaxDAL.PhysicalDelete(relation);
                        mapper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Update;\n" + ex.Message);
                    }

                    //We deleted the old one.
                    relation.IdTax = returnTax;

                    try
                    {
                        mapper.BeginTransaction();
                        relFacturaDetalleTaxDAL.Insert(relation);
                        mapper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Update;\n" + ex.Message);
                    }
                }
            }

            //Recalculate the purchase invoices
            relFinder.MainId = idPartDetail;
            // Runs whether or not the tax was replaced. The current tax's relations for this
            // detail identify which invoices must be recalculated.
            relFinder.SecondaryId = returnTax;

            try
            {
                lstRelFacturaDetalleTax = relFacturaDetalleTaxDAL.Select(relFinder);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();

                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Select;\n" + ex.Message);
            }

            // we need idInvoice to recalcule purchase invoices index
            foreach (RelFacturaDetalleTax relation in lstRelFacturaDetalleTax)
            {
                try
                {
                    // The detail is loaded only to reach its IdFactura. CalculateInvoice runs once
                    // per relation found, so one invoice can be recalculated several times.
                    invoicePartDetail = invoicePartDetailDAL.Select(relation.IdDetalleFactura);
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();

                    throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaDetalleCompraDAL; Method:Select;\n" + ex.Message);
                }

                if (invoicePartDetail != null)
                    CalculateInvoice(invoicePartDetail.IdFactura);
            }
        }

        /// <summary>
        /// Method used to Insert/Update Purchase Invoice Services taxes 
        /// </summary>
        public void UpdateServicesDetailTax(Tax tax, int idServiceDetail)
        {
            IList<RelFacturaDetalleTax> lstRelFacturaDetalleTax = null;
            RelFacturaDetalleTaxDAL relFacturaDetalleTaxDAL = new RelFacturaDetalleTaxDAL();
            relFacturaDetalleTaxDAL.Map = mapper;

            RelFinder relFinder = new RelFinder();

            // Overwritten by each Select in the recalculation loop below.
            FacturaDetalleServicio invoiceServiceDetail = new FacturaDetalleServicio();
            FacturaDetalleServicioDAL invoiceServiceDetailDAL = new FacturaDetalleServicioDAL();
            invoiceServiceDetailDAL.Map = mapper;

            int returnTax;
            int idOldTax = tax.IdTax;
            // Same flow as UpdatePartsDetailTax, but for service details. Relations are looked up
            // with Type 1, and details are loaded through the service DAL.
            returnTax = InsertUpdateTax(tax, idServiceDetail);

            if (returnTax != idOldTax)
            {
                //Fetch the old relationship
                relFinder.MainId = idServiceDetail;
                relFinder.SecondaryId = idOldTax;
                // Type 1 is set on both relation lookups in this method, limiting them to
                // relations of that type.
                relFinder.Type = 1;

                try
                {
                    lstRelFacturaDetalleTax = relFacturaDetalleTaxDAL.Select(relFinder);
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();

                    throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Select;\n" + ex.Message);
                }

                //Create a new relationship               
                foreach (RelFacturaDetalleTax relation in lstRelFacturaDetalleTax)
                {
                    try
                    {
                        mapper.BeginTransaction();
                        relFacturaDetalleTaxDAL.PhysicalDelete(relation);
                        mapper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Update;\n" + ex.Message);
                    }

                    //We deleted the old one.
                    relation.IdTax = returnTax;

                    try
                    {
                        mapper.BeginTransaction();
                        relFacturaDetalleTaxDAL.Insert(relation);
                        mapper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Update;\n" + ex.Message);
                    }
                }
            }

            //Recalculate the purchase invoices
            relFinder.MainId = idServiceDetail;
            relFinder.SecondaryId = returnTax;
            // Type is set again because the same finder object is reused. It repeats the value set
            // above only when the replacement branch ran.
            relFinder.Type = 1;

            try
            {
                lstRelFacturaDetalleTax = relFacturaDetalleTaxDAL.Select(relFinder);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();

                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Select;\n" + ex.Message);
            }

            // we need idInvoice to recalcule purchase invoices index
            foreach (RelFacturaDetalleTax relation in lstRelFacturaDetalleTax)
            {
                try
                {
                    // A null result skips recalculation for that relation instead of failing.
                    invoiceServiceDetail = invoiceServiceDetailDAL.Select(relation.IdDetalleFactura);
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();

                    throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaDetalleCompraDAL; Method:Select;\n" + ex.Message);
                }

                if (invoiceServiceDetail != null)
                    CalculateInvoice(invoiceServiceDetail.IdFactura);
            }
        }
        
        /// <summary>
        /// Method used to Validate Purchase Invoice Parts taxes 
        /// </summary>
        private void ValidateUpdatePartTax(Tax taxSource, int idPartDetail)
        {
            TaxDAL taxDAL = new TaxDAL();
            taxDAL.Map = mapper;

            TaxFinder taxFinder = new TaxFinder();
            IList<Tax> lstTax = null;            

            // Selects every tax already linked to this detail, to check that the incoming values
            // would not duplicate one of them.
            taxFinder.IdFacturaDetalle = idPartDetail;

            try
            {
                lstTax = taxDAL.Select(taxFinder);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:TaxDAL; Method:Select;\n" + ex.Message);
            }

            // An empty list means there is nothing to clash with, so validation passes.
            if (lstTax.Count > 0)
            {
                foreach (Tax tax in lstTax)
                {
                    // Any linked tax with the same rate, name and TaxOverTax rejects the change
                    // with code 1BLL0040. Example: a detail already carrying a tax at rate 16 with
                    // the same name and TaxOverTax blocks an edit that produces those same three
                    // values.
                    if(tax.Rate == taxSource.Rate
                        && tax.Name == taxSource.Name
                        && tax.TaxOverTax == taxSource.TaxOverTax)
                    {
                        throw new SupplyTrackValidationException("1BLL0040");
                    }
                }
            }            
        }

        /// <summary>
        /// Method used to Validate Purchase Invoice Parts taxes
        /// </summary>
        private void ValidateUpdatePartTaxWithoutTransactions(Tax taxSource, int idPartDetail)
        {
            // Same duplicate check as ValidateUpdatePartTax, but a failed select does not roll
            // back, so the caller keeps control of any transaction it opened.
            TaxDAL taxDAL = new TaxDAL();
            taxDAL.Map = mapper;

            TaxFinder taxFinder = new TaxFinder();
            IList<Tax> lstTax = null;

            taxFinder.IdFacturaDetalle = idPartDetail;

            try
            {
                lstTax = taxDAL.Select(taxFinder);
            }
            catch (Exception ex)
            {                
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:TaxDAL; Method:Select;\n" + ex.Message);
            }

            if (lstTax.Count > 0)
            {
                foreach (Tax tax in lstTax)
                {
                    if (tax.Rate == taxSource.Rate
                        && tax.Name == taxSource.Name
                        && tax.TaxOverTax == taxSource.TaxOverTax)
                    {
                        throw new SupplyTrackValidationException("1BLL0040");
                    }
                }
            }
        }

        /// <summary>
        /// Method used to Insert/Update Purchase Invoice Parts taxes or Purchase Invoice Service taxes 
        /// </summary>
        private int InsertUpdateTax(Tax tax, int idPartDetail)
        {            
            TaxDAL taxDAL = new TaxDAL();
            taxDAL.Map = mapper;
            
            TaxFinder taxFinder = new TaxFinder();
            
            Tax existing = new Tax();
            int result;

            // Stays 0 when no stored tax is found, so then nothing is written and the caller's
            // IdTax is returned unchanged.
            int indiceComparison = 0;      // 0: no change, 1: is a update, 2: is a insert; 

            //If it's an edition, we must compare values, if one differences it's an insert operation
            try
            {
                // The stored tax with the incoming tax's id is the baseline for deciding whether
                // to keep, update or copy it.
                existing = taxDAL.Select(tax.IdTax);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:TaxDAL; Method:Select;\n" + ex.Message);
            }


            if (existing != null)
            {
                indiceComparison = ComparateTaxs(tax, existing);

                // Duplicate validation runs only when something will be written (result 1 or 2).
                // It may throw before any write takes place.
                if(indiceComparison > 0)//Not equal operation. tax is check with the Partial template tax bd
                    ValidateUpdatePartTax(tax, idPartDetail);
            }

            // Case 0 returns the same id, case 1 keeps the id after updating the row in place, and
            // case 2 returns a new id from the insert.
            switch (indiceComparison)
            {
                case 0://It is a tax editing.
                    //Nothing to do
                    break;
                case 1://Here: We can update the register
                    try
                    {
                        mapper.BeginTransaction();
                        taxDAL.Update(tax);
                        mapper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:TaxDAL; Method:Update;\n" + ex.Message);
                    }
                    break;
                case 2:// Othewise 
                    // The copy is stored as a non-template tax, so the template row keeps its
                    // original values for other documents.
                    tax.Template = false;

                    try
                    {
                        mapper.BeginTransaction();
                        // Writing the new id back into the tax object lets callers read the
                        // replacement id from the object as well as from the return value.
                        tax.IdTax = taxDAL.Insert(tax);
                        mapper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:TaxDAL; Method:Insert;\n" + ex.Message);
                    }
                    break;
            }

            // The id parameter is used only for duplicate validation. The returned id always comes
            // from the tax object.
            result = tax.IdTax;

            return result;
        }

        /// <summary>
        /// Method used to Insert/Update Purchase Invoice Parts taxes or Purchase Invoice Service taxes 
        /// </summary>
        private int InsertUpdateTaxWithoutTransactions(Tax tax, int idPartDetail)
        {
            // Mirrors InsertUpdateTax step for step, but without Begin, Commit or Rollback. Its
            // writes therefore join whatever transaction the caller has open on the shared mapper.
            TaxDAL taxDAL = new TaxDAL();
            taxDAL.Map = mapper;

            TaxFinder taxFinder = new TaxFinder();

            Tax existing = new Tax();
            int result;

            int indiceComparison = 0;      // 0: no change, 1: is a update, 2: is a insert; 

            //If it's an edition, we must compare values, if one differences it's an insert operation
            try
            {
                existing = taxDAL.Select(tax.IdTax);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:TaxDAL; Method:Select;\n" + ex.Message);
            }

            if (existing != null)
            {
                indiceComparison = ComparateTaxs(tax, existing);

                // Uses the validation variant that also leaves transactions alone, so a validation
                // failure does not end the caller's transaction.
                if(indiceComparison > 0)//Not equal not transactions validate
                    ValidateUpdatePartTaxWithoutTransactions(tax, idPartDetail);
            }

            switch (indiceComparison)
            {
                case 0://It is a tax editing.
                    //Nothing to do
                    break;
                case 1://Here: We can update the register
                    try
                    {
                        taxDAL.Update(tax);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:TaxDAL; Method:Update;\n" + ex.Message);
                    }
                    break;
                case 2:// Othewise 
                    tax.Template = false;

                    try
                    {
                        tax.IdTax = taxDAL.Insert(tax);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:TaxDAL; Method:Insert;\n" + ex.Message);
                    }
                    break;
            }

            result = tax.IdTax;

            return result;
        }

        /// <summary>
        /// Method used to Insert Purchase Invoice Parts taxes relations 
        /// </summary>
        /// <param name="type">True = Invoice Service, False = Invoice Part</param>
        public void InsertRelationTaxs(IList<Tax> lstTaxs, int idPartDetail, bool type)
        {
            //It doesn't exists a service detail
            if(type && !ValidateServiceDetailTaxs(idPartDetail))
                return;

            // Reached for part details (type false) and for service details that
            // ValidateServiceDetailTaxs accepts. Otherwise the method has already returned without
            // touching any tax.
            RelFacturaDetalleTaxDAL relFacturaDetalleTaxDAL = new RelFacturaDetalleTaxDAL();
            relFacturaDetalleTaxDAL.Map = mapper;

            // A single relation object is refilled for every tax in the list, so each insert
            // stores the values of the current iteration.
            RelFacturaDetalleTax relFacturaDetalleTax = new RelFacturaDetalleTax();

            RelFinder relFinder = new RelFinder();
            IList<RelFacturaDetalleTax> lstRelFacturaDetalleTax = null;

            if (lstTaxs != null && lstTaxs.Count > 0)
            {
                foreach (Tax tax in lstTaxs)
                {
                    // The id from InsertUpdateTax, which may be a newly inserted copy's id, is
                    // stored back on the tax before the relation is built. The relation therefore
                    // points at the tax actually in use.
                    tax.IdTax = InsertUpdateTax(tax, idPartDetail);
                    FillRelFacturaDetalleTaxFields(relFacturaDetalleTax, tax.IdTax, idPartDetail, type);

                    //We must now if the relationship exists
                    relFinder.MainId = idPartDetail;
                    // Type is never set on this finder, so the existence check matches on detail
                    // and tax only.
                    relFinder.SecondaryId = tax.IdTax;

                    try
                    {
                        lstRelFacturaDetalleTax = relFacturaDetalleTaxDAL.Select(relFinder);
                    }
                    catch (Exception ex)
                    {                        
                        mapper.RollBackTransaction();

                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Select;\n" + ex.Message);
                    }

                    //It's creates the relation 
                    if (lstRelFacturaDetalleTax.Count == 0)
                    {                        
                        try
                        {
                            // Each relation insert commits separately. Earlier taxes stay linked
                            // if a later one fails.
                            mapper.BeginTransaction();
                            relFacturaDetalleTaxDAL.Insert(relFacturaDetalleTax);
                            mapper.CommitTransaction();
                        }
                        catch (Exception ex)
                        {                            
                            mapper.RollBackTransaction();
                            throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Insert;\n" + ex.Message);
                        }                        
                    }
                }
            }
        }

        /// <summary>
        /// Method used to Insert Purchase Invoice Parts taxes relations without transactions
        /// </summary>
        /// <param name="type">True = Invoice Service, False = Invoice Part</param>
        public void InsertRelationTaxsWithoutTransactions(IList<Tax> lstTaxs, int idPartDetail, bool type)
        {
            //It doesn't exists a service detail
            if (type && !ValidateServiceDetailTaxsWithoutTransactions(idPartDetail))
                return;

            // Same steps as InsertRelationTaxs, built on the transaction-free tax and validation
            // variants. It is meant to run inside a transaction the caller manages.
            RelFacturaDetalleTaxDAL relFacturaDetalleTaxDAL = new RelFacturaDetalleTaxDAL();
            relFacturaDetalleTaxDAL.Map = mapper;

            RelFacturaDetalleTax relFacturaDetalleTax = new RelFacturaDetalleTax();

            RelFinder relFinder = new RelFinder();
            IList<RelFacturaDetalleTax> lstRelFacturaDetalleTax = null;

            if (lstTaxs != null && lstTaxs.Count > 0)
            {
                foreach (Tax tax in lstTaxs)
                {
                    tax.IdTax = InsertUpdateTaxWithoutTransactions(tax, idPartDetail);
                    FillRelFacturaDetalleTaxFields(relFacturaDetalleTax, tax.IdTax, idPartDetail, type);

                    //We must now if the relationship exists
                    relFinder.MainId = idPartDetail;
                    relFinder.SecondaryId = tax.IdTax;

                    try
                    {
                        lstRelFacturaDetalleTax = relFacturaDetalleTaxDAL.Select(relFinder);
                    }
                    catch (Exception ex)
                    {                        
                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Select;\n" + ex.Message);
                    }

                    //It's creates the relation 
                    if (lstRelFacturaDetalleTax.Count == 0)
                    {                        
                        try
                        {
                            relFacturaDetalleTaxDAL.Insert(relFacturaDetalleTax);
                        }
                        catch (Exception ex)
                        {                            
                            throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Insert;\n" + ex.Message);
                        }                        
                    }
                }
            }
        }

        /// <summary>
        /// Method used to Update Purchase Invoice Parts 
        /// </summary>
        public void UpdatePartsDetails(FacturaDetalleCompra invoicePartDetail, IList<FacturaDetalleOrdenDetalle> lstRelationsInvoiceDetailPurchaseOrderDetail)
        {
            // Both validations run before any write, so a rejected detail leaves the database
            // untouched.
            ValidatePartDetailFields(invoicePartDetail);

            ValidateQuantitys(invoicePartDetail, lstRelationsInvoiceDetailPurchaseOrderDetail);

            UpdatePartDetail(invoicePartDetail);            

            // An empty conversion factor is passed because an update is not tied to a single
            // purchase order line.
            InsertRelationPurchaseOrdersDetails(invoicePartDetail.IdDetalleFactura, lstRelationsInvoiceDetailPurchaseOrderDetail, string.Empty);
                        
            InsertRelationTaxs(invoicePartDetail.Impuestos, invoicePartDetail.IdDetalleFactura, false);

            // Serials are processed after the detail update, so each serial reloads the detail
            // with its current part.
            InsertUpdateSerialNumber(invoicePartDetail.NumerosSerie, invoicePartDetail.IdDetalleFactura);

            // Recalculation runs last, once relations, taxes and serials are stored: first the
            // detail, then its invoice.
            CalculatePartsDetail(invoicePartDetail.IdDetalleFactura);

            CalculateInvoice(invoicePartDetail.IdFactura);
        }
        
        /// <summary>
        /// Method used to Insert Purchase Invoice Parts relationship with Purchase Order Part
        /// </summary>
        public int InsertPartDetailFromPurchaseOrderDetail(FacturaDetalleCompra invoicePartDetail, FacturaDetalleOrdenDetalle relationsInvoiceDetailPurchaseOrderDetail, int idInvoice, string SupplierUMC, string ConversionFactor)
        {
            // The single order relation is wrapped in a list because the shared validation and
            // relation methods take lists.
            IList<FacturaDetalleOrdenDetalle> lstRelationsInvoiceDetailPurchaseOrderDetail = new List<FacturaDetalleOrdenDetalle>();
            lstRelationsInvoiceDetailPurchaseOrderDetail.Add(relationsInvoiceDetailPurchaseOrderDetail);

            // Fields are filled from the order line before validation, so the validations check
            // the filled values.
            FillPartsDetailFields(invoicePartDetail, relationsInvoiceDetailPurchaseOrderDetail, idInvoice, SupplierUMC);

            ValidateQuantitys(invoicePartDetail, lstRelationsInvoiceDetailPurchaseOrderDetail);

            ValidatePartDetailFields(invoicePartDetail);

            decimal Conversion;
            // Quantities are converted only when purchase and purchasing units differ. A
            // non-positive factor leaves CantidadUMP unchanged.
            if (invoicePartDetail.IdUMC != invoicePartDetail.IdUMP)
            {
                // decimal.Parse uses the current culture and throws on text that is not a number,
                // before the detail is inserted. Example: CantidadUMP 120 with factor "12" becomes
                // 10.
                Conversion = decimal.Parse(ConversionFactor);
                if (Conversion > 0)
                {
                    invoicePartDetail.CantidadUMP = invoicePartDetail.CantidadUMP / Conversion;
                }
            }
            // Insertion may merge into an existing detail, so the id returned can belong to a
            // detail that already existed.
            invoicePartDetail.IdDetalleFactura = InsertInvoiceDetail(invoicePartDetail, relationsInvoiceDetailPurchaseOrderDetail);

            // The same conversion factor text is passed on when the detail is linked to the order
            // line.
            InsertRelationPurchaseOrdersDetails(invoicePartDetail.IdDetalleFactura, lstRelationsInvoiceDetailPurchaseOrderDetail, ConversionFactor);

            InsertRelationTaxs(invoicePartDetail.Impuestos, invoicePartDetail.IdDetalleFactura, false);

            InsertUpdateSerialNumber(invoicePartDetail.NumerosSerie, invoicePartDetail.IdDetalleFactura);

            CalculatePartsDetail(invoicePartDetail.IdDetalleFactura);

            CalculateInvoice(invoicePartDetail.IdFactura);

            MaxMinEvent maxMinEvent;
            // A positive IdMaxMinEvent marks the originating max-min event with status 'C' once
            // the invoice detail exists.
            if (relationsInvoiceDetailPurchaseOrderDetail.IdMaxMinEvent > 0)
            {
                maxMinEvent = SelectMaxMinEvent(relationsInvoiceDetailPurchaseOrderDetail.IdMaxMinEvent);
                maxMinEvent.Status = 'C';
                UpdateMaxMinEvent(maxMinEvent);
            }

            //Raise Event
            OrdenDetalleBLL order = new OrdenDetalleBLL(li);
            // The order line is loaded to compare its unit price with the invoice's unit price.
            var pdObj = order.Select(relationsInvoiceDetailPurchaseOrderDetail.IdPartesXOrdenCompra);
            if (invoicePartDetail.PrecioUnitario != pdObj.PrecioUnitario)
            {
                // When prices differ, an event object is created, given both detail ids, and
                // disposed when the using block ends.
                using (PurchaseInvoicePartUnitaryPriceDifferentToOrder _purchaseInvoicePartObj = new PurchaseInvoicePartUnitaryPriceDifferentToOrder())
                {
                    _purchaseInvoicePartObj.IdPurchaseInvoiceDetail = invoicePartDetail.IdDetalleFactura;
                    _purchaseInvoicePartObj.IdPurchaseOrderDetail = pdObj.IdPartesXOrdenCompra;
                }
            }

            // A negative IdReleaseDetail marks an order line invoiced without a release, which
            // gets its own event object in the same way.
            if (relationsInvoiceDetailPurchaseOrderDetail.IdReleaseDetail < 0)
            {
                using (PurchaseInvoiceWithoutReleaseEvent _PurchaseInvoiceWithoutReleaseObj = new PurchaseInvoiceWithoutReleaseEvent())
                {
                    _PurchaseInvoiceWithoutReleaseObj.IdPurchaseInvoiceDetail = invoicePartDetail.IdDetalleFactura;
                }
            }

            return invoicePartDetail.IdDetalleFactura;
        }        

        /// <summary>
        /// Method used to Insert Purchase Invoice Parts
        /// </summary>
        public int InsertPartsDetails(FacturaDetalleCompra invoicePartDetail, IList<FacturaDetalleOrdenDetalle> lstRelationsInvoiceDetailPurchaseOrderDetail)
        {
            // Same sequence as the purchase-order variant, but there is no unit conversion and no
            // event handling.
            ValidatePartDetailFields(invoicePartDetail);

            ValidateQuantitys(invoicePartDetail, lstRelationsInvoiceDetailPurchaseOrderDetail);
            
            // Only the first relation, or null when the list is null or empty, decides whether an
            // existing detail can be merged with this one.
            invoicePartDetail.IdDetalleFactura = InsertInvoiceDetail(invoicePartDetail, (lstRelationsInvoiceDetailPurchaseOrderDetail != null && 
                                                                                                         lstRelationsInvoiceDetailPurchaseOrderDetail.Count > 0) ? 
                                                                                        lstRelationsInvoiceDetailPurchaseOrderDetail[0] : null);            

            InsertRelationPurchaseOrdersDetails(invoicePartDetail.IdDetalleFactura, lstRelationsInvoiceDetailPurchaseOrderDetail, string.Empty);
                        
            InsertRelationTaxs(invoicePartDetail.Impuestos, invoicePartDetail.IdDetalleFactura, false);

            InsertUpdateSerialNumber(invoicePartDetail.NumerosSerie, invoicePartDetail.IdDetalleFactura);

            CalculatePartsDetail(invoicePartDetail.IdDetalleFactura);

            CalculateInvoice(invoicePartDetail.IdFactura);

            return invoicePartDetail.IdDetalleFactura;
        }

        /// <summary>
        /// Method used to insert the PartDetail in the invoice from a purchase order or purchase invoice
        /// </summary>
        /// <param name="invoicePartDetail"></param>
        /// <param name="relationsInvoiceDetailPurchaseOrderDetail"></param>
        /// <returns></returns>
        private int InsertInvoiceDetail(FacturaDetalleCompra invoicePartDetail, FacturaDetalleOrdenDetalle relationsInvoiceDetailPurchaseOrderDetail)
        {
            try
            {
                IList<FacturaDetalleCompra> lstInvoiceDetail = null;

                int idDetalleFactura = -1;

                // An existing detail counts as a match when invoice, part and unit price are the
                // same, and it has the same order-relation status.
                FacturaDetalleFinder invoiceDetailFinder = new FacturaDetalleFinder();
                invoiceDetailFinder.Culture = Culture;
                invoiceDetailFinder.IdFactura = invoicePartDetail.IdFactura;
                invoiceDetailFinder.IdPart = invoicePartDetail.IdParte;
                invoiceDetailFinder.UnitPrice = invoicePartDetail.PrecioUnitario;

                // NoRelDetalleorden true restricts the search to details without an order
                // relation. This keeps manual lines apart from lines that came from an order.
                if (relationsInvoiceDetailPurchaseOrderDetail == null)
                    invoiceDetailFinder.NoRelDetalleorden = true;
                else
                    invoiceDetailFinder.NoRelDetalleorden = false;

                lstInvoiceDetail = SelectInvoiceDetailDAL(invoiceDetailFinder);

                // Get Country Of Origin from table p_part_x_supplier
                if (invoicePartDetail.IdCountryOfOrigin == null && invoicePartDetail.IdProveedor != 0)
                {
                    // Runs only when no country of origin was given and a supplier is set. The
                    // supplier-part record supplies the country and possibly the weight.
                    var partsXSupplierFinder = new PartsXSupplierFinder()
                    {
                        IdParte = invoiceDetailFinder.IdPart,
                        IdProveedor = invoicePartDetail.IdProveedor
                    };

                    var partsXSupplierBLL = new PartsXSupplierBLL(li);
                    var partsXSupplier = partsXSupplierBLL.SelectPaisUMCFromParteXProveedor(partsXSupplierFinder);
                    if (partsXSupplier != null)
                    {
                        invoicePartDetail.IdCountryOfOrigin = partsXSupplier.Pais;
                        var partBLL = new ParteBLL(this.li);
                        var partOBJ = new Parte() { IdParte = invoicePartDetail.IdParte };
                        var part = partBLL.SelectPartById(partOBJ).FirstOrDefault();
                        if (part != null)
                        {
                            // A supplier-part country of -1 falls back to the part's own country,
                            // but only if the part record was found.
                            if (invoicePartDetail.IdCountryOfOrigin == -1)
                            {
                                invoicePartDetail.IdCountryOfOrigin = part.IdPais;
                            }
                        }

                        // A supplier weight that is present and non-zero takes priority, otherwise
                        // the part weight is used. Example: CantidadUMC 5 at weight 2.5 gives
                        // TotalWeight 12.5.
                        if (partsXSupplier.Peso != null &&
                            (decimal)partsXSupplier.Peso != 0)
                        {
                            // weight exists in p_part_x_supplier
                            invoicePartDetail.TotalWeight = invoicePartDetail.CantidadUMC * (decimal)partsXSupplier.Peso;
                        }
                        else if (part != null)
                        {
                            // Get weight from p_parts
                            invoicePartDetail.TotalWeight = invoicePartDetail.CantidadUMC * part.Peso;
                        }
                    }
                }

                // When a matching detail exists and the setting UpdatePurchaseInvoiceItem is
                // false, quantities are merged into the first match instead of inserting a new
                // line.
                if (lstInvoiceDetail != null && lstInvoiceDetail.Count > 0 && !new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("UpdatePurchaseInvoiceItem").BoolResult)
                {
                    FacturaDetalleCompra invoiceDetailCurrent = lstInvoiceDetail[0];

                    // Only the two quantities and the comment block are carried into the existing
                    // detail. Country and weight computed above stay on the incoming object only.
                    invoiceDetailCurrent.CantidadUMC = invoiceDetailCurrent.CantidadUMC + invoicePartDetail.CantidadUMC;
                    invoiceDetailCurrent.CantidadUMP = invoiceDetailCurrent.CantidadUMP + invoicePartDetail.CantidadUMP;
                    invoiceDetailCurrent.IdCommentBlock = invoicePartDetail.IdCommentBlock;

                    // The merge update commits on its own. The catches below roll back only when a
                    // session is still started.
                    mapper.BeginTransaction();                    
                    UpdateInvoiceDetailDAL(invoiceDetailCurrent);
                    mapper.CommitTransaction();

                    idDetalleFactura = invoiceDetailCurrent.IdDetalleFactura;
                }
                else
                {
                    // With no match, or with the setting on, a separate detail row is inserted.
                    idDetalleFactura = InsertPartDetail(invoicePartDetail);
                }

                return idDetalleFactura;                
            }
            catch (SupplyTrackException ex)
            {
                // Validation and domain exceptions are rethrown as they are, after any open
                // session is rolled back.
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }

                throw ex;
            }
            catch (Exception e)
            {                
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }

                // Any other failure is wrapped with the connection, the user's login and the
                // current request URL.
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);                
            }            
        }

        /// <summary>
        /// Updates the data of an invoice detail
        /// </summary>
        /// <param name="invoiceDetailCurrent">Invoice data to be compared with the data in the database</param>
        private void UpdateInvoiceDetailDAL(FacturaDetalleCompra invoiceDetailCurrent)
        {
            try
            {
                // Any DAL failure is rethrown as a plain Exception tagged with its location,
                // carrying the original message text.
                FacturaDetalleCompraDAL invoiceDetailCompraDAL = new FacturaDetalleCompraDAL();
                invoiceDetailCompraDAL.Map = mapper;

                invoiceDetailCompraDAL.Update(invoiceDetailCurrent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaCompraBLL; Method: UpdateInvoiceDetailDAL; Class: FacturaDetalleCompraDAL; Method: Update; " + ex.Message);
            }
        }

        /// <summary>
        /// Select one invoice detail
        /// </summary>
        /// <param name="invoiceDetailFinder">Finfer of the invoice detail to be selected</param>
        /// <returns></returns>
        private IList<FacturaDetalleCompra> SelectInvoiceDetailDAL(FacturaDetalleFinder invoiceDetailFinder)
        {
            try
            {
                // Returns the DAL's list as it is. The caller treats null and empty alike as no
                // match.
                FacturaDetalleCompraDAL facturaDAL = new FacturaDetalleCompraDAL();
                facturaDAL.Map = mapper;

                return facturaDAL.Select(invoiceDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaCompraBLL; Method: SelectInvoiceDetailDAL; Class: FacturaDetalleCompraDAL; Method: Select; " + ex.Message);
            }
        }
    }
}
