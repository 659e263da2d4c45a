/*
 * Data access for MaxMinConfig records; the constructor only names the mapped statements.
 */
using System;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
namespace SupplyTrack.DAL
{
    public class MaxMinConfigDAL : GenericDAL<MaxMinConfig, Int32, MaxMinConfigFinder>
    {
        /// <summary>
        /// Deletion is named through physicalDeleteObjectString, and no logical delete name is set.
        /// </summary>
        public MaxMinConfigDAL()
        {
            selectString = "SelectMaxMinConfig";
            selectObjectString = "SelectObjectMaxMinConfig";
            insertString = "InsertObjectMaxMinConfig";
            updateString = "UpdateObjectMaxMinConfig";
            physicalDeleteObjectString = "PhysicalDeleteObjectMaxMinConfig";
        }
    }
}
