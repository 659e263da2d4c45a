/*
 * Maps BLPackage reads and writes onto named statements of the iBATIS.NET data mapper. The
 * constructor assigns the statement names for the generic select, insert, update and physical
 * delete operations. Select chooses one of several list statements from the finder's filters, and
 * each remaining method runs one fixed statement. Every query method fetches Mapper.Instance()
 * into the mapper field when that field is still null.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using BrimelorD.Logic;
using System;

namespace SupplyTrack.DAL
{
    public class BLPackageDAL : GenericDAL<BLPackage, int, BLPackageFinder>
    {
        public BLPackageDAL() : base()
        {
            // These strings must match statement ids in the mapper configuration, or the call
            // fails when the statement runs.
            this.selectString = "SelectBLPackage";
            this.selectObjectString = "SelectObjectBLPackage";
            this.insertString = "InsertObjectBLPackage";
            this.updateString = "UpdateObjectBLPackage";
            this.physicalDeleteString = "PhysicalDeleteObjectBLPackage";
        }

        public override IList<BLPackage> Select(BLPackageFinder param)
        {
            string queryName = string.Empty;

            if (mapper == null)
                mapper = Mapper.Instance();

            // Each later check overwrites the name, so the last match wins, in this order:
            // InStock, ReShipped, WMSNew, then StorageWMS or PendingForWMS, then withdrawal, then
            // cargo release.
            queryName = "SelectBLPackage";

            // A value of -1 means the id filter is unset.
            if (!param.IdCargoRelease.Equals(-1) || !param.IdCargoReleaseDetail.Equals(-1))
                queryName = "SelectBLPackageCargoRelease";

            if (!param.IdWWithdrawal.Equals(-1) || !param.IdWWithdrawalDetail.Equals(-1))
                queryName = "SelectBLPackageWWithdrawal";

            if (param.StorageWMS.Equals(true))
                queryName = "SelectBLPackageStorage";
            else if (param.PendingForWMS.Equals(true))
                queryName = "SelectBLPackageReception";

            if(param.WMSNew)
                queryName = "SelectBLPackageStorageWMS";

            if (param.ReShipped.HasValue)
                queryName = "SelectBLPackageReShipped";

            // For example, a finder with IdCargoRelease 5 and InStock set still runs
            // SelectBLPackageInStock.
            if (param.InStock.HasValue)
                queryName = "SelectBLPackageInStock";

            return mapper.QueryForList<BLPackage>(queryName, param);
        }

        public BLPackage SelectBLPackageFinalLocation(BLPackage param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Returns one mapped row for the given package.
            return mapper.QueryForObject<BLPackage>("SelectBLPackageFinalLocation", param);
        }

        public IList<BLPackage> SelectBLPackageForIdentifiers(BLPackageFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<BLPackage>("SelectBLPackageForIdentifiers", param);
        }

        /// <summary>
        /// The aggregate comes back in the fields of a single BLPackage rather than as a plain
        /// number.
        /// </summary>
        public BLPackage SelectSUMGrossWeightQXQuantity(BLPackageFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<BLPackage>("SelectSUMGrossWeightQXQuantity", param);
        }

        public BLPackage SelectSUMNetWeightXQuantity(BLPackageFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<BLPackage>("SelectSUMNetWeightXQuantity", param);
        }

        public BLPackage SelectSUMQuantity(BLPackageFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<BLPackage>("SelectSUMQuantity", param);
        }
    }
}
