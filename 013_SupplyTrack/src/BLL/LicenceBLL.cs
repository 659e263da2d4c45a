/*
 * Business-logic class that picks a Licence by its level string. Both lookups set Level on a
 * Licence finder, run the inherited Select and return the first match, or null when none comes
 * back.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.Common.Exceptions;


namespace SupplyTrack.BLL
{
    public class LicenceBLL : GenericBLL<Licence, LicenceDAL, int, Licence>
    {
        public LicenceBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Licence.GetLevelString turns the enum into the level text before the search.
        /// </summary>
        public Licence SelectByLevel(LicenseLevel level)
        {
            LicenceDAL _dalLicence = new LicenceDAL();
            Licence _licence = new Licence();
            IList<Licence> licences = new List<Licence>();

            _dalLicence.Map = mapper;

            _licence.Level = Licence.GetLevelString(level);

            try
            {
                licences = Select(_licence);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return licences.Count > 0 ? licences[0] : null;
        }

        /// <summary>
        /// Thresholds are checked in order: BASIC needs a quantity under 25000 and fewer than 10
        /// transactions, then ADVANCED under 100000, PREMIER under 150000, and ELITE otherwise. For
        /// example, 20000 with 12 transactions fails the first test and lands in ADVANCED.
        /// </summary>
        [Obsolete("Logic moved to service BrimelorLicense")]
        public Licence Select(decimal totalQtyXCompany, int transactions)
        {
            LicenceDAL _dalLicence = new LicenceDAL();
            Licence _licence = new Licence();
            IList<Licence> licences = new List<Licence>();

            _dalLicence.Map = mapper;

            if (totalQtyXCompany < 25000M && transactions < 10)
                _licence.Level = "BASIC";
            else if (totalQtyXCompany < 100000M)
                _licence.Level = "ADVANCED";
            else if (totalQtyXCompany < 150000)
                _licence.Level = "PREMIER";
            else
                _licence.Level = "ELITE";

            try
            {
                licences = Select(_licence);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return licences.Count > 0 ? licences[0] : null;
        }
    }
}
