using System.Collections.Generic;
using SupplyTrack.Objects;

using SupplyTrack.DAL;


namespace SupplyTrack.BLL
{
    public class TemporalMeasurementUnitsBLL : GenericBLL<TemporalMeasurementUnits, TemporalMeasurementUnitsDAL, int, TemporalMeasurementUnitsFinder>
    {
        public TemporalMeasurementUnitsBLL(LoginInfo li) : base(li) { }


        /// <summary>
        /// Procura todas as unidades de medida de uma determinada parte,fornecedor,condição de compra,moeda,embalagem,tolerância regra e cultura
        /// </summary>
        /// <param name="finder"> Objecto com a hierarquia de pesquisa</param>
        /// <returns>Todas as unidades de medida encontras</returns>
        public IList<TemporalMeasurementUnits> SelectMeasurementUnitsLoaded(TemporalMeasurementUnitsFinder finder)
        {
            TemporalMeasurementUnitsDAL dal = new TemporalMeasurementUnitsDAL();
            return dal.SelectMeasurementUnitsLoaded(finder);
        }

        public IList<TemporalMeasurementUnits> SelectMeasurementUnitsDidnLoaded(TemporalMeasurementUnitsFinder finder)
        {
            TemporalMeasurementUnitsDAL dal = new TemporalMeasurementUnitsDAL();
            return dal.SelectMeasurementUnitsDidnLoaded(finder);
        }
    }
}
