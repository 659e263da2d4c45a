/*
 * Loads layouts with their detail rows, records layout loads and reads them back, all through
 * iBATIS.NET statements on the inherited mapper. The mapper is created from Mapper.Instance() when
 * it is null. SelectValues is the one method that combines two data access classes: it fills each
 * layout's details through a LayoutDetailDAL.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    using Layout = SupplyTrack.Objects.Layout;
    public class LayoutDAL : GenericDAL<Layout, int, LayoutFinder>
    {
        public LayoutDAL()
            : base()
        {
          
        }

        public IList<Layout> SelectValues(LayoutFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            LayoutDetailFinder Finder = new LayoutDetailFinder();
            LayoutDetailDAL layouDetailtDAL = new LayoutDetailDAL();
            // Runs one list query for the layouts and then one SelectLayoutDetails call per
            // layout, so three layouts cost four queries in total.
            IList<Layout> result = mapper.QueryForList<Layout>("SelectLayouts", param);

            if(result.Count > 0){
                foreach (Layout layout in result)
                {
                    // The same finder instance is reused, and its IdLayout is overwritten before
                    // each detail query.
                    Finder.IdLayout = layout.IdLayout;
                    layout.LayoutDetails = layouDetailtDAL.SelectLayoutDetails(Finder);
                }
            }

            return result;
        }


        public void InsertValues(ParamSQLDynamic param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertValues", param);
        }


        public int InsertLayoutLoad(LayoutLoad param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Returns the key produced by InsertLayoutLoad; the unboxing cast requires the insert
            // to return a boxed int.
            return (int) mapper.Insert("InsertLayoutLoad", param);
        }


        public IList<LayoutLoadView> SelectLayoutLoads(LayoutFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<LayoutLoadView>("SelectLayoutLoads", param);
        }

        public LayoutLoad SelectLayoutLoad(LayoutFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Reuses the SelectLayoutLoads statement, mapped to LayoutLoad instead of
            // LayoutLoadView, and keeps only the first row. No rows gives null, and two rows give
            // the first one.
            IList<LayoutLoad> result = mapper.QueryForList<LayoutLoad>("SelectLayoutLoads", param);
            return result.Count > 0 ? result[0] : null;
        }


        public IList<LayoutLoadDetail> SelectLayoutDetail(LayoutFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<LayoutLoadDetail>("SelectLayoutDetail", param);
        }
    }
}
