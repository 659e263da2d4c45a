using System;
using System.Collections.Generic;
using System.Collections;

using IBatisNet.DataMapper; 


namespace SupplyTrack.DAL
{
    /// <summary>
    /// Part of the Data Access Layer that contains the insert, delete, update and select methods to the database.
    /// </summary>
    public class PackageIdentifierDAL : GenericDAL<SupplyTrack.Objects.PackageIdentifier, int, SupplyTrack.Objects.PackageIdentifierFinder>
    {

        public PackageIdentifierDAL()
        {
            selectString = "SelectPackageIdentifier";
            selectObjectString = "SelectObjectPackageIdentifier";
            insertString = "InsertObjectPackageIdentifier";
            physicalDeleteString = "PhysicalDeletePackageIdentifier";
            updateString = "UpdateObjectPackageIdentifier";
            physicalDeleteObjectString = "PhysicalDeleteObjectPackageIdentifier";
        }

        

        #region [ Methods ]

        /// <summary>
        /// Get a list of objects that satisfy the filter passed as parameter.
        /// </summary>
        /// <param name="param"> The finder object that contains the filter criteria </param>
        /// <returns> The complete list of objects that fit the filter </returns>
        public override IList<SupplyTrack.Objects.PackageIdentifier> Select(SupplyTrack.Objects.PackageIdentifierFinder param)
        {
            string lstr_SelectString = string.Empty;

            if (this.mapper == null)
                this.mapper = Mapper.Instance();



            lstr_SelectString = "SelectPackageIdentifier";

            

            if (param.CargoRelease.Equals(true) || !param.IdCargoReleaseDetail.Equals(-1) || param.CrossDocking.Equals(true))
            {
                lstr_SelectString = "SelectPackageIdentifierCargoRelease";
            }


            if (param.WWithdrawal.Equals(true) || !param.IdWWithdrawalDetail.Equals(-1))
            {
                lstr_SelectString = "SelectPackageIdentifierWWithdrawal";
            }

            if (param.ReShipped.HasValue)
            {
                lstr_SelectString = "SelectPackageIdentifierReShipped";
            }


            if (param.MaxPackageIdentifier.HasValue)
            {
                lstr_SelectString = "SelectPackageIdentifierMAX";
            }

            if (param.IdentifiersReshipped)
            {
                lstr_SelectString = "SelectPackageIdentifersReshippedCount";
            }

            if (param.AllLevels.HasValue && (param.AllLevels.HasValue && param.AllLevels.Value) == true)
            {
                lstr_SelectString = "SelectPackageIdentifierAllLevels";
            }

            return this.mapper.QueryForList<SupplyTrack.Objects.PackageIdentifier>(lstr_SelectString, param);
        }

        /// <summary>
        /// Get a list of objects that satisfy the filter passed as parameter into a paging result using page number and page size.
        /// </summary>
        /// <param name="param"> The finder object that contains the filter criteria </param>
        /// <param name="pageNumber"> The number of the page requested </param>
        /// <param name="pageSize"> The number of rows per page </param>
        /// <returns> The result of the filter for the page requested </returns>
        public override IList<SupplyTrack.Objects.PackageIdentifier> Select(SupplyTrack.Objects.PackageIdentifierFinder param, int pageNumber, int pageSize)
        {
            string lstr_SelectString = string.Empty;

            if (this.mapper == null)
                this.mapper = Mapper.Instance();


            lstr_SelectString = "SelectPackageIdentifier";

            if (param.CargoRelease.Equals(true) || !param.IdCargoReleaseDetail.Equals(-1) || param.CrossDocking.Equals(true))
            {
                lstr_SelectString = "SelectPackageIdentifierCargoRelease";
            }


            if (param.WWithdrawal.Equals(true) || !param.IdWWithdrawalDetail.Equals(-1))
            {
                lstr_SelectString = "SelectPackageIdentifierWWithdrawal";
            }

            if (param.ReShipped.HasValue)
            {
                lstr_SelectString = "SelectPackageIdentifierReShipped";
            }

            return this.mapper.QueryForList<SupplyTrack.Objects.PackageIdentifier>(lstr_SelectString, param, (pageNumber - 1) * pageSize, pageSize);
        }

       


        public object SelectFunction(object idPackageIdentifier)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return this.mapper.QueryForObject("SelectPackageIdentifierFunction", idPackageIdentifier);
        }

        public void UpdatePackageIdentifierIdStorageWMStoNull(SupplyTrack.Objects.PackageIdentifier param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            this.mapper.Update("UpdatePackageIdentifierIdStorageWMStoNull", param);
        }

        public SupplyTrack.Objects.PackageIdentifier SelectPackageIdentifierPackingListDetail(SupplyTrack.Objects.PackageIdentifierFinder param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return this.mapper.QueryForObject<SupplyTrack.Objects.PackageIdentifier>("SelectPackageIdentifierPackingListDetail", param);
        }

        #endregion
    }
}
