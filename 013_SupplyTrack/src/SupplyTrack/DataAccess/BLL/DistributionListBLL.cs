/*
 * Business operations for distribution lists and their recipient items, where an item names a
 * recipient by mail address, user login, nested list id or dynamic-user id. Most methods create a
 * fresh DistributionListDAL for the call and rewrap any failure as SupplyTrackValidationException,
 * keeping the original as the inner exception. Addresses are resolved through ReturnEmail, which
 * prefers an item's mail and otherwise asks UserBLL for the login's user, using the login info
 * held by the base class. The larger flows build on these pieces: EnsureEmailList reuses or
 * creates a list for an exact set of addresses, the name-based UpdateList reconciles a list with
 * wanted mails and logins, CompileEmailCultureByList gathers every reachable address with a
 * culture, and InsertDistributionItem and DeleteDistributionItem rebuild a list's items from
 * scratch via EnsureDistributionItem and EnsureDistributionItemParent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

using Objects = SupplyTrack.Objects;
using DAL = SupplyTrack.DAL;
using Exceptions = SupplyTrack.Exceptions;
using Resources = SupplyTrack.Resources;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// Specializes the generic business base for lists keyed by int and searched with
    /// DistributionListFinder; the members below add item handling and recipient resolution on top
    /// of it.
    /// </summary>
    public class DistributionListBLL : GenericBLL<SupplyTrack.Objects.DistributionList, SupplyTrack.DAL.DistributionListDAL, int, SupplyTrack.Objects.DistributionListFinder>
    {
        /// <summary>
        /// The login info goes to the base, which exposes it as li; it later supplies UserBLL,
        /// MilestoneConfirmationBLL and DocumentReferenceBLL, the CreatedBy of generated lists and
        /// the culture used when reading recipients.
        /// </summary>
        public DistributionListBLL(Objects.LoginInfo li):base(li) { }

        /// <summary>
        /// Inserts the list and writes the id returned by the DAL back into the passed object, so
        /// the caller's instance carries its new key afterwards.
        /// </summary>
        public void InsertList(Objects.DistributionList objlist)
        {
            string errorMessage = String.Empty;
            DAL.DistributionListDAL DistributionListDAL;
            try
            {
                DistributionListDAL = new DAL.DistributionListDAL();
                objlist.IdDistributionList = DistributionListDAL.Insert(objlist);
            }
            catch (SqlException e)
            {
                // Every SqlError in the exception is checked; if any has number 2627 the failure
                // is reported with the repeated-list-name message, with the SqlException kept as
                // the inner exception.
                foreach (SqlError err in e.Errors)
                {
                    if (err.Number == 2627)
                    {
                        throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.RepeatedListName, e);
                    }
                }
                // Any other SqlException is rethrown as is, keeping its original stack trace.
                throw;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// The id returned by the DAL overwrites the item's IdDistributionItem, so reusing one item
        /// object for several inserts leaves it holding only the last id.
        /// </summary>
        public void InsertItem(Objects.DistributionItem objItem)
        {
            DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
            try
            {
                objItem.IdDistributionItem = DistributionListDAL.InsertItem(objItem);
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException (e.Message , e);
            }
        }
        /// <summary>
        /// Like the other one-call wrappers in this class, the DAL's message is copied into the new
        /// validation exception and the DAL exception becomes its inner exception, so callers only
        /// need to catch the validation type.
        /// </summary>
        public void UpdateList(Objects.DistributionList objList)
        {
            DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
            try
            {
                DistributionListDAL.UpdateList(objList);
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(e.Message, e);
            }
        }
        public void UpdateItem(Objects.DistributionItem objItem)
        {
            DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
            try
            {
                DistributionListDAL.UpdateItem(objItem);
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(e.Message, e);
            }
        }
        public Objects.DistributionList SelectListByID(int idDistributionList)
        {
            DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
            try
            {
                return DistributionListDAL.Select(idDistributionList);
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(e.Message, e);
            }
        }
        /// <summary>
        /// Passes the text straight to the DAL's list-by-name lookup, the same lookup the
        /// name-based UpdateList uses to find the list it reconciles.
        /// </summary>
        public Objects.DistributionList SelectListByName(string itemName)
        {
            DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
            try
            {
                return DistributionListDAL.SelectListByName(itemName);
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(e.Message, e);
            }
        }

        public Objects.DistributionItem SelectItemByID(int idDistributionItem)
        {
            DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
            try
            {
                return DistributionListDAL.SelectItemById(idDistributionItem);
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(e.Message, e);
            }
        }

        /// <summary>
        /// A null argument to SearchLists leaves that criterion unset, so this returns lists
        /// regardless of name, description, company or active state.
        /// </summary>
        public IList<Objects.DistributionList> SelectAllLists()
        {
            return SearchLists(null, null, null, null);
        }
        /// <summary>
        /// Only the active criterion is set, to true.
        /// </summary>
        public IList<Objects.DistributionList> SelectActiveLists()
        {
            return SearchLists(null, null, null, true);
        }
        /// <summary>
        /// Example: idCompany 5 produces a finder with IdCompany 5 and Active true and nothing else
        /// set.
        /// </summary>
        public IList<Objects.DistributionList> SelectActiveListsByCompany(int idCompany)
        {
            return SearchLists(null, null, idCompany, true);
        }
        /// <summary>
        /// Builds a finder holding only the criteria that were supplied: strings count only when
        /// non-empty, so an empty string filters exactly like null, and nullable values count only
        /// when not null. The filled finder goes to the DAL in a single call.
        /// </summary>
        public IList<Objects.DistributionList> SearchLists(string containsName, string containsDescription, int? idCompany, bool? active, string Type = null)
        {
            DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
            Objects.DistributionListFinder DistributionListFinder = new Objects.DistributionListFinder();
            try
            {
                if (!String.IsNullOrEmpty(containsName))
                {
                    DistributionListFinder.Name = containsName;
                }
                if (!String.IsNullOrEmpty(containsDescription))
                {
                    DistributionListFinder.Description = containsDescription;
                }
                if (idCompany != null)
                {
                    DistributionListFinder.IdCompany = idCompany;
                }
                if (active != null)
                {
                    DistributionListFinder.Active = active;
                }
                if (!String.IsNullOrEmpty(Type))
                {
                    DistributionListFinder.Type = Type;
                }
                return DistributionListDAL.SearchLists(DistributionListFinder);
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(e.Message, e);
            }

        }

        /// <summary>
        /// Convenience overload that uses only the list's id.
        /// </summary>
        public IList<SupplyTrack.Objects.DistributionItem> SelectActiveItems (Objects.DistributionList objDistributionList)
        {
            return SelectActiveItems(objDistributionList.IdDistributionList);        
        }
        /// <summary>
        /// Returns what the DAL reports as the active items of the list; CompileEmailCultureByList
        /// calls this both for the requested list and for each list nested in it.
        /// </summary>
        public IList<SupplyTrack.Objects.DistributionItem> SelectActiveItems (int idDistributionList)
        {
            DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
            try
            {
                return DistributionListDAL.SelectActiveItems(idDistributionList);
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(e.Message, e);
            }
        }
        
        public string GetItemEmail(Objects.DistributionItem objDistributionItem)
        {
            return GetItemEmail(objDistributionItem.IdDistributionItem);
        }
        /// <summary>
        /// The DAL returns an item rather than a string; ReturnEmail then turns it into an address,
        /// so an item with neither mail nor login yields an empty string.
        /// </summary>
        public string GetItemEmail(int idDistributionItem)
        {
            DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
            try
            {
                Objects.DistributionItem objDistributionItem = DistributionListDAL.GetItemEmail(idDistributionItem);
                return this.ReturnEmail(objDistributionItem);



            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.RepeatedListName, e);
            }
        }

        /// <summary>
        /// Resolution order: a non-empty RecipientMail wins; otherwise a non-empty RecipientLogin
        /// is looked up through UserBLL and the first user returned supplies the address; otherwise
        /// the result is empty. Items that only point at a nested list or a dynamic user therefore
        /// resolve to an empty string. Example: an item with empty mail and login L returns the
        /// Email of the user found for L.
        /// </summary>
        protected string ReturnEmail(Objects.DistributionItem objDistributionItem)
        {
            try
            {
                if (!String.IsNullOrEmpty(objDistributionItem.RecipientMail))
                {
                    return objDistributionItem.RecipientMail;
                }
                else if (!String.IsNullOrEmpty(objDistributionItem.RecipientLogin))
                {
                    UserBLL UserBLL = new UserBLL(base.li);
                    // Only the first entry of the search result is used; when that entry is null
                    // the item resolves to an empty string.
                    Objects.User objUser =UserBLL.SelectByLogin(new SupplyTrack.Objects.UserFinder() { Login = objDistributionItem.RecipientLogin })[0];
                    if (objUser != null)
                    {
                        return objUser.Email;
                    }
                    else
                    {
                        return String.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.RepeatedListName, e);
            }
        }

        public IList<string> GetListEmails(Objects.DistributionList list)
        {
            return GetListEmails(list.IdDistributionList);
        }
        /// <summary>
        /// Each item of the list is resolved with ReturnEmail and empty results are dropped, so the
        /// output can be shorter than the item list; repeated addresses are not merged. Example:
        /// items holding mail a, a login whose user has mail b, and a nested list give a and b.
        /// </summary>
        public IList<string> GetListEmails(int idDistributionList)
        {
            try
            {
                DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
                IList<Objects.DistributionItem> LstDistributionItem = DistributionListDAL.GetListEmails(idDistributionList);

                List<string> ILstEmail = new List<string>();
                string Email;
                foreach (Objects.DistributionItem objDistributionItem in LstDistributionItem)
                {
                    Email =this.ReturnEmail(objDistributionItem);
                    if (!String.IsNullOrEmpty(Email))
                    {
                        ILstEmail.Add(Email);
                    }
                }
                return ILstEmail;
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.RepeatedListName, e);
            }
        }


        /// <summary>
        /// Finds a list whose recipients resolve to exactly the given addresses, or creates one.
        /// emails must hold at least one entry, since the first address is the probe used to find
        /// candidate lists; when a user has that address, items naming that user's login also count
        /// as candidates.
        /// </summary>
        public SupplyTrack.Objects.DistributionList EnsureEmailList(IList<string> emails)
        {
            DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
            UserBLL UserBLL = new UserBLL(base.li);
            try
            {
                
                IList<Objects.User> LstUser = UserBLL.SelectUserByEmail(new Objects.UserFinder(){Email =emails[0]});
                IList<Objects.DistributionItem> iLstDistributionItem;
                //busca todos los distribution item. agrupados por la lista que tiene el email o el login de un usuario que tenga el email
                if (LstUser.Count > 0)
                {
                    // Only the first user returned is used for the login side of the probe, and
                    // only active items are sought.
                    iLstDistributionItem = DistributionListDAL.SelectItemByLoginEmail(new Objects.DistributionItem() { RecipientMail = emails[0], RecipientLogin = LstUser[0].Login, Active = true });
                }
                else
                {
                    iLstDistributionItem = DistributionListDAL.SelectItemByLoginEmail(new Objects.DistributionItem() { RecipientMail = emails[0], Active = true });
                }
                
                //por cada item busca que los demas emails sean los mismos
                IList<Objects.DistributionItem> iLstDistributionItemEmail;
                foreach (Objects.DistributionItem objDistributionItem in iLstDistributionItem)
                {
                    // The item count must match first: a list with three recipients never matches
                    // two addresses, even if it contains both of them.
                    iLstDistributionItemEmail = DistributionListDAL.GetListEmails(objDistributionItem.IdDistributionList);
                    if (emails.Count == iLstDistributionItemEmail.Count)
                    {
                        //regresa los mails o logins
                        foreach (Objects.DistributionItem item in iLstDistributionItemEmail)
                        {
                            if (String.IsNullOrEmpty(item.RecipientMail))
                            {
                                // Login-only items get their resolved address written into
                                // RecipientMail on the loaded objects; an item that resolves to
                                // nothing gets an empty string, which stays in the address set and
                                // matches no input address.
                                item.RecipientMail = this.ReturnEmail(item);
                            }
                        }

                        //ordena los  emails o logins
                        var items = from item in iLstDistributionItemEmail where item.RecipientMail != null select item.RecipientMail;
                        IList<string> LstRecipientMail = items.ToList();
                        // Except compares with ordinary case-sensitive string equality and yields
                        // the distinct input addresses missing from the list; the ordering does
                        // not affect whether anything is missing. Example: emails a and b against
                        // resolved b and a gives nothing missing, so that list is returned.
                        var difference =from s in emails.Except(LstRecipientMail) orderby s select s;


                        IList<string> lst = difference.ToList();
                        if (lst.Count <= 0)
                        {
                            // The list is reloaded by id and returned for the first candidate that
                            // passes both checks; later candidates are not examined.
                            return DistributionListDAL.Select(objDistributionItem.IdDistributionList);
                        }
                    }
                }

                // Reached only when no candidate list passed, including when the probe found no
                // items at all.
                return this.CreateList(emails);


            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.RepeatedListName, e);
            }
        }

        /// <summary>
        /// Creates an active list named "List" followed by the current time in the resource format,
        /// owned by the current login, and adds one active mail item per address in the given
        /// order.
        /// </summary>
        private Objects.DistributionList CreateList(IList<string> emails)
        {
            DateTime date=new DateTime();
            string listName = String.Empty;
            date = DateTime.Now;
            listName = "List" + date.ToString(SupplyTrack.Resources.SupplyTrack.DateTimeFormtInString);
            System.Threading.Thread.Sleep(1);

            DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
            Objects.DistributionList objDistributionList = new Objects.DistributionList();
            try
            {
                objDistributionList.Name = listName;
                objDistributionList.CreatedDate = DateTime.Now;
                objDistributionList.CreatedBy = this.li.Login;
                objDistributionList.Active =true;
                // The list is inserted first because each item needs the new list id the DAL
                // returns.
                objDistributionList.IdDistributionList = DistributionListDAL.Insert(objDistributionList);
                foreach (string email in emails)
                {
                    DistributionListDAL.InsertItem(new Objects.DistributionItem(){Active=true,RecipientMail =email,IdDistributionList = objDistributionList.IdDistributionList});
                }
                return objDistributionList;
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.RepeatedListName, e);
            }
        }


        /// <summary>
        /// Makes the active recipients of the named list match the given mails and logins: each
        /// wanted entry is reactivated if an item for it already exists in the list, or inserted as
        /// active otherwise, and afterwards every active item whose mail or login is not wanted is
        /// deactivated. Example: active a, b and login u, called with mails a and c and no logins,
        /// leaves a and c active and deactivates b and u.
        /// </summary>
        public void UpdateList(string listName, IList<string> emails, IList<string> users)
        {
            
            try
            {
                DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
                Objects.DistributionList objDistributionListTemp = new Objects.DistributionList();
                objDistributionListTemp = DistributionListDAL.SelectListByName(listName);

                if (objDistributionListTemp != null)
                {
                    Objects.DistributionItem objDistributionItemTemp;
                    foreach (string email in emails)
                    {
                        // The lookup matches by mail within this list only; an existing item is
                        // set active and saved even if it already was active.
                        objDistributionItemTemp = DistributionListDAL.SelectItemInList(new SupplyTrack.Objects.DistributionItem() { RecipientMail = email, IdDistributionList = objDistributionListTemp.IdDistributionList });
                        if (objDistributionItemTemp != null)
                        {
                            objDistributionItemTemp.Active = true;
                            DistributionListDAL.UpdateItem(objDistributionItemTemp);
                        }
                        else
                        {
                            objDistributionItemTemp = new Objects.DistributionItem();
                            objDistributionItemTemp.RecipientMail = email;
                            objDistributionItemTemp.IdDistributionList = objDistributionListTemp.IdDistributionList;
                            objDistributionItemTemp.Active = true;
                            
                            DistributionListDAL.InsertItem(objDistributionItemTemp);
                        }
                    }
                    foreach (string user in users)
                    {
                        // Logins follow the same reactivate-or-insert rule as mails, keyed on
                        // RecipientLogin.
                        objDistributionItemTemp = DistributionListDAL.SelectItemInList(new SupplyTrack.Objects.DistributionItem() { RecipientLogin = user, IdDistributionList = objDistributionListTemp.IdDistributionList });
                        if (objDistributionItemTemp != null)
                        {
                            objDistributionItemTemp.Active = true;
                            DistributionListDAL.UpdateItem(objDistributionItemTemp);
                        }
                        else
                        {
                            objDistributionItemTemp = new Objects.DistributionItem();
                            objDistributionItemTemp.RecipientLogin = user;
                            objDistributionItemTemp.IdDistributionList = objDistributionListTemp.IdDistributionList;
                            objDistributionItemTemp.Active = true;

                            DistributionListDAL.InsertItem(objDistributionItemTemp);
                        }                        
                    }


                    // The active items are reloaded only after all inserts and reactivations, so
                    // newly added entries are included; they are in the wanted sets and therefore
                    // survive the deactivation passes below.
                    IList<Objects.DistributionItem> LstDistributionItem = DistributionListDAL.SelectItemByLoginEmail(new SupplyTrack.Objects.DistributionItem() { IdDistributionList = objDistributionListTemp.IdDistributionList, Active = true });
                    // Each pass looks only at items with its own field set, so mail items are
                    // untouched by the login pass and login items by the mail pass.
                    this.UsersNotBDList(LstDistributionItem, users);
                    this.MailsNotBDList(LstDistributionItem, emails);
                }
                else
                {
                    throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.IncorrectListName);
                }
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.RepeatedListName, e);
            }
        }

        public void DeleteItem(Objects.DistributionItem item)
        {
            this.DeleteItem(item.IdDistributionItem);
        }
        public void DeleteItem(int idDistributionItem)
        {
            try
            {
                DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
                DistributionListDAL.DeleteItem(idDistributionItem);
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.RepeatedListName, e);
            }

        }

        public void DeleteList(Objects.DistributionList list)
        {
            this.DeleteList(list.IdDistributionList );
        }
        
        public void DeleteList(int idDistributionList)
        {
            DAL.DistributionListDAL DistributionListDAL = null;
            try
            {
                DistributionListDAL = new DAL.DistributionListDAL();
                DistributionListDAL.DeleteList(idDistributionList);
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(e.Message, e);
            }
        }

        /// <summary>
        /// Deactivates items whose login is no longer wanted: the logins present on the given
        /// items, minus the wanted logins, are each matched back to every item carrying them, and
        /// each such item is set inactive and saved. An empty wanted list therefore deactivates
        /// every login item; sorting only fixes the order of the updates.
        /// </summary>
        protected void UsersNotBDList(IList<Objects.DistributionItem> iLstDistributionItem, IList<string> users)
        {
            
            DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();

            // Items with a null login, such as mail or nested-list items, are left out here and
            // never deactivated by this pass.
            var usersBD = from item in iLstDistributionItem where item.RecipientLogin != null select item.RecipientLogin;
            IList<string> lstUsersBD = usersBD.ToList();
            

            var difference = from s in lstUsersBD.Except(users) orderby s select s;
            IList<string> lst = difference.ToList();          

            IList<Objects.DistributionItem> lstDistributionItem;

            foreach (string user in lst)
            {
                // A login can appear on more than one item, so all of them are updated.
                lstDistributionItem = iLstDistributionItem.Where(item => item.RecipientLogin == user).ToList();
                foreach (Objects.DistributionItem item in lstDistributionItem)
                {
                    item.Active = false;
                    DistributionListDAL.UpdateItem(item);
                }
            }

        }

        /// <summary>
        /// Same pruning for mail items: each address found on the items but absent from emails has
        /// all its items set inactive. The comparison is case-sensitive, so differently cased
        /// spellings of one address count as different addresses.
        /// </summary>
        protected void MailsNotBDList(IList<Objects.DistributionItem> iLstDistributionItem, IList<string> emails)
        {
           
            DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();

            var users = from item in iLstDistributionItem where item.RecipientMail != null select item.RecipientMail;
            IList<string> lstEmailBD = users.ToList();

            var difference = from email in lstEmailBD.Except(emails) orderby email select email;
            IList<string> lst = difference.ToList();

            IList<Objects.DistributionItem> lstDistributionItem;
            foreach (String email in lst)
            {
                lstDistributionItem = iLstDistributionItem.Where(item => item.RecipientMail == email).ToList();
                foreach (Objects.DistributionItem item in lstDistributionItem)
                {
                    item.Active = false;
                    DistributionListDAL.UpdateItem(item);
                }
            }
        }
        
        /// <summary>
        /// The given item acts as the filter and is handed to the DAL as is.
        /// </summary>
        public IList<Objects.DistributionItem> SelectItemsByList(Objects.DistributionItem  objDistributionItem)
        {
            DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
            try
            {
                return DistributionListDAL.SelectItemByList(objDistributionItem);
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(e.Message, e);
            }
        }

        /// <summary>
        /// Adds an active login item to the list for each user found for the entity and, when
        /// given, the profile; with no profile both the group and profile criteria are set to -1.
        /// The same item object is reused for every insert with only its login changing, and
        /// InsertItem overwrites its id each time.
        /// </summary>
        public void PopulateWithUsers(SupplyTrack.Objects.DistributionList p_DistributionList, int idEntity, int? idProfile)
        {
            Objects.DistributionItem objDistributionItem = new Objects.DistributionItem();
            objDistributionItem.IdDistributionList = p_DistributionList.IdDistributionList;
            objDistributionItem.Active = true;

            UserBLL UserBLL = new UserBLL(li);
            Objects.UserFinder UserFinder = new Objects.UserFinder();
            UserFinder.IdEntidad = idEntity;
            UserFinder.IdGroup = (idProfile != null) ? (int)idProfile : -1;
            UserFinder.Perfil = (idProfile != null) ? (int)idProfile : -1;
            IList<Objects.User> LstUser = UserBLL.Select(UserFinder);
            foreach (Objects.User item in LstUser)
            {
                objDistributionItem.RecipientLogin = item.Login;
                this.InsertItem(objDistributionItem);
            }
        
        }

        /// <summary>
        /// Fills objNotificationCompiled with each address reachable from the list, paired with a
        /// culture. Mail items are added directly with the default culture; login items, users
        /// produced by dynamic-user items and the logins and mails of directly nested lists are
        /// collected first, and logins are turned into addresses at the end. An address already
        /// present is never replaced, so the first culture recorded for it wins.
        /// </summary>
        public void CompileEmailCultureByList(int idDistributionList, SupplyTrack.Objects.NotificationCompiled objNotificationCompiled,
            SupplyTrack.Events.BusinessEventRuntime param_BusinessEventRuntime
        )
        {
            MilestoneConfirmationBLL milestoneConfirmationBLL;
            Objects.MilestoneConfirmation objMilestoneConfirmation;

            // Logins are deduplicated here so each user is loaded only once at the end.
            List<string> logins = new List<string>();
            IList<Objects.DistributionItem> lstDistributionItem = SelectActiveItems(idDistributionList);
            Objects.DynamicActorsEngine objDynamicActorsEngine;
            DocumentReferenceBLL DocumentReferenceBLL =null;  
            Objects.DocumentIdentifier objDocumentIdentifier;
            Objects.DocumentInfo objDocumentInfo;
            int? idCustomer;

            IList<Objects.User> lstUser;
            UserBLL UserBLL;
            Objects.User Usertemp;


            foreach (Objects.DistributionItem item in lstDistributionItem)
            {
                if (item.RecipientLogin != null)
                {
                    if (!logins.Contains(item.RecipientLogin))
                    {
                        logins.Add(item.RecipientLogin);
                    }
                }
                if (item.RecipientMail != null)
                {
                    if (!objNotificationCompiled.ContainsEmail(item.RecipientMail))
                    {
                        objNotificationCompiled.SetEmail(item.RecipientMail, Objects.LoginInfo.DefaultCulture);
                    }
                }
                // Dynamic-user items are evaluated only when a runtime event is supplied; without
                // one they contribute nothing.
                if (item.RecipientDynamicUser > 0)
                {
                    if (param_BusinessEventRuntime != null)
                    {
                        milestoneConfirmationBLL = new MilestoneConfirmationBLL(this.li);
                        // A missing milestone confirmation id on the runtime is replaced by -1 for
                        // the lookup.
                        objMilestoneConfirmation = milestoneConfirmationBLL.SelectConfirmationByID(param_BusinessEventRuntime.GetIdMilestoneConfirmation() == null ? -1 : (int)param_BusinessEventRuntime.GetIdMilestoneConfirmation());
                        if (objMilestoneConfirmation != null)
                        {
                            DocumentReferenceBLL = new DocumentReferenceBLL(li);
                            objDocumentIdentifier = DocumentReferenceBLL.GetReference(objMilestoneConfirmation.IdDocumentReference);
                            objDocumentInfo =objDocumentIdentifier.DocumentInfo;
                            // The first supplier-customer entry of the referenced document, if
                            // any, is passed to the engine; an empty list gives null.
                            idCustomer = objDocumentInfo.LstSupplierCustomer.Count > 0 ? (int?)objDocumentInfo.LstSupplierCustomer[0] : null;

                            objDynamicActorsEngine = new Objects.DynamicActorsEngine(objMilestoneConfirmation.IdMilestoneConfig, idCustomer);
                        }
                        else
                        {
                            // Without a confirmation, the engine is built from the runtime's
                            // document id and document type instead.
                            objDynamicActorsEngine = new Objects.DynamicActorsEngine((int)param_BusinessEventRuntime.GetDocumentIdentifier().IdDocument, param_BusinessEventRuntime.GetDocumentIdentifier().DocumentType);
                        }
                        
                        lstUser = objDynamicActorsEngine.EvalRecipients((int)item.RecipientDynamicUser);
                        foreach (Objects.User user in lstUser)
                        {
                            if (!logins.Contains(user.Login))
                            {
                                logins.Add(user.Login);
                            }
                        }
                    }
                }
                // Nested lists are expanded one level only: their login and mail items are taken,
                // but their own nested-list and dynamic-user items are not followed.
                if (item.RecipientDistributionList > 0)
                {
                    IList<Objects.DistributionItem> lstDistributionItemTemp = SelectActiveItems((int)item.RecipientDistributionList);
                    foreach (Objects.DistributionItem itemTemp in lstDistributionItemTemp)
                    {
                        if (itemTemp.RecipientLogin != null)
                        {
                            if (!logins.Contains(itemTemp.RecipientLogin))
                            {
                                logins.Add(itemTemp.RecipientLogin);
                            }
                        }
                        if (itemTemp.RecipientMail != null)
                        {
                            if (!objNotificationCompiled.ContainsEmail(itemTemp.RecipientMail))
                            {
                                objNotificationCompiled.SetEmail(itemTemp.RecipientMail, Objects.LoginInfo.DefaultCulture);
                            }
                        }
                    }
                }

            }


            if (logins.Count > 0)
            {
                UserBLL = new UserBLL(this.li);

                // Each collected login is loaded and contributes its Email when that is non-empty
                // and not yet present.
                foreach (string login in logins)
                {
                    Usertemp = UserBLL.Select(login);
                    string email = Usertemp.Email;
                    string culture = Usertemp.NotificationLanguage;
                    if (!String.IsNullOrEmpty(Usertemp.NotificationLanguage))
                    {
                        // Any language containing "en" maps to "en-US" and any other non-empty
                        // value to "es-MX"; an empty or null language is passed on unchanged.
                        // Example: "en-GB" gives "en-US", "fr-FR" gives "es-MX".
                        culture = Usertemp.NotificationLanguage.Contains("en") ? "en-US" : "es-MX";
                    }
                    if (!String.IsNullOrEmpty(email)
                        && !objNotificationCompiled.ContainsEmail(email))
                    {
                        objNotificationCompiled.SetEmail(email, culture);
                    }
                }
            }
        }
        /// <summary>
        /// Unlike most methods here, DAL failures are not rewrapped and reach the caller unchanged.
        /// </summary>
        public IList<Objects.DistributionList> SearchItemListByEmail(string email)
        {
            DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
            return DistributionListDAL.SearchItemListByEmail(email);

        }

        /// <summary>
        /// Removes every item of the list; InsertDistributionItem and DeleteDistributionItem call
        /// this before writing the items back.
        /// </summary>
        public void DeleteItemByDistributionList(int idDistributionList)
        {
            DAL.DistributionListDAL DistributionListDAL = null;
            try
            {
                DistributionListDAL = new DAL.DistributionListDAL();
                DistributionListDAL.DeleteItemByDistributionList(idDistributionList);
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(e.Message, e);
            }
        }

        /// <summary>
        /// The DAL receives an item used as a finder that carries only the list id and the culture.
        /// </summary>
        public IList<Objects.DistributionItem> SelectDistributionItemRecipientsByList(int idDistributionList, string culture)
        {
            try
            {
                Objects.DistributionItem objDistributionItemRecipients = new Objects.DistributionItem();
                objDistributionItemRecipients.Culture = culture;
                DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
                objDistributionItemRecipients.IdDistributionList = idDistributionList;
                return DistributionListDAL.SelectDistributionItemRecipientsByList(objDistributionItemRecipients);
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(e.Message, e);
            }
        }

        public IList<Objects.DistributionItem> SelectAllItemEmailsByCompany(Objects.DistributionItem finder)
        {
            try
            {
                DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
                return DistributionListDAL.SelectAllItemEmailsByCompany(finder);
            }
            catch (Exception e)
            {
                throw new Exceptions.SupplyTrackValidationException(e.Message, e);
            }
        }
        
        /// <summary>
        /// Inserts the item unless the parent list already has the same recipient, and returns a
        /// copy holding only that recipient and the item's list id. The list's own positive parent
        /// id overrides the idDistributionListParent argument; parent recipients are read only when
        /// the resulting id is not null and above -1. Null is returned, after inserting, when no
        /// parent recipients were read or RecipientType is none of DL, DU, Mail or Login.
        /// </summary>
        public Objects.DistributionItem EnsureDistributionItem(Objects.DistributionItem objDistributionItem, int? idDistributionListParent)
        {
            Objects.DistributionList objDistributionListFather = SelectListByID(objDistributionItem.IdDistributionList);
            if (objDistributionListFather.IdDistributionListParent != null && objDistributionListFather.IdDistributionListParent > 0)
            {
                idDistributionListParent = (int)objDistributionListFather.IdDistributionListParent;
            }
            IList<Objects.DistributionItem> lstDistributionItem = new List<Objects.DistributionItem>();
            IList<Objects.DistributionItem> lstDistributionItemSave = new List<Objects.DistributionItem>();
            if (idDistributionListParent != null && idDistributionListParent > -1)
            {
                lstDistributionItem = SelectDistributionItemRecipientsByList((int)idDistributionListParent, li.Culture);
            }
            bool insertar = true;

            if (lstDistributionItem.Count() > 0)
            {
                // Example: list 10 has parent 3, whose recipients include mail m. A Mail item for
                // m in list 10 is not inserted and a copy with mail m and list 10 is returned; a
                // Mail item for another address is inserted and its copy is returned too.
                switch (objDistributionItem.RecipientType)
                {
                    case "DL":
                        if (lstDistributionItem.Any(p => p.RecipientDistributionList == objDistributionItem.RecipientDistributionList))
                            insertar = false;
                        lstDistributionItemSave.Add(new Objects.DistributionItem() { RecipientDistributionList = objDistributionItem.RecipientDistributionList, RecipientDynamicUser = 0, IdDistributionList = objDistributionItem.IdDistributionList });
                        break;
                    case "DU":
                        if (lstDistributionItem.Any(p => p.RecipientDynamicUser == objDistributionItem.RecipientDynamicUser))
                            insertar = false;
                        lstDistributionItemSave.Add(new Objects.DistributionItem() { RecipientDynamicUser = objDistributionItem.RecipientDynamicUser, RecipientDistributionList = 0, IdDistributionList = objDistributionItem.IdDistributionList });
                        break;
                    case "Mail":
                        if (lstDistributionItem.Any(p => p.RecipientMail == objDistributionItem.RecipientMail))
                            insertar = false;
                        lstDistributionItemSave.Add(new Objects.DistributionItem() { RecipientMail = objDistributionItem.RecipientMail, RecipientDistributionList = 0, RecipientDynamicUser = 0, IdDistributionList = objDistributionItem.IdDistributionList });
                        break;
                    case "Login":
                        if (lstDistributionItem.Any(p => p.RecipientLogin == objDistributionItem.RecipientLogin))
                            insertar = false;
                        lstDistributionItemSave.Add(new Objects.DistributionItem() { RecipientLogin = objDistributionItem.RecipientLogin, RecipientDistributionList = 0, RecipientDynamicUser = 0, IdDistributionList = objDistributionItem.IdDistributionList });
                        break;
                }
            }
            if (insertar)
                this.InsertItem(objDistributionItem);
            if (lstDistributionItemSave.Count() > 0)
                return lstDistributionItemSave[0];
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Copies into the child list, as inactive items, every parent recipient that none of the
        /// given items matches on all four recipient fields. The child list is the list of the
        /// first given item, and the parent is chosen as in EnsureDistributionItem: the list's own
        /// positive parent id wins over the argument, and parents are read only for an id above -1.
        /// </summary>
        public void EnsureDistributionItemParent(IList<Objects.DistributionItem> lstDistributionItem, int? idDistributionListParent)
        {
            if (lstDistributionItem.Count() > 0)
            {
                Objects.DistributionList objDistributionListFather = SelectListByID(lstDistributionItem[0].IdDistributionList);
                if (objDistributionListFather.IdDistributionListParent != null && objDistributionListFather.IdDistributionListParent > 0)
                {
                    idDistributionListParent = (int)objDistributionListFather.IdDistributionListParent;
                }
                IList<Objects.DistributionItem> lstDistributionItemParent = new List<Objects.DistributionItem>();

                if (idDistributionListParent != null && idDistributionListParent > -1)
                {
                    lstDistributionItemParent = SelectDistributionItemRecipientsByList((int)idDistributionListParent, li.Culture);
                }
                if (lstDistributionItem.Count() > 0)
                {
                    Objects.DistributionItem objDistributionItemChild;
                    IList<Objects.DistributionItem> lstDistributionItemToSave = new List<Objects.DistributionItem>();
                    foreach (var itemtemp1 in lstDistributionItemParent)
                    {
                        // A parent recipient counts as present only when mail, login, nested list
                        // and dynamic user all compare equal; the queue also skips recipients
                        // already queued according to the item type's equality check.
                        objDistributionItemChild = lstDistributionItem.Where(t => t.RecipientMail == itemtemp1.RecipientMail && t.RecipientLogin == itemtemp1.RecipientLogin && t.RecipientDistributionList == itemtemp1.RecipientDistributionList && t.RecipientDynamicUser == itemtemp1.RecipientDynamicUser).FirstOrDefault();
                        if (objDistributionItemChild == null)
                            if (!lstDistributionItemToSave.Contains(itemtemp1))
                                lstDistributionItemToSave.Add(itemtemp1);
                    }
                    if (lstDistributionItemToSave.Count > 0)
                    {
                        foreach (Objects.DistributionItem item in lstDistributionItemToSave)
                        {
                            // Only non-empty text fields and positive ids are copied, and the new
                            // item is inactive, so inherited recipients are recorded in the child
                            // list without being active there.
                            Objects.DistributionItem objDistributionItemSave = new Objects.DistributionItem();
                            objDistributionItemSave.Active = false;
                            if (!String.IsNullOrEmpty(item.RecipientMail))
                                objDistributionItemSave.RecipientMail = item.RecipientMail;
                            if (item.RecipientDistributionList > 0)
                                objDistributionItemSave.RecipientDistributionList = item.RecipientDistributionList;
                            if (item.RecipientDynamicUser > 0)
                                objDistributionItemSave.RecipientDynamicUser = item.RecipientDynamicUser;
                            if (!String.IsNullOrEmpty(item.RecipientLogin))
                                objDistributionItemSave.RecipientLogin = item.RecipientLogin;
                            objDistributionItemSave.IdDistributionList = lstDistributionItem[0].IdDistributionList;

                            this.InsertItem(objDistributionItemSave);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Sets the recipient field selected by p_RecipientType, compared against the enum member
        /// names, and records that name as RecipientType. The Mail and Login branches zero both
        /// numeric fields but leave the other text field as it was; the DL and DU branches zero the
        /// other numeric field only. An unknown type returns the object unchanged.
        /// </summary>
        public Objects.DistributionItem AddRecipientToObject(Objects.DistributionItem objDistributionItem, string p_Recipient, string p_RecipientType)
        {
            if (p_RecipientType == SupplyTrack.Objects.Recipient.EnumRecipient.Mail.ToString())
            {
                objDistributionItem.RecipientMail = p_Recipient;
                objDistributionItem.RecipientDistributionList = 0;
                objDistributionItem.RecipientDynamicUser = 0;
                objDistributionItem.RecipientType = SupplyTrack.Objects.Recipient.EnumRecipient.Mail.ToString();
            }
            else if (p_RecipientType == SupplyTrack.Objects.Recipient.EnumRecipient.Login.ToString())
            {
                objDistributionItem.RecipientLogin = p_Recipient;
                objDistributionItem.RecipientDistributionList = 0;
                objDistributionItem.RecipientDynamicUser = 0;
                objDistributionItem.RecipientType = SupplyTrack.Objects.Recipient.EnumRecipient.Login.ToString();
            }
            else if (p_RecipientType == SupplyTrack.Objects.Recipient.EnumRecipient.DL.ToString())
            {
                // Int32.Parse throws for text that is not an integer, so DL and DU recipients must
                // arrive as numeric ids; that exception is not rewrapped here.
                objDistributionItem.RecipientDistributionList = Int32.Parse(p_Recipient);
                objDistributionItem.RecipientDynamicUser = 0;
                objDistributionItem.RecipientType = SupplyTrack.Objects.Recipient.EnumRecipient.DL.ToString();
            }
            else if (p_RecipientType == SupplyTrack.Objects.Recipient.EnumRecipient.DU.ToString())
            {
                objDistributionItem.RecipientDynamicUser = Int32.Parse(p_Recipient);
                objDistributionItem.RecipientDistributionList = 0;
                objDistributionItem.RecipientType = SupplyTrack.Objects.Recipient.EnumRecipient.DU.ToString();
            }
            return objDistributionItem;
        }

        public Objects.DistributionItem SelectDistributionItem(Objects.DistributionItem objDistributionListFinder)
        {
            try
            {
                DAL.DistributionListDAL DistributionListDAL = new DAL.DistributionListDAL();
                return DistributionListDAL.SelectDistributionItem(objDistributionListFinder);

            }
            catch (Exception e)
            {
                
                throw new Exceptions.SupplyTrackValidationException(e.Message, e);
            }
        }

        /// <summary>
        /// An id with no item is ignored.
        /// </summary>
        public void InsertDistributionItem(int idDistributionItem)
        {
            Objects.DistributionItem objDistributionItem = SelectItemByID(idDistributionItem);
            if (objDistributionItem != null)
            {
                this.InsertDistributionItem(objDistributionItem);
            }
        }

        /// <summary>
        /// Rebuilds the item's list with the new recipient added: the current recipients are read,
        /// the item is appended unless one already matches it on all four recipient fields, every
        /// stored item of the list is deleted, and each recipient is written back through
        /// EnsureDistributionItem. The copies it returns then go to EnsureDistributionItemParent,
        /// which adds missing parent recipients as inactive items.
        /// </summary>
        public void InsertDistributionItem(Objects.DistributionItem objDistributionItem)
        {
            IList<Objects.DistributionItem> lstDistributionItem = new List<Objects.DistributionItem>();
            lstDistributionItem = SelectDistributionItemRecipientsByList(objDistributionItem.IdDistributionList, li.Culture);
            Objects.DistributionItem objDistributionItemtemp1 = lstDistributionItem.Where(t => t.RecipientMail == objDistributionItem.RecipientMail && t.RecipientLogin == objDistributionItem.RecipientLogin && t.RecipientDistributionList == objDistributionItem.RecipientDistributionList && t.RecipientDynamicUser == objDistributionItem.RecipientDynamicUser).FirstOrDefault();
            if (objDistributionItemtemp1 == null)
                if (!lstDistributionItem.Contains(objDistributionItem))
                    lstDistributionItem.Add(objDistributionItem);


            if (lstDistributionItem.Count() > 0)
            {
                // Deleting before writing back keeps the rewrite from duplicating items that were
                // already stored.
                DeleteItemByDistributionList(objDistributionItem.IdDistributionList);
                IList<Objects.DistributionItem> lstDistributionItemSave = new List<Objects.DistributionItem>();
                // The list id is kept aside because the loop below reassigns objDistributionItem,
                // possibly to null.
                int idDistributionList = objDistributionItem.IdDistributionList;

                foreach (Objects.DistributionItem itemtemp1 in lstDistributionItem)
                {
                    itemtemp1.IdDistributionList = idDistributionList;
                    // Passing null means only the list's own positive parent id decides which
                    // parent recipients are compared.
                    objDistributionItem = EnsureDistributionItem(itemtemp1, null);
                    if (objDistributionItem != null)
                        lstDistributionItemSave.Add(objDistributionItem);
                }

                if (lstDistributionItemSave.Count() > 0)
                    EnsureDistributionItemParent(lstDistributionItemSave, null);
            }
        }

        public void DeleteDistributionItem(int idDistributionItem)
        {
            // An id with no item is ignored.
            Objects.DistributionItem objDistributionItem = SelectItemByID(idDistributionItem);
            if (objDistributionItem != null)
            {
                this.DeleteDistributionItem(objDistributionItem);
            }
        }

        /// <summary>
        /// Removes one recipient by rewriting the list: the current recipients are read, the first
        /// one matching the item on all four recipient fields is dropped from that in-memory set,
        /// every stored item is deleted, and the rest are written back the same way
        /// InsertDistributionItem does. Example: recipients a, b and c with item b leave a and c;
        /// with no match all three are written back.
        /// </summary>
        public void DeleteDistributionItem(Objects.DistributionItem objDistributionItem)
        {
            IList<Objects.DistributionItem> lstDistributionItem = new List<Objects.DistributionItem>();
            lstDistributionItem = SelectDistributionItemRecipientsByList(objDistributionItem.IdDistributionList, li.Culture);
            if (lstDistributionItem.Count() > 0)
            {
                Objects.DistributionItem objDistributionItemtemp1 = lstDistributionItem.Where(t => t.RecipientMail == objDistributionItem.RecipientMail && t.RecipientLogin == objDistributionItem.RecipientLogin && t.RecipientDistributionList == objDistributionItem.RecipientDistributionList && t.RecipientDynamicUser == objDistributionItem.RecipientDynamicUser).FirstOrDefault();
                if (objDistributionItemtemp1 != null)
                    lstDistributionItem.Remove(objDistributionItemtemp1);
                // Stored items are deleted only when the list had recipients to read.
                this.DeleteItemByDistributionList(objDistributionItem.IdDistributionList);
            }

            // When the removed recipient was the only one, nothing is written back and the list
            // ends with no items.
            if (lstDistributionItem.Count() > 0)
            {
                
                IList<Objects.DistributionItem> lstDistributionItemSave = new List<Objects.DistributionItem>();

                // The list id is kept aside because the loop below reassigns objDistributionItem,
                // possibly to null.
                int idDistributionList = objDistributionItem.IdDistributionList;

                foreach (Objects.DistributionItem itemtemp1 in lstDistributionItem)
                {
                    itemtemp1.IdDistributionList = idDistributionList;
                    objDistributionItem = EnsureDistributionItem(itemtemp1, null);
                    if (objDistributionItem != null)
                        lstDistributionItemSave.Add(objDistributionItem);
                }

                if (lstDistributionItemSave.Count() > 0)
                    EnsureDistributionItemParent(lstDistributionItemSave, null);
            }

        }
    }

        
    
}
