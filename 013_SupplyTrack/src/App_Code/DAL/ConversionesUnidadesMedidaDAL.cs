/*
 * Data access for unit-of-measure conversions, built on iBATIS.NET. Each query method except
 * SelectMeasureUnitConversionSchema passes its argument (a finder, an entity or an id) to one
 * named mapped statement and returns the list, single object, scalar or nothing that the statement
 * yields. The methods share only the inherited mapper field, which each one assigns from
 * Mapper.Instance() when it is still null, so they can be called in any order.
 * SelectMeasureUnitConversionSchema loads one row and then fills in two unit schemas through
 * CatalogoDAL. SelectConvercionUnit is the only method that catches exceptions; the others let
 * mapper errors reach the caller.
 */
using System;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Closed over the entity, int and finder types; the members here add statement-specific
    /// catalog queries, mass-loading staging rows and customs broker conversions on top of what
    /// GenericDAL supplies.
    /// </summary>
    public class ConversionesUnidadesMedidaDAL : GenericDAL<ConversionesUnidadesMedida, int, ConversionesUnidadesMedidaFinder>
    {

        #region Constructors


        public ConversionesUnidadesMedidaDAL()
        {
            // The inherited selectString field is given this entity's general select statement
            // name, while every method below names its own statement explicitly.
            this.selectString = "SelectConversionesUnidadesMedida";
        }

        #endregion

        #region WS

        /// <summary>
        /// Returns the raw conversion factors as doubles, one per row the statement yields, so an
        /// unmatched finder gives an empty list rather than null.
        /// </summary>
        public IList<double> GetConversionFactorWs(ConversionesUnidadesMedidaFinder finder)
  {
    // Lazy assignment of the shared mapper, repeated in every method so that whichever method runs
    // first still finds a configured instance.
    if (mapper == null) mapper = Mapper.Instance();
    IList<double> result = null;
    result = mapper.QueryForList<double>("GetConversionFactorWs", finder);
    return result;
  }

        #endregion

        #region Metodos Custom Catalogos
        /// <summary>
        /// This method and the next take the same finder type but run separate statements; which
        /// conversions count as loaded or not loaded is decided inside those statements.
        /// </summary>
        public IList<ConversionesUnidadesMedida> SelectConversionMeasurementUnitsLoaded(ConversionesUnidadesMedidaFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<ConversionesUnidadesMedida> result=null;
            result = mapper.QueryForList<ConversionesUnidadesMedida>("SelectConversionMeasurementUnitsLoaded", finder);
            return result;
        }

        public IList<ConversionesUnidadesMedida> SelectConversionMeasurementUnitsDidntLoad(ConversionesUnidadesMedidaFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<ConversionesUnidadesMedida> result = null;
            result = mapper.QueryForList<ConversionesUnidadesMedida>("SelectConversionMeasurementUnitsDidntLoad", finder);
            return result;
        }

        /// <summary>
        /// The supplier-scoped counterparts of the loaded and not-loaded queries, again two
        /// distinct statements fed the same finder.
        /// </summary>
        public IList<ConversionesUnidadesMedida> SelectConversionMeasurementUnitsBySupplierLoaded(ConversionesUnidadesMedidaFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<ConversionesUnidadesMedida> result = null;
            result = mapper.QueryForList<ConversionesUnidadesMedida>("SelectConversionMeasurementUnitsBySupplierLoaded", finder);
            return result;
        }

        public IList<ConversionesUnidadesMedida> SelectConversionMeasurementUnitsBySupplierDidntLoad(ConversionesUnidadesMedidaFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<ConversionesUnidadesMedida> result = null;
            result = mapper.QueryForList<ConversionesUnidadesMedida>("SelectConversionMeasurementUnitsBySupplierDidntLoad", finder);
            return result;
        }

        /// <summary>
        /// Broker conversions and company conversions (next method) come from different statements,
        /// so a change to one list does not affect the other.
        /// </summary>
        public IList<ConversionesUnidadesMedida> SelectCustomsBrokerConversions(ConversionesUnidadesMedidaFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<ConversionesUnidadesMedida> result=null;
            result = mapper.QueryForList<ConversionesUnidadesMedida>("SelectCustomsBrokerConversions", finder);
            return result;
        }
 
        public IList<ConversionesUnidadesMedida> SelectCompanyConversions(ConversionesUnidadesMedidaFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<ConversionesUnidadesMedida> result=null;
            result = mapper.QueryForList<ConversionesUnidadesMedida>("SelectCompanyConversions", finder);
            return result;
        }

        /// <summary>
        /// Runs through Insert, but the value Insert returns is discarded, so callers get no new id
        /// back.
        /// </summary>
        public void SetCustomsBrokerConversion(ConversionesUnidadesMedida param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("SetCustomsBrokerConversion", param);
        }

        /// <summary>
        /// Returns only the broker conversions the statement treats as changed;
        /// SelectCompanyConversionsChanged is the company-side equivalent.
        /// </summary>
        public IList<ConversionesUnidadesMedida> SelectCustomBrokerConversionChanged(ConversionesUnidadesMedidaFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<ConversionesUnidadesMedida> result = null;
            result = mapper.QueryForList<ConversionesUnidadesMedida>("SelectCustomBrokerConversionChanged", finder);
            return result;
        }

        public IList<ConversionesUnidadesMedida> SelectCompanyConversionsChanged(ConversionesUnidadesMedidaFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<ConversionesUnidadesMedida> result = null;
            result = mapper.QueryForList<ConversionesUnidadesMedida>("SelectCompanyConversionsChanged", finder);
            return result;
        }
        /// <summary>
        /// Runs the SelectConvertionUni statement with the entity as its filter. Null comes back
        /// both when no row matches and when the query throws, because the exception is logged and
        /// swallowed, so callers cannot tell the two apart.
        /// </summary>
        public ConversionesUnidadesMedida SelectConvercionUnit(ConversionesUnidadesMedida objConvert)
        {
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                return mapper.QueryForObject<ConversionesUnidadesMedida>("SelectConvertionUni", objConvert);
            }
            catch (Exception ex)
            {
                // Logging here replaces rethrowing, which is why execution falls through to the
                // null return below.
                ErrorLog.Insert(ex);
            }
            return null;
        }

        /// <summary>
        /// Uses QueryForObject rather than Insert or Update, so the single int the statement
        /// selects is what the caller receives.
        /// </summary>
        public int InsertUpdateMeasurementUnitConversion(ConversionesUnidadesMedida Param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            int result = mapper.QueryForObject<int>("InsertUpdateMeasurementUnitConversion", Param);
            return result;
        }

        public ConversionesUnidadesMedida SelectObjConversionUnidadMedida(ConversionesUnidadesMedida Param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            ConversionesUnidadesMedida result = mapper.QueryForObject<ConversionesUnidadesMedida>("SelectObjConversionUnidadMedida", Param);
            return result;
        }

        /// <summary>
        /// Builds a schema object in three queries: the conversion row by id, then the part unit
        /// and the conversion unit by the ids that row carries.
        /// </summary>
        public MeasureUnitConversionSchema SelectMeasureUnitConversionSchema(int idMeasureUnitConversion)
        {
            if (mapper == null) mapper = Mapper.Instance();
            MeasureUnitConversionSchema result = mapper.QueryForObject<MeasureUnitConversionSchema>("SelectObjMeasureUnitConversionSchema", idMeasureUnitConversion);
            // A new CatalogoDAL per call supplies the unit schema lookups for both sides of the
            // conversion.
            CatalogoDAL catalogoDAL = new CatalogoDAL();

            // The id must match a row, because the returned object is used directly to read both
            // unit ids without a null check.
            result.UnitMeasurePart = catalogoDAL.SelectMeasureUnitSchema(result.IdUnitMeasurePart);
            result.UnitMeasureConversion = catalogoDAL.SelectMeasureUnitSchema(result.IdUnitMeasureConversion);
            
            return result;
        }

        /// <summary>
        /// The nullable return type lets a missing result come back as null instead of a number, so
        /// callers must check HasValue before using the converted quantity.
        /// </summary>
        public Decimal? ConvertQuantity(ConversionesUnidadesMedidaFinder _Conversion)
        {
            if (mapper == null) mapper = Mapper.Instance();
            Decimal? result = mapper.QueryForObject<Decimal?>("ConvertQuantity", _Conversion);
            return result;
        }


        /// <summary>
        /// Unboxes the object that Insert returns to an int; that value is whatever the mapped
        /// insert statement reports as its key.
        /// </summary>
        public int InsertConversionesUnidadesMedida(ConversionesUnidadesMedida Param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return (int)mapper.Insert("InsertConversionesUnidadesMedida", Param);
        }


        public void UpdateConversionesUnidadesMedida(ConversionesUnidadesMedida Param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateConversionesUnidadesMedida", Param);
        }

        /// <summary>
        /// Returns the full conversion rows for the finder's criteria as a list, empty when nothing
        /// matches.
        /// </summary>
        public IList<ConversionesUnidadesMedida> SelectConversionesUnidadesMedidaFull(ConversionesUnidadesMedidaFinder Param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<ConversionesUnidadesMedida> result = null;
            result = mapper.QueryForList<ConversionesUnidadesMedida>("SelectConversionesUnidadesMedidaFull", Param);
            return result;
        }

        /// <summary>
        /// Unlike the supplier queries above, this one is filtered by an entity instance rather
        /// than a finder.
        /// </summary>
        public IList<ConversionesUnidadesMedida> SelectUnidadMedidaBySupplier(ConversionesUnidadesMedida Param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<ConversionesUnidadesMedida> result = null;
            result = mapper.QueryForList<ConversionesUnidadesMedida>("SelectUnidadMedidaBySupplier", Param);
            return result;
        }

        /// <summary>
        /// Reads a single boolean from the SelectUM statement; the meaning of true is set by that
        /// statement.
        /// </summary>
        public bool SelectUM(ConversionesUnidadesMedida Param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectUM", Param);
        }
        #endregion

        #region DML DataMassLoading_UOMConversions
        /// <summary>
        /// Fetches one mass-loading staging record matching the given object; null if none matches.
        /// </summary>
        public DataMassLoading_UOMConversions SelectDataMassLoadingUOMCoversions(DataMassLoading_UOMConversions objDML)
        {
            if (mapper == null) mapper = Mapper.Instance();
            DataMassLoading_UOMConversions result = null;
            result = mapper.QueryForObject<DataMassLoading_UOMConversions>("SelectDataMassLoadingUOMCoversions", objDML);
            return result;
        }

        public void UpdateDataMassLoadingUOMCoversions(DataMassLoading_UOMConversions objDML)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateDataMassLoadingUOMCoversions", objDML);
        }

        /// <summary>
        /// Lists every staging record the statement links to the processing file identified inside
        /// objDML.
        /// </summary>
        public IList<DataMassLoading_UOMConversions> SelectDataMassLoadingUOMConversionsByIdProcessingFile(DataMassLoading_UOMConversions objDML)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<DataMassLoading_UOMConversions> result = null;
            result = mapper.QueryForList<DataMassLoading_UOMConversions>("SelectDataMassLoadingUOMConversionsByIdProcessingFile", objDML);
            return result;
        }

        /// <summary>
        /// Deletes by the staging record's id alone, passed straight to the statement as its
        /// parameter.
        /// </summary>
        public void DeleteDataMassLoading_UOMConversions(Int32 IdDataMassLoadingUOMConversions)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeleteDataMassLoading_UOMConversions", IdDataMassLoadingUOMConversions);
        }
        #endregion

        #region "conversiones corredor"
        public IList<ConversionesUnidadesMedida> SelectCustomBrokerConversion(ConversionesUnidadesMedidaFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<ConversionesUnidadesMedida> result = null;
            result = mapper.QueryForList<ConversionesUnidadesMedida>("SelectCustomBrokerConversion", finder);
            return result;
        }

        /// <summary>
        /// Looks up a single broker conversion by id; null when no row has that id.
        /// </summary>
        public ConversionesUnidadesMedida SelectObjectCustomBrokerConversion(Int32 IdConversion)
        {
            if (mapper == null) mapper = Mapper.Instance();
            ConversionesUnidadesMedida result = null;
            result = mapper.QueryForObject<ConversionesUnidadesMedida>("SelectObjectCustomBrokerConversion", IdConversion);
            return result;
        }

        public void UpdateCustomBrokerConversion(ConversionesUnidadesMedida objParam)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateCustomBrokerConversion", objParam);
        }

        /// <summary>
        /// As with InsertConversionesUnidadesMedida, the result of Insert is unboxed to int.
        /// </summary>
        public int InsertCustomBrokerConversion(ConversionesUnidadesMedida objParam)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return (int)mapper.Insert("InsertCustomBrokerConversion", objParam);
        }

        /// <summary>
        /// Returns the conflicting rows themselves rather than a flag, so callers judge existence
        /// by whether the list is empty.
        /// </summary>
        public IList<ConversionesUnidadesMedida> ExistsOtherConversion(ConversionesUnidadesMedida objParam)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<ConversionesUnidadesMedida> result = null;
            result = mapper.QueryForList<ConversionesUnidadesMedida>("ExistsOtherConversion", objParam);
            return result;
        }

        #endregion

        /// <summary>
        /// Returns a non-nullable Decimal, unlike ConvertQuantity, so callers always get a number
        /// rather than a null to test.
        /// </summary>
        public Decimal ConversionUMCToPedimentoDetail(ConversionesUnidadesMedidaFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            Decimal result = mapper.QueryForObject<Decimal>("ConversionUMCToPedimentoDetail", finder);
            return result;
        }
    }
}
