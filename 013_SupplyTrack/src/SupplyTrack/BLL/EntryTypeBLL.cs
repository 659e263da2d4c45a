namespace SupplyTrack.BLL
{
    using SupplyTrack.DAL;
    using SupplyTrack.Objects;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.SqlClient;

    /// <summary>
    /// Class for the Business logic layer which handle the catalog EntryType
    /// </summary>
    public class EntryTypeBLL : GenericBLL<EntryType, EntryTypeDAL, int, EntryType>
    {
        public EntryTypeBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {
        }


        /// <summary>
        /// Searches a list of EntryType depending on the id of the parameter received.
        /// </summary>
        /// <param name="param">EntryType object with relevant data for the search</param>
        /// <returns>Interface that implements IList of EntryType objects</returns>
        public IList<EntryType> SelectEntryType(EntryType param)
        {
            EntryTypeDAL internalContext = new EntryTypeDAL();
            IList<EntryType> result = internalContext.SelectEntryType(param);

            return result;


        }

    }
}
