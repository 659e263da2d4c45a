/*
 * Runs two list queries over TemporalMeasurementUnits rows with the same finder, one through the
 * statement for loaded units and one for units not loaded, after creating the mapper from
 * Mapper.Instance() if needed. The constructor sets no statement names, so the GenericDAL
 * operations keep whatever the base sets.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using Brimelor.Shared;
using Brimelor.Shared.Interfaces;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class TemporalMeasurementUnitsDAL : GenericDAL<TemporalMeasurementUnits, int, TemporalMeasurementUnitsFinder>
    {
        #region Metodos

        public TemporalMeasurementUnitsDAL()
        {
        }

        public IList<TemporalMeasurementUnits> SelectMeasurementUnitsLoaded(TemporalMeasurementUnitsFinder finder)
        {
                if (mapper == null) mapper = Mapper.Instance();

                return mapper.QueryForList<TemporalMeasurementUnits>("SelectMeasurementUnitsLoaded", finder);           
        }

        public IList<TemporalMeasurementUnits> SelectMeasurementUnitsDidnLoaded(TemporalMeasurementUnitsFinder finder)
        {
               if (mapper == null) mapper = Mapper.Instance();

               return mapper.QueryForList<TemporalMeasurementUnits>("SelectMeasurementUnitsDidnLoaded", finder);
        }
        #endregion

    }
}
