/*
 * Data access for distribution lists and their items; each method runs one named iBATIS statement
 * with the given id, name, email or filter object. The constructor points the generic base
 * select-by-id and insert at this entity's statements, while the methods here cover items,
 * searches and deletes. Every method first falls back to the global mapper from Mapper.Instance()
 * when none has been assigned. Calls therefore join a caller's session only if its mapper was set
 * beforehand.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Description: <para>Class that performs data access for associated distributionlist object.</para>
    /// </summary>
    public class DistributionListDAL : GenericDAL<DistributionList, int, DistributionListFinder>
    {
        public DistributionListDAL()
            : base()
        {
            // These are statement ids the base class uses for its generic operations; base.culture
            // is given the statement id "SelectCulture".
            base.selectObjectString = "SelectListById";
            base.insertString = "InsertDistributionList";
            base.culture = "SelectCulture";
        }
        /// <summary>
        /// Select DistributionList using a String to indentify the list name.
        /// </summary>
        /// <param name="lstName"> A String that will be use to filter the list.</param>
        /// <returns>DistributionList Select.</returns>
        public DistributionList SelectListByName(string lstName)
        {
            // Passes the raw name string as the statement parameter, so a name is expected to
            // identify a single list.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DistributionList>("SelectListByName", lstName);
        }
        /// <summary>
        /// Select a DistributionItem by its id.
        /// </summary>
        /// <param name="idDistributionItem">An integer that will be use to filter the Distribution Item</param>
        /// <returns>DistributionItem Selected.</returns>
        public DistributionItem SelectItemById(int idDistributionItem)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DistributionItem>("SelectItemById", idDistributionItem);
        }
        /// <summary>
        /// Runs the "SearchList" statement; the method name and the statement id differ.
        /// </summary>
        public IList<DistributionList> SearchLists(DistributionListFinder objDistributionListFinder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DistributionList>("SearchList", objDistributionListFinder);
        }
       
        public IList<DistributionItem> SelectActiveItems(int idDistributionList)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DistributionItem>("SelectActiveItems", idDistributionList);
        }
        public DistributionItem GetItemEmail(int idDistributionItem)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DistributionItem>("GetItemEmail", idDistributionItem);
        }
       
        public IList<DistributionItem> GetListEmails(int idDistributionList)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DistributionItem>("GetListEmails", idDistributionList);
            
        }
       
        public void DeleteItem(int idDistributionItem)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The affected-row count returned by Delete is discarded, so an id that matches
            // nothing passes silently.
            mapper.Delete("DeleteItem", idDistributionItem);
            
        }
        public void DeleteList(int idDistributionList)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteList", idDistributionList);
        }
        public int InsertItem(DistributionItem objDistributionItem)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Insert returns the generated key as an object. Unboxing it to int throws
            // NullReferenceException when no key comes back, and InvalidCastException when it is
            // boxed as another numeric type such as long or decimal.
            return (int)mapper.Insert("InsertDistributionItem", objDistributionItem);
           
        }
        public void UpdateList(DistributionList objDistributionList)
        {
           if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
           // The row count returned by Update is ignored here as well.
           mapper.Update("UpdateDistributionList", objDistributionList);
        }
        public void UpdateItem(DistributionItem objDistributionItem)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateDistributionItem", objDistributionItem);
        }
        /// <summary>
        /// Runs the "GetItemByList" statement, with a DistributionItem as the filter.
        /// </summary>
        public IList<DistributionItem> SelectItemByList(DistributionItem objDistributionItem)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DistributionItem>("GetItemByList", objDistributionItem);
        }
        /// <summary>
        /// Runs "GetItemByLoginEmail", with the item object as the filter.
        /// </summary>
        public IList<DistributionItem> SelectItemByLoginEmail(DistributionItem objDistributionListFinder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DistributionItem>("GetItemByLoginEmail", objDistributionListFinder);
        }
        /// <summary>
        /// Runs the same "SelectDistributionItem" statement with the same argument as
        /// SelectDistributionItem below, so both return the same result.
        /// </summary>
        public DistributionItem SelectItemInList(DistributionItem objDistributionListFinder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DistributionItem>("SelectDistributionItem", objDistributionListFinder);
        }
        /// <summary>
        /// Returns DistributionList rows for an email string through "SearchItemListByEmail".
        /// </summary>
        public IList<DistributionList> SearchItemListByEmail(string email)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DistributionList>("SearchItemListByEmail", email);
        }
        /// <summary>
        /// Deletes by list id through "DeleteItemByDistributionList", a statement separate from the
        /// one DeleteList uses.
        /// </summary>
        public void DeleteItemByDistributionList(int idDistributionList)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteItemByDistributionList", idDistributionList);
           
        }
        /// <summary>
        /// From here down, the item queries take a DistributionItem as their filter object rather
        /// than a DistributionListFinder.
        /// </summary>
        public IList<DistributionItem> SelectDistributionItemRecipientsByList(DistributionItem distributionItemObject)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DistributionItem>("SelectDistributionItemRecipientsByList", distributionItemObject);
        }
        public IList<SupplyTrack.Objects.DistributionItem> SelectAllItemEmailsByCompany(SupplyTrack.Objects.DistributionItem finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<SupplyTrack.Objects.DistributionItem>("SelectAllItemEmailsByCompany", finder);
        }
        public DistributionItem SelectDistributionItem(DistributionItem objDistributionListFinder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DistributionItem>("SelectDistributionItem", objDistributionListFinder);
        }
    }
}
