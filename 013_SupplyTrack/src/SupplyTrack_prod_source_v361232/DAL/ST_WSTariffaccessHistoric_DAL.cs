/*
 * Inserts, updates and reads WSTariffaccessHistoric records and the last updated date through
 * named mapped statements. These calls use the inherited Map member rather than the lazily filled
 * mapper field.
 */
using System;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;

namespace SupplyTrack.DAL
{
    public class WSTariffaccessHistoricDAL : GenericDAL<WSTariffaccessHistoric, int, WSTariffaccessHistoric>
    {
        public WSTariffaccessHistoricDAL() : base () { }

        public int InsertWSTariffaccessHistoric(WSTariffaccessHistoric objWSRH)
        {
            // Map.Insert returns an object, and this cast only succeeds when the statement yields
            // a boxed int key.
            return (int)Map.Insert("InsertWSTariffaccessHistoric", objWSRH);
        }

        public void UpdateWSTariffaccessHistoric(WSTariffaccessHistoric objWSRH)
        {
            Map.Update("UpdateWSTariffaccessHistoric", objWSRH);
        }

        public WSTariffaccessHistoric SelectWSTariffaccessHistoricById(int IdWSTariffaccessHistoric)
        {
            return Map.QueryForObject<WSTariffaccessHistoric>("SelectWSTariffaccessHistoricById", IdWSTariffaccessHistoric);
        }

        /// <summary>
        /// No parameter is passed, and the statement's single value is read as a DateTime.
        /// </summary>
        public DateTime SelectLastUpadatedDate()
        {
            return Map.QueryForObject<DateTime>("SelectLastUpadatedDate", null);
        }
    }
}
