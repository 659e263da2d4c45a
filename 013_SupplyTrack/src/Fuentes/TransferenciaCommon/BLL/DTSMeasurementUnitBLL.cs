/*
 * Business class for measurement-unit records. Insert and Update each hand the entity straight to
 * a new DTSMeasurementUnitDAL, with no mapper set on it and no transaction opened. Everything else
 * is inherited from GenericBLL.
 */
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;

namespace SupplyTrack.BLL
{
    public class DTSMeasurementUnitBLL : GenericBLL<DTSMeasurementUnit, DTSMeasurementUnitDAL, int, DTSMeasurementUnitFinder>
    {
        public DTSMeasurementUnitBLL(LoginInfo info)
            : base(info)
        {
        }

        public void Insert(DTSMeasurementUnit Entidad)
        {
            DTSMeasurementUnitDAL DAL = new DTSMeasurementUnitDAL();
            DAL.Insert(Entidad);
        }

        public void Update(DTSMeasurementUnit Entidad)
        {
            DTSMeasurementUnitDAL DAL = new DTSMeasurementUnitDAL();
            DAL.Update(Entidad);
        }
    }
}
