/*
 * Business-layer wrappers over PrePackingListDetailDAL, each building a new DAL bound to the
 * inherited mapper. The custom-package select and the null-out update run inside a transaction
 * begun and committed here. They roll back on failure, rethrow SupplyTrackException unchanged and
 * wrap any other exception. The invoice select, count and unlink methods call the DAL directly,
 * with no transaction or error handling of their own.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
	public class PrePackingListDetailBLL : GenericBLL<PrePackingListDetail, PrePackingListDetailDAL, int, PrePackingListDetailFinder>
	{
        public PrePackingListDetailBLL(LoginInfo info)
            : base(info)
        { }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual IList<PrePackingListDetail> SelectPrePackingListDetailForCustomPackage(PrePackingListDetailFinder param)
        {
            PrePackingListDetailDAL dal = new PrePackingListDetailDAL();
            dal.Map = mapper;
            IList<PrePackingListDetail> list = null;


            try
            {
                mapper.BeginTransaction();


                list = dal.SelectPrePackingListDetailForCustomPackage(param);
                mapper.CommitTransaction();
            }
            catch (Exceptions.SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (System.Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new Exceptions.SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return list;
        }

        /// <summary>
        /// Returns the DAL result as it is. No transaction is begun, so the call uses whatever
        /// session state the mapper already has.
        /// </summary>
        public IList<PrePackingListDetail> SelectPrePackingListDetailsByInvoice(int idInvoice)
        {
            PrePackingListDetailDAL dal = new PrePackingListDetailDAL()
            {
                Map = mapper
            };
            return dal.SelectPrePackingListDetailsByInvoice(idInvoice);
        }

        /// <summary>
        /// No transaction is opened here. A caller that needs this change to be atomic with other
        /// writes must begin one on the same mapper.
        /// </summary>
        public void RemoveInvoiceRelationship(int idInvoice)
        {
            PrePackingListDetailDAL dal = new PrePackingListDetailDAL()
            {
                Map = mapper
            };
            dal.RemoveInvoiceRelationship(idInvoice);
        }

        /// <summary>
        /// Hands the count straight back from the DAL, with no error handling here.
        /// </summary>
        public int SelectCountPrePackingListDetailsOfInvoiceWithoutRelease(int idInvoice)
        {
            PrePackingListDetailDAL dal = new PrePackingListDetailDAL()
            {
                Map = mapper
            };
            return dal.SelectCountPrePackingListDetailsOfInvoiceWithoutRelease(idInvoice);
        }

        public void UpdateIdPrePackingListToNull(PrePackingListDetail param)
        {
            PrePackingListDetailDAL dal = new PrePackingListDetailDAL();
            dal.Map = mapper;

            try
            {
                mapper.BeginTransaction();

                // The inner handler turns any DAL failure into a plain Exception whose message
                // adds location text before the original message. The original exception is not
                // kept as InnerException. Because of this, even a SupplyTrackException raised by
                // the DAL reaches the outer System.Exception handler, which rolls back and wraps
                // it again.
                try
                {
                    dal.UpdateIdPrePackingListToNull(param);
                }
                catch (System.Exception ex)
                {
                    throw new System.Exception("Error - Tier:DAL; Location:PrePackingListDetailBLL.cs; Class:PrePackingListDetaillDAL; Method:UpdateIdPrePackingList;\n" + ex.Message);
                }

                // Commit is reached only when the DAL update returned without throwing.
                mapper.CommitTransaction();
            }
            catch (Exceptions.SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (System.Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new Exceptions.SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
	}
}
