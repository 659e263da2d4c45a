/*
 * Provides YMSReception data access through named iBATIS.NET statements. The constructor sets the
 * inherited statement ids. Select picks a list statement from the finder and stores it in
 * selectString. The other methods each create the mapper when it is null and then run one named
 * statement.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class YMSReceptionDAL : GenericDAL<YMSReception, int, YMSReceptionFinder>
    {
        public YMSReceptionDAL()
        {
            selectString = "SelectYMSReception";
            selectObjectString = "SelectObjectYMSReception";
            insertString = "InsertObjectYMSReception";
            updateString = "UpdateObjectYMSReception";
            physicalDeleteString = "PhysicalDeleteObjectYMSReception";
        }

        /// <summary>
        /// Resets selectString to the default on each call, so an earlier special choice does not
        /// carry over. WithoutWMS true is checked last and wins over LastDelivery. For example,
        /// LastDelivery set with WithoutWMS null or false runs SelectYMSReceptionLastDelivery.
        /// </summary>
        public override IList<YMSReception> Select(YMSReceptionFinder param)
        {
            selectString = "SelectYMSReception";
            if (param.LastDelivery != null)
                selectString = "SelectYMSReceptionLastDelivery";

            if (param.WithoutWMS.HasValue && param.WithoutWMS.Value)
                selectString = "SelectYMSReceptionWithoutWMS";

            return mapper.QueryForList<YMSReception>(selectString, param);
        }

        public int InsertYMSReceptionFromWebService(YMSReception param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            // Reuses the insertString set in the constructor. The unboxing cast requires the
            // statement to return the new key as an Int32: a null result throws
            // NullReferenceException and another type throws InvalidCastException.
            Int32 Id = (Int32)mapper.Insert(insertString, param);
            return Id;
        }

        public YMSReception SelectYMSReceptionByCompany(YMSReceptionFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<YMSReception>("SelectYMSReceptionByCompany", param);
        }

        /// <summary>
        /// The dictionary is the statement's parameter object, so its keys must match the parameter
        /// names the statement reads.
        /// </summary>
        public YMSReception SelectYMSReceptionById(Dictionary<string, int> param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<YMSReception>("SelectYMSReceptionById", param);
        }

        public IList<ObjectWS> SelectNumberYMSWS(YMSReceptionFinder Finder)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("SelectNumberYMSWS", Finder);
        }

        public void CloseYMSReception(int IdYMSReception)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            // Only the id is passed, and the row count returned by Update is discarded.
            mapper.Update("CloseYMSReception", IdYMSReception);
        }
    }
}
