/*
 * Catalog data-access class for package types whose only work is to set the IBatisNet statement
 * names on its GenericCatalogDAL base.
 */
namespace SupplyTrack.DAL
{
    #region Using Directives
    using System;
    using Brimelor.Shared.Exceptions;
    using Brimelor.Shared.Domains;
    using Brimelor.Shared.Utils;
    using Brimelor.Shared.Notification;
    using Brimelor.Shared.Notification.Log;    
    using IBatisNet.DataMapper;
    using SupplyTrack.Objects;
    #endregion

    public class CatPackageTypeDAL : GenericCatalogDAL<CatPackageType, Int32, CatalogFinder>
    {

        #region Constructores
        public CatPackageTypeDAL()
        {
            // Each name must match a statement id in the IBatisNet SQL maps, and delete is set up
            // only as a logical delete, with no physical-delete statement named.
            selectString = "SelectPackageType";
            selectObjectString = "SelectObjectPackageType";
            insertString = "InsertObjectPackageType";
            updateString = "UpdateObjectPackageType";
            logicalDeleteString = "LogicalDeleteObjectPackageType";
        }
        #endregion    
    }   
}
