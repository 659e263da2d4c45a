/*
 * Validates and stores service rates, and looks up the rate in force for a service. Insert and
 * Update each validate first, outside any transaction, and then write through a ServiceRateDAL
 * inside a transaction on the inherited mapper. Validation also queries for overlapping periods
 * with the inherited Select. The current-rate lookup fills in defaults on the caller's finder,
 * then relaxes the equipment filter when nothing matches.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class ServiceRateBLL : GenericBLL<
        ServiceRate,
            ServiceRateDAL,
              int,
                 ServiceRateFinder>
    {
        public ServiceRateBLL(LoginInfo info)
            : base(info)
        {
        }


        #region Validations
        
        /// <summary>
        /// Throws a SupplyTrackValidationException with a code at the first failed rule: service id
        /// must be at least 1, InitialDate must be set, and an EndDate that is set must not fall
        /// before InitialDate. For example, InitialDate on the 10th with EndDate on the 5th fails
        /// with BLL231, while an unset EndDate skips that check.
        /// </summary>
        private void ValidateServiceRate(ServiceRate serviceRate)
        {
            if (serviceRate.IdService < 1) { throw new SupplyTrackValidationException("BLL123"); }
            if (serviceRate.InitialDate == DateTime.MinValue) { throw new SupplyTrackValidationException("BLL230"); }
            if ((serviceRate.EndDate != DateTime.MinValue) && (serviceRate.EndDate < serviceRate.InitialDate))
            { throw new SupplyTrackValidationException("BLL231"); }

            // Builds an overlap query with ExistingPeriod set; any row returned means the period
            // clashes with a stored rate and raises BLL232.
            ServiceRateFinder finder = new ServiceRateFinder();
            finder.IdServiceRate = serviceRate.IdServiceRate;
            finder.IdService = serviceRate.IdService;
            // A country or equipment id at or below zero is sent as 0, so an id of -1 is queried
            // as 0.
            finder.IdCountry = serviceRate.IdCountry > 0 ? serviceRate.IdCountry : 0;
            finder.IdEquipment = serviceRate.IdEquipment > 0 ? serviceRate.IdEquipment : 0;
            finder.InitialDate = serviceRate.InitialDate;
            finder.EndDate = serviceRate.EndDate;
            finder.ExistingPeriod = true;
            IList<ServiceRate> listSR = Select(finder);
            if (listSR.Count > 0) { throw new SupplyTrackValidationException("BLL232"); }
        }

        #endregion Validation

        public override int Insert(ServiceRate serviceRate)
        {
            ValidateServiceRate(serviceRate);
            ServiceRateDAL dao = new ServiceRateDAL();
            dao.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                serviceRate.IdServiceRate = dao.Insert(serviceRate);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                // DAL failures are rethrown as a plain Exception; the original exception is not
                // attached, and only its Message is appended after this location text.
                throw new Exception("Error - Tier:DAL; Location:ServiceRateBLL.cs; Class:ServiceRateDAL; Method:Insert;\n" + ex.Message);
            }
            return serviceRate.IdServiceRate;
        }

        public override void Update(ServiceRate serviceRate)
        {
            // An update needs an existing id, so an IdServiceRate below 1 fails with BLL233 before
            // any other rule is checked.
            if (serviceRate.IdServiceRate < 1) { throw new SupplyTrackValidationException("BLL233"); }
            ValidateServiceRate(serviceRate);

            ServiceRateDAL dao = new ServiceRateDAL();
            dao.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                dao.Update(serviceRate);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:ServiceRateBLL.cs; Class:ServiceRateDAL; Method:Update;\n" + ex.Message);
            }
        }
        
        /// <summary>
        /// Changes the caller's finder in place. CurrentDate defaults to today's date with no time
        /// part, a country id below 1 becomes 0, and IdEquipment may be cleared.
        /// </summary>
        public IList<ServiceRate> SelectCurrentServiceRate(ServiceRateFinder serviceRateFinder)
        {
            if (serviceRateFinder.IdService < 1) { throw new SupplyTrackValidationException("BLL123"); }
            if (serviceRateFinder.CurrentDate == DateTime.MinValue) 
            {
                serviceRateFinder.CurrentDate = System.DateTime.Now.Date;
            }
            if (serviceRateFinder.IdCountry < 1) { serviceRateFinder.IdCountry = 0; }
            IList<ServiceRate> serviceRateList = Select(serviceRateFinder);
            // Fallback: when a specific equipment gives no rows, IdEquipment is set to 0 and the
            // query runs again. For example, IdEquipment 7 with no matches is queried a second
            // time with IdEquipment 0.
            if ((serviceRateList.Count < 1) && (serviceRateFinder.IdEquipment > 0)) 
            {
                serviceRateFinder.IdEquipment = 0;
                serviceRateList = Select(serviceRateFinder);
            }
            // The result comes from another Select on the finder in its final state, so it
            // reflects the equipment fallback when that fallback was taken.
            return Select(serviceRateFinder);
        }
    }
}
