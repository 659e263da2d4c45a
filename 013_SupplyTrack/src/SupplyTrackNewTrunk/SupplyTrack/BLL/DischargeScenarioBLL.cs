/*
 * Exposes discharge scenarios and their items through DischargeScenarioDAL. It lists a company's
 * scenarios, finds one by preset, manages scenario items and form codes, updates the company
 * settings' scenario id, and fetches regularization forecast report data. Each method creates its
 * own DAL bound to the inherited mapper and, on failure, rolls back the mapper's open transaction
 * before rethrowing. Only UpdateSettingsCompanyIdDischargeScenario begins and commits a
 * transaction itself; the other writes leave transaction control to the caller.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class DischargeScenarioBLL: GenericBLL<DischargeScenario, DischargeScenarioDAL, int, DischargeScenarioFinder>
    {
        public DischargeScenarioBLL(LoginInfo info): base(info)
        {
        }

        /// <summary>
        /// Returns the items matching the finder; SelectDischargeScenarioItemsByID takes the same
        /// finder type but calls a separate DAL query.
        /// </summary>
        public IList<DischargeScenarioItem> SelectDischargeScenarioItems(DischargeScenarioItemFinder param)
        {
            DischargeScenarioDAL objDischargeScenarioDAL = new DischargeScenarioDAL();
            objDischargeScenarioDAL.Map = mapper;
            try
            {
                return objDischargeScenarioDAL.SelectDischargeScenarioItems(param);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Lists the scenarios the DAL returns for the given company id.
        /// </summary>
        public IList<DischargeScenario> SelectScenariosByCompany(int IdCompany)
        {
            DischargeScenarioDAL objScenarioDAL = new DischargeScenarioDAL();
            objScenarioDAL.Map = mapper;
            try
            {
                // Builds a finder carrying only IdCompany, so the DAL query filters scenarios by
                // company.
                DischargeScenarioFinder Finder = new DischargeScenarioFinder();
                Finder.IdCompany = IdCompany;
                return objScenarioDAL.SelectScenariosByCompany(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        public void UpdateSettingsCompanyIdDischargeScenario(DischargeScenario Param)
        {
            DischargeScenarioDAL objScenarioDAL = new DischargeScenarioDAL();
            objScenarioDAL.Map = mapper;
            try
            {
                // Begin and commit bracket the single DAL update, so the catch can roll it back if
                // it fails.
                mapper.BeginTransaction();
                objScenarioDAL.UpdateSettingsCompanyIdDischargeScenario(Param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Inserts one scenario item; no transaction is begun here, so committing is left to
        /// whoever holds the mapper session.
        /// </summary>
        public void InsertDischargeScenarioItem(DischargeScenarioItem param)
        {
            DischargeScenarioDAL objDischargeScenarioDAL = new DischargeScenarioDAL();
            objDischargeScenarioDAL.Map = mapper;
            try
            {
                objDischargeScenarioDAL.InsertDischargeScenarioItem(param);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Deletes one item by its own id, whereas DeleteDischargeScenarioItembyIDScenario removes
        /// items by the owning scenario id.
        /// </summary>
        public void DeleteDischargeScenarioItembyID(int IdScenarioItem)
        {
            DischargeScenarioDAL objDischargeScenarioDAL = new DischargeScenarioDAL();
            objDischargeScenarioDAL.Map = mapper;
            try
            {
                objDischargeScenarioDAL.DeleteDischargeScenarioItembyID(IdScenarioItem);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        public IList<DischargeScenarioItem> SelectDischargeScenarioItemsByID(DischargeScenarioItemFinder param)
        {
            DischargeScenarioDAL objDischargeScenarioDAL = new DischargeScenarioDAL();
            objDischargeScenarioDAL.Map = mapper;
            try
            {
                return objDischargeScenarioDAL.SelectDischargeScenarioItemsByID(param);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        public void DeleteDischargeScenarioItembyIDScenario(int IdScenario)
        {
            DischargeScenarioDAL objDischargeScenarioDAL = new DischargeScenarioDAL();
            objDischargeScenarioDAL.Map = mapper;
            try
            {
                objDischargeScenarioDAL.DeleteDischargeScenarioItembyIDScenario(IdScenario);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Queries item form codes with the item finder; the rows come back as
        /// DischargeScenarioItem objects.
        /// </summary>
        public IList<DischargeScenarioItem> SelectItemFormCodes(DischargeScenarioItemFinder param)
        {
            DischargeScenarioDAL objDischargeScenarioDAL = new DischargeScenarioDAL();
            objDischargeScenarioDAL.Map = mapper;
            try
            {
                return objDischargeScenarioDAL.SelectItemFormCodes(param);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Returns the scenario the DAL finds for this company and preset. The DAL result replaces
        /// the new DischargeScenario assigned first, so a not-found outcome is whatever the DAL
        /// returns.
        /// </summary>
        public DischargeScenario SelectScenarioByPreset(int idCompany, Enums.DischargeScenarioPreset preset)
        {
            DischargeScenario scenario = new DischargeScenario();
            DischargeScenarioDAL objScenarioDAL = new DischargeScenarioDAL();
            objScenarioDAL.Map = mapper;

            try
            {
                scenario = objScenarioDAL.SelectScenarioByPreset(idCompany, preset);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            return scenario;
        }

        /// <summary>
        /// Passes the report parameter object to the DAL and returns the
        /// RegularizationByModelForecast it yields.
        /// </summary>
        public RegularizationByModelForecast SelectDataReportRegularizationByModelForecast(RegularizationByModelForecast param)
        {
            DischargeScenario scenario = new DischargeScenario();
            DischargeScenarioDAL objScenarioDAL = new DischargeScenarioDAL();
            objScenarioDAL.Map = mapper;

            try
            {
                return objScenarioDAL.SelectDataReportRegularizationByModelForecastDAL(param);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }
    }
}
