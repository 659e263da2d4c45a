/*
 * Validates and stores consumer price index entries, delegating each operation to a new
 * ConsumerPriceIndexDAL. Update and Insert run Validate first, so out-of-range data never reaches
 * the DAL. Insert also turns a SQL Server unique-key violation into a localized message.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class ConsumerPriceIndexBLL : GenericBLL<ConsumerPriceIndex, ConsumerPriceIndexDAL, Int32, ConsumerPriceIndexFinder>
    {
        public ConsumerPriceIndexBLL(LoginInfo loginInfo) : base(loginInfo) { }

        public void Validate(ConsumerPriceIndex objData)
        {

            // Accepts four-digit years only: 999 and 10000 throw, while 1000 and 9999 pass.
            if (objData.Year < 1000 || objData.Year > 9999)
                throw new Exception(Resources.SupplyTrack.ValidateYearRangeBetween);

            if (objData.Month < 1 || objData.Month > 12)
                throw new Exception(Resources.SupplyTrack.ValidateMonthRangeBetween);

        }

        public IList<ConsumerPriceIndexView> Search(ConsumerPriceIndexFinder objFinder)
        {            
            return new ConsumerPriceIndexDAL().ConsumerPriceIndexSearch(objFinder);
        }
        
        public override ConsumerPriceIndex Select(int IdConsumerPriceIndex)
        {
            return new ConsumerPriceIndexDAL().ConsumerPriceIndexSelect(IdConsumerPriceIndex);            
        }

        public void Update(ConsumerPriceIndex objData)
        {
            Validate(objData);
            new ConsumerPriceIndexDAL().ConsumerPriceIndexUpdate(objData);            
        }

        public int Insert(ConsumerPriceIndex objData)
        {
            try
            {
                Validate(objData);
                return new ConsumerPriceIndexDAL().ConsumerPriceIndexInsert(objData);
            }
            catch (SqlException e)
            {
                // 2627 is SQL Server's duplicate-key error. Only messages containing "Unique"
                // (case-sensitive) get the localized duplicate text; every other SqlException,
                // including a 2627 without that word, yields -1 instead of an id. Validation
                // errors are not SqlException and pass through uncaught.
                if (e.Number == 2627)
                {
                    if (e.Message.Contains("Unique"))
                    {
                        throw new Exception(Resources.SupplyTrack.ConsumerPriceIndexDuplicateUniqueKey);
                    }
                }
                return -1;
            }



        }
        
        public void Delete(ConsumerPriceIndex objData)
        {
            new ConsumerPriceIndexDAL().ConsumerPriceIndexDelete(objData.IdConsumerPriceIndex);            
        }
    }
}
