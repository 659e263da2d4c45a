/*
 * Data access for extra cargo charges, built on a generic DAL that is configured by the iBATIS
 * statement names set in the constructor. Every method first creates the shared mapper from
 * Mapper.Instance() if it is still null, then runs one named statement. Select and the two custom
 * queries write their statement name into the shared selectString field, so the last query run
 * leaves its name there. The update and single-object methods pass their statement names directly.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using BrimelorD.Logic.Dal;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class CargoExtraDAL : GenericDAL<CargoExtra, int, CargoExtraFinder>
    {
        public CargoExtraDAL()
            : base()
        {
            selectString = "SelectCargoExtra";
            selectObjectString = "SelectObjectCargoExtra";
            insertString = "InsertObjectCargoExtra";
            updateString = "UpdateCargoExtra";
            physicalDeleteString = "PhysicalDeleteCargoExtra";
            physicalDeleteObjectString = "PhysicalDeleteObjectCargoExtra";
        }


        public override IList<CargoExtra> Select(CargoExtraFinder param)
        {
            // The mapper is created on first use, so any method can be called first.
            if (mapper == null)
                mapper = Mapper.Instance();
            // This resets the name on every call because SelectOrderService and
            // SelectCargoExtraXDocumento overwrite the shared field.
            selectString = "SelectCargoExtra";
            // Any non-null EstimatedFleight switches the query to the freight statement, whatever
            // the other finder values are.
            if (param.EstimatedFleight != null)
                selectString = "SelectFreight";

            return mapper.QueryForList<CargoExtra>(selectString, param);
        }

        public CargoExtra SelectOrderService(int idOrderDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // This overwrites the shared selectString, and the name stays set after the call
            // returns.
            this.selectString = "SelectOrderServices";

            return mapper.QueryForObject<CargoExtra>(this.selectString, idOrderDetail);
        }

        public IList<CargoExtra> SelectCargoExtraXDocumento(CargoExtra ce)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            this.selectString = "SelectCargoExtraXDocumento";
            return mapper.QueryForList<CargoExtra>(this.selectString, ce);
        }

        public void UpdateCargoExtraDetalleFS(CargoExtra obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The statement name is passed directly, so selectString and the other configured
            // names are left untouched.
            mapper.Update("UpdateCargoExtraDetalleFS", obj);
        }

        public void UpdateCargoExtraAndTotalsDetalleFS(CargoExtra obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateCargoExtraAndTotalsDetalleFS", obj);
        }



        public CargoExtra selectCargoExtraByDocumentServicePackingOrdenDetail(CargoExtra obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<CargoExtra>("selectCargoExtraByDocumentServicePackingOrdenDetail", obj);
        }

    }

   
}
