/*
 * Reads and writes milestone configurations and their language rows through iBATIS.NET mapped
 * statements. Select(int) builds a finder and defers to Select(finder), which runs the
 * SelectMilestoneConfigActive statement; inactive rows have their own query. Inserts and updates
 * come in pairs, one for the configuration and one for its language text. The next-configuration
 * queries take a configuration object as their filter. Methods with a try block rethrow failures
 * as a plain Exception. That Exception is built from the inner exception's message or, for the two
 * updates, from a fixed message with the inner exception as its cause.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using SupplyTrack.Exceptions.DataBaseException.DALException;
using SupplyTrack.Exceptions.DataBaseException;
using SupplyTrack.Objects;
using SupplyTrack.BPLogic;
using SupplyTrack.Exceptions;
using SupplyTrack.Exceptions.DataBaseException.DALException.DALSelectException;

namespace SupplyTrack.DAL
{
    public class MilestoneConfigDAL : GenericDAL<MilestoneConfig, int, MilestoneConfigFinder>
    {
        public MilestoneConfigDAL()
        {
            // Only the catalogue and logical-delete statement names are set here; Select is
            // overridden below instead of naming a select statement.
            selectAsCatalogue = "SelectAutoCompleteMilestone";
            logicalDeleteString = "LogicalDeleteMilestoneConfig";
        }
        public int InsertMilestoneConfig(MilestoneConfig Param)
        {
            try
            {
                if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
                // Insert returns the key the mapping yields for the new row, which is cast to int
                // for the caller.
                return (int)mapper.Insert("InsertMilestoneConfig", Param);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException.Message);
            }
        }
        public void InsertMilestoneConfigLng(MilestoneConfig Param)
        {
            try
            {
                if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
                mapper.Insert("InsertMilestoneConfigLng", Param);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException.Message);
            }
        }

        /// <summary>
        /// This overload, taking a whole configuration, returns a single language row. The finder
        /// overload below returns a list from a different statement.
        /// </summary>
        public MilestoneConfig SelectMilestoneConfigLng(MilestoneConfig param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<MilestoneConfig>("SelectMilestoneConfigLng", param);
        }

        
        public IList<MilestoneConfig> SelectNextConfigurationsByTransition(MilestoneConfig objMilestoneConfig,bool isException)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The flag is written onto the caller's own object before the query, so the change
            // stays visible to the caller after the call.
            objMilestoneConfig.Exception = isException;
            return mapper.QueryForList<MilestoneConfig>("SelectNextConfigurationsByTransition", objMilestoneConfig);
        }

        public IList<MilestoneConfig> SelectNextCofigurationsAll(MilestoneConfig param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<MilestoneConfig>("SelectNextCofigurationsAll", param);
        }

        public IList<MilestoneConfig> SelectMilestoneConfigLng(MilestoneConfigFinder finder)
        {
            try
            {
                if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
                return mapper.QueryForList<MilestoneConfig>("SelectObjectMilestoneConfigLng", finder);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException.Message);
            }
        }
        /// <summary>
        /// Returns the first match or, when none is found, a new empty MilestoneConfig rather than
        /// null. Callers must inspect its fields to detect a miss.
        /// </summary>
        public override MilestoneConfig Select(int id)
        {
            try
            {
                MilestoneConfig config = new MilestoneConfig();
                // An id of 0 passed here reaches the finder overload, which turns it into null.
                MilestoneConfigFinder finder = new MilestoneConfigFinder()
                {
                    IdMilestoneConfig = id,
                };
                IList<MilestoneConfig> list = Select(finder);
                if (list.Count > 0)
                    config = list[0];
                return config;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException.Message);
            }
        }
        public override IList<MilestoneConfig> Select(MilestoneConfigFinder param)
        {
            try
            {
                // Ids of zero or below are replaced by null on the caller's finder, so a finder
                // holding 0 is sent the same as one with no id set. A positive id such as 7 is
                // kept.
                param.IdMilestoneConfig = param.IdMilestoneConfig > 0 ? param.IdMilestoneConfig : null;
                if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
                return mapper.QueryForList<MilestoneConfig>("SelectMilestoneConfigActive", param);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException.Message);
            }
        }

        public void UpdateMilestoneConfig(MilestoneConfig Obj)
        {
            try
            {
                if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
                mapper.Update("UpdateMilestoneConfig", Obj);
            }
            catch (Exception ex)
            {
                // Keeps the inner exception as the cause, unlike the other handlers in this class,
                // which copy only its message.
                throw new Exception("Error: Update Milestone Config", ex.InnerException);
            }
        }
        public void UpdateMilestoneConfigLng(MilestoneConfig Obj)
        {
            try
            {
                if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
                mapper.Update("UpdateMilestoneConfigLng", Obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error: Update Milestone Config Language", ex.InnerException);
            }
        }

        public bool DeleteConfigurationBase(MilestoneConfig Param)
        {
            try
            {
                if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
                // Runs the statement as a query and maps its single result to a bool; the method
                // returns whatever boolean the statement yields rather than a row count.
                return mapper.QueryForObject<bool>("ST_DeleteConfigurationBase", Param);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException.Message);
            }
        }

        public void DeleteLanguageOfConfigCustom(MilestoneConfig param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // There is no try block, so mapper errors reach the caller exactly as thrown.
            mapper.Delete("DeleteLanguageOfConfigCustom", param);
        }

        /// <summary>
        /// Counterpart to Select(finder) for the inactive query. Unlike Select(finder), it passes
        /// the finder's id as given, so 0 is not turned into null.
        /// </summary>
        public IList<MilestoneConfig> SelectMilestoneConfigInactive(MilestoneConfigFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<MilestoneConfig>("SelectMilestoneConfigInactive", param);
        }
    }
}
