/*
 * Data access for YMSLocation records on top of GenericDAL: the constructor names the mapped
 * statements used for the standard select, insert, update and physical delete, and two extra
 * lookups run other named iBATIS statements with a finder.
 */
using System;
using System.Collections.Generic;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.DAL
{
    public class YMSLocationDAL : GenericDAL<YMSLocation, System.Int32, YMSLocationFinder>
    {
        public YMSLocationDAL()
        {
            selectString = "SelectYMSLocation";
            selectObjectString = "SelectObjectYMSLocation";
            insertString = "InsertObjectYMSLocation";
            updateString = "UpdateObjectYMSLocation";
            physicalDeleteString = "PhysicalDeleteObjectYMSLocation";
        }

        public IList<YMSLocation> SelectYMSLocationXERPCode(YMSLocationFinder finder)
        {
            // The mapper is taken from the shared IBatisNet instance on first use if not yet set;
            // both extra lookups do the same check.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<YMSLocation>("SelectYMSLocationXERPCode", finder);
        }

        public IList<YMSLocation> SelectYMSLocationXNumber(YMSLocationFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<YMSLocation>("SelectYMSLocationXNumber", finder);
        }
    }
}
