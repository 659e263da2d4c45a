/*
 * Updates and deletes RelQuotationServiceTax rows, each only while the owning quotation has no
 * packing list. Update and Delete each begin a transaction on the shared mapper, walk from the tax
 * row to its QuotationService to get IdQuotation, and ask CanUpdate whether any PackingList points
 * at that quotation. Only then do they write through a DAL. A blocked change throws
 * SupplyTrackValidationException, and any failure rolls the transaction back. The private helpers
 * each build a fresh DAL and hand it the same mapper the transaction was begun on.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Linq;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using Ionic.Zip;
using SupplyTrack.Utility;
using System.Data;
using System.Web.Services.Protocols;
using Renci.SshNet;

/// <summary>
/// Summary description for RelQuotationServiceTaxBLL
/// </summary>
namespace SupplyTrack.BLL
{
    public class RelQuotationServiceTaxBLL : GenericBLL<RelQuotationServiceTax, RelQuotationServiceTaxDAL, Int32, RelFinder>
    {
        public RelQuotationServiceTaxBLL(LoginInfo info)
            : base(info)
        {
        }

        #region RelQuotationServiceTax Methods

        /// <summary>
        /// Overrides the base Update so the packing-list check and the write happen between the
        /// same BeginTransaction and CommitTransaction; tax.IdQuotationService must name an
        /// existing QuotationService row.
        /// </summary>
        public override void Update(RelQuotationServiceTax tax)
        {
            try
            {
                mapper.BeginTransaction();
                
                // The tax row only carries its service id, so the quotation id has to be read from
                // the service row.
                QuotationService quotationService = SelectQuotationServiceDAL(tax.IdQuotationService);

                // Code 1BLL226 is thrown before any write, so nothing reaches the table when the
                // quotation already has a packing list.
                if(!CanUpdate(quotationService.IdQuotation))
                    throw new SupplyTrackValidationException("1BLL226");    

                UpdateRelQuotationServiceTaxDAL(tax);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // IsSessionStarted guards the rollback, so a failure while the mapper reports no
                // session does not call RollBackTransaction.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Errors that are not SupplyTrackException are wrapped with the connection, the
                // login and the current request URL, which needs HttpContext.Current to be set.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// DataObjectMethod marks this as a Delete method for data-source binding; false means it
        /// is not the default one.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public void Delete(int idRelQuotationServiceTax)
        {
            try
            {
                mapper.BeginTransaction();

                // The row is read before it is removed because its IdQuotationService is the only
                // path to the quotation being checked.
                RelQuotationServiceTax relQuotationServiceTax = SelectRelQuotationServiceTaxDAL(idRelQuotationServiceTax);
                QuotationService quotationService = SelectQuotationServiceDAL(relQuotationServiceTax.IdQuotationService);

                // Same packing-list rule as Update, reported with its own code 1BLL227.
                if (!CanUpdate(quotationService.IdQuotation))
                    throw new SupplyTrackValidationException("1BLL227");

                PhysicalDeleteRelQuotationServiceTaxDAL(idRelQuotationServiceTax);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Metodo que efectua un validacion de actualización
        /// </summary>
        /// <returns></returns>
        private Boolean CanUpdate(Int32 idQuotation)
        {
            try
            {
                PackingListFinder packingListFinder = new PackingListFinder();

                packingListFinder.IdQuotation = idQuotation;
                packingListFinder.Culture = culture;
                
                IList<PackingList> lstPackingList = SelectPackingListDAL(packingListFinder);

                // True only for an empty result: with even one packing list for the quotation, for
                // example Count 1, this returns false and both Update and Delete throw.
                return lstPackingList.Count == 0;
            }
            catch (SupplyTrackException ex)
            {
                // No rollback here; the catch blocks of Update and Delete do that after this
                // rethrow.
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        #endregion

        #region QuotationService methods

        /// <summary>
        /// Metodo que selecciona un registro de la tabla QuotationService
        /// </summary>
        /// <param name="idQuotationService"></param>
        /// <returns></returns>
        private QuotationService SelectQuotationServiceDAL(Int32 idQuotationService)
        {
            try
            {
                QuotationServiceDAL dal = new QuotationServiceDAL();

                // Giving the DAL the BLL's mapper keeps this read on the mapper where Update or
                // Delete began the transaction.
                dal.Map = mapper;
                return dal.Select(idQuotationService);
            }
            catch (Exception ex)
            {
                // The new Exception carries only ex.Message behind a tier, file, class and method
                // prefix; Update or Delete then wrap it as SupplyTrackUnhandledException.
                throw new Exception("Error - Tier:DAL; Location:RelQuotationServiceTaxBLL.cs; Class:QuotationServiceDAL; Method:SelectQuotationServiceDAL;\n" + ex.Message);
            }
        }

        #endregion

        #region RelQuotationServiceTax methods

        /// <summary>
        /// Metodo que selecciona un registro de la tabla RelQuotationServiceTax
        /// </summary>
        /// <param name="idRelQuotationServiceTax"></param>
        /// <returns></returns>
        private RelQuotationServiceTax SelectRelQuotationServiceTaxDAL(Int32 idRelQuotationServiceTax)
        {
            try
            {
                RelQuotationServiceTaxDAL dal = new RelQuotationServiceTaxDAL();

                dal.Map    = mapper;
                // Delete calls this only to learn the row's IdQuotationService before the check.
                return dal.Select(idRelQuotationServiceTax);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelQuotationServiceTaxBLL.cs; Class:RelQuotationServiceTaxDAL; Method:SelectRelQuotationServiceDAL;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Metodo que selecciona los registros de la tabla PackingList
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        private IList<PackingList> SelectPackingListDAL(PackingListFinder finder)
        {
            try
            {
                PackingListDAL dal = new PackingListDAL();

                dal.Map = mapper;
                // Returns the PackingList rows matching the finder; CanUpdate only uses the count.
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelQuotationServiceTaxBLL.cs; Class:PackingListDAL; Method:SelectPackingListDAL;\n" + ex.Message);
            }
        }

        /// <summary>
        /// UpdateRelQuotationServiceTaxDAL
        /// </summary>
        /// <param name="tax"></param>
        private void UpdateRelQuotationServiceTaxDAL(RelQuotationServiceTax tax)
        {
            try
            {
                RelQuotationServiceTaxDAL dal = new RelQuotationServiceTaxDAL();

                dal.Map = mapper;
                // Reached only after CanUpdate returned true inside the open transaction.
                dal.Update(tax);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelQuotationServiceTaxDALBLL.cs; Class:RelQuotationServiceTaxDAL; Method:UpdateRelQuotationServiceTaxDAL;\n" + ex.Message);
            }
        }

        /// <summary>
        /// PhysicalDeleteRelQuotationServiceTaxDAL
        /// </summary>
        /// <param name="idRelQuotationServiceTax"></param>
        private void PhysicalDeleteRelQuotationServiceTaxDAL(Int32 idRelQuotationServiceTax)
        {
            try
            {
                RelQuotationServiceTaxDAL dal = new RelQuotationServiceTaxDAL();

                dal.Map = mapper;
                // Reached only after CanUpdate returned true; Commit in Delete follows directly.
                dal.PhysicalDelete(idRelQuotationServiceTax);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelQuotationServiceTaxBLL.cs; Class:RelQuotationServiceTaxDAL; Method:PhysicalDeleteRelQuotationServiceTaxDAL;\n" + ex.Message);
            }
        }

        #endregion
    }
}
