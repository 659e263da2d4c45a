/*
 * Configures a DAL for measure unit conversions with only select and select-object statement
 * names, so only reads are configured here.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CatMeasureUnitConversionDAL : GenericDAL<CatMeasureUnitConversion, int, CatMeasureUnitConversionFinder>
    {


        public CatMeasureUnitConversionDAL()
            : base()
        {
            selectString = "SelectCatMeasureUnitConversion";
            selectObjectString = "SelectObjectCatMeasureUnitConversion";
        }
    }
}
