/*
 * Data access for measurement units, where the generic DAL uses MeasurementUnit itself as its
 * finder type. Both lookup methods run the mapped statement SelectCatalogId through the shared
 * iBATIS mapper and differ only in the parameter object they pass.
 */
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Collections.Generic;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Acceso a datos de UnidadMedida.
    /// </summary>
    public class MeasurementUnitDAL:
        GenericDAL<MeasurementUnit, int, MeasurementUnit>
    {

        public MeasurementUnitDAL()
        {
            selectString = "SelectTypeMeasure";
        }

        /// <summary>
        /// Builds a MeasurementUnit parameter that carries the given name and a fixed IdDominio of
        /// 15, then returns the list the mapper produces.
        /// </summary>
        public IList<MeasurementUnit> SelectCatalogId(string nombre)
        {
            MeasurementUnit measureunit = new MeasurementUnit();
            ISqlMapper mapperOption = null;
            if (mapperOption == null)
            {
                mapperOption = Mapper.Instance();
            }
            measureunit.Nombre = nombre;
            measureunit.IdDominio = 15;
            IList<MeasurementUnit> ilstMeasurementUnit = new List<MeasurementUnit>();
            ilstMeasurementUnit = mapperOption.QueryForList<MeasurementUnit>("SelectCatalogId", measureunit);
            return ilstMeasurementUnit;
        }

        /// <summary>
        /// Passes the caller's Catalogo object straight to the same statement, so the caller has to
        /// set any domain filter itself.
        /// </summary>
        public IList<MeasurementUnit> SelectIdCatalog(Catalogo objUnit)
        {
            ISqlMapper mapperOption = null;
            if (mapperOption == null)
            {
                mapperOption = Mapper.Instance();
            }
            IList<MeasurementUnit> ilstMeasurementUnit = new List<MeasurementUnit>();
            ilstMeasurementUnit = mapperOption.QueryForList<MeasurementUnit>("SelectCatalogId", objUnit);
            return ilstMeasurementUnit;
        }

    } // end class
} // end namespace
