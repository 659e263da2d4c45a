/*
 * Data access for ParteUMT rows over iBATIS. The constructor names the statements GenericDAL uses
 * for list select, select by id, insert and update, and the extra methods run further named
 * statements directly. Each extra method first takes the shared Mapper.Instance() when no mapper
 * has been assigned, so it works whether or not a caller supplied one.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
#endregion
namespace SupplyTrack.DAL
{
    public class ParteUMTDAL : GenericDAL<SupplyTrack.Objects.ParteUMT, Int32, ParteUMTFinder>
    {
        #region Ctor
        public ParteUMTDAL()
            : base()
        {
            this.selectString = "SelectObjectParteUMT";
            this.selectObjectString = "SelectParteUMTByID";
            this.insertString = "InsertObjectParteUMT";
            this.updateString = "UpdateParteUMT";
        }
        #endregion

        /// <summary>
        /// Deletes every row for the part described by obj, then writes a Physicall_Delete entry to
        /// the action log; if the delete throws, nothing is logged.
        /// </summary>
        public void PhysicalDeleteAllByPart(SupplyTrack.Objects.ParteUMT obj)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Delete("PhysicallDeleteAllByPart", obj);

            LogActionBLL.InsertLogAction(BLLAction.Physicall_Delete, typeof(SupplyTrack.Objects.ParteUMT), obj);
        }

        /// <summary>
        /// Runs InsertParteUMT rather than the InsertObjectParteUMT statement that GenericDAL uses
        /// for insert.
        /// </summary>
        public void insertUMT(SupplyTrack.Objects.ParteUMT unit)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Insert("InsertParteUMT", unit);
        }

        public IList<SupplyTrack.Objects.ParteUMT> SelectUMT(ParteUMTFinder finder)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<SupplyTrack.Objects.ParteUMT>("SelectUMT", finder);            
        }

        public IList<SupplyTrack.Objects.ParteUMT> SelectUMTGeneric(SupplyTrack.Objects.ParteUMT param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<SupplyTrack.Objects.ParteUMT>("SelectUMTGeneric", param);
        }


        public IList<SupplyTrack.Objects.ParteUMT> SelectMissingUMT()
        {            
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            // The statement takes no parameter, so null is passed.
            return mapper.QueryForList<SupplyTrack.Objects.ParteUMT>("SelectMissingUMT", null);
        }

        /// <summary>
        /// The insert statement is run through QueryForObject so that the int it selects back
        /// reaches the caller.
        /// </summary>
        public int InsertMissingUMT(SupplyTrack.Objects.ParteUMT param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<int>("InsertMissingUMT", param);
        }

        /// <summary>
        /// Unlike PhysicalDeleteAllByPart, this delete writes no action log entry.
        /// </summary>
        public void deleteUMT(SupplyTrack.Objects.ParteUMT unit)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Delete("DeleteParteUMT", unit);
        }
    }
}
