/*
 * Handles data access for discharge scenarios and their items over iBATIS.NET. The constructor
 * binds the inherited insert, select, update and physical-delete ids to scenario statements. The
 * extra methods run named statements directly on the inherited mapper and create it from
 * Mapper.Instance() when it is still null. Items are read through a DischargeScenarioItemFinder
 * and deleted either by item id or by scenario id.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    public class DischargeScenarioDAL : GenericDAL<DischargeScenario, int, DischargeScenarioFinder>
    {
        public DischargeScenarioDAL()
            : base()
        {
            // These four ids are the only scenario statements set here; the item statements are
            // named inline in each method.
            this.insertString = "insertDischargeScenario";
            this.selectString = "selectDischargeScenario";
            this.updateString = "updateDischargeScenario";
            this.physicalDeleteString = "deleteDischargeScenario";
        }

        public IList<DischargeScenarioItem> SelectDischargeScenarioItems(DischargeScenarioItemFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<DischargeScenarioItem>("SelectDischargeScenarioItems", param);
        }

        public IList<DischargeScenario> SelectScenariosByCompany(DischargeScenarioFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<DischargeScenario>("SelectScenariosByCompany", Finder);
        }


        public void UpdateSettingsCompanyIdDischargeScenario(DischargeScenario Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateSettingsCompanyIdDischargeScenario", Param);

        }

        public void InsertDischargeScenarioItem(DischargeScenarioItem param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertDischargeScenarioItem", param);
        }


        public void DeleteDischargeScenarioItembyID(int IdScenarioItem)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The parameter is a single item id, whereas DeleteDischargeScenarioItembyIDScenario
            // takes the scenario id instead.
            mapper.Delete("DeleteDischargeScenarioItembyID", IdScenarioItem);
        }

        public IList<DischargeScenarioItem> SelectDischargeScenarioItemsByID(DischargeScenarioItemFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<DischargeScenarioItem>("SelectDischargeScenarioItemsByID", param);
        }


        public void DeleteDischargeScenarioItembyIDScenario(int IdScenario)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteDischargeScenarioItembyIDScenario", IdScenario);
        }

        public IList<DischargeScenarioItem> SelectItemFormCodes(DischargeScenarioItemFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<DischargeScenarioItem>("SelectItemFormCodes", param);

        }

        /// <summary>
        /// Builds a throwaway DischargeScenario as the parameter. It carries only the company id
        /// and the preset code that its preset method derives from the enum value, and the method
        /// returns the single mapped scenario.
        /// </summary>
        public DischargeScenario SelectScenarioByPreset(int idCompany,  SupplyTrack.Enums.DischargeScenarioPreset preset)
        {

            DischargeScenario param = new DischargeScenario();
            param.IdCompany = idCompany;
            param.PresetCode= param.preset(preset);

            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<DischargeScenario>("SelectScenarioByPreset", param);
         }

        /// <summary>
        /// The report parameter and result share one type: the statement reads its filters from
        /// param and returns a separately mapped instance.
        /// </summary>
        public RegularizationByModelForecast SelectDataReportRegularizationByModelForecastDAL(RegularizationByModelForecast param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<RegularizationByModelForecast>("SelectDataReportRegularizationByModelForecastDAL", param);
        }
    }
}
