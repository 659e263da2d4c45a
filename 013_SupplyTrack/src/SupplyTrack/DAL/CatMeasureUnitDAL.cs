/*
 * Data access for measure units, built on a generic catalog base and configured with statement
 * names in the constructor. Each extra method runs one named mapped statement: one Catalogo
 * lookup, a list of ObjectWS rows, or a list of CatMeasureUnit rows filtered by a CatalogFinder.
 */
using System.Collections.Generic;

using IBatisNet.DataMapper;
using IBatisNet.Common;

using SupplyTrack.Objects;


namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase para la capa de acceso a datos de la entidad CatMeasureUnit
    /// </summary>
    public class CatMeasureUnitDAL : GenericCatalogDAL<CatMeasureUnit, int, CatalogFinder>
    {
        /// <summary>
        /// Constructor para la capa de acceso a datos de la entidad CatMeasureUnit
        /// </summary>
        public CatMeasureUnitDAL()
        {
            // Each name must match a statement id in the SQL maps. This class sets a logical
            // delete statement and no physical one.
            this.selectString = "SelectMeasureUnit";
            this.selectObjectString = "SelectObjectMeasureUnit";
            this.insertString = "InsertObjectMeasureUnit";
            this.updateString = "UpdateObjectMeasureUnit";
            this.logicalDeleteString = "LogicalDeleteObjectMeasureUnit";
        }

        public Catalogo SelectMeasure(Catalogo measure)
        {
            // The mapper field is filled on first use from Mapper.Instance(), so every extra
            // method repeats this check.
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Catalogo>("SelectObjectMeasure", measure);
        }
        
        public IList<ObjectWS> SelectMeasureUnitWS(CatalogFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectMeasureUnitWS", param);
        }

        #region Métodos adicionales

        public IList<CatMeasureUnit> SelectCatalogMeasureUnit(CatalogFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<CatMeasureUnit>("SelectCatalogMeasureUnit", param);
        }

        #endregion

    }
}
