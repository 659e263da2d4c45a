namespace SupplyTrack.BLL
{

    using SupplyTrack.Objects;
    using SupplyTrack.DAL;


    /// <summary>
    /// BLL class used to manipulate
    /// CatUseType objects on the database
    /// </summary>
    public class CatUseTypeBLL : GenericCatalogBLL<CatUseType, CatUseTypeDAL, int, CatalogFinder>
    {
        /// <summary>
        /// Initializes a new instance of the 
        /// CatUseTypeBLL class
        /// </summary>
        public CatUseTypeBLL(LoginInfo info)
            : base(info)
        {
        }
    } //class
} //namespace
