/*
 * Data access for CriterioEvaluacion: the constructor sets the mapped statement names for select,
 * insert and update, and one extra query returns a single cause criterion.
 */
using System.Web;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class CriterioEvaluacionDAL : GenericDAL<CriterioEvaluacion, int, CriterioEvaluacionFinder>
    {
        public CriterioEvaluacionDAL()
        {
            this.selectString = "SelectCriterioEvaluacion";
            this.insertString = "InsertCriterioEvaluacion";
            this.updateString = "UpdateCriterioEvaluacion";
        }

        public CriterioEvaluacion SelectCriterioEvaluacionCausa(CriterioEvaluacionFinder finder)
        {
            // Falls back to the global mapper instance when none has been assigned.
            if (this.mapper == null) this.mapper = Mapper.Instance();
            return mapper.QueryForObject<CriterioEvaluacion>("SelectCriterioEvaluacionCausa", finder);
        }
    }
}
