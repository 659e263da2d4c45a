/*
 * Business logic for service quote cost variances, with the entity itself used as the finder type.
 * Add and update both call GetCost first, using the object about to be written as the filter.
 * Either one throws a validation error instead of writing when any row matches. The delete wraps
 * DAL errors in a plain Exception that carries a location string and the original message.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ServiceQuoteDetailCostVarianceBLL : GenericBLL<ServiceQuoteDetailCostVariance, ServiceQuoteDetailCostVarianceDAL, int, ServiceQuoteDetailCostVariance>
    {
        public ServiceQuoteDetailCostVarianceBLL(LoginInfo li) : base(li) { }

        public void DeleteServiceQuoteDetailCostVariance(ServiceQuoteDetailCostVariance param)
        {
            ServiceQuoteDetailCostVarianceDAL dal = new ServiceQuoteDetailCostVarianceDAL();
            dal.Map = mapper;
            try
            {
                dal.DeleteServiceQuoteDetailCostVariance(param);
            }
            catch (Exception ex)
            {
                // Callers get only a plain Exception whose message is this location text followed
                // by the DAL's message.
                throw new Exception("Error - Tier:DAL; Location:ServiceQuoteDetailCostVarianceBLL.cs; Class:ServiceQuoteDetailCostVarianceDAL; Method:DeleteServiceQuoteDetailCostVariance;\n" + ex.Message);
            }
        }

        public IList<ServiceQuoteDetailCostVariance> AddNewCost(ServiceQuoteDetailCostVariance param)
        {
            IList<ServiceQuoteDetailCostVariance> _varianceList = GetCost(param);
            if (_varianceList.Count > 0)
            {
                throw new SupplyTrackValidationException(Resources.Errors.VarianceCostExists);
            }
            else
            {
                ServiceQuoteDetailCostVarianceDAL dal = new ServiceQuoteDetailCostVarianceDAL();
                dal.Insert(param);
            }

            // On success this is the list returned by GetCost, which is empty, because a non-empty
            // list would have thrown above.
            return _varianceList;
        }

        public IList<ServiceQuoteDetailCostVariance> GetCost(ServiceQuoteDetailCostVariance param)
        {
            IList<ServiceQuoteDetailCostVariance> _costList = new List<ServiceQuoteDetailCostVariance>();
            ServiceQuoteDetailCostVarianceDAL dal = new ServiceQuoteDetailCostVarianceDAL();
            _costList = dal.Select(param);

            return _costList;
        }

        public void UpdateCostVariance(ServiceQuoteDetailCostVariance param)
        {
            // The check filters on the same object that is about to be written, so the update goes
            // ahead only when that object, used as a filter, matches no rows.
            IList<ServiceQuoteDetailCostVariance> _varianceList = GetCost(param);
            if (_varianceList.Count > 0)
            {
                throw new SupplyTrackValidationException(Resources.Errors.VarianceCostExists);
            }
            else
            {
                ServiceQuoteDetailCostVarianceDAL dal = new ServiceQuoteDetailCostVarianceDAL();
                dal.Update(param);
            }
        }

    }
}
