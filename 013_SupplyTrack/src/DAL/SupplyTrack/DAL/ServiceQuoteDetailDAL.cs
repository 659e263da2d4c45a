/*
 * Runs named iBATIS statements for service quote detail rows and their links to order details and
 * premium exceptions. The constructor names the statements the generic base uses, with
 * ServiceQuoteDetail itself as the finder type, so one object carries both criteria and data.
 * Every method sets the inherited mapper from Mapper.Instance() when it is still null before
 * running its statement. Failure handling differs: some methods let mapper exceptions pass
 * untouched, two rethrow the caught exception, and others replace it with a plain Exception whose
 * message is a prefix plus the original message.
 */
#region Librarys
using System;
using System.Collections.Generic;
using System.Collections;
using IBatisNet.Common;
using IBatisNet.Common.Exceptions;
using IBatisNet.DataMapper;
using IBatisNet.Common.Logging;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Collections.Generic;

#endregion

namespace SupplyTrack.DAL
{
    public class ServiceQuoteDetailDAL : GenericDAL<ServiceQuoteDetail, Int32, ServiceQuoteDetail >
    {
        public ServiceQuoteDetailDAL() 
        {
            selectString = "selectServiceQuoteDetail";
            selectObjectString = "selectObjectServiceQuoteDetail";
            insertString = "insertServiceQuoteDetail";
            updateString = "updateObjectServiceQuoteDetail";
            // The base physical delete runs the same statement that DeleteDetailQuote uses.
            physicalDeleteString = "PhysicalDeleteDetail";
        }

        /// <summary>
        /// Creates the quote-to-order-detail link row from the object's fields; any key the mapper
        /// returns is not passed back.
        /// </summary>
        public void insertOrderQuoteDetail(ServiceQuoteDetail obj)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            mapper.Insert("insertRelQuoteOrderDetail", obj);
        }

        /// <summary>
        /// Runs the same statement as the base insert and returns the key the mapper reports; the
        /// cast needs an Int32 result, so a null or other numeric type throws.
        /// </summary>
        public int insertServiceQuoteDetail(ServiceQuoteDetail obj)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            Int32 retVal = (Int32)mapper.Insert("insertServiceQuoteDetail", obj);
            return retVal;
        }

        /// <summary>
        /// The id alone is the statement parameter. On failure the mapper exception becomes a plain
        /// Exception with "Error " before its message, so its type and inner exception are not
        /// kept.
        /// </summary>
        public IList<ServiceQuoteDetail> selectDetails(Int32 obj)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = Mapper.Instance();
                }

                return mapper.QueryForList<ServiceQuoteDetail>("selectQuoteDetail", obj);

            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Same wrapping as selectDetails, but the whole object is the parameter of a different
        /// statement.
        /// </summary>
        public IList<ServiceQuoteDetail> selectDetails2(ServiceQuoteDetail obj)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = Mapper.Instance();
                }

                return mapper.QueryForList<ServiceQuoteDetail>("selectQuoteDetail2", obj);

            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Returns one link row for the id, or null when the statement finds none; errors are not
        /// wrapped here.
        /// </summary>
        public virtual ServiceQuoteDetail  selectRelQuoteOrderDetail(int id)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }

            ServiceQuoteDetail ret = mapper.QueryForObject<ServiceQuoteDetail>("selectObjRelQuoteOrderDetail", id);
            return ret;
        }

        /// <summary>
        /// Looks up a link row by the fields set on param, through a separate statement from the
        /// id-based lookup.
        /// </summary>
        public ServiceQuoteDetail selectRelQuoteOrderDetailByOrderDetaill(ServiceQuoteDetail param)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }

            ServiceQuoteDetail ret = mapper.QueryForObject<ServiceQuoteDetail>("selectObjRelQuoteOrderDetail2", param);
            return ret;
        }

        /// <summary>
        /// Uses selectObjectServiceQuoteDetail2, a numbered variant, not the base single-object
        /// statement.
        /// </summary>
        public virtual IList<ServiceQuoteDetail> QuoteDetailSelect(int id)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            IList<ServiceQuoteDetail> retValue = mapper.QueryForList<ServiceQuoteDetail>("selectObjectServiceQuoteDetail2", id);
            return retValue;
        }

        /// <summary>
        /// Uses the third numbered variant, selectObjectServiceQuoteDetail3, with the id alone as
        /// parameter.
        /// </summary>
        public virtual IList<ServiceQuoteDetail> QuoteDetailsSelect(int id)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            IList<ServiceQuoteDetail> retValue = mapper.QueryForList<ServiceQuoteDetail>("selectObjectServiceQuoteDetail3", id);
            return retValue;
        }

        /// <summary>
        /// The caught exception is rethrown as the same object, so callers see the mapper's own
        /// exception type rather than a wrapped one.
        /// </summary>
        public void UpdatePremium(ServiceQuoteDetail obj)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }

            try
            {
                mapper.Update("UpdatePremium", obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the quote-to-purchase-order-detail link matching obj; failures are wrapped as in
        /// selectDetails.
        /// </summary>
        public virtual void unlinkedOrderDetail(ServiceQuoteDetail obj)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = Mapper.Instance();
                }

                mapper.Delete("unlinkQuoteOrderDetailPurchase", obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Deletes through "deleteDetail", a different statement from the PhysicalDeleteDetail one
        /// used by DeleteDetailQuote and the base.
        /// </summary>
        public virtual void deleteDetail(ServiceQuoteDetail obj)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = Mapper.Instance();
                }

                mapper.Delete("deleteDetail", obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Wrapped as in selectDetails; the whole object supplies the criteria.
        /// </summary>
        public IList<ServiceQuoteDetail> selDetail(ServiceQuoteDetail obj)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = Mapper.Instance();
                }
                return mapper.QueryForList<ServiceQuoteDetail>("selDetail", obj);

            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Here the wrapped message names the class and method, so the message itself shows where
        /// the failure came from, unlike the bare "Error " prefix used elsewhere.
        /// </summary>
        public IList<ServiceQuoteDetail> SelectPremiumQuoteByBL(ServiceQuoteDetail param)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = Mapper.Instance();
                }
                return mapper.QueryForList<ServiceQuoteDetail>("SelectPremiumQuoteByBL", param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error DAL: ServiceQuoteDetailDal  Method:SelectPremiumQuoteByBL " + ex.Message);
            }

        }



        public IList<ServiceQuoteDetail> SelectPremiumQuoteByInvoice(ServiceQuoteDetail param)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = Mapper.Instance();
                }
                return mapper.QueryForList<ServiceQuoteDetail>("SelectPremiumQuoteByInvoice", param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error DAL: ServiceQuoteDetailDal  Method:SelectPremiumQuoteByInvoice " + ex.Message);
            }

        }

        /// <summary>
        /// The empty list made first is replaced before use, so the result is exactly what the
        /// query returns; failures are wrapped as in selectDetails.
        /// </summary>
        public IList<ServiceQuoteDetail> selectDetailsIdsUbications(ServiceQuoteDetail obj)
        {
            try
            {
           
                IList<ServiceQuoteDetail> ret = new List<ServiceQuoteDetail>();
                ret = null;
                if (mapper == null)
                {
                    mapper = Mapper.Instance();
                }

                ret =mapper.QueryForList<ServiceQuoteDetail>("selectDetailsIdsUbications", obj);
                return ret;

            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as selectDetailsIdsUbications, with its own statement.
        /// </summary>
        public IList<ServiceQuoteDetail> selectDetailsOfQuote(ServiceQuoteDetail obj)
        {
            try
            {

                IList<ServiceQuoteDetail> ret = new List<ServiceQuoteDetail>();
                ret = null;
                if (mapper == null)
                {
                    mapper = Mapper.Instance();
                }

                ret = mapper.QueryForList<ServiceQuoteDetail>("selectDetailsOfQuote", obj);
                return ret;

            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Runs the same PhysicalDeleteDetail statement as the base physical delete, with finder's
        /// fields as criteria, and rethrows failures unchanged.
        /// </summary>
        public void DeleteDetailQuote(ServiceQuoteDetail finder)
        {
            try
            {
                if (mapper == null)
                    mapper = Mapper.Instance();
                mapper.Delete("PhysicalDeleteDetail", finder);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns one row for the detail id, or null when none is found.
        /// </summary>
        public virtual ServiceQuoteDetail SelectServiceIdQuoteByDetail(int id)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }

            ServiceQuoteDetail ret = mapper.QueryForObject<ServiceQuoteDetail>("SelectServiceIdQuoteByDetail", id);
            return ret;
        }

        /// <summary>
        /// Lists rows for an id through SelectAllDetails; unlike most list methods here, the
        /// parameter is the id alone.
        /// </summary>
        public virtual IList<ServiceQuoteDetail> SelectAllDetails(int id)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }

            IList<ServiceQuoteDetail> ret = mapper.QueryForList<ServiceQuoteDetail>("SelectAllDetails", id);
            return ret;
        }

        /// <summary>
        /// The statement id is spelled SelectFullDeatilQuote and must match the mapping exactly.
        /// </summary>
        public IList<ServiceQuoteDetail> SelectFullDeatilQuote(ServiceQuoteDetail obj)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = Mapper.Instance();
                }

                return mapper.QueryForList<ServiceQuoteDetail>("SelectFullDeatilQuote", obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }

        /// <summary>
        /// No try block, so mapper errors reach the caller with their own type.
        /// </summary>
        public IList<ServiceQuoteDetail> SelectOrdersServiceQuoteDetailAuthorized(ServiceQuoteDetail obj)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }

            return mapper.QueryForList<ServiceQuoteDetail>("SelectOrdersServiceQuoteDetailAuthorized", obj);
        }

        /// <summary>
        /// This and the next method are exception-premium lookups with different statements and the
        /// same wrapping.
        /// </summary>
        public IList<ServiceQuoteDetail> selectQuoteDetailXExceptionPremium(ServiceQuoteDetail obj)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = Mapper.Instance();
                }

                return mapper.QueryForList<ServiceQuoteDetail>("selectQuoteDetailXExceptionPremium", obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }

        public IList<ServiceQuoteDetail> selectDetailsXExceptionPremium(ServiceQuoteDetail obj)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = Mapper.Instance();
                }

                return mapper.QueryForList<ServiceQuoteDetail>("selectDetailsXExceptionPremium", obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Insert and delete of premium exception rows run without wrapping, so mapper exceptions
        /// propagate as they are; the key returned by Insert is ignored.
        /// </summary>
        public void insertPremiumExceptionPxS(ServiceQuoteDetail obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("insertPremiumExceptionPxS", obj);
        }

        public void deletePremiumExceptionPxS(ServiceQuoteDetail obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("deletePremiumExceptionPxS", obj);
        }

        /// <summary>
        /// The remaining queries pass obj directly to their statements with no error wrapping.
        /// </summary>
        public IList<ServiceQuoteDetail> SelectDetailsFull(ServiceQuoteDetail obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ServiceQuoteDetail>("selectDetailsFull", obj);
        }

        public IList<ServiceQuoteDetail> SelectDetailsQuoteFilters(ServiceQuoteDetail obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ServiceQuoteDetail>("SelectDetailsQuoteFilters", obj);
        }

        public IList<ServiceQuoteDetail> SelectServiceQuoteDetailExists(ServiceQuoteDetail obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ServiceQuoteDetail>("SelectServiceQuoteDetailExists", obj);
        }
    }
}
