/*
 * Checks whether a domain is recognized by looking it up through the data layer.
 */
using System;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CallWCFValidDomainBLL : GenericBLL<CallWCFValidDomain, CallWCFValidDomainDAL, string, SupplyTrack.Objects.CallWCFValidDomain>
    {
        public CallWCFValidDomainBLL(LoginInfo info):base(info)
        {
        }

        /// <summary>
        /// Any lookup failure is rethrown as a new Exception carrying only the message. Otherwise a
        /// domain counts as valid exactly when a record comes back for it.
        /// </summary>
        public Boolean IsValidDomain(string p_Domain)
        {
            CallWCFValidDomainDAL objCallWCFValidDomainDAL = new CallWCFValidDomainDAL();
            // The DAL gets the base class mapper before selecting.
            objCallWCFValidDomainDAL.Map = mapper;

            SupplyTrack.Objects.CallWCFValidDomain objCallWCFValidDomain = new SupplyTrack.Objects.CallWCFValidDomain();

            try
            {
                objCallWCFValidDomain = objCallWCFValidDomainDAL.Select(p_Domain);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            if (objCallWCFValidDomain == null)
            {
                return false;
            }
            return true;
        }
    }
}
