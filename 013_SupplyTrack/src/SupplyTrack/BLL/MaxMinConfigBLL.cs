/*
 * Inserts, updates and reads max/min configurations for a supplier and part. A config is rejected
 * when a date query finds another config for the same pair. Insert and Update validate first,
 * outside any transaction, then run their single DAL write inside a mapper transaction that is
 * rolled back on any exception. Select(id) loads the config and its location relations in one
 * transaction. Every DAL helper binds to the shared mapper and rewraps failures as a plain
 * Exception with a tier and method prefix.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;using SupplyTrack.Objects;
using SupplyTrack.Exceptions;using System.Text;
using System.Web;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Description: <para>Class that performs application logic of associated MaxMinConfig object.</para>
    /// </summary>
    public class MaxMinConfigBLL : GenericBLL<MaxMinConfig, MaxMinConfigDAL, int, MaxMinConfigFinder>
    {
        public MaxMinConfigBLL(LoginInfo info) : base(info) { }

        public override int Insert(MaxMinConfig config)
        {
            // Validation runs before BeginTransaction, so its lookup uses the mapper outside a
            // transaction, and a validation failure leaves no transaction to roll back.
            this.Validate(config, false);

            try
            {
                mapper.BeginTransaction();

                // INSERT
                config.IdMaxMinConfig = this.InsertMaxMinConfig(config);

                mapper.CommitTransaction();

                // The generated id is written back onto the caller's object as well as returned.
                return config.IdMaxMinConfig;
            }
            catch (Exception ex)
            {
                // This rollback is unconditional, unlike Select, which checks IsSessionStarted
                // first; the original exception is then rethrown.
                mapper.RollBackTransaction();

                throw ex;
            }
        }

        public override void Update(MaxMinConfig config)
        {
            // Passing true makes Validate also require a positive IdMaxMinConfig, and lets the
            // overlap check accept a match with this same record.
            this.Validate(config, true);

            try
            {
                mapper.BeginTransaction();

                // UPDATE
                this.UpdateMaxMinConfig(config);

                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();

                throw ex;
            }
        }

        public override MaxMinConfig Select(int id)
        {
            // Ids below 1 are rejected with BLL293 before any transaction is opened.
            if (id < 1) { throw new SupplyTrackValidationException("BLL293"); }

            MaxMinConfig rel;

            try
            {
                mapper.BeginTransaction();

                // Max Min Config
                rel = this.SelectMaxMinConfig(id);

                // Locations
                RelMaxMinConfigLocationFinder relFinder = new SupplyTrack.Objects.RelMaxMinConfigLocationFinder();
                // Locations are looked up by the loaded record's id within the same transaction
                // and attached to it.
                relFinder.IdMaxMinConfig = rel.IdMaxMinConfig;
                rel.LstLocation = this.SelectRelMaxMinConfigLocation(relFinder);

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException eEx)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                throw eEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                // The DAL helpers throw a plain Exception, so their failures land here and are
                // wrapped as SupplyTrackUnhandledException with the request URL.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return rel;
        }
        
        #region Validations
        /// <summary>
        /// Validates that all the required data is provided for the insert and update process.
        /// </summary>
        /// <param name="config">MaxMinConfig Object</param>
        /// <param name="update">If the validation is for an Update.</param>
        private void Validate(MaxMinConfig config, bool update)
        {
            //MaxMinConfig Id cannot be empty
            if (update && config.IdMaxMinConfig < 1) { throw new SupplyTrackValidationException("BLL293"); } 

            //Supplier cannot be empty
            if (config.IdSupplierCustomer < 1) { throw new SupplyTrackValidationException("BLL286"); }

            //Part cannot be empty
            if (config.IdPartModel < 1) { throw new SupplyTrackValidationException("BLL287"); }

			//Start Date cannot be empty
            if (config.StartDate == DateTime.MinValue) { throw new SupplyTrackValidationException("BLL275"); }
            
            // Validate that there are no periods coinciding with other Max Min Config.
            MaxMinConfigFinder finder = new MaxMinConfigFinder();
            // The finder's dates are crossed: the new StartDate goes into EndDate, and the new
            // EndDate, when set, goes into StartDate. A config with no end date (MinValue) leaves
            // the finder's StartDate unset.
            finder.IdSupplierCustomer = config.IdSupplierCustomer;
            finder.IdPartModel = config.IdPartModel;
            finder.EndDate = config.StartDate;
            if (config.EndDate != DateTime.MinValue) finder.StartDate = config.EndDate;

            IList<MaxMinConfig> lst = this.SelectMaxMinConfig(finder);
            // Only the first returned config is compared. It passes when it is the same record
            // being updated; otherwise BLL290 is raised.
            if (lst.Count > 0 && config.IdMaxMinConfig != lst[0].IdMaxMinConfig)
            {
                throw new SupplyTrackValidationException("BLL290");
            }
        }
        #endregion

        #region DAL
        /// <summary>
        /// Select Max Min Config information from database
        /// </summary>
        /// <param name="id">Max Min Config Id</param>
        /// <returns>MaxMiConfig object</returns>
        private MaxMinConfig SelectMaxMinConfig(int id)
        {
            try
            {
                // Each DAL helper creates a DAL bound to this.mapper, so the call joins any open
                // transaction. On failure it throws a plain Exception with a tier, file, class and
                // method prefix plus the original message, without the inner exception.
                MaxMinConfigDAL dal = new MaxMinConfigDAL() { Map = this.mapper };
                return dal.Select(id);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinConfigBLL.cs; Class:MaxMinConfigDAL; Method:Select;\n" + ex.Message);
            }
        }
        /// <summary>
        /// Select Max Min Config information from database
        /// </summary>
        /// <param name="finder">Max Min Config finder</param>
        /// <returns>List of MaxMiConfig objects</returns>
        private IList<MaxMinConfig> SelectMaxMinConfig(MaxMinConfigFinder finder)
        {
            try
            {
                MaxMinConfigDAL dal = new MaxMinConfigDAL() { Map = this.mapper };
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinConfigBLL.cs; Class:MaxMinConfigDAL; Method:Select;\n" + ex.Message);
            }
        }
        /// <summary>
        /// Returns the location relations matching the finder, with the same error wrapping.
        /// </summary>
        private IList<RelMaxMinConfigLocation> SelectRelMaxMinConfigLocation(RelMaxMinConfigLocationFinder finder)
        {
            try
            {
                RelMaxMinConfigLocationDAL dal = new RelMaxMinConfigLocationDAL() { Map = this.mapper };
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinConfigBLL.cs; Class:RelMaxMinConfigLocationDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Insert Max Min Config data.
        /// </summary>
        /// <param name="obj">MaxMiConfig Object</param>
        /// <returns>An integer with the Id.</returns>
        private int InsertMaxMinConfig(MaxMinConfig obj)
        {
            try
            {
                MaxMinConfigDAL dal = new MaxMinConfigDAL() { Map = this.mapper };
                return dal.Insert(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinConfigBLL.cs; Class:MaxMinConfigDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Update Max Min Config data.
        /// </summary>
        /// <param name="obj">MaxMiConfig Object</param>
        private void UpdateMaxMinConfig(MaxMinConfig obj)
        {
            try
            {
                MaxMinConfigDAL dal = new MaxMinConfigDAL() { Map = this.mapper };
                dal.Update(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinConfigBLL.cs; Class:MaxMinConfigDAL; Method:Update;\n" + ex.Message);
            }
        }
        #endregion
    }
}
